// Stand-in for the I/O module that ModbusManager talks to: a small Modbus RTU slave with one
// station number, coils, discrete inputs and holding registers, all zero at start. Discrete input
// n reads the state of coil n (inputs wired to the outputs, as on a test bench). It serves on
// 127.0.0.1 over TCP and UDP at one port number, and optionally on a serial line given by its path.
// A frame that starts with 'B','K' is unwrapped and answered wrapped, with the library's own
// TCPUDP_Common.BK_Decode and BK_Encryption; any other frame is answered plain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ModbusManager;

namespace ModbusDevice
{
    public class Device
    {
        private readonly byte station;
        private readonly bool[] coils = new bool[65536];
        private readonly ushort[] registers = new ushort[65536];
        private readonly TCPUDP_Common frames = new TCPUDP_Common();

        public Device(byte station)
        {
            this.station = station;
        }

        /// <summary>
        /// ModbusDevice.exe [port (8080)] [station (1)] [serial line path]
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            byte station = args.Length > 1 ? byte.Parse(args[1]) : (byte)1;
            var device = new Device(station);
            device.Serve(port);
            Console.WriteLine("Modbus device, station " + station + ", on 127.0.0.1:" + port + " (TCP and UDP)");
            if (args.Length > 2)
            {
                device.ServeSerial(args[2]);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves TCP and UDP on 127.0.0.1 at the port, in background threads.
        /// </summary>
        public void Serve(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Run(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Run(() => ServeStream(client.GetStream(), false));
                }
            });
            Run(() =>
            {
                while (true)
                {
                    var sender = new IPEndPoint(IPAddress.Any, 0);
                    var pending = new List<byte>(udp.Receive(ref sender));
                    byte[] reply;
                    while ((reply = TakeRequest(pending)) != null)
                    {
                        udp.Send(reply, reply.Length, sender);
                    }
                }
            });
        }

        /// <summary>
        /// Serves the serial line at the path (one end of a pseudo-terminal pair) in a background thread.
        /// </summary>
        public void ServeSerial(string path)
        {
            var line = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            // Printing here sets up the console before the first request: the first print of a process
            // took 7 ms, and up to 39 ms on a busy machine, inside the library's serial wait (80 ms if not given).
            Console.WriteLine("Modbus device, station " + station + ", on serial line " + path);
            Run(() => ServeStream(line, true));
        }

        private static void Run(ThreadStart work)
        {
            new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    Console.WriteLine("closed: " + e.Message);
                }
            }) { IsBackground = true }.Start();
        }

        private void ServeStream(Stream stream, bool serial)
        {
            var pending = new List<byte>();
            byte[] buffer = new byte[1024];
            int count;
            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    pending.Add(buffer[i]);
                }
                byte[] reply;
                while ((reply = TakeRequest(pending)) != null)
                {
                    // A serial line carries a byte about every millisecond (9600 baud): so does this one.
                    int step = serial ? 1 : reply.Length;
                    for (int i = 0; i < reply.Length; i += step)
                    {
                        stream.Write(reply, i, step);
                        stream.Flush();
                        if (serial)
                        {
                            Thread.Sleep(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the whole requests off the pending bytes up to the first that is answered, and
        /// gives the bytes to send back; null when no whole request is answered.
        /// </summary>
        private byte[] TakeRequest(List<byte> pending)
        {
            byte[] received = pending.ToArray();
            bool wrapped = received.Length >= 3 && received[0] == 0x42 && received[1] == 0x4B;
            byte[] request = received;
            if (wrapped)
            {
                request = new byte[received.Length - 3];
                frames.BK_Decode(received, request);
            }
            int length = RequestLength(request);
            if (length < 0)
            {
                pending.Clear();
                return null;
            }
            if (length == 0 || length > request.Length)
            {
                return null;
            }
            pending.RemoveRange(0, length + (wrapped ? 3 : 0));
            Array.Resize(ref request, length);
            Console.WriteLine("request " + Hex(request));

            byte[] reply = Answer(request);
            if (reply == null)
            {
                Console.WriteLine("no reply");
                return pending.Count > 0 ? TakeRequest(pending) : null;
            }
            Console.WriteLine("reply   " + Hex(reply));
            if (!wrapped)
            {
                return reply;
            }
            byte[] sent = new byte[reply.Length + 3];
            frames.BK_Encryption(sent, reply, received[2]);
            return sent;
        }

        /// <summary>
        /// Length of the request that starts the bytes: 0 while it can't be told yet, -1 for a
        /// function this device does not know.
        /// </summary>
        private static int RequestLength(byte[] request)
        {
            if (request.Length < 7)
            {
                return 0;
            }
            switch (request[1])
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x05:
                case 0x06:
                    return 8;
                case 0x0F:
                case 0x10:
                    return 9 + request[6];
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Carries out one RTU request and gives its reply, or null when it gets none (another
        /// station, a bad CRC, an address out of range).
        /// </summary>
        public byte[] Answer(byte[] request)
        {
            int n = request.Length;
            if (request[0] != station || Crc(request, n - 2) != (request[n - 2] | request[n - 1] << 8))
            {
                return null;
            }
            int address = request[2] << 8 | request[3];
            int value = request[4] << 8 | request[5];
            var reply = new List<byte> { request[0], request[1] };
            lock (this)
            {
                try
                {
                    switch (request[1])
                    {
                        case 0x01:
                        case 0x02:
                            reply.Add((byte)((value + 7) / 8));
                            for (int i = 0; i < (value + 7) / 8; i++)
                            {
                                byte bits = 0;
                                for (int bit = 0; bit < 8 && i * 8 + bit < value; bit++)
                                {
                                    bits |= (byte)(coils[address + i * 8 + bit] ? 1 << bit : 0);
                                }
                                reply.Add(bits);
                            }
                            break;
                        case 0x03:
                            reply.Add((byte)(value * 2));
                            for (int i = 0; i < value; i++)
                            {
                                reply.Add((byte)(registers[address + i] >> 8));
                                reply.Add((byte)registers[address + i]);
                            }
                            break;
                        case 0x05:
                            coils[address] = value == 0xFF00;
                            break;
                        case 0x06:
                            registers[address] = (ushort)value;
                            break;
                        case 0x0F:
                            for (int i = 0; i < value; i++)
                            {
                                coils[address + i] = (request[7 + i / 8] >> (i % 8) & 1) == 1;
                            }
                            break;
                        case 0x10:
                            for (int i = 0; i < value; i++)
                            {
                                registers[address + i] = (ushort)(request[7 + i * 2] << 8 | request[8 + i * 2]);
                            }
                            break;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    return null;
                }
            }
            if (request[1] > 0x03)
            {
                // Writes answer with their address and value (or count).
                reply.AddRange(new[] { request[2], request[3], request[4], request[5] });
            }
            int crc = Crc(reply.ToArray(), reply.Count);
            reply.Add((byte)crc);
            reply.Add((byte)(crc >> 8));
            return reply.ToArray();
        }

        /// <summary>
        /// CRC-16 of Modbus (polynomial A001, start FFFF).
        /// </summary>
        private static int Crc(byte[] data, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) == 1 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }

        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", " ");
        }
    }
}
