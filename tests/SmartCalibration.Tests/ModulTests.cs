/*
 * Runs the calibration form against the stub router and checks what it shows for a chosen module,
 * how the range buttons and expert inputs calibrate it, what the log file holds, and how the
 * continuous query resumes. The xUnit collection "Programm" gives every test the same Programm
 * instance, so these tests run one after another against one window and one router.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SmartCalibration.Tests
{
    /// <summary>
    /// Module 5 keeps the values of router.txt; the calibrations go to modules 23 and 12.
    /// </summary>
    [Collection("Programm")]
    public class ModulTests
    {
        readonly Programm programm;

        public ModulTests(Programm programm)
        {
            this.programm = programm;
        }

        [Fact]
        public void LiveWerteZeigenDasGewaehlteModul()
        {
            programm.Waehlen(5);

            // router.txt: 5;Buero;600;100;900;10;200, so LQ = 10 + (600 - 200) * 90 / 700 = 61.
            programm.Zeigt("txtBoxMomentanerLQWert", 61);
            // The AD values are shown split into bytes: 600 gives low 88 and high 2, and 900 gives
            // 132 and 3. The minimum AD of 200 fits in the low byte, so its high byte is 0.
            programm.Zeigt("txtBoxMomentanerADWertLow", 600 & 255);
            programm.Zeigt("txtBoxMomentanerADWertHigh", 600 >> 8);
            programm.Zeigt("txtBoxMaxWertDerLQ", 100);
            programm.Zeigt("txtBoxMaximumADWertLow", 900 & 255);
            programm.Zeigt("txtBoxMaximumADWertHigh", 900 >> 8);
            programm.Zeigt("txtBoxMinWertDerLQ", 10);
            programm.Zeigt("txtBoxMinimumADWertLow", 200);
            programm.Zeigt("txtBoxMinimumADWertHigh", 0);
        }

        [Theory]
        [InlineData("btn100ProzentSetzen_Click", 100, "txtBoxMaxWertDerLQ", "txtBoxMaximumADWertLow", "txtBoxMaximumADWertHigh")]
        [InlineData("btn10ProzentSetzen_Click", 10, "txtBoxMinWertDerLQ", "txtBoxMinimumADWertLow", "txtBoxMinimumADWertHigh")]
        public void BereichWirdMitDenAktuellenWertenGeeicht(string knopf, int prozent, string lq, string adLow, string adHigh)
        {
            programm.Waehlen(23);
            // Module 23 is expected to read AD 1000, which is low byte 232 and high byte 3. The
            // same two bytes must then appear in the calibrated maximum or minimum fields.
            programm.Zeigt("txtBoxMomentanerADWertLow", 1000 & 255);

            programm.Antworten(knopf, DialogResult.Yes);

            programm.Zeigt(lq, prozent);
            programm.Zeigt(adLow, 1000 & 255);
            programm.Zeigt(adHigh, 1000 >> 8);
        }

        [Theory]
        [InlineData("btnSetzeOberenBereichExpert_Click", "txtBoxObererBereichExpert", "150", 80, "txtBoxMaxWertDerLQ", "txtBoxMaximumADWertLow", "txtBoxMaximumADWertHigh")]
        [InlineData("btnSetzeUnterenBereichExpert_Click", "txtBoxUntererBereichExpert", "abc", 20, "txtBoxMinWertDerLQ", "txtBoxMinimumADWertLow", "txtBoxMinimumADWertHigh")]
        public void ExperteEichtNurMitGueltigemWert(string knopf, string eingabe, string ungueltig, int prozent, string lq, string adLow, string adHigh)
        {
            programm.Waehlen(12);
            programm.Zeigt("txtBoxMomentanerADWertLow", 450 & 255);

            // Each row first enters a value the button must refuse, "150" for the upper range or
            // "abc" for the lower. It expects a message starting with Ungültige Werteingabe! that
            // is dismissed with OK.
            programm.Ui(() => programm.Feld<TextBox>(eingabe).Text = ungueltig);
            Assert.StartsWith("Ungültige Werteingabe!", programm.Antworten(knopf, DialogResult.OK));

            // Only after that is the valid percentage entered, 80 or 20. Module 12 reads AD 450,
            // so the calibrated fields must show low byte 194 and high byte 1.
            programm.Ui(() => programm.Feld<TextBox>(eingabe).Text = prozent.ToString());
            programm.Antworten(knopf, DialogResult.Yes);

            programm.Zeigt(lq, prozent);
            programm.Zeigt(adLow, 450 & 255);
            programm.Zeigt(adHigh, 450 >> 8);
        }

        [Fact]
        public void LogFileHaeltDieZehnWerteDesModuls()
        {
            programm.Waehlen(5);
            programm.Zeigt("txtBoxMomentanerLQWert", 61);
            string vorher = Directory.GetCurrentDirectory();
            // The log file must be the single file in a fresh temporary folder made the current
            // directory. That directory is process-wide, so finally restores it and deletes the
            // folder even when an assertion fails.
            string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Directory.SetCurrentDirectory(ordner);
            try
            {
                Assert.Equal("Log-File gespeichert!", programm.Antworten("btnLogFile_Click", DialogResult.OK));

                string datei = Assert.Single(Directory.GetFiles(ordner));
                Assert.Matches(@"^05-Buero_\d+_\d+_\d+_\d+_\d+_\d+\.log$", Path.GetFileName(datei));
                // The ten values are the address, LQ, AD low/high, max LQ, max AD low/high, min LQ
                // and min AD low/high of module 5.
                Assert.Equal("5;61;88;2;100;132;3;10;200;0", File.ReadAllText(datei).Trim());
            }
            finally
            {
                Directory.SetCurrentDirectory(vorher);
                Directory.Delete(ordner, true);
            }
        }

        [Fact]
        public void DauerabfrageHaeltAnUndStartetBeiNeuerWahl()
        {
            programm.Waehlen(5);

            programm.Anhalten();
            // Choosing module 12 after the query is stopped must start it again. The item is set
            // as a byte because the list holds boxed bytes, and a boxed int 12 would equal none of
            // them.
            programm.Ui(() => programm.Feld<ComboBox>("comboBox1").SelectedItem = (byte)12);

            Assert.True(programm.Feld<bool>("auswertungsThreadGestartet"));
            programm.Zeigt("txtBoxMomentanerADWertLow", 450 & 255);
        }
    }
}
