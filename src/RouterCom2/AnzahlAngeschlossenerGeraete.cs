/*
 * Prints byte 5 of the given array as the number of connected devices and stores it in
 * Modul.AnzahlAngeschlossenerModule.
 */
using System;

namespace RouterCom2 {
    class AnzahlAngeschlossenerGeraete {

        public AnzahlAngeschlossenerGeraete(byte[] b){
            Console.WriteLine("Anzahl aller angeschlossenen Geräte: {0}", b[5]);
            Modul.AnzahlAngeschlossenerModule = b[5];
        }
    }
}
