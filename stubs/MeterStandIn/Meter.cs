// Meter stand-in: the register memory of a plain DTS305 meter and its answers to Modbus requests.
// Holding and input registers are one memory that reads back what was written. Only the
// registers named by the seed file exist; a request touching any other answers exception 2. The
// measurement cycle counter counts up once every measurement cycle time, as on the meter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MeterStandIn
{
    partial class Meter
    {
        // Modbus reference (1-based: ref N is PDU address N-1) -> register value.
        readonly Dictionary<int, ushort> regs = new Dictionary<int, ushort>();
        readonly byte address;

        public Meter(byte address, string seedFile)
        {
            this.address = address;
            int n = 0;
            foreach (string raw in File.ReadAllLines(seedFile))
            {
                n++;
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0)
                    continue;
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 1 && f[0].Contains("-"))
                {
                    string[] r = f[0].Split('-');
                    for (int i = Number(r[0]); i <= Number(r[1]); i++)
                        if (!regs.ContainsKey(i)) regs[i] = 0;
                }
                else if (f.Length == 2)
                    regs[Number(f[0])] = (ushort)Number(f[1]);
                else if (f.Length == 3 && f[1] == "L")
                    SetLong(Number(f[0]), Number(f[2]));
                else
                    throw new FormatException(seedFile + ":" + n + ": " + raw);
            }
        }

        static int Number(string s)
        {
            long v = s.StartsWith("0x") ? long.Parse(s.Substring(2), NumberStyles.HexNumber) : long.Parse(s);
            return (int)v;
        }

        static int Word(byte[] pdu, int i)
        {
            return pdu[i] << 8 | pdu[i + 1];
        }

        bool Exists(int startRef, int count)
        {
            for (int i = startRef; i < startRef + count; i++)
                if (!regs.ContainsKey(i)) return false;
            return true;
        }

        // The command interface (DTS305Data.ExecuteDTSCommand): a message written at CommandRef
        // (identifier, address, status, length, data, 32-bit words) is taken by clearing its
        // identifier and answered at ReplyRef (status, length, data): success and no data, except
        // that "Read Reg32 Registers" (0x11......) answers the Reg32 register at the address when
        // the memory holds it, "Write Reg32 Registers" (0x91......) stores the data there and the
        // in-meter logging commands work on the log (Meter.Log.cs).
        const int CommandRef = 40001, ReplyRef = 40201;

        // "--print commands": a line for each command taken.
        public static bool PrintCommands;

        long Long(int r)
        {
            return regs[r] | (long)regs[r + 1] << 16;
        }

        void SetLong(int r, long v)
        {
            regs[r] = (ushort)v;
            regs[r + 1] = (ushort)(v >> 16);
        }

        void RunCommand()
        {
            long id = Long(CommandRef);
            if (PrintCommands)
                Console.WriteLine("COMMAND 0x{0:X8} address {1}", id, Long(CommandRef + 2));
            int reg = 2 * (int)Long(CommandRef + 2) + 1, length = (int)Long(CommandRef + 6);
            var reply = new List<long>();
            if ((id >> 24) == 0x11 && Exists(reg, 2))
                reply.Add(Long(reg));
            if ((id >> 24) == 0x91)
                for (int i = 0; i < length && Exists(reg + 2 * i, 2); i++)
                    SetLong(reg + 2 * i, Long(CommandRef + 8 + 2 * i));
            SetLong(ReplyRef, LogCommand(id, length, reply));
            SetLong(ReplyRef + 2, reply.Count);
            for (int i = 0; i < reply.Count; i++)
                SetLong(ReplyRef + 4 + 2 * i, reply[i]);
            SetLong(CommandRef, 0);
        }

        // The meter's measurement cycle: once every measurement cycle time (the configuration
        // block's word 16, Reg32 5316, in ms) the front end takes new readings and counts them in
        // the raw values' word 25 (Reg32 6525), the counter the calibration screens wait on.
        const int CycleTimeRef = 10633, CycleCountRef = 13051;

        public void RunMeasurementCycles()
        {
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    int ms = 1000;
                    lock (regs)
                        if (Exists(CycleTimeRef, 2) && Long(CycleTimeRef) > 0)
                            ms = (int)Long(CycleTimeRef);
                    System.Threading.Thread.Sleep(ms);
                    lock (regs)
                        if (Exists(CycleCountRef, 2))
                            SetLong(CycleCountRef, Long(CycleCountRef) + 1);
                }
            }) { IsBackground = true }.Start();
        }

        static byte[] Exception(byte function, byte code)
        {
            return new byte[] { (byte)(function | 0x80), code };
        }

        /// <summary>
        /// The reply PDU to a request PDU sent to slave address unit, or null for no reply (the
        /// request is for another address, as on a bus).
        /// </summary>
        public byte[] Answer(byte unit, byte[] pdu)
        {
            if (unit != address || pdu.Length == 0)
                return null;
            byte fc = pdu[0];
            lock (regs)
            {
                switch (fc)
                {
                    case 3:
                    case 4:
                        {
                            if (pdu.Length < 5) return Exception(fc, 3);
                            int start = Word(pdu, 1) + 1, count = Word(pdu, 3);
                            if (count < 1 || count > 125) return Exception(fc, 3);
                            if (!Exists(start, count)) return Exception(fc, 2);
                            byte[] reply = new byte[2 + 2 * count];
                            reply[0] = fc;
                            reply[1] = (byte)(2 * count);
                            for (int i = 0; i < count; i++)
                            {
                                reply[2 + 2 * i] = (byte)(regs[start + i] >> 8);
                                reply[3 + 2 * i] = (byte)regs[start + i];
                            }
                            return reply;
                        }
                    case 6:
                        {
                            if (pdu.Length < 5) return Exception(fc, 3);
                            int reg = Word(pdu, 1) + 1;
                            if (!Exists(reg, 1)) return Exception(fc, 2);
                            regs[reg] = (ushort)Word(pdu, 3);
                            return (byte[])pdu.Clone();
                        }
                    case 16:
                        {
                            if (pdu.Length < 6) return Exception(fc, 3);
                            int start = Word(pdu, 1) + 1, count = Word(pdu, 3);
                            if (count < 1 || count > 123 || pdu[5] != 2 * count || pdu.Length < 6 + 2 * count)
                                return Exception(fc, 3);
                            if (!Exists(start, count)) return Exception(fc, 2);
                            for (int i = 0; i < count; i++)
                                regs[start + i] = (ushort)Word(pdu, 6 + 2 * i);
                            if (start <= CommandRef && CommandRef < start + count && Long(CommandRef) != 0)
                                RunCommand();
                            return new byte[] { fc, pdu[1], pdu[2], pdu[3], pdu[4] };
                        }
                    default:
                        return Exception(fc, 1);
                }
            }
        }
    }
}
