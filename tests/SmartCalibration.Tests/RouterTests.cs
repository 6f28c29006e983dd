/*
 * Checks the program's link to the router: the system overview after connecting, the search
 * failing when the port is taken, a single receive handler after reopening, the mirror counting
 * and stopping, and the mode buttons. Mode 75 after connecting can only come from a 0x89 command,
 * because the stub starts in mode 32.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RouterCom2;
using Xunit;

namespace SmartCalibration.Tests
{
    [Collection("Programm")]
    public class RouterTests
    {
        readonly Programm programm;

        public RouterTests(Programm programm)
        {
            this.programm = programm;
        }

        [Fact]
        public void SystemuebersichtListetJedesModulDesRouters()
        {
            programm.Verbinden();

            // The combo box may hold more items, but it must contain 5, 12 and 23.
            Assert.Subset(programm.Feld<ComboBox>("comboBox1").Items.Cast<byte>().ToHashSet(), new byte[] { 5, 12, 23 }.ToHashSet());
            string liste = programm.Feld<TextBox>("textBox9").Text;
            Assert.Contains("5 - Buero", liste);
            Assert.Contains("12 - Besprechungsraum", liste);
            Assert.Contains("23 - Kueche", liste);
            Assert.Equal(75, Programm.RouterModus());
        }

        [Fact]
        public void OhneRouterWirdKeinerGefunden()
        {
            programm.Verbinden();
            // The program holds the router's port, so a second search cannot open it.
            Assert.False(new SerielleSchnittstelle().norrabexSystemFinden());

            // As at the program's start: not connected, no module counted, nothing stopped.
            if (programm.Feld<bool>("auswertungsThreadGestartet"))
                programm.Anhalten();
            // The static counters and the connection flags are saved or reset to their startup
            // state. Finally restores them, along with router.txt, so later tests in the shared
            // collection still find a connected program.
            int zaehler = SpiegelAuswertung.spiegelZaehler, anzahl = Modul.AnzahlAngeschlossenerModule;
            SpiegelAuswertung.spiegelZaehler = Modul.AnzahlAngeschlossenerModule = 0;
            programm.Setzen("mitSystemVerbunden", false);
            programm.Setzen("threadBeenden", false);
            string datei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "router.txt");
            File.Move(datei, datei + ".weg");
            try
            {
                Assert.Equal("Kein norrabex Router gefunden!", programm.Antworten("btnStart_Click", DialogResult.OK));
                // The lambda returns a non-null value only once pictureBox2 is hidden.
                Programm.Warten(() => programm.Feld<PictureBox>("pictureBox2").Visible ? null : "", 5);
            }
            finally
            {
                File.Move(datei + ".weg", datei);
                SpiegelAuswertung.spiegelZaehler = zaehler;
                Modul.AnzahlAngeschlossenerModule = anzahl;
                programm.Setzen("mitSystemVerbunden", true);
            }
        }

        [Fact]
        public void ErneutesOeffnenMeldetJedenEmpfangEinmal()
        {
            programm.Verbinden();
            SerielleSchnittstelle schnittstelle = programm.Feld<SerielleSchnittstelle>("serielleSchnittstelle");

            schnittstelle.closeConnection();
            schnittstelle.openConnection();

            object port = typeof(SerielleSchnittstelle).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Delegate empfang = (Delegate)port.GetType().GetField("DataReceived", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(port);
            // After closing and reopening, the port's DataReceived field must hold exactly one
            // handler; a second subscription would handle every received frame twice.
            Assert.Single(empfang.GetInvocationList());
        }

        [Fact]
        public void SpiegelZaehltBisZumStoppUndFindetModuleWieder()
        {
            programm.Verbinden();
            // Module 23 is removed so that finding it again proves mirror frames arrived. The stub
            // puts each module's address at byte 5 and cycles through the modules.
            Modul.ListeDerAngeschlossenenModule.RemoveAll(m => m.modulAdresse == 23);
            int vorher = SpiegelAuswertung.spiegelZaehler;

            programm.Ui(() => programm.Aufruf("btnSpiegelStarten_Click", null, EventArgs.Empty));
            Programm.Warten(() => Modul.ListeDerAngeschlossenenModule.Find(m => m.modulAdresse == 23));
            Assert.True(SpiegelAuswertung.spiegelZaehler > vorher);

            programm.Ui(() => programm.Aufruf("btnSpiegelStoppen_Click", null, EventArgs.Empty));
            int gestoppt = SpiegelAuswertung.spiegelZaehler;
            Thread.Sleep(500);
            // The stub builds mirror frames only while its mirror runs, so after the stop command
            // the counter must stay the same for 500 ms.
            Assert.Equal(gestoppt, SpiegelAuswertung.spiegelZaehler);
        }

        [Fact]
        public void ModusKnoepfeSchaltenDenRouter()
        {
            programm.Verbinden();
            if (programm.Feld<bool>("auswertungsThreadGestartet"))
                programm.Anhalten();

            // A command sent directly returns the router's answer, FF 23 01 06 88 MODE CS.
            byte[] antwort = programm.Feld<SerielleSchnittstelle>("serielleSchnittstelle").norrabexBefehlSenden(new byte[] { 0x2A, 0x01, 0x05, 0x88, 0xA6 }, 1);
            Assert.Equal(new byte[] { 0xFF, 0x23, 0x01, 0x06, 0x88 }, antwort.Take(5));

            programm.Ui(() => programm.Aufruf("btnAnwesend_Click", null, EventArgs.Empty));
            Assert.Equal(32, Programm.RouterModus());
            programm.Ui(() => programm.Aufruf("btnKonfigModus_Click", null, EventArgs.Empty));
            Assert.Equal(75, Programm.RouterModus());
        }
    }
}
