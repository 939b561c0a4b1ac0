// Stand-in device, not project code: plays the DTS meter's local serial port for DTSLocal
// (DTSLocal). It opens a pseudo-terminal, links it under the name given on the command line
// (e.g. /dev/ttyUSB7, a name Mono's SerialPort.GetPortNames lists) and answers DTSLocal's frames:
// GET (0x84) with the 14-byte settings frame from its stored settings, SET (0xA4) with a valid
// checksum by storing the new settings and replying 0xEC; any other frame gets 0x15.
// Usage: mono DTSLocalDevice.exe /dev/ttyUSBn [--bad-checksum]
// --bad-checksum sends GET replies whose bytes do not sum to zero. It runs until its standard
// input ends or Ctrl-C, then removes the link. DTSLocal needs libptyshim.so (ptyshim.c) in
// LD_PRELOAD to open the pty.
using System;
using System.IO;
using System.Threading;

namespace DTSLocalDevice
{
    static class Program
    {
        const byte GET_PARMS_4 = 0x84;
        const byte SET_PARMS_4 = 0xA4;
        const byte ACKSP4 = 0xEC;
        const byte NAK = 0x15;

        // Stored settings, bytes 1 to 12 of the frame: serial number (4 bytes, little-endian),
        // slave id, attached device, baud index (0 = 19200 .. 4 = 1200), stop-bit index
        // (0 = 1.5, 1 = 1, 2 = 2), parity (0 none, 1 odd, 2 even), data bits, handshake, protocol
        // (0 MBASCII, 1 MBRTU, ...).
        static byte[] settings = { 0x39, 0x30, 0x00, 0x00, 1, 0, 1, 1, 0, 8, 0, 1 };
        static bool badChecksum;
        static string link;

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DTSLocalDevice.exe /dev/ttyUSBn [--bad-checksum]");
                return 2;
            }
            link = args[0];
            badChecksum = Array.IndexOf(args, "--bad-checksum") > 0;

            int master;
            string slaveName;
            try
            {
                master = Pty.OpenLinked(link, out slaveName);
            }
            catch (IOException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.CancelKeyPress += delegate { Pty.unlink(link); };
            Thread serve = new Thread(() => Serve(master));
            serve.IsBackground = true;
            serve.Start();
            Console.WriteLine("DTS local port on " + link + " (" + slaveName + ")");
            Console.Out.Flush();

            while (Console.In.ReadLine() != null)
            {
            }
            Pty.unlink(link);
            return 0;
        }

        static void Serve(int master)
        {
            byte[] frame = new byte[14];
            while (true)
            {
                ReadFully(master, frame, 0, 1);
                if (frame[0] == GET_PARMS_4)
                {
                    byte[] reply = new byte[14];
                    reply[0] = GET_PARMS_4;
                    Array.Copy(settings, 0, reply, 1, 12);
                    reply[13] = (byte)(-Sum(reply, 13) + (badChecksum ? 1 : 0));
                    Pty.write(master, reply, (IntPtr)14);
                }
                else if (frame[0] == SET_PARMS_4)
                {
                    ReadFully(master, frame, 1, 13);
                    bool valid = Sum(frame, 14) == 0;
                    if (valid)
                    {
                        Array.Copy(frame, 1, settings, 0, 12);
                    }
                    Pty.write(master, new byte[] { valid ? ACKSP4 : NAK }, (IntPtr)1);
                }
                else
                {
                    Pty.write(master, new byte[] { NAK }, (IntPtr)1);
                }
            }
        }

        static void ReadFully(int fd, byte[] buf, int offset, int count)
        {
            byte[] one = new byte[1];
            for (int i = 0; i < count; )
            {
                if ((long)Pty.read(fd, one, (IntPtr)1) == 1)
                {
                    buf[offset + i++] = one[0];
                }
            }
        }

        static byte Sum(byte[] buf, int count)
        {
            byte total = 0;
            for (int i = 0; i < count; i++)
            {
                total += buf[i];
            }
            return total;
        }
    }
}
