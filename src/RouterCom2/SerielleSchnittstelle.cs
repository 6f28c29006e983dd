using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.Threading;


/*
 * 
 * Verbindung zum Norrabex-Bus
 * 
 */

namespace RouterCom2
{
    internal class SerielleSchnittstelle
    {
        #region Variablendefinitionen

        // Globale Variablen
        static SerialPort serialPort = new SerialPort();

        // Der Timer läuft nach 2000ms ab, sofern er nicht vorher zurückgesetzt wird
        static System.Timers.Timer timer1 = new System.Timers.Timer(2000d);

        // auswertezeitReset wird gesetzt, sobald beim Empfang keine Bytes mehr anliegen
        // comPort_Datareceived setzt es wieder zurück sobald Daten zum Lesen vorliegen
        public static bool auswertezeitReset = true;

        #endregion Variablendefinitionen


        #region Konstrukoren
        // Konstruktoren
        public SerielleSchnittstelle(string portName, int baudrate, 
								Parity parity, int dataBits, StopBits stopBits)
        {
            serialPort.PortName = portName;
            serialPort.BaudRate = baudrate;
            serialPort.Parity = parity;
            serialPort.DataBits = dataBits;
            serialPort.StopBits = stopBits;

        }
		public SerielleSchnittstelle()
		{

		}
        #endregion Konstrukoren

        #region Methodendefinitionen



        public void openConnection()
        {
            // An error in Open goes to the caller. The handlers are removed before they are added,
            // so opening the port again does not fire them more than once for each event.
            serialPort.Open();
            serialPort.DataReceived -= new SerialDataReceivedEventHandler(comPort_DataReceived);
            serialPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);

            // Der Timer wird im normalen Kommunikationsablauf zurückgesetzt.
            timer1.Elapsed -= new System.Timers.ElapsedEventHandler(onTimerAbgelaufen);
            timer1.Elapsed += new System.Timers.ElapsedEventHandler(onTimerAbgelaufen);
            timer1.AutoReset = false;
        }
        public void closeConnection()
        {
            try
            {

                serialPort.Close();
            }
            catch
            { }
        }

        private void comPort_DataReceived(System.Object sender,
           System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // The timer is restarted on every receive. After a pause in the data,
            // onTimerAbgelaufen reads and evaluates whatever bytes are left or clears the receive
            // list. Both read the port under the same lock, one after the other.
            lock (serialPort)
            {
                if (auswertezeitReset == true)
                {
                    auswertezeitReset = false;
                }

                if (serialPort.BytesToRead > 0)
                {
                    timerReset();
                    int anzahl = serialPort.BytesToRead;
                    byte[] empfangEinesPakets = new byte[anzahl];
                    serialPort.Read(empfangEinesPakets,      // byte-array, welches mit den gelesenen Werten gefüllt wird
                                0,          // ab welchemIndex soll geschrieben werden
                                anzahl);    // Anzahl der zu lesenden Bytes

                    // aus dem empfangenen Buffer werden die einzelnen pakete rekonstruiert und in der Empfangsliste eingetragen
                    Auswertung auswertungAllerEmpfangenenBytes = new Auswertung();
                    // A new Auswertung is created on every receive; the bytes collected across calls
                    // have to live in state it shares.
                    auswertungAllerEmpfangenenBytes.copyBytesToEmpfangsListe(empfangEinesPakets); 

                    auswertungAllerEmpfangenenBytes.bytesAuswerten();
                }
                else
                {
                    auswertezeitReset = true;
                    timerStop();
                }
            }

        }
        
        private void onTimerAbgelaufen(Object sender, ElapsedEventArgs e)
        {
            lock (serialPort)
            {
                int anzahl = serialPort.BytesToRead;
                // lese verbleibende Bytes aus
                if (anzahl > 0)
                {
                    // datarecieved-thread hat nicht alle Bytes wegerfeifen können
                    // stelle evt. vorhandene verbleibende Bytes zusammen.
                    timerReset();
                    byte[] empfangEinesPakets = new byte[anzahl];
                    serialPort.Read(empfangEinesPakets, 0, anzahl);
                    Auswertung auswertungAllerEmpfangenenBytes = new Auswertung();
                    auswertungAllerEmpfangenenBytes.copyBytesToEmpfangsListe(empfangEinesPakets); // aus dem empfangenen Buffer werden
                    // die einzelnen pakete rekonstruiert und in der Empfangsliste eingetragen
                    auswertungAllerEmpfangenenBytes.bytesAuswerten();
                }
                else
                {       // alles verbleibsel im Puffer weggeworfen.
                    Auswertung auswertungAllerEmpfangenenBytes = new Auswertung();
                    auswertungAllerEmpfangenenBytes.clearEmpfangsListe();
                }
            }
        }

        public void send(string s)
        {
            // The lock orders the writes from different threads; it is released as well when
            // Write throws.
            lock (serialPort)
            {

                if (serialPort.IsOpen)
                {
                  
                    serialPort.Write(s);
                }
            }
         

        }

