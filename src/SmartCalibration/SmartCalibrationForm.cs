/*
 * Runs a calibration session over a serial link from a WinForms form. A start click launches two
 * background threads: one shows a busy image, the other finds the system, sends mode and count
 * frames, and runs the mirror read until SpiegelAuswertung.spiegelZaehler passes
 * Modul.AnzahlAngeschlossenerModule, then fills the address combo box and the device list.
 * Choosing an address stores it in modulAdressGlobal and starts one polling thread, which keeps
 * requesting values for that address and copies the matching Modul's fields into the text boxes.
 * The calibration buttons take the values held in that Modul and send them back in one frame built
 * by KalibrierungStarten, replacing either the upper or the lower half with the current AD reading
 * and a percentage. Threads and handlers share threadBeenden, mitSystemVerbunden and
 * modulAdressGlobal as plain fields, and worker threads reach controls only through Invoke.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using RouterCom2;
using System.Threading;

namespace SmartCalibration
{
    public partial class SmartCalibrationForm : Form
    {
        /// <summary>
        /// Deklaration SerielleSchnittstelle
        /// </summary>
        static SerielleSchnittstelle serielleSchnittstelle = new SerielleSchnittstelle();

        /// <summary>
        /// Flag ob der Thread beendet werden soll
        /// </summary>
        bool threadBeenden = false;

        /// <summary>
        /// Flag ob der Dauerabfrage-Thread schon gestartet wurden
        /// </summary>
        bool auswertungsThreadGestartet = false;

        /// <summary>
        /// Lesegeschwindigkeit des Spiegels
        /// </summary>
        byte spiegelZeit = 50;

        /// <summary>
        /// Zeitbuffer für den Dauerabfragethread
        /// </summary>
        int wartezeitAnfang = 1000;

        /// <summary>
        /// Zeitbuffer für den Dauerabfragethread
        /// </summary>
        int wartezeitDauerabfrage = 2000;

        /// <summary>
        /// Moduladresse
        /// </summary>
        byte modulAdressGlobal;

        /// <summary>
        /// System verbunden?
        /// </summary>
        bool mitSystemVerbunden = false;

        /// <summary>
        /// Tooltip des 100%-Knopfs
        /// </summary>
        ToolTip Tip1 = new ToolTip();

        /// <summary>
        /// Only builds the controls; no frame is sent until btnStart is clicked.
        /// </summary>
        public SmartCalibrationForm()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Cleared before the threads start, so a flag left true by an earlier stop or a failed
            // search does not end the busy-image loop at once.
            threadBeenden = false;

            //Thread StatusProgrammierung.
            Thread ladebildThread = new Thread(ladebildAnzeigen);
            // Background threads do not keep the process alive after Application.Exit.
            ladebildThread.IsBackground = true;
            ladebildThread.Start();

            //System auslesen
            Thread SystemAuslesenThread = new Thread(SystemAuslesenStarten);
            // The search runs off the UI thread because it sleeps and waits on a counter; its
            // control updates are marshalled back through Invoke.
            SystemAuslesenThread.IsBackground = true;
            SystemAuslesenThread.Start();
        }

        /// <summary>
        /// Shows pictureBox2 on the UI thread, waits in 100 ms steps and then hides it; the wait
        /// mirrors the one in SmartControllerAuslesen, with threadBeenden added.
        /// </summary>
        void ladebildAnzeigen()
        {
            MethodInvoker minv = delegate()
            {
                pictureBox2.Visible = true;
            };

            Invoke(minv);
            // Keeps the busy image shown while SmartControllerAuslesen is still waiting on the
            // same counter; threadBeenden also ends it when no router is found or the program is
            // closed.
            while (SpiegelAuswertung.spiegelZaehler <= Modul.AnzahlAngeschlossenerModule
                && !threadBeenden)
            {
                Thread.Sleep(100);
            }

            MethodInvoker minv2 = delegate()
            {
                pictureBox2.Visible = false;
            };

            // Invoke can throw once the form's window is gone, for example after Application.Exit;
            // the catch only logs, so the background thread ends without an error dialog.
            try
            {
                Invoke(minv2);
            }
            catch
            {
                Console.WriteLine("Fensterhandle");
            }
        }

        /// <summary>
        /// Ließt alle Kenngrößen des angeschlossenen SmartCalibration-Systems aus.
        /// </summary>
        private void SystemAuslesenStarten()
        {
            // mitSystemVerbunden is set only at the end of a successful run, so any later call
            // does nothing; btnStart is disabled at that same point.
            if (!mitSystemVerbunden)
            {
                //
                //Die Abfrage ob der Router gefunden wurde
                //
                if (!serielleSchnittstelle.norrabexSystemFinden())
                {
                    // Setting the flag lets ladebildAnzeigen hide the busy image, since no mirror
                    // read is started on this path. The message box is shown from this worker
                    // thread.
                    threadBeenden = true;
                    MessageBox.Show("Kein norrabex Router gefunden!");
                    return;

                }

                //
                //Umschalten auf Modul-Adressen checken
                //
                AutomatischerModuswechsel(75);

                //
                //Anzahl angeschlossener Geräte auslesen
                //
                AnzahlAngeschlossenerGeraeteAuslesen();

                //
                //SmartCalibraion auslesen
                //
                SmartControllerAuslesen();

                // Filling the list, disabling btnStart and setting mitSystemVerbunden happen in
                // one UI-thread call, after SmartControllerAuslesen has returned and the combo box
                // is filled.
                MethodInvoker minv2 = delegate()
                {

                    this.textBox9.Clear();

                    //
                    //Liste mit verfügbaren Geräten
                    //
                    Modul.ListeDerAngeschlossenenModule.ForEach(ListeFuellen);
                    this.btnStart.Enabled = false;
                    mitSystemVerbunden = true;


                };
                Invoke(minv2);
            }
        }

        /// <summary>
        /// Abfrage wieviele Geräte angeschlossenen sind.
        /// </summary>
        void AnzahlAngeschlossenerGeraeteAuslesen()
        {
            // Sent once per connect, after the mode switch and before SmartControllerAuslesen.
            byte[] b = { 42, 1, 6, 99, 1, 79 };
            
            serielleSchnittstelle.sendWithCRC(b);
            // The caller adds no further wait after this pause before it starts the mirror read.
            System.Threading.Thread.Sleep(200);
           
        }

        /// <summary>
        /// Wechselt das System in den angegebenen Modus
        /// </summary>
        void AutomatischerModuswechsel(byte modus)
        {
            // Index 4 carries the mode. Callers pass 75 while connecting and on "No" at exit, and
            // 32 on "Yes"; the two admin mode buttons send these same two frames directly.
            byte[] b = { 42, 1, 6, 137, 0, 0 };
            b[4] = modus; 

            serielleSchnittstelle.sendWithCRC(b);

            // Blocks the calling thread for 200 ms; from btnExit_Click that is the UI thread, just
            // before Application.Exit.
            System.Threading.Thread.Sleep(200);

        }


        /// <summary>
        /// Startet die Komunikation mit den SmartCalibrations am Router. Alle Module werden ausgelesen und in der der Liste abgespeichert.
        /// </summary>       
        void spiegelStarten()
        {
            // Index 5 takes spiegelZeit, 50 unless changed, so the frame sent is the literal with
            // 50 at that position.
            byte[] b = { 42, 1, 7, 135, 255, 0, 0 };
            b[5] = this.spiegelZeit;
            
            serielleSchnittstelle.sendWithCRC(b);

            Console.WriteLine("Spiegel gestartet");
            // Called from the admin button, this sleep blocks the UI thread; called from
            // SmartControllerAuslesen, it blocks the search thread.
            Thread.Sleep(200);
        }

        /// <summary>
        /// Stoppt die Komunikation mit den SmartCalibrations am Router.
        /// </summary>       
        void spiegelStoppen()
        {
            // A fixed frame with no parameters; SmartControllerAuslesen sends it once the counter
            // has passed the module count.
            byte[] b = { 42, 1, 6, 135, 254, 0 };
            serielleSchnittstelle.sendWithCRC(b);

            Thread.Sleep(200);
            Console.WriteLine("Spiegel gestoppt");
        }

        private void btnSpiegelStarten_Click(object sender, EventArgs e)
        {
            spiegelStarten();
        }

        private void btnSpiegelStoppen_Click(object sender, EventArgs e)
        {
            spiegelStoppen();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Set before the dialog, so the polling and busy-image threads stop even when the user
            // then cancels and the program stays open.
            threadBeenden = true;

            // Without a connection there is no mode to restore, so the program exits without
            // asking.
            if (mitSystemVerbunden)
            {

                DialogResult answerDialog;
                answerDialog = MessageBox.Show("Soll in den Modus 'Anwesend' gewechselt werden?", "Programm wird beendet", MessageBoxButtons.YesNoCancel);

                // Yes sends mode 32 and No sends mode 75 before exit; Cancel returns and leaves
                // the program running.
                switch (answerDialog)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        AutomatischerModuswechsel(32);
                        break;
                    case DialogResult.No:
                        AutomatischerModuswechsel(75);
                        break;
                }
            }

            Application.Exit();

        }

        /// <summary>
        /// Schaltet das Administrator-Menu an bzw. aus.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // adminPanel's visibility decides the new state of both panels, so they are always
            // shown or hidden together.
            if (!adminPanel.Visible)
            {
                adminPanel.Visible = true;
                adminPanel2.Visible = true;
   
            }
            else
            {
                adminPanel.Visible = false;
                adminPanel2.Visible = false;
            }
        }

        private void btnKonfigModus_Click(object sender, EventArgs e)
        {
            // The same frame AutomatischerModuswechsel(75) builds, sent without its 200 ms pause.
            byte[] b = { 42, 1, 6, 137, 75, 0 };
            serielleSchnittstelle.sendWithCRC(b);
        }

        private void btnAnwesend_Click(object sender, EventArgs e)
        {
            // The same frame as AutomatischerModuswechsel(32), also without the pause.
            byte[] b = { 42, 1, 6, 137, 32, 0 };
            serielleSchnittstelle.sendWithCRC(b);        
        }

        /// <summary>
        /// Auslesen der Geräte am Router.
        /// </summary>
        void SmartControllerAuslesen()
        {
            // Runs on the search thread. It starts the mirror, gives it wartezeitAnfang (1000 ms)
            // to begin, then polls the shared counter every 10 ms.
            this.spiegelStarten();
            Thread.Sleep(wartezeitAnfang);
            // The loop ends only once spiegelZaehler exceeds AnzahlAngeschlossenerModule, and
            // threadBeenden does not end it. For example, with 3 modules it waits until the
            // counter reaches 4.
            while (SpiegelAuswertung.spiegelZaehler <= Modul.AnzahlAngeschlossenerModule)
            {
                Thread.Sleep(10);
            }

            // The stop follows the wait, so the combo box is filled from the module list as it
            // stands after the read.
            this.spiegelStoppen();
            
            //
            //ComboBox Füllen
            //
            Modul.ListeDerAngeschlossenenModule.ForEach(EintragInComboBox);

        }

        /// <summary>
        /// Schreibt die angeschlossenen Module in die Moduladressen ComboBox.
        /// </summary>
        /// <param name="m"></param>
        void EintragInComboBox(Modul m)
        {
            // Called from the search thread, so each address is added through its own Invoke. The
            // item is the address value itself, which comboBox1_SelectedIndexChanged later reads
            // back through ToString and int.Parse.
            MethodInvoker minv = delegate()
            {

                comboBox1.Items.Add(m.modulAdresse);

            };
            Invoke(minv);
        }

        /// <summary>
        /// On each selection it stores the address, starts the polling thread at most once, and
        /// enables the calibration, log and expert controls.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {            

            //ModulAdresse übernehmen
            modulAdressGlobal = (byte) (int.Parse(this.comboBox1.SelectedItem.ToString()));

            //Auswertungsthread starten, wenn noch nicht gestartet
            if (!this.auswertungsThreadGestartet)
            {
                // The flag is set before the thread starts and is cleared only when auswertungLQ
                // returns. A new selection while polling therefore just changes the address read
                // on the next pass, and a selection made while a stopped thread finishes its last
                // pass starts no new thread.
                this.auswertungsThreadGestartet = true;                

                threadBeenden = false;                
                // Unlike the other threads, this one is not marked as background; it ends when
                // threadBeenden is set by btnExit_Click or button1.
                Thread auswertungsThread = new Thread(auswertungLQ);
                auswertungsThread.Start();

            }

            MethodInvoker minv = delegate()
            {
                btn100ProzentSetzen.Enabled = true;
                btn10ProzentSetzen.Enabled = true;
                btnLogFile.Enabled = true;

                btnSetzeOberenBereichExpert.Enabled = true;
                btnSetzeUnterenBereichExpert.Enabled = true;
                txtBoxObererBereichExpert.Enabled = true;
                txtBoxUntererBereichExpert.Enabled = true;

            };

            // Invoke throws only if the window handle is gone; the catch logs.
            try
            {
                Invoke(minv);
            }
            catch
            {
                Console.WriteLine("Fensterhandle");
            }
  
        }

        /// <summary>
        /// Thread zur Ausleserung der aktuellen LQ-Werte.
        /// </summary>
        private void auswertungLQ()
        {
            byte[] b;            

            // Each pass sends a request for modulAdressGlobal, waits wartezeitDauerabfrage (2000
            // ms), then shows the values held in the matching Modul. The flag is checked only
            // here, so a stop takes effect after up to one wait.
            while (threadBeenden == false)
            {
                //Frame bauen, der die LQ-Daten anfordert
                b = new byte[] { 42, 
                                1,                                
                                10, 
                                68, 
                                modulAdressGlobal,
                                6,
                                210, 
                                3, 
                                20, 
                                148};
                // Writes the address as it stands at this moment into index 4, so a selection
                // change made during the previous pass is used now.
                b[4] = modulAdressGlobal;

                serielleSchnittstelle.sendWithCRC(b);                
                Thread.Sleep(wartezeitDauerabfrage);

                // modulAdressGlobal is read again after the wait, so the boxes follow whichever
                // address is selected at that moment.
                Modul.ListeDerAngeschlossenenModule.ForEach(m =>
                    {
                        if (m.modulAdresse == modulAdressGlobal)
                        {
                            // All nine boxes are set in one UI-thread call, so they change
                            // together.
                            MethodInvoker minv =
                                delegate()
                                {
                                    this.txtBoxMomentanerLQWert.Text = m.momentaneLQ.ToString();
                                    this.txtBoxMomentanerADWertLow.Text = m.momentanerAD_low.ToString();
                                    this.txtBoxMomentanerADWertHigh.Text = m.momentanerAD_high.ToString();

                                    this.txtBoxMaxWertDerLQ.Text = m.maxWertLQ.ToString();
                                    this.txtBoxMaximumADWertHigh.Text = m.max_AD_WertHigh.ToString();
                                    this.txtBoxMaximumADWertLow.Text = m.max_AD_WertLow.ToString();

                                    this.txtBoxMinWertDerLQ.Text = m.minWertLQ.ToString();
                                    this.txtBoxMinimumADWertLow.Text = m.min_AD_WertLow.ToString();
                                    this.txtBoxMinimumADWertHigh.Text = m.min_AD_WertHigh.ToString();
                                };

                            try
                            {
                                Invoke(minv);
                            }
                            catch
                            {
                                Console.WriteLine("Fensterhandle");
                            }
                        }
                    }
                );

                
            }
            // Clearing the flag lets the next combo box selection start a new polling thread.
            this.auswertungsThreadGestartet = false;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the polling loop notices it at its next check, after up to one
            // 2000 ms wait.
            this.threadBeenden = true;
        }

        /// <summary>
        /// Runs inside the Invoke in SystemAuslesenStarten, so it edits textBox9 directly. Each
        /// module adds one line, "address - name" ending in CRLF, with the name bytes decoded by
        /// Encoding.Default.
        /// </summary>
        void ListeFuellen(Modul m)
        {
            String modulName = "";

            modulName = Encoding.Default.GetString(m.modulname);     

            this.textBox9.Text = textBox9.Text + m.modulAdresse + " - " + modulName + "\r\n";
        }

        private void button2_Click(object sender, EventArgs e)
        {
           
        }

        private void öffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same exit flow as btnExit_Click, but the dialog appears whether or not a
            // connection exists.
            this.threadBeenden = true;
            DialogResult answerDialog;
            answerDialog = MessageBox.Show("Soll in den Modus 'Anwesend' gewechselt werden?", "Programm wird beendet", MessageBoxButtons.YesNoCancel);

            switch (answerDialog)
            {
                case DialogResult.Cancel:
                    return;
                case DialogResult.Yes:
                    AutomatischerModuswechsel(32);
                    break;
                case DialogResult.No:
                    AutomatischerModuswechsel(75);
                    break;
            }

            Application.Exit();
        }

        /// <summary>
        /// For the upper calibration it asks for confirmation, then looks up the selected module in
        /// the shared list.
        /// </summary>
        private void btn100ProzentSetzen_Click(object sender, EventArgs e)
        {

            DialogResult answerDialog;
            answerDialog = MessageBox.Show("Sind Sie sicher, dass Sie den ausgwählten SmartController mit den aktuellen Werten im oberen Bereich auf 100% Luftqualität eichen möchten?", "Eichungsvorgang!", MessageBoxButtons.YesNoCancel);

            switch (answerDialog)
            {
                case DialogResult.Yes:
                    //finde das Modul in der Modullist, was gerade ausgewählt wurde.
                    Modul m = Modul.ListeDerAngeschlossenenModule.Find(bk => bk.modulAdresse == this.modulAdressGlobal);

                    // Find returns null when no module has the selected address; in that case only
                    // the console is told.
                    if (m != null)
                    {
                        Console.WriteLine("\nModul gefunden mit Adresse: " + m.modulAdresse);
                        Console.WriteLine("Starte Kalibrierung");
                        // The upper half gets 100 and the current AD bytes, and the lower half
                        // keeps the module's stored minimum. For example, current AD low 120 and
                        // high 2 send 100, 120, 2, followed by the unchanged minimum values.
                        KalibrierungStarten(m.modulAdresse, 100, m.momentanerAD_low, m.momentanerAD_high, m.minWertLQ, m.min_AD_WertLow, m.min_AD_WertHigh);
                        Console.WriteLine("Kalibrierung beendet");
                    }
                    else
                    {
                        Console.WriteLine("Kein Modul gefunden");
                    }
                    break;
                case DialogResult.Cancel:                   
                    break;
                case DialogResult.No:                   
                    break;
            }



        }


        /// <summary>
        /// Kalibrierung von maxWert bzw. minWert einstellen
        /// </summary>
        /// <param name="moduladresse"></param>
        /// <param name="maxWertLQ"></param>
        /// <param name="max_AD_WertLow"></param>
        /// <param name="max_AD_WertHigh"></param>
        /// <param name="minWertLQ"></param>
        /// <param name="min_AD_WertLow"></param>
        /// <param name="min_AD_WertHigh"></param>
        void KalibrierungStarten(byte moduladresse,
                                byte maxWertLQ,
                                byte max_AD_WertLow,
                                byte max_AD_WertHigh,
                                byte minWertLQ,
                                byte min_AD_WertLow,
                                byte min_AD_WertHigh)
        {
            // The frame always carries both halves, so each caller passes the half it keeps from
            // the module's stored values.
            byte[] b;

            b = new byte[] { 42,
                                1,
                                17, 
                                68,
                                0,   //Moduladresse
                                13,
                                210,
                                3,
                                21,
                                1,
                                0,   //maxWertLQ
                                0,   //max_AD_WertLow
                                0,   //max_AD_WertHigh
                                0,   //minWertLQ
                                0,    //min_AD_WertLow
                                0,     //min_AD_WertHigh
                                0      //CRC
                                };

            // Indices 4 and 10 to 15 are overwritten from the arguments, so the zeros written
            // there in the literal never reach sendWithCRC; the last element is left as written.
            b[4] = moduladresse;
            b[10] = maxWertLQ;
            b[11] = max_AD_WertLow;
            b[12] = max_AD_WertHigh;
            b[13] = minWertLQ;
            b[14] = min_AD_WertLow;
            b[15] = min_AD_WertHigh;

            serielleSchnittstelle.sendWithCRC(b);

        }

        /// <summary>
        /// Sets the same text on every hover; SetToolTip replaces the earlier entry for the button.
        /// </summary>
        private void btn100ProzentSetzen_MouseHover(object sender, EventArgs e)
        {
            //Tooltip machen
            Tip1.SetToolTip(this.btn100ProzentSetzen,
                "Die Luftqualität des ausgwählten Smartcontrollers wird mit den aktuellen Werten auf 100% Luftqualität geeicht");
        }

        private void btnLogFile_Click(object sender, EventArgs e)
        {
            LogFileAnlegen();
        }

        
        /// <summary>
        /// Writes one log file for the module at modulAdressGlobal into the current working
        /// directory. If no module matches, nothing is written and no message appears.
        /// </summary>
        void LogFileAnlegen()
        {
            //Aktuelles Verzeichnis holen
            String currentDir = Directory.GetCurrentDirectory();


            // Each click makes a separate file, whose name combines the address, the trimmed
            // module name and a timestamp to the second.
            Modul.ListeDerAngeschlossenenModule.ForEach(

                m =>
                    {
                        if (m.modulAdresse == this.modulAdressGlobal)
                        {
                            Boolean erfolgreich = false;
                            try
                            {
                                String datumAlsString;

                                // Each part is written without leading zeros, so day 5 appears as
                                // 5, not 05.
                                datumAlsString = DateTime.Now.Day.ToString() + "_" +
                                                DateTime.Now.Month.ToString() + "_" +
                                                DateTime.Now.Year.ToString() + "_" +
                                                DateTime.Now.Hour.ToString() + "_" +
                                                DateTime.Now.Minute.ToString() + "_" +
                                                DateTime.Now.Second.ToString();


                                //Datei im aktuellen Verzeichnis anlegen
                                if (m.modulAdresse < 10)
                                {
                                    //Modul anlegen

                                    StreamWriter SW = File.CreateText(currentDir +
                                    "\\0" + m.modulAdresse.ToString() +
                                    "-" + System.Text.Encoding.Default.GetString(m.modulname).Trim() +
                                    "_" + datumAlsString +
                                    ".log");

                                    //Inhalt der Logdatei
                                    SW.WriteLine(
                                                    m.modulAdresse.ToString()
                                                + ";" + m.momentaneLQ.ToString()
                                                + ";" + m.momentanerAD_low.ToString()
                                                + ";" + m.momentanerAD_high.ToString()
                                                + ";" + m.maxWertLQ.ToString()
                                                + ";" + m.max_AD_WertLow.ToString()
                                                + ";" + m.max_AD_WertHigh.ToString()
                                                + ";" + m.minWertLQ.ToString()
                                                + ";" + m.min_AD_WertLow.ToString()
                                                + ";" + m.min_AD_WertHigh.ToString()
                                                );
                                    //Schließen
                                    SW.Close();
                                }
                                else
                                {
                                    // Addresses of 10 and above get no leading zero; below 10 the
                                    // other branch adds a 0, so address 5 becomes "05-".
                                    StreamWriter SW = File.CreateText(currentDir +
                                    "\\" + m.modulAdresse.ToString() +
                                    "-" + System.Text.Encoding.Default.GetString(m.modulname).Trim() +
                                    "_" + datumAlsString +
                                    ".log");

                                    // Writes one semicolon-separated line, in the same order as
                                    // the other branch: address, current LQ, current AD low and
                                    // high, then maximum LQ and AD low and high, then minimum LQ
                                    // and AD low and high.
                                    SW.WriteLine(
                                                    m.modulAdresse.ToString()
                                                + ";" + m.momentaneLQ.ToString()
                                                + ";" + m.momentanerAD_low.ToString()
                                                + ";" + m.momentanerAD_high.ToString()
                                                + ";" + m.maxWertLQ.ToString()
                                                + ";" + m.max_AD_WertLow.ToString()
                                                + ";" + m.max_AD_WertHigh.ToString()
                                                + ";" + m.minWertLQ.ToString()
                                                + ";" + m.min_AD_WertLow.ToString()
                                                + ";" + m.min_AD_WertHigh.ToString()
                                                );


                                    SW.Close();
                                }


                                // Reached only when creating, writing and closing the file all
                                // succeeded.
                                erfolgreich = true;
                            }
                            catch
                            {
                                Console.WriteLine("Fehler beim Erstellen des Log-Files");
                            }
                            finally
                            {

                                // The finally reports in both cases, so the user sees exactly one
                                // message for the matching module.
                                if (erfolgreich)
                                {
                                    MessageBox.Show("Log-File gespeichert!");
                                }
                                else
                                {
                                    MessageBox.Show("Fehler beim Erstellen des Log-Files");
                                }

                            }

                        }

                    }


                );


        }

        /// <summary>
        /// The lower calibration works like btn100ProzentSetzen_Click with the halves swapped.
        /// </summary>
        private void btn10ProzentSetzen_Click(object sender, EventArgs e)
        {
            DialogResult answerDialog;
            
            answerDialog = MessageBox.Show("Sind Sie sicher, dass Sie den ausgwählten SmartController mit den aktuellen Werten im unteren Bereich auf 10% Luftqualität eichen möchten?", "Eichungsvorgang!", MessageBoxButtons.YesNoCancel);

            switch (answerDialog)
            {
                case DialogResult.Yes:
                    //finde das Modul in der Modullist, was gerade ausgewählt wurde.
                    Modul m = Modul.ListeDerAngeschlossenenModule.Find(bk => bk.modulAdresse == this.modulAdressGlobal);

                    if (m != null)
                    {
                        Console.WriteLine("Modul gefunden mit Adresse: " + m.modulAdresse);
                        Console.WriteLine("Starte Kalibrierung");
                        // The upper half keeps the stored maximum, and the lower half gets 10 and
                        // the current AD bytes. For example, current AD low 40 and high 0 send the
                        // stored maximum values, then 10, 40, 0.
                        KalibrierungStarten(m.modulAdresse, 
                                            m.maxWertLQ,
                                            m.max_AD_WertLow,
                                            m.max_AD_WertHigh,
                                            10,
                                            m.momentanerAD_low,
                                            m.momentanerAD_high) ;
                        Console.WriteLine("Kalibrierung beendet");
                    }
                    else
                    {
                        Console.WriteLine("Kein Modul gefunden");
                    }
                    break;
                case DialogResult.Cancel:
                    break;
                case DialogResult.No:
                    break;
            }

        }

        /// <summary>
        /// Upper calibration with a percentage typed into txtBoxObererBereichExpert instead of a
        /// fixed 100.
        /// </summary>
        private void btnSetzeOberenBereichExpert_Click(object sender, EventArgs e)
        {
            Byte bereich_fuer_oberen_bereich = 101;
            try
            {
                // Byte.Parse throws on empty text, non-digits, negative numbers and values above
                // 255; all of these end at the catch.
                bereich_fuer_oberen_bereich = System.Byte.Parse(this.txtBoxObererBereichExpert.Text);
            }
            catch
            {
                MessageBox.Show("Ungültige Werteingabe! Wert muss zwischen 0-100 liegen! Kalibrierung wird abgebrochen!");
                return;
            }

            // A byte is never below 0, so only the upper bound has effect: "150" parses but is
            // rejected here, while "300" already failed at Parse.
            if (bereich_fuer_oberen_bereich < 0 || bereich_fuer_oberen_bereich > 100)
            {
                MessageBox.Show("Ungültige Werteingabe! Wert muss zwischen 0-100 liegen! Kalibrierung wird abgebrochen!");
                return;
            }

            DialogResult answerDialog;
            answerDialog = MessageBox.Show("Der ausgwählte SmartController wird mit den aktuellen Werten im oberen Bereich auf " + bereich_fuer_oberen_bereich.ToString() + "% geeicht! Sind Sie sicher?",
                                            "Eichungsvorgang!",
                                            MessageBoxButtons.YesNoCancel);


            switch (answerDialog)
            {
                case DialogResult.Yes:
                    //finde das Modul in der Modullist, was gerade ausgewählt wurde.
                    Modul m = Modul.ListeDerAngeschlossenenModule.Find(bk => bk.modulAdresse == this.modulAdressGlobal);                  

                    if (m != null)
                    {
                        Console.WriteLine("\nModul gefunden mit Adresse: " + m.modulAdresse);
                        Console.WriteLine("Starte Kalibrierung");
                        // The same frame as the 100 % button, with the entered percentage in place
                        // of 100.
                        KalibrierungStarten(m.modulAdresse, 
                                            bereich_fuer_oberen_bereich, 
                                            m.momentanerAD_low, 
                                            m.momentanerAD_high, 
                                            m.minWertLQ, 
                                            m.min_AD_WertLow, 
                                            m.min_AD_WertHigh);
                        Console.WriteLine("Kalibrierung beendet");
                    }
                    else
                    {
                        Console.WriteLine("Kein Modul gefunden");
                    }
                    break;
                case DialogResult.Cancel:                    
                    break;
                case DialogResult.No:
                    break;
            }

        }

        /// <summary>
        /// Lower calibration with a typed percentage, parallel to the upper one.
        /// </summary>
        private void btnSetzeUnterenBereichExpert_Click(object sender, EventArgs e)
        {
            Byte bereich_fuer_unteren_bereich = 0;

            //Werteingabe überprüfen
            try
            {
                // Follows the same parsing rules: "7" gives 7 and passes the range check.
                bereich_fuer_unteren_bereich = System.Byte.Parse(this.txtBoxUntererBereichExpert.Text);
            }
            catch
            {
                MessageBox.Show("Ungültige Werteingabe! Wert muss zwischen 0-100 liegen! Kalibrierung wird abgebrochen!");
                return;
            }

            if (bereich_fuer_unteren_bereich < 0 || bereich_fuer_unteren_bereich > 100)
            {
                MessageBox.Show("Ungültige Werteingabe! Wert muss zwischen 0-100 liegen! Kalibrierung wird abgebrochen!");
                return;
            }            

            DialogResult answerDialog;
            answerDialog = MessageBox.Show("Der ausgwählte SmartController wird mit den aktuellen Werten im unteren Bereich auf " + bereich_fuer_unteren_bereich.ToString() + "% geeicht! Sind Sie sicher?",
                                            "Eichungsvorgang!",
                                            MessageBoxButtons.YesNoCancel);


            switch (answerDialog)
            {
                case DialogResult.Yes:
                    //finde das Modul in der Modullist, was gerade ausgewählt wurde.
                    Modul m = Modul.ListeDerAngeschlossenenModule.Find(bk => bk.modulAdresse == this.modulAdressGlobal);

                    if (m != null)
                    {
                        Console.WriteLine("\nModul gefunden mit Adresse: " + m.modulAdresse);
                        Console.WriteLine("Starte Kalibrierung");
                        // The stored maximum is kept, and the entered percentage and the current
                        // AD bytes form the lower half.
                        KalibrierungStarten(m.modulAdresse,
                                            m.maxWertLQ,
                                            m.max_AD_WertLow,
                                            m.max_AD_WertHigh,
                                            bereich_fuer_unteren_bereich,
                                            m.momentanerAD_low,
                                            m.momentanerAD_high);
                        Console.WriteLine("Kalibrierung beendet");
                    }
                    else
                    {
                        Console.WriteLine("Kein Modul gefunden");
                    }
                    break;
                case DialogResult.Cancel:
                    break;
                case DialogResult.No:
                    break;
            }
        }

    }
}
