using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ZenveTro.Tests
{
    /// <summary>
    /// Runs the meter stand-in (stubs/MeterStandIn, slave address 1) on free loopback ports and a
    /// free /dev/ttyUSB name for the tests of one class.
    /// </summary>
    public sealed class MeterStandIn : IDisposable
    {
        readonly Process process;
        public readonly short TcpPort, RtuOverTcpPort;
        public readonly string Pty;

        public MeterStandIn()
        {
            int n = 60;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            Pty = "/dev/ttyUSB" + n;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp 127.0.0.1:0 --rtutcp 127.0.0.1:0 --pty " + Pty)
            { UseShellExecute = false, RedirectStandardOutput = true });
            string ready = process.StandardOutput.ReadLine();   // READY tcp=127.0.0.1:P rtutcp=127.0.0.1:P2 pty=...
            string[] f = ready.Split(' ');
            TcpPort = (short)int.Parse(f[1].Substring(f[1].LastIndexOf(':') + 1));
            RtuOverTcpPort = (short)int.Parse(f[2].Substring(f[2].LastIndexOf(':') + 1));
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

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WrittenRegistersAndLongIntsReadBack(bool rtuOverTcp)
        {
            MbusTcpMasterProtocol master = rtuOverTcp ? new MbusRtuOverTcpMasterProtocol() : new MbusTcpMasterProtocol();
            Assert.Equal(0, master.openProtocol("127.0.0.1", rtuOverTcp ? meter.RtuOverTcpPort : meter.TcpPort));
            Assert.True(master.isOpen());
            int at = rtuOverTcp ? 10040 : 10050;

            Assert.Equal(0, master.writeMultipleRegisters(1, at, new short[] { 1, -2, 3 }));
            short[] regs = new short[3];
            Assert.Equal(0, master.readMultipleRegisters(1, at, regs));
            Assert.Equal(new short[] { 1, -2, 3 }, regs);

            Assert.Equal(0, master.writeMultipleLongInts(1, at, new int[] { 0x12345678, -5 }));
            regs = new short[4];
            Assert.Equal(0, master.readMultipleRegisters(1, at, regs));
            Assert.Equal(new short[] { 0x5678, 0x1234, -5, -1 }, regs);   // low word first
            int[] longs = new int[2];
            Assert.Equal(0, master.readMultipleLongInts(1, at, longs));
            Assert.Equal(new int[] { 0x12345678, -5 }, longs);
            master.bigEndianInts = true;
            Assert.Equal(0, master.readMultipleLongInts(1, at, longs));
            Assert.Equal(0x56781234, longs[0]);

            master.closeProtocol();
            Assert.False(master.isOpen());
        }

        [Fact]
        public void SerialPortNameFromTheProgramOpensAndReadsTheIdentity()
        {
            MbusRtuMasterProtocol master = new MbusRtuMasterProtocol("\\\\.\\" + meter.Pty, 19200, 8, 1, 2);
            master.enableRs485Mode(10);
            Assert.Equal(0, master.openProtocol());
            int[] id = new int[8];
            Assert.Equal(0, master.readMultipleLongInts(1, 10001, id));
            Assert.Equal(305, id[7]);
            master.closeProtocol();
        }

        [Fact]
        public void FailuresGiveTheirStatusCodes()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            short unused = (short)((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            Assert.Equal(68, master.openProtocol("127.0.0.1", unused));

            Assert.Equal(0, master.openProtocol("127.0.0.1", meter.TcpPort));
            short[] regs = new short[2];
            Assert.Equal(162, master.readMultipleRegisters(1, 20001, regs));
            master.setTimeout(300);
            Assert.Equal(132, master.readMultipleRegisters(2, 10001, regs));   // no slave 2
            Assert.Equal(0, master.readMultipleRegisters(1, 10001, regs));
            master.closeProtocol();
        }
    }
}
