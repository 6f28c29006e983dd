/*
 * Checks the main window on startup: its title, icon, pictures and start button. It also checks
 * that the logo toggles both admin panels and that the exit button switches the router by the
 * answer given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SmartCalibration.Tests
{
    [Collection("Programm")]
    public class StartTests
    {
        readonly Programm programm;

        public StartTests(Programm programm)
        {
            this.programm = programm;
        }

        [Fact]
        public void HauptfensterOeffnetSichMitSeinenBildern()
        {
            Assert.Equal("SmartCalibration", programm.Form.Text);
            Assert.IsType<Icon>(new ComponentResourceManager(typeof(SmartCalibrationForm)).GetObject("$this.Icon"));
            Assert.NotNull(programm.Feld<PictureBox>("pictureBox1").Image);
            Assert.NotNull(programm.Feld<PictureBox>("pictureBox2").Image);
            Assert.True(programm.Feld<Button>("btnStart").Visible);
        }

        [Fact]
        public void KlickAufsLogoZeigtUndVerstecktDieAdminPanels()
        {
            programm.Ui(() => programm.Aufruf("pictureBox1_Click", null, EventArgs.Empty));
            Assert.True(programm.Feld<Panel>("adminPanel").Visible && programm.Feld<Panel>("adminPanel2").Visible);

            programm.Ui(() => programm.Aufruf("pictureBox1_Click", null, EventArgs.Empty));
            Assert.False(programm.Feld<Panel>("adminPanel").Visible || programm.Feld<Panel>("adminPanel2").Visible);
        }

        [Fact]
        public void BeendenSchaltetDenRouterJeNachAntwortUm()
        {
            programm.Verbinden();
            CloseReason? grund = null;
            // The handler records the close reason and cancels the closing, so the shared window
            // stays open for the other tests.
            FormClosingEventHandler abfangen = (s, e) => { grund = e.CloseReason; e.Cancel = true; };
            programm.Form.FormClosing += abfangen;
            try
            {
                // Yes leaves the router in mode 32 and asks the application to exit; No leaves it
                // in mode 75.
                programm.Antworten("btnExit_Click", DialogResult.Yes);
                Assert.Equal(32, Programm.RouterModus());
                Assert.Equal(CloseReason.ApplicationExitCall, grund);

                programm.Antworten("btnExit_Click", DialogResult.No);
                Assert.Equal(75, Programm.RouterModus());
            }
            finally
            {
                programm.Form.FormClosing -= abfangen;
            }
        }
    }
}
