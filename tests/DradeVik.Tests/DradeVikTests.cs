/*
 * Provides the shared test plumbing and the program-level facts. MeterStandIn starts the meter
 * program once per test class, learns its free TCP ports from the first line it prints, keeps
 * every later line as the command log, and reads or writes registers over Modbus TCP. Child
 * launches a program of the test folder under mono with a fresh home folder of its own, and
 * Scenario returns what that program printed. DradeVikTests calls the cp= handling in this process
 * through reflection and checks the saved settings, then runs the monitor, connection and logging
 * scenarios in children.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using DradeVik.Properties;
using Xunit;
using ZenveTro;

namespace DradeVik.Tests
{
    /// <summary>
    /// Runs the meter stand-in (stubs/MeterStandIn, slave address 1) on free loopback ports and a
    /// free /dev/ttyUSB name for the tests of one class.
    /// </summary>
    public sealed class MeterStandIn : IDisposable
    {
        readonly Process process;
        public readonly int TcpPort, RtuOverTcpPort;
        public readonly string Pty;

        /// <summary>
        /// Shared by every fixture. Interlocked.Increment gives each fixture its own number, the
        /// first being 70.
        /// </summary>
        static int next = 69;

        public MeterStandIn()
        {
            int n;
            // Skips names that already exist, so if /dev/ttyUSB70 is present the next try is
            // /dev/ttyUSB71.
            do n = Interlocked.Increment(ref next); while (File.Exists("/dev/ttyUSB" + n));
            Pty = "/dev/ttyUSB" + n;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            // Port 0 on both listeners lets the child pick free ports, which it reports on its
            // first line.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp 127.0.0.1:0 --rtutcp 127.0.0.1:0 --pty " + Pty + " --print commands")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the child prints that line. After splitting on spaces,
            // ready[1] and ready[2] hold the two addresses.
            string[] ready = process.StandardOutput.ReadLine().Split(' ');   // READY tcp=H:P rtutcp=H:P pty=...
            TcpPort = int.Parse(ready[1].Substring(ready[1].LastIndexOf(':') + 1));
            RtuOverTcpPort = int.Parse(ready[2].Substring(ready[2].LastIndexOf(':') + 1));
            // Keeps draining standard output so the child never blocks on a full pipe. As a
            // background thread, it does not keep the test process alive.
            new System.Threading.Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                    lock (commands) commands.AppendLine(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this builder exists before the
        /// reader thread starts even though it is declared below.
        /// </summary>
        readonly System.Text.StringBuilder commands = new System.Text.StringBuilder();

        /// <summary>
        /// The commands the meter has taken, a "COMMAND 0xIDENTIFIER address N" line each.
        /// </summary>
        public string Commands
        {
            // Locked because the reader thread appends while tests read.
            get { lock (commands) return commands.ToString(); }
        }

        /// <summary>
        /// Puts a value into the meter's 32-bit register Reg32 (Modbus reference 2*Reg32+1).
        /// </summary>
        public void Write(int reg32, int value)
        {
            // Opens a fresh connection on each call and asserts that each call returns 0. For
            // example, Reg32 5 is written at reference 11.
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            Assert.Equal(0, master.openProtocol("127.0.0.1", (short)TcpPort));
            Assert.Equal(0, master.writeMultipleLongInts(1, 2 * reg32 + 1, new int[] { value }));
            master.closeProtocol();
        }

        /// <summary>
        /// The meter's 32-bit registers from Reg32 on.
        /// </summary>
        public int[] Read(int reg32, int count)
        {
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            Assert.Equal(0, master.openProtocol("127.0.0.1", (short)TcpPort));
            int[] values = new int[count];
            Assert.Equal(0, master.readMultipleLongInts(1, 2 * reg32 + 1, values));
            master.closeProtocol();
            return values;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Pty);
        }
    }

    /// <summary>
    /// A program of the test folder run in a child process with a home folder of its own (its
    /// settings and files), made afresh.
    /// </summary>
    public static class Child
    {
        /// <summary>
        /// Any home left from an earlier run is removed, so the child always starts without saved
        /// settings or files.
        /// </summary>
        public static Process Start(string program, string arguments, string home)
        {
            if (Directory.Exists(home))
                Directory.Delete(home, true);
            Directory.CreateDirectory(home);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + "\" " + arguments)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = home };
            // HOME points at the fresh folder, and the XDG variables are removed so they cannot
            // send the child's data and config paths elsewhere.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            return Process.Start(start);
        }

        /// <summary>
        /// What a scenario of Scenarios.Main printed against the meter on port; a child still
        /// running after timeoutMs is killed.
        /// </summary>
        public static string Scenario(string scenario, int port, string home, int timeoutMs)
        {
            // The child's arguments are the scenario name, then the meter's TCP port.
            Process child = Start("DradeVik.Tests.exe", scenario + " " + port, home);
            string output = "";
            // Reading on another thread during the wait keeps the child from stalling on a full
            // output pipe. The output is used only after Join, once that thread has finished.
            Thread reader = new Thread(() => output = child.StandardOutput.ReadToEnd());
            reader.Start();
            if (!child.WaitForExit(timeoutMs))
                child.Kill();
            reader.Join();
            return output;
        }
    }

    /// <summary>
    /// Unlike ConfigureTests, Run here caches nothing, so each fact starts its own child.
    /// </summary>
    public class DradeVikTests : IClassFixture<MeterStandIn>
    {

        readonly MeterStandIn meter;

        public DradeVikTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// Program's handling of one cp= argument, as Main calls it; true means refused.
        /// </summary>
        static bool Cp(string argument, out string message)
        {
            Type program = typeof(DradeVikClass).Assembly.GetType("DradeVik.Program");
            // The private static message builder is cleared first so that message carries only
            // this call's text.
            var messages = (System.Text.StringBuilder)program.GetField("cpParseMessage", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            messages.Clear();
            // This runs in the test process itself, so the settings it saves are the
            // Settings.Default seen below.
            bool refused = (bool)program.GetMethod("SetCommunicationsParameters", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { argument });
            message = messages.ToString();
            return refused;
        }

        /// <summary>
        /// Runs a scenario of Scenarios.Main in a child process and returns what it printed.
        /// </summary>
        string Run(string scenario)
        {
            // The port and scenario in the folder name keep the homes of different classes and
            // scenarios apart.
            string home = Path.Combine(Path.GetTempPath(), "DradeVikHome" + meter.TcpPort + scenario);
            string output = Child.Scenario(scenario, meter.TcpPort, home, 180000);
            Directory.Delete(home, true);
            return output;
        }

        [Fact]
        public void CpSavesTheParametersOfEachConnectionType()
        {
            string message;
            // The fields are connection type, port, baud rate, data bits, parity, stop bits and
            // Modbus address, as the asserts below map them. The message becomes the failure text.
            Assert.False(Cp("cp=Serial," + meter.Pty + ",19200,7,Even,2,3", out message), message);
            // Reload rereads the stored settings, so the asserts see what was saved rather than
            // values held in memory.
            Settings.Default.Reload();
            Assert.Equal("Serial", Settings.Default.ConnectionType);
            Assert.Equal(meter.Pty, Settings.Default.SerialPort);
            Assert.Equal(19200, Settings.Default.BaudRate);
            Assert.Equal(7, Settings.Default.DataBits);
            Assert.Equal(System.IO.Ports.Parity.Even, Settings.Default.Parity);
            Assert.Equal(System.IO.Ports.StopBits.Two, Settings.Default.StopBits);
            Assert.Equal(3, Settings.Default.ModbusAddress);

            // The lower-case "tcp" is stored as "TCP".
            Assert.False(Cp("cp=tcp,127.0.0.1,1502,900,4", out message), message);
            Settings.Default.Reload();
            Assert.Equal("TCP", Settings.Default.ConnectionType);
            Assert.Equal("127.0.0.1", Settings.Default.HostName);
            Assert.Equal(1502, Settings.Default.MBTCPPort);
            Assert.Equal(900L, Settings.Default.MBTCPTimeout);
            Assert.Equal(4, Settings.Default.ModbusAddress);

            Assert.False(Cp("cp=RTUOverTCP,127.0.0.2,1503,800,5", out message), message);
            Settings.Default.Reload();
            Assert.Equal("RTUOverTCP", Settings.Default.ConnectionType);
            Assert.Equal("127.0.0.2", Settings.Default.MBRTUOverTCPHostName);
            Assert.Equal(1503, Settings.Default.MBRTUOverTCPPort);
            Assert.Equal(800L, Settings.Default.MBRTUOverTCPTimeout);
            // The TCP port from the previous call is unchanged, so an RTUOverTCP call writes only
            // its own fields.
            Assert.Equal(1502, Settings.Default.MBTCPPort);
        }

        [Fact]
        public void CpRefusesABadFieldAndSavesNothing()
        {
            string message;
            // Sets a known baseline that the refused calls below must leave in place.
            Assert.False(Cp("cp=TCP,127.0.0.1,1502,1000,1", out message), message);

            Assert.True(Cp("cp=Foo,127.0.0.9", out message));
            Assert.Contains("The Connection Type \"Foo\" is not recognised", message);

            // The host is taken before the port is refused; the saved parameters stay.
            Assert.True(Cp("cp=TCP,127.0.0.9,99999", out message));
            Assert.Contains("The Port \"99999\" is not valid", message);
            Assert.Contains("were not changed", message);
            Settings.Default.Reload();
            Assert.Equal("127.0.0.1", Settings.Default.HostName);
            Assert.Equal(1502, Settings.Default.MBTCPPort);
        }

        [Fact]
        public void ThePlainStartConnectsAndTheMonitorShowsTheMetersValue()
        {
            string output = Run("monitor");
            Assert.Contains("marshalled before shown=True", output);
            Assert.Contains("status=Communicating", output);
            Assert.Contains("model=DTS 305   S/N: 0010305001", output);
            Assert.Contains("Vln a=234.5", output);
            Assert.Contains("Vln a=241.1", output);
            Assert.Contains("active demand=555.0\n", output);
            Assert.Contains("minimum demand=111.0\nmaximum demand=999.0\nmaximum demand=888.0\ninstantaneous demand=555.0\n", output);
            Assert.Contains("IO A=Open (OFF) 28", output);
            Assert.Contains("IO A=Closed (ON) 99", output);
        }

        [Fact]
        public void ConnectionSetupOkOnAWorkingLinkPollsItAgain()
        {
            string output = Run("connection");
            Assert.Contains("Vln a=222.2", output);
            // Searching from the first reading makes the status line count only if it was printed
            // after that reading. IndexOf cannot return -1 here, because the line above already
            // asserted the reading.
            Assert.Contains("status=Communicating", output.Substring(output.IndexOf("Vln a=")));
        }

        [Fact]
        public void DataLoggingWritesARowOfTheMonitoredValues()
        {
            string output = Run("logging");
            Assert.Contains("log=", output);
            // Same approach: ,229.8, must appear after log=, with commas on both sides so it is a
            // whole field of the row.
            Assert.Contains(",229.8,", output.Substring(output.IndexOf("log=")));
        }
    }
}
