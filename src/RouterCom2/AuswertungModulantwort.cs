/*
 * Dispatches a module answer on its byte 3. 0x64 prints the states of 24 outputs and 0xD2 hands
 * the array to KalibrierungAuswertung. 0x0A, 0xFD and any other value do nothing.
 */
using System;
using System.Data.OleDb;   

namespace RouterCom2
{
    class AuswertungModulantwort
    {
        byte[] antwort;

        public AuswertungModulantwort(byte[] a)
        {

            antwort = a;

            // The array is stored in the field before the switch, because statusDerAusgaenge reads
            // it from there.
            switch(antwort[3])
            {

                case 0x64:    // Statusabfrage der Ausgänge des Moduls

                    this.statusDerAusgaenge();
                    break;

                case 0xD2:    // Kalibrierung eines Sensoreingangs im Modul

                    new KalibrierungAuswertung(antwort);
                     break;

                case 0x0A:

                    break;

                case 0xFD:

                    break;
            }
        }

        /// <summary>
        /// Bytes 6, 7 and 8 each carry eight outputs, lowest bit first. Each line masks one bit and
        /// shifts it down to print 0 or 1. With byte 6 = 0x05, outputs 1 and 3 print 1 and outputs
        /// 2 and 4 to 8 print 0. The array needs at least 9 bytes.
        /// </summary>
        private void statusDerAusgaenge()
        {
            Console.WriteLine("Ausgang 1:\t{0}", antwort[6] & 0x01);
            Console.WriteLine("Ausgang 2:\t{0}", (antwort[6] & 0x02) >> 1);
            Console.WriteLine("Ausgang 3:\t{0}", (antwort[6] & 0x04) >> 2);
            Console.WriteLine("Ausgang 4:\t{0}", (antwort[6] & 0x08) >> 3);
            Console.WriteLine("Ausgang 5:\t{0}", (antwort[6] & 0x10) >> 4);
            Console.WriteLine("Ausgang 6:\t{0}", (antwort[6] & 0x20) >> 5);
            Console.WriteLine("Ausgang 7:\t{0}", (antwort[6] & 0x40) >> 6);
            Console.WriteLine("Ausgang 8:\t{0}\n", (antwort[6] & 0x80) >> 7);
			
			// Byte 7 holds outputs 9 to 16, and bit 0 is output 9.
			Console.WriteLine("Ausgang 9:\t{0}", antwort[7] & 0x01);
            Console.WriteLine("Ausgang 10:\t{0}", (antwort[7] & 0x02) >> 1);
            Console.WriteLine("Ausgang 11:\t{0}", (antwort[7] & 0x04) >> 2);
            Console.WriteLine("Ausgang 12:\t{0}", (antwort[7] & 0x08) >> 3);
            Console.WriteLine("Ausgang 13:\t{0}", (antwort[7] & 0x10) >> 4);
            Console.WriteLine("Ausgang 14:\t{0}", (antwort[7] & 0x20) >> 5);
            Console.WriteLine("Ausgang 15:\t{0}", (antwort[7] & 0x40) >> 6);
            Console.WriteLine("Ausgang 16:\t{0}\n", (antwort[7] & 0x80) >> 7);
			
			// Byte 8 holds outputs 17 to 24.
			Console.WriteLine("Ausgang 17:\t{0}", antwort[8] & 0x01);
            Console.WriteLine("Ausgang 18:\t{0}", (antwort[8] & 0x02) >> 1);
            Console.WriteLine("Ausgang 19:\t{0}", (antwort[8] & 0x04) >> 2);
            Console.WriteLine("Ausgang 20:\t{0}", (antwort[8] & 0x08) >> 3);
            Console.WriteLine("Ausgang 21:\t{0}", (antwort[8] & 0x10) >> 4);
            Console.WriteLine("Ausgang 22:\t{0}", (antwort[8] & 0x20) >> 5);
            Console.WriteLine("Ausgang 23:\t{0}", (antwort[8] & 0x40) >> 6);
            Console.WriteLine("Ausgang 24:\t{0}\n", (antwort[8] & 0x80) >> 7);
        }
    }
}
