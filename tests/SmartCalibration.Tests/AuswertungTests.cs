using System.Linq;
using RouterCom2;
using Xunit;

namespace SmartCalibration.Tests
{
    /// <summary>Frames as a router answers, fed to the program's evaluation without a port.</summary>
    [Collection("Programm")]
    public class AuswertungTests
    {
        public AuswertungTests(Programm programm)
        {
            // No live values may come in through the port while these frames are evaluated.
            if (programm.Feld<bool>("auswertungsThreadGestartet"))
                programm.Anhalten();
        }

        /// <summary>FF 23 01 L payload CS, with L the frame length less one.</summary>
        static byte[] Frame(params byte[] nutzdaten)
        {
            byte[] f = new byte[] { 0xFF, 0x23, 0x01, (byte)(nutzdaten.Length + 4) }.Concat(nutzdaten).Concat(new byte[1]).ToArray();
            f[f.Length - 1] = (byte)f.Skip(1).Take(f.Length - 2).Aggregate(0, (a, b) => a ^ b);
            return f;
        }

        static byte[] Kalibrierung(byte adresse, byte lq)
        {
            return new byte[] { 0x44, adresse, 0x10, 0xD2, 0x03, 0x14, 0x01, lq, 1, 2, 100, 3, 4, 10, 5, 6 };
        }

        static void Auswerten(params byte[][] teile)
        {
            foreach (byte[] teil in teile)
            {
                new Auswertung().copyBytesToEmpfangsListe(teil);
                new Auswertung().bytesAuswerten();
            }
        }

        static Modul Modul(byte adresse, byte lq)
        {
            return Programm.Warten(() => RouterCom2.Modul.ListeDerAngeschlossenenModule.Find(m => m.modulAdresse == adresse && m.momentaneLQ == lq));
        }

        [Fact]
        public void FrameInZweiTeilenWirdZusammengesetzt()
        {
            new Modul(99);
            byte[] f = Frame(Kalibrierung(99, 41));

            Auswerten(f.Take(6).ToArray(), f.Skip(6).ToArray());

            Modul m = Modul(99, 41);
            Assert.Equal(100, m.maxWertLQ);
            Assert.Equal(6, m.min_AD_WertHigh);
        }

        [Theory]
        [InlineData(0, 0x00)]   // wrong first byte
        [InlineData(1, 0x24)]   // wrong second byte
        [InlineData(20, 0x00)]  // wrong checksum
        [InlineData(21, 0x00)]  // one byte more than announced
        public void FehlerhafterFrameWirdVerworfen(int index, byte wert)
        {
            new Modul(99);
            Auswerten(Frame(Kalibrierung(99, 50)));
            Modul(99, 50);
            byte[] f = Frame(Kalibrierung(99, 66)).Concat(new byte[1]).ToArray();
            f[index] = wert;
            if (index != 21)
                f = f.Take(21).ToArray();

            Auswerten(f);
            System.Threading.Thread.Sleep(300);
            Assert.Equal(50, RouterCom2.Modul.ListeDerAngeschlossenenModule.Find(m => m.modulAdresse == 99).momentaneLQ);

            // The next good frame is evaluated on its own, so the bad one left nothing behind.
            Auswerten(Frame(Kalibrierung(99, 77)));
            Modul(99, 77);
        }

        [Fact]
        public void KurzeSpiegelantwortWirdNichtGezaehlt()
        {
            int vorher = SpiegelAuswertung.spiegelZaehler;

            new SpiegelAuswertung(Frame(0x87, 0x01));

            Assert.Equal(vorher, SpiegelAuswertung.spiegelZaehler);
        }

        [Fact]
        public void AneinanderGehaengteModulantwortenWerdenNacheinanderAusgewertet()
        {
            new Modul(97);
            new Modul(98);

            new Parse(Frame(Kalibrierung(97, 31).Concat(Kalibrierung(98, 32)).ToArray()));

            Modul(97, 31);
            Modul(98, 32);
        }
    }
}
