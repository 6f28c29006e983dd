using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RouterCom2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartCalibration.Tests
{
    /// <summary>
    /// The program as its user starts it: Program.Main on its own UI thread. The tests reach the
    /// form's controls and handlers by name, and call them on the thread the program would.
    /// </summary>
    public sealed class Programm : IDisposable
    {
        const BindingFlags Alle = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public readonly SmartCalibrationForm Form;

        public Programm()
        {
            MethodInfo main = typeof(SmartCalibrationForm).Assembly.GetType("SmartCalibration.Program").GetMethod("Main", Alle);
            Thread ui = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Form = (SmartCalibrationForm)Warten(() => Application.OpenForms.OfType<SmartCalibrationForm>().FirstOrDefault(f => f.Visible));
        }

        public T Feld<T>(string name)
        {
            return (T)typeof(SmartCalibrationForm).GetField(name, Alle).GetValue(Form);
        }

        public void Setzen(string name, object wert)
        {
            typeof(SmartCalibrationForm).GetField(name, Alle).SetValue(Form, wert);
        }

        public object Aufruf(string methode, params object[] argumente)
        {
            return typeof(SmartCalibrationForm).GetMethod(methode, Alle).Invoke(Form, argumente);
        }

        /// <summary>Reads the system overview once, as btnStart does on its own thread.</summary>
        public void Verbinden()
        {
            if (!Feld<bool>("mitSystemVerbunden"))
                Aufruf("SystemAuslesenStarten");
        }

        /// <summary>Asks the router for its mode with the program's own query frame.</summary>
        public static byte RouterModus()
        {
            LordevanSchnellBefehlAuswertung.modus = 0;
            new SerielleSchnittstelle().send(new byte[] { 0x2A, 0x01, 0x05, 0x88, 0xA6 });
            Warten(() => LordevanSchnellBefehlAuswertung.modus != 0 ? "" : null);
            return LordevanSchnellBefehlAuswertung.modus;
        }

        /// <summary>Chooses a module address in comboBox1; its handler starts the live values again.</summary>
        public void Waehlen(byte adresse)
        {
            Verbinden();
            Ui(() =>
            {
                Feld<ComboBox>("comboBox1").SelectedItem = adresse;
                Aufruf("comboBox1_SelectedIndexChanged", null, EventArgs.Empty);
            });
        }

        /// <summary>Stops the live values as "Dauerabfrage anhalten" does, and waits for the thread to end.</summary>
        public void Anhalten()
        {
            Ui(() => Aufruf("button1_Click", null, EventArgs.Empty));
            Warten(() => Feld<bool>("auswertungsThreadGestartet") ? null : "", 5);
        }

        /// <summary>Waits until the text box shows the value.</summary>
        public void Zeigt(string textBox, object wert)
        {
            Warten(() => Feld<TextBox>(textBox).Text == wert.ToString() ? "" : null);
        }

        /// <summary>
        /// Clicks a handler on the UI thread, answers the message box it opens and returns its text.
        /// </summary>
        public string Antworten(string handler, DialogResult antwort)
        {
            IAsyncResult klick = Form.BeginInvoke((Action)(() => Aufruf(handler, null, EventArgs.Empty)));
            Form box = Warten(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is SmartCalibrationForm) && f.Visible));
            // Mono's message box keeps its text in this field.
            string text = (string)box.GetType().GetField("msgbox_text", Alle).GetValue(box);
            box.Invoke((Action)(() => box.DialogResult = antwort));
            Form.EndInvoke(klick);
            return text;
        }

        public void Ui(Action a)
        {
            Form.Invoke(a);
        }

        public static T Warten<T>(Func<T> bedingung, int sekunden = 15) where T : class
        {
            for (DateTime ende = DateTime.Now.AddSeconds(sekunden); DateTime.Now < ende; Thread.Sleep(50))
            {
                T t = bedingung();
                if (t != null) return t;
            }
            throw new TimeoutException();
        }

        public void Dispose()
        {
            if (Feld<bool>("auswertungsThreadGestartet")) Anhalten();
            Ui(() => Form.Close());
        }
    }

    [CollectionDefinition("Programm")]
    public class ProgrammSammlung : ICollectionFixture<Programm> { }
}
