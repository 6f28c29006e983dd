// Stand-in for System.IO.Ports.SerialPort, compiled only when not building on Windows: Mono's
// SerialPort never raises DataReceived, and no router is attached here. It holds only the members
// the program calls. Written bytes go to the router stand-in (Router.cs); each answer frame of the
// router lands in the receive buffer and DataReceived is raised once per frame from one background
// thread, the next frame only after the program has read the previous one.
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort
    {
        /// <summary>The router's modules; without this file there is no router and no port.</summary>
        static readonly string routerDatei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "router.txt");

        /// <summary>The device keeps its state while the port is closed and opened again.</summary>
        static Stubs.Router router;

        readonly List<byte> empfangsPuffer = new List<byte>();
        Thread zusteller;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public bool IsOpen { get; private set; }

        public event SerialDataReceivedEventHandler DataReceived;

        public static string[] GetPortNames()
        {
            return File.Exists(routerDatei) ? new[] { "/dev/ttyRouter" } : new string[0];
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("Der Port ist bereits geöffnet.");
            if (!File.Exists(routerDatei))
                throw new IOException("Kein Gerät an " + PortName);
            if (router == null)
                router = new Stubs.Router(File.ReadAllLines(routerDatei));
            if (zusteller != null)
                zusteller.Join();
            IsOpen = true;
            zusteller = new Thread(Zustellen) { IsBackground = true };
            zusteller.Start();
        }

        public void Close()
        {
            IsOpen = false;
        }

        public int BytesToRead
        {
            get { lock (empfangsPuffer) return empfangsPuffer.Count; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (empfangsPuffer)
            {
                count = Math.Min(count, empfangsPuffer.Count);
                empfangsPuffer.CopyTo(0, buffer, offset, count);
                empfangsPuffer.RemoveRange(0, count);
                return count;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("Der Port ist geschlossen.");
            byte[] b = new byte[count];
            Array.Copy(buffer, offset, b, 0, count);
            router.Empfangen(b);
        }

        public void Write(string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            Write(b, 0, b.Length);
        }

        /// <summary>
        /// Hands the router's frames on one at a time, with a pause between two frames as on the bus.
        /// </summary>
        void Zustellen()
        {
            while (IsOpen)
            {
                Thread.Sleep(20);
                if (BytesToRead > 0)
                    continue;
                byte[] frame = router.NaechsteAntwort();
                if (frame == null)
                    continue;
                lock (empfangsPuffer)
                    empfangsPuffer.AddRange(frame);
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null)
                    handler(this, null);
            }
        }
    }
}
