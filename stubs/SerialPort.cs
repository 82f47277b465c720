// Stand-in for the framework's System.IO.Ports.SerialPort, compiled into the program only when
// not building on Windows: Mono's own port cannot open a pseudo-terminal with RTS raised and never
// raises DataReceived. It has one port, COM1, wired to the device stand-in in Device.cs, and only
// the members that MainThread and Form2 call.
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Stubs;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort
    {
        public bool RtsEnable;
        /// <summary>
        /// DtrEnable, WriteTimeout and ReadBufferSize are only stored in this stub and never read,
        /// unlike the framework's port, which applies them to the line and its buffers.
        /// </summary>
        public bool DtrEnable;
        public int WriteTimeout;
        public int ReadBufferSize;
        public event SerialDataReceivedEventHandler DataReceived;

        private readonly string portName;
        private readonly Queue<byte> received = new Queue<byte>();
        private int pendingEvents = 0;
        private bool open = false;

        /// <summary>
        /// Baud rate, parity, data bits and stop bits are ignored in this stub, while the
        /// framework's port uses them to set up the line.
        /// </summary>
        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
        }

        /// <summary>
        /// Gives only COM1 in this stub, whatever the machine has, unlike the framework, which
        /// lists the machine's serial ports.
        /// </summary>
        public static string[] GetPortNames()
        {
            return new string[] { Device.PortName };
        }

        public bool IsOpen
        {
            get { return open; }
        }

        /// <summary>
        /// A new wrapper on each call that writes straight to the device in this stub, where the
        /// framework's BaseStream is a Stream.
        /// </summary>
        public PortStream BaseStream
        {
            get { return new PortStream(this); }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public void Open()
        {
            if (portName != Device.PortName)
            {
                throw new IOException("The port '" + portName + "' does not exist.");
            }
            open = true;
            new Thread(raiseEvents) { IsBackground = true }.Start();
            Device.Instance.Open(this, RtsEnable);
        }

        public void Close()
        {
            lock (received)
            {
                open = false;
                Monitor.PulseAll(received);
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!open)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            Device.Instance.Receive(data);
        }

        public void Write(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            Write(data, 0, data.Length);
        }

        /// <summary>
        /// Blocks until a byte has come, as the framework's port does with no read timeout.
        /// </summary>
        public int ReadByte()
        {
            lock (received)
            {
                waitForData();
                return received.Dequeue();
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                waitForData();
                int n = Math.Min(count, received.Count);
                for (int i = 0; i < n; i++)
                {
                    buffer[offset + i] = received.Dequeue();
                }
                return n;
            }
        }

        public string ReadExisting()
        {
            lock (received)
            {
                byte[] data = received.ToArray();
                received.Clear();
                return Encoding.ASCII.GetString(data);
            }
        }

        /// <summary>
        /// The device's bytes arrive here, a block at a time; each block raises DataReceived on
        /// the port's event thread.
        /// </summary>
        internal void Deliver(byte[] block)
        {
            lock (received)
            {
                if (!open)
                {
                    return;
                }
                foreach (byte b in block)
                {
                    received.Enqueue(b);
                }
                pendingEvents++;
                Monitor.PulseAll(received);
            }
        }

        private void waitForData()
        {
            while (received.Count == 0)
            {
                if (!open)
                {
                    throw new InvalidOperationException("The port is closed.");
                }
                Monitor.Wait(received);
            }
        }

        private void raiseEvents()
        {
            while (true)
            {
                lock (received)
                {
                    while (open && pendingEvents == 0)
                    {
                        Monitor.Wait(received);
                    }
                    if (!open)
                    {
                        return;
                    }
                    pendingEvents--;
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null)
                {
                    handler(this, new SerialDataReceivedEventArgs());
                }
            }
        }

        public class PortStream
        {
            private readonly SerialPort port;

            public PortStream(SerialPort port)
            {
                this.port = port;
            }

            public void Write(byte[] buffer, int offset, int count)
            {
                port.Write(buffer, offset, count);
            }

            public void Flush()
            {
            }
        }
    }
}
