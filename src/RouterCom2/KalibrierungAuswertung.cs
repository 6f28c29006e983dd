/*
 * Unpacks a calibration answer into public byte fields and passes them to a Modul created for the
 * answer's module address. Arrays of 15 bytes or fewer leave every field at 0 and touch no Modul.
 */
namespace RouterCom2{
    class KalibrierungAuswertung{

        public byte modulAdresse = 0;

        public byte momentaneLQ = 0;
        
        public byte momentanerAD_low = 0;
        public byte momentanerAD_high = 0;

        public byte maxWertLQ = 0;
        
        public byte max_AD_WertLow = 0;
        public byte max_AD_WertHigh = 0;

        public byte minWertLQ = 0;
        
        public byte min_AD_WertLow = 0;
        public byte min_AD_WertHigh = 0;

        public KalibrierungAuswertung(byte[] kalibrierungsAntwort){
            
            // Index 15 is the last byte read, so at least 16 bytes are required.
            if (kalibrierungsAntwort.Length <= 15){
                return;
            }

            this.modulAdresse = kalibrierungsAntwort[1];

            // Bytes 7 to 15 form three groups, each an LQ byte followed by an AD low and an AD
            // high byte: current, then maximum, then minimum.
            this.momentaneLQ = kalibrierungsAntwort[7];

            this.momentanerAD_low = kalibrierungsAntwort[8];
            this.momentanerAD_high = kalibrierungsAntwort[9];

            this.maxWertLQ = kalibrierungsAntwort[10];

            this.max_AD_WertLow = kalibrierungsAntwort[11];
            this.max_AD_WertHigh = kalibrierungsAntwort[12];

            this.minWertLQ = kalibrierungsAntwort[13];

            this.min_AD_WertLow = kalibrierungsAntwort[14];
            this.min_AD_WertHigh = kalibrierungsAntwort[15];

            // The same module address goes both to the Modul constructor and to
            // KalibrierungswerteEintragen.
            Modul datenaenderung = new Modul(this.modulAdresse);

            datenaenderung.KalibrierungswerteEintragen(  this.modulAdresse,
                                                    this.momentaneLQ,
                                                    this.momentanerAD_low,
                                                    this.momentanerAD_high,
                                                    this.maxWertLQ,
                                                    this.max_AD_WertLow,
                                                    this.max_AD_WertHigh,
                                                    this.minWertLQ,
                                                    this.min_AD_WertLow,
                                                    this.min_AD_WertHigh   );
        }


    }
}
