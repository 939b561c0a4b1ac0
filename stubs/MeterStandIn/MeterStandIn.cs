// Meter stand-in: a plain DTS305 meter (a device that can't be had here) for trials and tests.
// It serves its register memory (Meter.cs, seeded from dts305.seed) as a Modbus slave over
// Modbus TCP, RTU over TCP and, when asked, RTU on a pseudo-terminal linked under a serial port
// name that Mono lists (e.g. /dev/ttyUSB9; needs root to make the link).
//
//   mono MeterStandIn.exe [--tcp HOST:PORT] [--rtutcp HOST:PORT] [--pty /dev/ttyUSBn]
//                         [--seed FILE] [--address N] [--print commands]
//
// PORT 0 takes a free port. Once it serves, it prints one line
//   READY tcp=HOST:PORT rtutcp=HOST:PORT pty=/dev/ttyUSBn
// (only the parts asked for) and runs until killed. The slave address is 1 unless --address
// says otherwise; requests for any other address get no reply, which gives a reply time-out.
// "--print commands" prints a line "COMMAND 0xIDENTIFIER address N" for each command it takes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MeterStandIn
{
    static class Program
    {
        static Meter meter;

        static int Main(string[] args)
        {
            string tcp = null, rtutcp = null, pty = null;
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dts305.seed");
            byte address = 1;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp": tcp = args[i + 1]; break;
                    case "--rtutcp": rtutcp = args[i + 1]; break;
                    case "--pty": pty = args[i + 1]; break;
                    case "--seed": seed = args[i + 1]; break;
                    case "--address": address = byte.Parse(args[i + 1]); break;
                    case "--print": Meter.PrintCommands = args[i + 1] == "commands"; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            meter = new Meter(address, seed);
            meter.RunMeasurementCycles();
            StringBuilder ready = new StringBuilder("READY");
            if (tcp != null)
                ready.Append(" tcp=" + Listen(tcp, ServeTcp));
            if (rtutcp != null)
                ready.Append(" rtutcp=" + Listen(rtutcp, ServeRtuOverTcp));
            if (pty != null)
                ready.Append(" pty=" + OpenPty(pty));
            Console.WriteLine(ready);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static string Listen(string hostPort, Action<NetworkStream> serve)
        {
            int colon = hostPort.LastIndexOf(':');
            TcpListener listener = new TcpListener(IPAddress.Parse(hostPort.Substring(0, colon)), int.Parse(hostPort.Substring(colon + 1)));
            listener.Start();
            Start(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Start(() =>
                    {
                        using (client)
                        {
                            try { serve(client.GetStream()); }
                            catch (IOException) { }
                        }
                    });
                }
            });
            return listener.LocalEndpoint.ToString();
        }

        static void Start(ThreadStart run)
        {
            new Thread(run) { IsBackground = true }.Start();
        }

        static bool ReadFully(Stream s, byte[] buf, int count)
        {
            for (int n = 0, r; n < count; n += r)
                if ((r = s.Read(buf, n, count - n)) <= 0) return false;
            return true;
        }

        // Modbus TCP: MBAP header (transaction id, protocol 0, length, unit) and PDU.
        static void ServeTcp(NetworkStream s)
        {
            byte[] head = new byte[7];
            while (ReadFully(s, head, 7))
            {
                byte[] pdu = new byte[Math.Max(0, (head[4] << 8 | head[5]) - 1)];
                if (!ReadFully(s, pdu, pdu.Length)) return;
                byte[] reply = meter.Answer(head[6], pdu);
                if (reply == null) continue;
                byte[] adu = new byte[7 + reply.Length];
                Array.Copy(head, adu, 4);
                adu[4] = (byte)((reply.Length + 1) >> 8);
                adu[5] = (byte)(reply.Length + 1);
                adu[6] = head[6];
                reply.CopyTo(adu, 7);
                s.Write(adu, 0, adu.Length);
            }
        }

        static void ServeRtuOverTcp(NetworkStream s)
        {
            List<byte> input = new List<byte>();
            byte[] buf = new byte[512];
            for (int n; (n = s.Read(buf, 0, buf.Length)) > 0; )
            {
                for (int i = 0; i < n; i++) input.Add(buf[i]);
                AnswerRtu(input, reply => s.Write(reply, 0, reply.Length));
            }
        }

        // RTU frames: address, PDU, CRC (low byte first). Takes the whole frames off the front of
        // input and answers them; a frame with a bad CRC is dropped unanswered.
        static void AnswerRtu(List<byte> input, Action<byte[]> send)
        {
            while (input.Count >= 4)
            {
                int len = input[1] <= 6 ? 8
                        : input[1] == 15 || input[1] == 16 ? (input.Count > 6 ? 9 + input[6] : int.MaxValue)
                        : input.Count;
                if (input.Count < len) return;
                byte[] frame = input.GetRange(0, len).ToArray();
                input.RemoveRange(0, len);
                if (Crc(frame, len - 2) != (frame[len - 2] | frame[len - 1] << 8))
                {
                    input.Clear();
                    return;
                }
                byte[] pdu = new byte[len - 3];
                Array.Copy(frame, 1, pdu, 0, pdu.Length);
                byte[] reply = meter.Answer(frame[0], pdu);
                if (reply == null) continue;
                byte[] adu = new byte[reply.Length + 3];
                adu[0] = frame[0];
                reply.CopyTo(adu, 1);
                int crc = Crc(adu, adu.Length - 2);
                adu[adu.Length - 2] = (byte)crc;
                adu[adu.Length - 1] = (byte)(crc >> 8);
                send(adu);
            }
        }

        static int Crc(byte[] b, int len)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }

        // RTU on a pseudo-terminal in raw mode, linked as link.
        static string OpenPty(string link)
        {
            string name;
            int master = Pty.OpenLinked(link, out name);
            Start(() =>
            {
                List<byte> input = new List<byte>();
                byte[] buf = new byte[512];
                while (true)
                {
                    int n = (int)Pty.read(master, buf, (IntPtr)buf.Length);
                    if (n <= 0) { Thread.Sleep(50); continue; }
                    for (int i = 0; i < n; i++) input.Add(buf[i]);
                    AnswerRtu(input, reply => Pty.write(master, reply, (IntPtr)reply.Length));
                }
            });
            return link;
        }
    }
}
