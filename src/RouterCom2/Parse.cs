using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace RouterCom2
{
    /// <summary>
    /// Each instance parses one received answer on its own thread, so several answers can be parsed
    /// at the same time.
    /// </summary>
    class Parse
    {
        private static int instanzZaehler = 0;
        byte[] antwort;

        /// <summary>
        /// The length of this instance's answer; a parse running on another thread has its own.
        /// </summary>
        int laengeDerNutzBytes = 0;

        /// <summary>
        /// The constructor returns before parsing starts or ends, so the caller gets no result back
        /// and sees no exceptions from the parse.
        /// </summary>
        public Parse(byte[] antwort)
        {
            this.antwort = antwort;

            // Das parsen wird auf einem eigenen Thread ausgeführt.
            Thread th = new Thread(parse);
            th.Start();
        }

        ~Parse()
        {

        }


        private void parse()
        {
            // Anzahl nützlicher Bytes aus der Nachricht auslesen
            // Byte 3 holds the length of the whole answer, the 4 header bytes included; the answer
            // must have at least 4 bytes.
            laengeDerNutzBytes = antwort[3];
              


            // Die 'Dienstbyts' wie der Service-Header (4 Bytes) werden herausgefiltert -
            // übrig bleibt der für den Empfänger bestimmte Nutzdatenteil
            if (laengeDerNutzBytes > 4)
            {

                // Es existiert auch ein 'richtiges' Paket mit einem 'Nutz-Daten-Teil'
                byte[] nutzdaten = new byte[laengeDerNutzBytes - 4];
                // Copies bytes 4 to length-1. With a length byte of 10 that gives 6 payload bytes,
                // taken from indices 4 to 9.
                System.Array.Copy(antwort,		// sourceArray
                                          4,	// sourceIndex
                                      nutzdaten,  // desArray
                                      0,		// desIndx
                            laengeDerNutzBytes-4);// längeDatenbereich
                                               
                antwortAuswerten(nutzdaten);	// Der eigentliche Nutzinhalt 
                                               // wird informell denn weiteren Parser 
                                               // zum Auswerten übergeben
            }
            else	
            {
                // Es existiert kein 'richtiges' Paket sondern ein Dienstpaket.

                if (antwort[0] == 0xff && antwort[1] == 0x23)
                {
                    // Only answers starting with 0xFF 0x23 reach this branch, and it reads byte 3
                    // without acting on it.
                    int datenbytes = antwort[3];                   // Die Dienstnachricht versteckt sich im 4 Byte (Index = 3) der Antwort

                }


            }



        }

        /// <summary>
        /// Handles the first answer in b and then calls itself on the bytes that follow, so answers
        /// sent back to back are handled one after another.
        /// </summary>
        void antwortAuswerten(byte[] b)
        {
            int paketlaenge;
            byte[] paket;
            int restlaenge;
            byte[] rest;
 
            byte modulantwort = b[0];      
            switch(modulantwort)
            {
                    // Auswertung DirektesAnsprechen
                case 68:
                    {
                        // Byte 2 holds this answer's full length, byte 0 included; it must be at
                        // least 1 and at most b.Length, or the copy throws.
                        paketlaenge = b[2];	// 2. Byte der modulantwort
                                            // enthält die Paketlaenge
                        paket = new byte[paketlaenge];
                        System.Array.Copy(b,		// sourceArray
                                             0,		// sourceIndex
                                          paket,	// desArray
                                          0,		// desIndx
                                         paketlaenge); // längeDatenbereich
                        // bliebe noch des Restpaketlaenge zu ermitteln
                        restlaenge = b.Length - paket.Length;
                        // The object is created only for the work its constructor does; no
                        // reference to it is kept.
                        new AuswertungModulantwort(paket);
				
                        if(restlaenge > 0)
                        {
                            rest = new byte[restlaenge];
                            System.Array.Copy(b,                // sourceArray
                                              paket.Length,     // sourceIndex
                                          rest,                 // desArray
                                          0,                    // desIndx
                                          restlaenge);          // längeDatenbereich
                                                    
                            // Each call is one level deeper on the stack, one level for each
                            // chained answer.
                            antwortAuswerten(rest);
                        }
                        else
                            Console.Write("..");
                        
                        break;
                    }

                    // Auswertung 'SchnellerAblesen'
                case 199:
                    {
                        // Reads from b, the current answer, which may follow others in the frame.
                        byte response = b[2];
                        if(response == 0x46)
                        {
                            // Fehler
                        }
                        else if(response == 0x4F)
                        {
                            Console.WriteLine("Paket ok");
                            // Download OK, das nächste Paket kann übertragen werden
                        }
                        else
                        {
                            Console.WriteLine("unbekannte Dateiübertragungsantwort");
                        }

						break;
                    }

                case 201:
                    {
                        // Byte 2 of the current answer is the module address and byte 3 the update
                        // progress in percent.
                        Console.WriteLine("Updatestatus für Moduladresse {0}:  {1}%", b[2].ToString(),b[3].ToString());
                        break;
                    }

                case 0x87: // vier Kalibrierungswerte eines Modulkanals wurden übertragen
                    {
                        // Gets the whole received answer, header included, not only the payload.
                        new SpiegelAuswertung(antwort);
                        break;
                    }

                case 0x89:
                    {
                        Console.WriteLine("Moduswechsel:");
                        break;
                    }

                case 99: //Es wurden alle Module im Band gezählt
                    {
                        // Gets the whole received answer, header included, not only the payload.
                        new AnzahlAngeschlossenerGeraete(antwort);
                        break;
                    }

                default: // unbehandelter Fall
                    {
                        Console.WriteLine("Es handelt sich um eine Routerantwort");
                        // Any first byte not handled above is taken as a router answer, and its
                        // length comes from a fixed table keyed by that byte.
                        int bytes = laengeDerRouterBefehlsAntwortErmitteln(b[0]);
                        if(bytes == -1)
                        {
                            Console.WriteLine("\n\n\nBefehl nicht bekannt -> Abbruch!!!\n\n\n");
                            break;
                        }
                        // The table gives 38 bytes for 0x64; if b is shorter than the length the
                        // table gives, the copy throws.
                        paket = new byte[bytes];
						System.Array.Copy(b,		// sourceArray
										     0,		// sourceIndex
										paket,	    // desArray
										     0,		// desIndx
                                         bytes); // längeDatenbereich
						// bliebe noch des Restpaketlaenge zu ermitteln
						restlaenge = b.Length - paket.Length;
						new AuswertungRouterantwort(paket);
			
                        // Sollten noch verknüpfte Bytes oder die Antworten 
                        // in Reaktion auf eine Routerabfrage enthalten sein
						if(restlaenge > 0)
						{
							rest = new byte[restlaenge];
							System.Array.Copy(b,                 // sourceArray
										              paket.Length,     // sourceIndex
									                  rest,                  // desArray
										              0,                    // desIndx
                                                  restlaenge);          // längeDatenbereich
													
							// Whatever follows the router answer is parsed as another answer, in
							// the same way as the module answers above.
							antwortAuswerten(rest);
						}
						else
						Console.Write("..");
                        break;
                    }

            }   // switch(modulantwort)

        }

        /// <summary>
        /// Returns the fixed length of a router answer, counted from its first byte, or -1 if the
        /// command is unknown.
        /// </summary>
        int laengeDerRouterBefehlsAntwortErmitteln(int routerbefehl)
        {
            int bytes = 0;

            switch (routerbefehl)
            {
                        case 0x64:
                            {
                                bytes = 38;
                                break;
                            }
            case 0x87: // vier Kalibrierungswerte eines Modulkanals wurden übertragen
            {
                // 0x87 is handled by the case above before it can fall through to the default, so
                // this entry only matters when the method is called directly.
                bytes = 255;
                break;
            }

            case 0x88:
            {
                bytes = 2;
                break;
            }

            default:
                {
                    bytes = -1;
                    break;
                }
            }
            return bytes;
        }

        // antwort anwortAuswerten verarbeitet nur die erst Antwort in byte[].
        // Es kann jedoch auch eine folgende Antwort angehaengt sein.
        void angehaengteAntwortenAuswerten(byte[] b)
        {
            // Walks through the chained answers in the same way as antwortAuswerten but only logs
            // their type; its effect is to count through the chain.
            bool istEineWeiterTeilAntwortAngehaengt = false;
            byte[] ersteTeilAntwort = new byte[b[2]];           // in 2. Bytes der Antwort steht die Länge
            Array.Copy(b,	        // sourceArray
                               0,   // sourceIndex
             ersteTeilAntwort,      // desArray
                               0,  // desIndx
                         b[2]);    // längeDatenbereich

            // A length byte larger than b.Length makes this size negative, and creating the array
            // throws.
            byte[] verbleibendeTeilAntworten = new byte[b.Length-b[2]];
            if (verbleibendeTeilAntworten.Length == 0)     // Es sind keine weiteren Antworten angehängt
            {
                istEineWeiterTeilAntwortAngehaengt = false;
            }
            else
            {
                Array.Copy(b,	                       // sourceArray
                                    b[2],   // sourceIndex
                 verbleibendeTeilAntworten,      // desArray
                                       0,  // desIndx
                            b.Length - b[2]);    // längeDatenbereich
                istEineWeiterTeilAntwortAngehaengt = true;
            }

            
            byte modulantwort = ersteTeilAntwort[0];      
            switch(modulantwort)
            {
                // Auswertung DirektesAnsprechen
                case 68 : Console.WriteLine("DirektesAnsprechen"); break;
			    default : Console.WriteLine("unbekannt angehängte Antwort"); break;
            }   

            if (istEineWeiterTeilAntwortAngehaengt)
                angehaengteAntwortenAuswerten(verbleibendeTeilAntworten);
            else
                Console.WriteLine("keine weiteren Antworten angehängt");
            
        }

    }

}
