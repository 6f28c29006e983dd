// Stand-in for the bus router, a device that is not rebuilt here. It reads the program's request
// frames (2A 01 LEN CMD ... CS), ignores one with a wrong XOR checksum and answers as the router
// protocol says (FF 23 01 L payload CS), computing each answer from the request and its own state:
// its mode, whether the mirror runs, and the modules read from router.txt.
using System;
using System.Collections.Generic;
using System.Text;

namespace Stubs
{
    class Router
    {
        class Modul
        {
            public byte Adresse;
            public byte[] Name;
            public int AD, MaxLQ, MaxAD, MinLQ, MinAD;

            /// <summary>Linear between the stored minimum and maximum, kept within 0-100 %.</summary>
            public byte LQ
            {
                get
                {
                    if (MaxAD == MinAD)
                        return (byte)MaxLQ;
                    int lq = MinLQ + (AD - MinAD) * (MaxLQ - MinLQ) / (MaxAD - MinAD);
                    return (byte)Math.Max(0, Math.Min(100, lq));
                }
            }
        }

        readonly List<Modul> module = new List<Modul>();
        readonly List<byte> eingang = new List<byte>();
        readonly Queue<byte[]> antworten = new Queue<byte[]>();
        byte modus = 32;
        bool spiegelLaeuft;
        int spiegelZeit;
        int spiegelIndex;
        DateTime naechsterSpiegel;

        /// <summary>One module a line: address;name;AD;maxLQ;maxAD;minLQ;minAD</summary>
        public Router(string[] zeilen)
        {
            foreach (string zeile in zeilen)
            {
                string[] teile = zeile.Split(';');
                if (teile.Length < 7)
                    continue;
                module.Add(new Modul
                {
                    Adresse = byte.Parse(teile[0]),
                    Name = Encoding.ASCII.GetBytes(teile[1].PadRight(32).Substring(0, 32)),
                    AD = int.Parse(teile[2]),
                    MaxLQ = int.Parse(teile[3]),
                    MaxAD = int.Parse(teile[4]),
                    MinLQ = int.Parse(teile[5]),
                    MinAD = int.Parse(teile[6])
                });
            }
        }

        public void Empfangen(byte[] bytes)
        {
            lock (this)
            {
                eingang.AddRange(bytes);
                while (eingang.Count >= 3)
                {
                    int laenge = eingang[2];
                    if (eingang[0] != 0x2A || laenge < 5)
                    {
                        eingang.RemoveAt(0);
                        continue;
                    }
                    if (eingang.Count < laenge)
                        break;
                    byte[] anfrage = eingang.GetRange(0, laenge).ToArray();
                    eingang.RemoveRange(0, laenge);
                    byte pruefsumme = 0;
                    for (int i = 0; i < laenge - 1; i++)
                        pruefsumme ^= anfrage[i];
                    if (pruefsumme == anfrage[laenge - 1])
                        Ausfuehren(anfrage);
                }
            }
        }

        /// <summary>The next frame to send: a pending answer, else the next mirror frame once due.</summary>
        public byte[] NaechsteAntwort()
        {
            lock (this)
            {
                if (antworten.Count > 0)
                    return antworten.Dequeue();
                if (!spiegelLaeuft || module.Count == 0 || DateTime.Now < naechsterSpiegel)
                    return null;
                naechsterSpiegel = DateTime.Now.AddMilliseconds(spiegelZeit);
                Modul m = module[spiegelIndex++ % module.Count];
                byte[] frame = new byte[130];
                new byte[] { 0xFF, 0x23, 0x01, 0x81, 0x87, m.Adresse, 0x01, 0x02 }.CopyTo(frame, 0);
                m.Name.CopyTo(frame, 97);
                frame[129] = Pruefsumme(frame);
                return frame;
            }
        }

        void Ausfuehren(byte[] a)
        {
            switch (a[3])
            {
                case 0x87:
                    spiegelLaeuft = a[4] == 0xFF;
                    if (spiegelLaeuft)
                    {
                        spiegelZeit = a[5];
                        naechsterSpiegel = DateTime.Now;
                    }
                    Console.WriteLine("Router: Spiegel " + (spiegelLaeuft ? "gestartet, alle " + spiegelZeit + " ms" : "gestoppt"));
                    Antworten(0x87, a[4]);
                    break;
                case 0x88:
                    Console.WriteLine("Router: Modus {0} abgefragt", modus);
                    Antworten(0x88, modus);
                    break;
                case 0x89:
                    modus = a[4];
                    Console.WriteLine("Router: Modus {0}", modus);
                    Antworten(0x89, modus);
                    break;
                case 0x63:
                    Console.WriteLine("Router: {0} Geräte", module.Count);
                    Antworten(0x63, (byte)module.Count);
                    break;
                case 0x44:
                    Modul m = module.Find(x => x.Adresse == a[4]);
                    if (m == null || a.Length < 10)
                        return;
                    if (a[8] == 0x14)
                    {
                        Console.WriteLine("Router: Modul {0} gelesen", m.Adresse);
                        Antworten(0x44, m.Adresse, 0x10, 0xD2, 0x03, 0x14, 0x01, m.LQ, (byte)m.AD, (byte)(m.AD >> 8),
                                  (byte)m.MaxLQ, (byte)m.MaxAD, (byte)(m.MaxAD >> 8),
                                  (byte)m.MinLQ, (byte)m.MinAD, (byte)(m.MinAD >> 8));
                    }
                    else if (a[8] == 0x15 && a.Length >= 17)
                    {
                        m.MaxLQ = a[10];
                        m.MaxAD = a[11] | a[12] << 8;
                        m.MinLQ = a[13];
                        m.MinAD = a[14] | a[15] << 8;
                        Console.WriteLine("Router: Modul {0} kalibriert: max {1} % bei {2}, min {3} % bei {4}", m.Adresse, m.MaxLQ, m.MaxAD, m.MinLQ, m.MinAD);
                    }
                    break;
            }
        }

        void Antworten(params byte[] nutzdaten)
        {
            byte[] frame = new byte[nutzdaten.Length + 5];
            new byte[] { 0xFF, 0x23, 0x01, (byte)(frame.Length - 1) }.CopyTo(frame, 0);
            nutzdaten.CopyTo(frame, 4);
            frame[frame.Length - 1] = Pruefsumme(frame);
            antworten.Enqueue(frame);
        }

        /// <summary>XOR of the bytes from index 1 up to the one before the last.</summary>
        static byte Pruefsumme(byte[] frame)
        {
            byte summe = 0;
            for (int i = 1; i < frame.Length - 1; i++)
                summe ^= frame[i];
            return summe;
        }
    }
}
