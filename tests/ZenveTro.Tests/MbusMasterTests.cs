/*
 * Exercises ZenveTro's Modbus TCP and RTU masters against a MeterStandIn process started by the
 * class fixture on a loopback port and a pty name, and stopped when the class is done. Each test
 * opens a master, performs transfers and closes it, and a return code of 0 means the transfer
 * succeeded.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ZenveTro.Tests
{
    /// <summary>
    /// Runs the meter stand-in (stubs/MeterStandIn, slave address 1) on a free loopback port and a
    /// free /dev/ttyUSB name for the tests of one class.
    /// </summary>
    public sealed class MeterStandIn : IDisposable
    {
        readonly Process process;
        public readonly short TcpPort;
        public readonly string Pty;

        public MeterStandIn()
        {
            // Counting starts at 60 and skips existing names, as the other fixture does from 90.
            int n = 60;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            Pty = "/dev/ttyUSB" + n;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            // Port 0 lets the operating system choose the port, and the child reports the one it
            // chose on its first output line.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp 127.0.0.1:0 --pty " + Pty)
            { UseShellExecute = false, RedirectStandardOutput = true });
            string[] f = process.StandardOutput.ReadLine().Split(' ');   // READY tcp=127.0.0.1:P pty=...
            TcpPort = (short)int.Parse(f[1].Substring(f[1].LastIndexOf(':') + 1));
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Pty);
        }
    }

    public class MbusMasterTests : IClassFixture<MeterStandIn>
    {
        readonly MeterStandIn meter;

        public MbusMasterTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        [Fact]
        public void WrittenLongIntsReadBackLowWordFirst()
        {
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            Assert.Equal(0, master.openProtocol("127.0.0.1", meter.TcpPort));
            Assert.Equal(0, master.writeMultipleLongInts(1, 10050, new int[] { 0x12345678, -5 }));
            short[] regs = new short[4];
            Assert.Equal(0, master.readMultipleRegisters(1, 10050, regs));
            // 0x12345678 is read back as low word 0x5678 then 0x1234. -5 is 0xFFFFFFFB, so its low
            // word is 0xFFFB (-5 as a short) and its high word is 0xFFFF (-1).
            Assert.Equal(new short[] { 0x5678, 0x1234, -5, -1 }, regs);
            int[] longs = new int[2];
            Assert.Equal(0, master.readMultipleLongInts(1, 10050, longs));
            Assert.Equal(new int[] { 0x12345678, -5 }, longs);
            master.closeProtocol();
        }

        [Fact]
        public void SerialPortNameFromTheProgramOpensAndReadsTheIdentity()
        {
            // The port is named with the "\\.\" prefix in front of the pty path, and the test
            // checks that it still opens.
            MbusRtuMasterProtocol master = new MbusRtuMasterProtocol("\\\\.\\" + meter.Pty, 19200, 8, 1, 2);
            master.enableRs485Mode(10);
            Assert.Equal(0, master.openProtocol());
            int[] id = new int[8];
            Assert.Equal(0, master.readMultipleLongInts(1, 10001, id));
            // Eight longs are read from 10001, and the eighth holds 305.
            Assert.Equal(305, id[7]);
            master.closeProtocol();
        }

        /// <summary>
        /// A transfer the meter refuses gives its status (what DTS305Data raises as CommError), and
        /// the master goes on.
        /// </summary>
        [Fact]
        public void ARefusedReadGivesItsStatusCode()
        {
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            Assert.Equal(0, master.openProtocol("127.0.0.1", meter.TcpPort));
            short[] regs = new short[2];
            Assert.Equal(162, master.readMultipleRegisters(1, 20001, regs));   // outside the meter's map
            // A successful read right after the refused one shows that the master stays usable.
            Assert.Equal(0, master.readMultipleRegisters(1, 10001, regs));
            master.closeProtocol();
        }
    }
}
