/*
 * Checks a Spiegel answer and, for type 0x01 with channel 0x02, hands 32 data bytes to a new Modul
 * for the module address in byte 5. A frame is dropped when it is shorter than 9 bytes, when byte
 * 3 is not its last index, or when its first seven bytes match one of three fixed patterns. Every
 * other frame increments the static spiegelZaehler. Other type and channel pairs only print a
 * label or do nothing.
 */
using System;

namespace RouterCom2
{
    class SpiegelAuswertung
    {
        /// <summary>
        /// Static, so it counts accepted frames across all instances and is never reset here.
        /// </summary>
        public static int spiegelZaehler = 0;

        public SpiegelAuswertung(byte[] antwort){

            Console.WriteLine("\n\nSpiegel wird ausgewertet!\n\n");

            // Bytes 0 to 8 are read below.
            if (antwort.Length < 9){
                return;
            }

            // Byte 3 must equal the length minus one, and a byte is at most 255, so only frames of
            // 9 to 256 bytes pass.
            if (antwort[3] != antwort.Length - 1){
                return;
            }

		    if(antwort[0] == 0xFF && antwort[1] == 0x23 && antwort[2] == 0x01 && antwort[3] == 0x06 && antwort[4] == 0x87 && antwort[5] == 0xFD && antwort[6] == 0x5E){            
			    return;
		    }

		    if(antwort[0] == 0xFF && antwort[1] == 0x23 && antwort[2] == 0x01 && antwort[3] == 0x06 && antwort[4] == 0x87 && antwort[5] == 0xFE && antwort[6] == 0x5D){
			    return;
		    }

		    if(antwort[0] == 0xFF && antwort[1] == 0x23 && antwort[2] == 0x01 && antwort[3] == 0x06 && antwort[4] == 0x87 && antwort[5] == 0xFF && antwort[6] == 0x5C){
			    return;
		    }

		    spiegelZaehler++;

            byte spiegelModulAdresse = antwort[5]; // moduladresse

            byte spiegelArt = antwort[6];

            byte spiegelKanal = antwort[7];

            byte spiegelUnbekannt1 = antwort[8];

            switch(spiegelArt) {
                case 0x01:

                    switch(spiegelKanal) {
                        case 0x02:    // SC2
                            Console.WriteLine("SC2");

                            byte[] spModul1BitArray = new byte[32];

                            // Copies indexes 97 to 128, so this branch needs a frame of at least
                            // 129 bytes.
                            for(int i=0;i < 32;i++){   // 97 ist Spiegeldaten-Starteintrag
                                spModul1BitArray[i] = antwort[i + 97];
                            }

                            new Modul(spiegelModulAdresse, spModul1BitArray);
                        break;

                        case 0x01:
                        break;
                        
                        case 0x0A:
                        break;
                    }
                break;

                // Types 0x0A and 0x0B only print a label for some channels and store nothing.
                case 0x0A:
                    switch(spiegelKanal) {
                        case 0x01:
                            Console.WriteLine("Relais");
                        break;

                        case 0x02:
                            Console.WriteLine("Tronic");
                        break;

                        case 0x14:
                        break;

                        case 0x1E:
                        break;
                    }
                break;

                case 0x0B:
                    
                    switch(spiegelKanal) {
                        case 0x01:
                            Console.WriteLine("IN230");
                        break;

                        case 0x1E:
                            Console.WriteLine("IN24");
                        break;
                    }
                break;

                case 0x50:
                    switch(spiegelKanal) {
                        case 0x64:
                            break;

                        case 0x65:
                            break;
                    }
                break;
            }   
        }
    }
}