        public void send(byte[] b)
        {
            lock (serialPort)
            {
           
                if (serialPort.IsOpen)
                {
    			 serialPort.Write(b, 0, b.Length);
                }
            }

        }

        /// <summary>
        /// The last byte of b is overwritten with the checksum, so the caller must leave room for
        /// it. For 2A 01 06 87 FE, XOR gives 0x55.
        /// </summary>
        public void sendWithCRC(byte[] b)
        {
            b[b.Length - 1] = checksummeBerechnen(b);
            lock (serialPort)
            {

				if (serialPort.IsOpen)
				{
                    // Waits 50 ms before each checksummed send so the bus keeps the gap it needs
                    // between two commands.
                    Thread.Sleep(50); // Paketabstand zweier Befehle muss einuhalten werden
					serialPort.Write(b, 0, b.Length);
				}
            }
        }


        #region Timer1
        // Der Timeraufruf wird so verdrahtet, dass er im bisherigen Ablauf immer mal wieder resetet wird
        // um nur zu aktivieren, falls eine größere Pause im Kommunikationsablauf herrscht. 

        public void timerReset()
        {
		    timer1.Stop();
		    timer1.Start();
		    
        }

		public void timerStop()
		{
			timer1.Stop();
		}


        #endregion Timer1
        
        
        public void empfangsPufferLeeren()
        {
		while (serialPort.BytesToRead > 0)
		{
			byte[] empfangEinesPakets = new byte[serialPort.BytesToRead];
			serialPort.Read(empfangEinesPakets, 0, empfangEinesPakets.Length); 
			Thread.Sleep(10);
		}            
        }

        /// <summary>
        /// Tries each port at 19200 8N1 and takes the first one where the answers set
        /// LordevanSchnellBefehlAuswertung.modus to a value other than 0.
        /// </summary>
        public bool norrabexSystemFinden()
        {
            string[] allerComPorts = SerialPort.GetPortNames();
            string currentPort = "";

            bool habricomportgefunden = false;
            bool gefunden = true;
            byte[] norrabexBefehlAllgemeinenMenueAnfordern = { 0x2a, 0x01, 0x05, 0x88, 0xa6 };

            foreach (string comport in allerComPorts)
            {
                if (habricomportgefunden == false)
                {
				    gefunden = true;                
                    currentPort = comport;
					serialPort.PortName = currentPort;
					serialPort.BaudRate = 19200;
					serialPort.DataBits = 8;
					serialPort.Parity = Parity.None;
					serialPort.StopBits = StopBits.One;

					try
					{
					    openConnection();

					}
					catch
					{
					    gefunden = false;
					}
					  
					if(gefunden)
					{
					    // sende eine Routerabfrage, die Prüfsumme wird beim Senden eingetragen
                        byte[] aA = { 0x2A, 0x01, 0x06, 0x87, 0xFE, 0x00 };
					    sendWithCRC(aA);

					    // The waits give the DataReceived handler time to parse the answers before
					    // modus is checked.
					    Thread.Sleep(100);
					    // Sent as it is, without a new checksum; its last byte is already in the
					    // array.
					    send(norrabexBefehlAllgemeinenMenueAnfordern);
					    Thread.Sleep(200);

					    try
					    {
						    if (LordevanSchnellBefehlAuswertung.modus != 0)
						    {
							    habricomportgefunden = true;
							    return true;
						    }
						    else
						    {
       							closeConnection();
						    }
					    }
					    catch
					    {
					    }
					}
                }
                
			}

            return false;
        }

        // norrabex-Kommunikation
        public byte[] norrabexBefehlSenden(byte[] norrabexbefehl, int anzahlSendevorgaenge)
        {
            int bytesanEmfpangsBuffer = 0;
            byte[] empfangEinesPakets= new byte[0];

            if (serialPort.IsOpen == false)
                openConnection();
 
            // The answers are read here, so the receive handler must not take them meanwhile.
            serialPort.DataReceived -= new SerialDataReceivedEventHandler(comPort_DataReceived);
            for (int i = 0; i < anzahlSendevorgaenge; i++)
            {
                serialPort.Write(norrabexbefehl, 0, norrabexbefehl.Length);
                Thread.Sleep(200);
                // Reads only what has arrived within 200 ms; an answer that comes later is left
                // for the next read.
                bytesanEmfpangsBuffer = serialPort.BytesToRead;
                empfangEinesPakets = new byte[bytesanEmfpangsBuffer];
                serialPort.Read(empfangEinesPakets, 0, bytesanEmfpangsBuffer);
            }
            serialPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
		    
		    return empfangEinesPakets;


        }

        #endregion Methodendefinitionen

        /// <summary>
        /// XOR of all bytes but the last; the last byte is the place the checksum goes.
        /// </summary>
        private static byte checksummeBerechnen(byte[] b)
        {
            byte checksumme = 0;
            for (int i = 0; i < b.Length - 1; i++)
            {
                checksumme ^= b[i];
            }
            return checksumme;
        }
    }
}
