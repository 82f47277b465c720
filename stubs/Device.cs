// Stand-in for the GSM alarm device on COM1, for machines with no device and no serial hardware.
// It speaks the protocol as MainThread speaks it and keeps the device's 1686-byte memory in the
// layout that ConfDataStorage reads back: settings at 0-149, three 512-byte text pages at 150,
// 662 and 1174. Tests may read and set Memory, see the bytes it Received, and set Noise to have the
// next payload byte arrive with one bit flipped, as on a noisy line, so that the checksum fails.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace Stubs
{
    public class Device
    {
        public const string PortName = "COM1";
        public static readonly Device Instance = new Device();

        public readonly byte[] Memory = new byte[1686];
        public readonly List<byte> Received = new List<byte>();
        public bool Noise = false;

        private const byte CONNECTION_BYTE = 10;
        private const byte CONNECTED = 98;
        private const byte ACK = 97;
        private const byte NAK = 0;

        // payload length of each field of a send: 0 for the texts 1-6, whose header gives it
        private static readonly int[] fieldLength = { 0, 0, 0, 0, 0, 0, 0, 4, 8, 2, 1, 512, 512, 512, 1 };
        private static readonly int[] textAddress = { 0, 17, 34, 51, 68, 85 };

        private SerialPort port;
        private bool connected = false;
        private int field = 0;
        private bool inHeader;
        private int expected;
        private readonly List<byte> part = new List<byte>();
        private readonly byte[][] fields = new byte[15][];
        private readonly Random random = new Random();

        /// <summary>
        /// A port opened with RTS raised starts the handshake: the device sends its connection byte
        /// a little later.
        /// </summary>
        internal void Open(SerialPort port, bool rts)
        {
            lock (this)
            {
                this.port = port;
                connected = false;
                field = 0;
            }
            if (rts)
            {
                later(300, delegate { port.Deliver(new byte[] { CONNECTION_BYTE }); });
            }
        }

        internal void Receive(byte[] data)
        {
            lock (this)
            {
                foreach (byte b in data)
                {
                    Received.Add(b);
                    take(b);
                }
            }
        }

        private void take(byte b)
        {
            if (field > 0)
            {
                takeSent(b);
            }
            else if (!connected)
            {
                if (b == 'a')
                {
                    connected = true;
                    port.Deliver(new byte[] { CONNECTED });
                }
            }
            else if (b == 'o')
            {
                SerialPort to = port;
                byte[] memory = (byte[])Memory.Clone();
                later(200, delegate { sendMemory(to, memory); });
            }
            else if (b == 'z')
            {
                field = 1;
                inHeader = true;
                part.Clear();
            }
            else if (b >= '1' && b <= '8')
            {
                byte[] code = BitConverter.GetBytes(random.Next(1, int.MaxValue));
                Array.Copy(code, 0, Memory, 117 + 4 * (b - '1'), 4);
            }
            else if (b == '9')
            {
                Array.Clear(Memory, 117, 32);
            }
            else if (b == 255)
            {
                connected = false;
            }
        }

        /// <summary>
        /// One byte of a send: 14 fields, each a header (10, n) answered with ACK, then its payload.
        /// The last field is the checksum of the 13 payloads before it.
        /// </summary>
        private void takeSent(byte b)
        {
            if (Noise && !inHeader)
            {
                b ^= 1;
                Noise = false;
            }
            part.Add(b);
            if (inHeader)
            {
                if (part.Count == 2)
                {
                    expected = (fieldLength[field] == 0) ? part[1] : fieldLength[field];
                    inHeader = false;
                    part.Clear();
                    port.Deliver(new byte[] { ACK });
                }
                return;
            }
            if (part.Count < expected)
            {
                return;
            }
            fields[field] = part.ToArray();
            part.Clear();
            inHeader = true;
            if (field < 14)
            {
                field++;
                return;
            }
            field = 0;
            byte sum = 0;
            for (int i = 1; i <= 13; i++)
            {
                foreach (byte x in fields[i])
                {
                    sum += x;
                }
            }
            if (sum != fields[14][0])
            {
                port.Deliver(new byte[] { NAK });
                return;
            }
            store();
            port.Deliver(new byte[] { ACK });
        }

        private void store()
        {
            for (int i = 0; i < 6; i++)
            {
                Array.Clear(Memory, textAddress[i], 17);
                Array.Copy(fields[i + 1], 0, Memory, textAddress[i], Math.Min(17, fields[i + 1].Length));
            }
            byte[] masks = fields[7];
            Memory[102] = masks[0];
            Memory[103] = masks[1];
            Memory[105] = masks[2];
            Memory[104] = masks[3];
            byte[] limits = fields[8];
            Array.Copy(limits, 2, Memory, 106, 2);
            Array.Copy(limits, 0, Memory, 108, 2);
            Array.Copy(limits, 4, Memory, 110, 4);
            Memory[114] = fields[9][1];
            Memory[115] = fields[9][0];
            Memory[116] = fields[10][0];
            Array.Copy(fields[11], 0, Memory, 150, 512);
            Array.Copy(fields[12], 0, Memory, 662, 512);
            Array.Copy(fields[13], 0, Memory, 1174, 512);
        }

        private static void sendMemory(SerialPort to, byte[] memory)
        {
            for (int block = 0; block < 6; block++)
            {
                byte[] data = new byte[281];
                Array.Copy(memory, block * 281, data, 0, 281);
                to.Deliver(data);
                Thread.Sleep(100);
            }
        }

        private static void later(int milliseconds, ThreadStart action)
        {
            new Thread(delegate () { Thread.Sleep(milliseconds); action(); }) { IsBackground = true }.Start();
        }
    }
}
