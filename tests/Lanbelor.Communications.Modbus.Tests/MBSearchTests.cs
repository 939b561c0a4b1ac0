/*
 * Tests MBSearch's TCP and RTU address scans and the MBDiscoverer window against a MeterStandIn
 * process that the class fixture starts once and kills at the end. NewSearch hooks every search
 * event to a list or a counter, and the assertions read these after BeginSearch returns. xUnit
 * makes a new instance for each test, so the lists start empty every time. The window tests call
 * the form's private handlers and read its private controls by reflection through Field and Call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lanbelor.Communications.Modbus.Tests
{
    /// <summary>
    /// Runs the meter stand-in (stubs/MeterStandIn, slave address 1, serial number 10305001 from its
    /// seed) on 127.0.0.42 at the Modbus TCP port 502 that the scan uses, and on a free /dev/ttyUSB
    /// name that SerialPort.GetPortNames lists.
    /// </summary>
    public sealed class MeterStandIn : IDisposable
    {
        public const string Ip = "127.0.0.42";
        public readonly string Pty;
        readonly Process process;

        public MeterStandIn()
        {
            // Counting starts at 90 and skips names already present: if ttyUSB90 and ttyUSB91
            // exist, Pty becomes /dev/ttyUSB92.
            int n = 90;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            Pty = "/dev/ttyUSB" + n;
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            // The executable path is quoted so that a base directory with spaces still reaches
            // mono as one argument.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp " + Ip + ":502 --pty " + Pty)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // This blocks until the child's first output line. If that line does not start with
            // READY, construction fails and so do the class's tests.
            Assert.StartsWith("READY", process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // The process is waited on after the kill, and only then is the pty name deleted.
            process.Kill();
            process.WaitForExit();
            File.Delete(Pty);
        }
    }

    public class MBSearchTests : IClassFixture<MeterStandIn>
    {
        readonly MeterStandIn meter;
        /// <summary>
        /// Filled by the search's event handlers. found holds one formatted line per answering
        /// device, commErrors holds the port and message of each error, and completed counts the
        /// completion events.
        /// </summary>
        readonly List<string> found = new List<string>(), commErrors = new List<string>();
        readonly List<int> addresses = new List<int>();
        int completed;

        public MBSearchTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        // Subscribes to the search as MBDiscoverer does.
        MBSearch NewSearch(int mbEnd)
        {
            MBSearch search = new MBSearch();
            search.MBBeginAddress = 1;
            search.MBEndAddress = mbEnd;
            search.TCPTimeout = 300;
            search.RTUTimeout = 300;
            search.MBAddressFound += (s, e) =>
            {
                TCPEventArgs t = e as TCPEventArgs;
                RTUEventArgs r = e as RTUEventArgs;
                // A TCP find is formatted as "IP slave message". Any other find is read as RTU and
                // formatted as "port:baud,bits,parity slave message".
                found.Add(t != null ? t.IPAddress + " " + t.MBAddress + " " + t.Message
                    : r.COMPort + ":" + r.Baud + "," + r.Bits + "," + r.Parity + " " + r.MBAddress + " " + r.Message);
            };
            search.MBAddressChanged += (s, e) => addresses.Add(((MBAddressChangedArgs)e).MBAddress);
            search.CommunicationError += (s, e) => commErrors.Add(((CommunicationErrorArgs)e).Port + " " + ((CommunicationErrorArgs)e).Message);
            // An empty handler is still subscribed, so the event has a listener, as in the window.
            search.MBSearchError += (s, e) => { };
            search.MBSearchCompleted += (s, e) => completed++;
            return search;
        }

        [Fact]
        public void TcpScanFindsAndIdentifiesTheMeter()
        {
            MBSearch search = NewSearch(3);
            search.IPBeginAddress = "127.0.0.41";
            search.IPEndAddress = "127.0.0.43";
            search.Protocol = MBProtocol.TCP;
            search.BeginSearch();
            Assert.Equal(new[] { MeterStandIn.Ip + " 1 DTS305 S/N 10305001" }, found);
            // Only the reachable IP is walked through addresses 1 to 3. The unreachable ones add
            // no address changes, as the next test shows.
            Assert.Equal(new[] { 1, 2, 3 }, addresses);
            Assert.Equal(1, completed);
        }

        [Fact]
        public void TcpScanWhereNothingListensRaisesCommunicationErrors()
        {
            MBSearch search = NewSearch(3);
            search.IPBeginAddress = "127.0.0.44";
            search.IPEndAddress = "127.0.0.45";
            search.Protocol = MBProtocol.TCP;
            search.BeginSearch();
            // Each unreachable IP gives one connection error and no per-address events.
            Assert.Equal(new[] { "127.0.0.44 TCP/IP connection error", "127.0.0.45 TCP/IP connection error" }, commErrors);
            Assert.Empty(found);
            Assert.Empty(addresses);
            Assert.Equal(1, completed);
        }

        [Fact]
        public void RtuScanReportsThePortSettingsInUse()
        {
            MBSearch search = NewSearch(2);
            search.ComPortSelections.Add(meter.Pty);
            search.BaudSelections.Add("19200");
            search.ParitySelections.Add("Even");
            search.Protocol = MBProtocol.RTU;
            search.BeginSearch();
            // The reported settings show 8 data bits alongside the baud rate and parity that were
            // chosen.
            Assert.Equal(new[] { meter.Pty + ":19200,8,Even 1 DTS305 S/N 10305001" }, found);
            Assert.Equal(1, completed);
        }

        [Fact]
        public void CancelEndsARunningScan()
        {
            MBSearch search = NewSearch(247);
            // A 3000 ms timeout keeps the unanswered read at address 3 waiting long enough to be
            // cancelled. Ending within 1500 ms shows that Cancel cuts that wait short.
            search.TCPTimeout = 3000;
            search.IPBeginAddress = search.IPEndAddress = MeterStandIn.Ip;
            search.Protocol = MBProtocol.TCP;
            Thread thread = new Thread(search.BeginSearch);
            thread.Start();
            while (addresses.Count < 3) Thread.Sleep(10);   // reading address 3, which does not answer
            Stopwatch watch = Stopwatch.StartNew();
            search.Cancel();
            Assert.True(thread.Join(5000));
            Assert.True(watch.ElapsedMilliseconds < 1500);
            // The bounds are loose because Cancel races the scan thread, which may already have
            // moved on to address 4 or raised completion more than once.
            Assert.True(completed >= 1);
            Assert.True(addresses.Count <= 4);
        }

        static T Field<T>(object o, string name)
        {
            // Looks the private instance field up on the object's runtime type, not on T.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void FormShowsAFoundDeviceAndClearEmptiesTheResults()
        {
            using (MBDiscoverer form = new MBDiscoverer())
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dgv_Results");
                // Passes a null sender and the event args a TCP find would carry, as though the
                // search had raised the event.
                Call(form, "search_MBAddressFound", null, new TCPEventArgs(MeterStandIn.Ip, 1, "DTS305 S/N 10305001"));
                Application.DoEvents();
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("DTS305 S/N 10305001", grid.Rows[0].Cells["Message"].Value);
                Call(form, "btn_ClearResults_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal(0, grid.Rows.Count);
                // Clear also blanks the status message as well as the grid.
                Assert.Equal("", Field<ToolStripStatusLabel>(form, "tss_Message").Text);
            }
        }

        /// <summary>
        /// Start Scan, then Cancel Scan while an address that does not answer is read: the scan's
        /// master stays closed, so the port is free for the next scan; "Search completed" is
        /// answered OK.
        /// </summary>
        [Fact]
        public void CancelInTheWindowLeavesTheScansMasterClosed()
        {
            using (MBDiscoverer form = new MBDiscoverer())
            {
                form.Show();
                Field<RadioButton>(form, "rb_MB_TCP").Checked = true;
                // With the same start and end IP, only the one meter host is scanned.
                Field<Control>(form, "ipA_IP_Start").Text = Field<Control>(form, "ipA_End").Text = MeterStandIn.Ip;
                Call(form, "btn_Start_Click", null, EventArgs.Empty);
                // Polls for up to about 5 s (100 × 50 ms) until the status shows address 3 being
                // read.
                for (int i = 0; i < 100 && Field<ToolStripStatusLabel>(form, "tss_MBAddress").Text != "3"; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Call(form, "btn_Cancel_Click", null, EventArgs.Empty);
                // Reads the search's Master through two reflection steps to check that Cancel
                // closed it.
                Assert.False(Field<ZenveTro.MbusMasterFunctions>(Field<MBSearch>(form, "search"), "Master").isOpen());
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // Every 100 ms, forms that have a msgbox_text field are answered OK, so the
                    // "Search completed" message box does not stop the loop below from pumping
                    // events.
                    user.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null).ToList()) box.DialogResult = DialogResult.OK; };
                    user.Start();
                    // The loop waits up to about 5 s for the completion status after the message
                    // box has been answered.
                    for (int i = 0; i < 100 && Field<ToolStripStatusLabel>(form, "tss_Message").Text != "Search completed"; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                }
            }
        }
    }
}
