/*
 * Collects received byte fragments in a static list, joins them and checks the result as one
 * router frame. bytesAuswerten first sums the fragment lengths, then copies the fragments in order
 * into one array, so both ForEach passes share anzahlBytesGesamt, posInArray and routerAntwort. A
 * frame must start with 255 and 35, and byte 3 plus one must equal its length. A frame that is
 * still too short is kept for later fragments. A bad header or an overlong frame clears the list
 * and runs the SerielleSchnittstelle reset calls. A complete frame with a matching checksum goes
 * to Parse.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;


/**
 * 
 * Hier wird die Liste der empfangenen Routerantworten ausgewertet
 * 
 * */
namespace RouterCom2{
    class Auswertung{

        /// <summary>
        /// Static, so every Auswertung instance appends to and clears the same list.
        /// </summary>
        private static List<byte[]> empfangsListe = new List<byte[]>();
        private static int anzahlBytesGesamt = 0;
        private static int posInArray = 0;
        private static byte[] routerAntwort;

        public Auswertung(){
            
        }

        public void copyBytesToEmpfangsListe(byte[] b){
            empfangsListe.Add(b);
        }

        public void clearEmpfangsListe(){
            empfangsListe.Clear();
        }

        public void bytesAuswerten(){

            anzahlBytesGesamt = 0;
            empfangsListe.ForEach(anzahlBytesBerechnen);

            routerAntwort = new byte[anzahlBytesGesamt];
            posInArray = 0;
            empfangsListe.ForEach(mergeBytes);

            int routerAntwortLaenge = routerAntwort.Length;

            // Under five bytes the list is left unchanged, and evaluation waits for more
            // fragments.
            if (routerAntwortLaenge < 5){
                return;
            }
            
            if(routerAntwort[0] != 255){
                this.clearEmpfangsListe();
                SerielleSchnittstelle schnittstelle = new SerielleSchnittstelle();
                schnittstelle.timerStop();
                schnittstelle.empfangsPufferLeeren();
                SerielleSchnittstelle.auswertezeitReset = true;
                
                anzahlBytesGesamt = 0;
                posInArray = 0;
                routerAntwort = null;
                writeToDebugFile("Fehler in Byte 0");
                return;
            }
            
            if(routerAntwort[1] != 35){
                this.clearEmpfangsListe();
                SerielleSchnittstelle schnittstelle = new SerielleSchnittstelle();
                schnittstelle.timerStop();                
                schnittstelle.empfangsPufferLeeren();
                SerielleSchnittstelle.auswertezeitReset = true;
                writeToDebugFile("Fehler in Byte 1");
                return;
            }

            // Byte 3 is the index of the last byte: with byte 3 = 6 a full frame has 7 bytes, so a
            // 5-byte merge returns here and keeps the list.
            if(routerAntwort[3] + 1 > routerAntwortLaenge){
                return;
            }

            if(routerAntwort[3] + 1 == routerAntwortLaenge){
                this.clearEmpfangsListe();
                SerielleSchnittstelle schnittstelle = new SerielleSchnittstelle();
                schnittstelle.timerStop();
                
                if(!checksummeBerechnen(routerAntwort)){
                    SerielleSchnittstelle.auswertezeitReset = true;
                    return;
                }
                new Parse(routerAntwort);
                SerielleSchnittstelle.auswertezeitReset = true;
                return;
            }

            // More bytes arrived than byte 3 announces, so all accumulated data is dropped.
            if(routerAntwort[3] + 1 < routerAntwortLaenge){
                this.clearEmpfangsListe();
                SerielleSchnittstelle schnittstelle = new SerielleSchnittstelle();
                schnittstelle.timerStop();    
                schnittstelle.empfangsPufferLeeren();
                SerielleSchnittstelle.auswertezeitReset = true;
                return;
            }
        }

        private static void anzahlBytesBerechnen(byte[] b){
            anzahlBytesGesamt += b.Length;
           
        }

        private static void mergeBytes(byte[] b){
            for(int i=0;i<b.Length;i++){
                routerAntwort[posInArray] = b[i];
                posInArray++;
            }
        }

        /// <summary>
        /// XORs bytes 1 through the second-to-last and compares the result with the last byte. For
        /// 255, 35, 2, 4, 37, the XOR of 35, 2 and 4 is 37, so the check passes.
        /// </summary>
        private static bool checksummeBerechnen(byte[] b){
            
            int checksumme = 0;
            
            for(int i=1; i<b.Length - 1; i++){
                checksumme ^= b[i];
            }

            if(checksumme == b[b.Length-1]){
                return true;
            }
            else{
                return false;
            }
            
        }

        private void writeToDebugFile(string s){
        }
    }
}
