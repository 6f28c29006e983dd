/*
 * Prints the router mode given in byte 1 of the answer and keeps that byte in the static modus.
 */
using System;

namespace RouterCom2{
    class LordevanSchnellBefehlAuswertung{

        /// <summary>
        /// Static and overwritten by each new instance, so it holds byte 1 of the latest answer,
        /// including unknown values, or 0 before any answer.
        /// </summary>
        public static byte modus = 0;

        byte[] antwort;

        public LordevanSchnellBefehlAuswertung(byte[] antwort){
            this.antwort = antwort;
            // The array needs at least two bytes.
            LordevanSchnellBefehlAuswertung.modus = antwort[1];
            
            // Only 16, 17, 18, 32, 33, 34 and 75 have their own text, and any other value prints
            // UNBEKANNT.
            switch(antwort[1]){
                case 16:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t ABWESEND" + "\n"); 
                break;

                case 17:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t ABWESEND\t Tag" + "\n");
                break;

                case 18:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t ABWESEND\t Nacht" + "\n");
                break;

                case 32:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t ANWESEND" + "\n");
                break;

                case 33:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t ANWESEND\t Tag" + "\n");
                break;

                case 34:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t ANWESEND\t Nacht" + "\n");
                break;

                case 75:
                    Console.WriteLine("\n" + "Router befindet sich im Konfig-Modus!" + "\n");
                break;

                default:
                    Console.WriteLine("\n" + "Router befindet sich im Modus: \t UNBEKANNT" + "\n");
                break;                
            }
        }
    }
}
