using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DradeVik.Properties;
using ZenveTro;

namespace DradeVik.Tests
{
    /// <summary>
    /// The child process of the window tests (DradeVik.Tests.exe SCENARIO TCPPORT): DradeVik's
    /// window started as Program.Main does, connected to the meter stand-in on TCPPORT, with what
    /// it shows printed as name=value lines.
    /// </summary>
    public static partial class Scenarios
    {
        const int VlnA = NorvaZa.DTS305Data.ValuesReg32;   // vals[0], Vln a, 0.1 V a count
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        static int port;

        [STAThread]
        public static int Main(string[] args)
        {
            // One argument: a slave instance that Launch Slaves started (SlaveScenarios.cs).
            port = int.Parse(args.Length == 1 ? Environment.GetEnvironmentVariable(MeterPortVariable) : args[1]);
            // Mono rewrites user.config in place, so slaves that shared one could read it half
            // written: each keeps its own.
            if (args.Length == 1)
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "DradeVikSlave" + args[0] + "." + port));
            Settings.Default.ConnectionType = "TCP";
            Settings.Default.HostName = "127.0.0.1";
            Settings.Default.MBTCPPort = port;
            Settings.Default.MBTCPTimeout = 1000;
            Settings.Default.ModbusAddress = 1;
            Settings.Default.ShowPopupAtStartupConnectionFailure = false;
            if (args.Length == 1)
                Slave(uint.Parse(args[0]));
            else if (args[0] == "launch")
                LaunchSlaves();
            else if (args[0] == "monitor")
                Monitor();
            else if (args[0] == "connection")
                Connection();
            else if (args[0].StartsWith("configure"))
                Configure(args[0]);
            else if (args[0].StartsWith("factory"))
                Factory(args[0]);
            else if (args[0].StartsWith("testmenu"))
                TestMenu(args[0]);
            else
                Logging();
            Environment.Exit(0);
            return 0;
        }

        static void Write(int reg32, params int[] values)
        {
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            master.openProtocol("127.0.0.1", (short)port);
            master.writeMultipleLongInts(1, 2 * reg32 + 1, values);
            master.closeProtocol();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Own).GetValue(owner);
        }

        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 400 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// The plain start: the window connects, uploads and opens the Monitor screen.
        /// </summary>
        static DradeVikClass Start()
        {
            return Shown(new DradeVikClass(0, false, 0));
        }

        static DradeVikClass Shown(DradeVikClass form)
        {
            form.Show();
            WaitFor(() => Field<ToolStripStatusLabel>(form, "tsslbl_StatusMsg").Text == "Communicating" &&
                form.Controls.Find("uc_BasicValues", true).Length == 1);
            Console.WriteLine("status=" + Field<ToolStripStatusLabel>(form, "tsslbl_StatusMsg").Text);
            Console.WriteLine("model=" + Field<ToolStripStatusLabel>(form, "tslbl_Model").Text);
            return form;
        }

        static Control Monitored(Form form, string name)
        {
            Control[] basics = form.Controls.Find("uc_BasicValues", true);
            return basics.Length == 0 ? new Label() : basics[0].Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Picks a Monitor tab and waits for its panel's Active Demand to read the expected text.
        /// </summary>
        static string Demand(Form form, string tab, string panel, string expected)
        {
            Control page = form.Controls.Find(tab, true)[0];
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            Control label = page.Controls.Find(panel, true)[0].Controls.Find("lbl_Pdtot", true)[0];
            WaitFor(() => label.Text == expected);
            return label.Text + (label.Visible ? "" : " hidden");
        }

        static void ShowVlnA(Form form, string expected)
        {
            WaitFor(() => Monitored(form, "lbl_Vlna").Text == expected);
            Console.WriteLine("Vln a=" + Monitored(form, "lbl_Vlna").Text);
        }

        /// <summary>
        /// The first start (the reader polls before the window shows), the instantaneous values with
        /// the present active demand beside a higher maximum, the Minimum and Maximum tabs with
        /// their demands, and the Digital Inputs tab following IO A's coil and its general input
        /// counter.
        /// </summary>
        static void Monitor()
        {
            Write(VlnA, 2345);
            Write(NorvaZa.DTS305Data.DemandsReg32 + 8, 5550);
            Write(NorvaZa.DTS305Data.MaxDemandsReg32 + 8, 9990);
            Write(NorvaZa.DTS305Data.MinDemandsReg32 + 8, 1110);
            NorvaZa.IOFuncBlk pulse = new NorvaZa.IOFuncBlk();
            pulse.FunctionType = NorvaZa.IOFuncBlk.IOFunctionBlkType.Digital;
            pulse.FunctionQualifier = NorvaZa.IOFuncBlk.IOFunctionBlkQualifier.PulseInput;
            pulse.IOChannel = 8;   // IO A, a digital input, its pulses counted in general input counter 2
            pulse.Reg32 = NorvaZa.DTS305Data.GeneralInputCounterReg32 + 1;
            Write(NorvaZa.DTS305Data.FunctionsReg32, pulse.Value);
            Write(NorvaZa.DTS305Data.GeneralInputCounterReg32 + 1, 28);
            Write(NorvaZa.DTS305Data.IoChannelCoilsReg32, 0);
            DradeVikClass form = new DradeVikClass(0, false, 0);
            bool marshalled = false;   // the reader's status reaches the window through its messages
            Thread reader = new Thread(() => marshalled = form.InvokeRequired);
            reader.Start();
            reader.Join();
            Console.WriteLine("marshalled before shown=" + marshalled);
            Shown(form);
            ShowVlnA(form, "234.5");
            Write(VlnA, 2411);
            ShowVlnA(form, "241.1");
            Console.WriteLine("active demand=" + Monitored(form, "lbl_Pdtot").Text);
            Console.WriteLine("minimum demand=" + Demand(form, "tab_Minimum", "uc_MinValues", "111.0"));
            Console.WriteLine("maximum demand=" + Demand(form, "tab_Maximum", "uc_MaxValues", "999.0"));
            Write(NorvaZa.DTS305Data.MaxDemandsReg32 + 8, 8880);
            Console.WriteLine("maximum demand=" + Demand(form, "tab_Maximum", "uc_MaxValues", "888.0"));
            Console.WriteLine("instantaneous demand=" + Demand(form, "tab_Instantaneous", "uc_BasicValues", "555.0"));

            Control inputs = form.Controls.Find("tab_DigitalInputs", true)[0];
            ((TabControl)inputs.Parent).SelectedTab = (TabPage)inputs;
            Control channel = inputs.Controls.Find("digitalInputChannelMonitor1", true)[0];   // the first input channel's
            Control state = channel.Controls.Find("CurrentStateLabel", true)[0], counter = channel.Controls.Find("GeneralCounterValueLabel", true)[0];
            // The panel subscribes when it first loads, so the pass then under way may reach it
            // with the counters only: the state is waited for as well.
            WaitFor(() => counter.Text == "28" && state.Text == "Open (OFF)");
            Console.WriteLine("IO A=" + state.Text + " " + counter.Text);
            Write(NorvaZa.DTS305Data.IoChannelCoilsReg32, 1 << 8);
            Write(NorvaZa.DTS305Data.GeneralInputCounterReg32 + 1, 99);
            WaitFor(() => counter.Text == "99");
            Console.WriteLine("IO A=" + state.Text + " " + counter.Text);
            form.Close();
        }

        /// <summary>
        /// DTS > Connection Setup > OK on the working link: polled again without clicking Monitor.
        /// </summary>
        static void Connection()
        {
            DradeVikClass form = Start();
            EventHandler ok = null;
            ok = (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "ConnectionSetupDialogClass" && f.Visible);
                if (dialog == null) return;
                Application.Idle -= ok;
                ((Button)dialog.Controls.Find("btn_OK", true)[0]).PerformClick();
            };
            Application.Idle += ok;
            Field<ToolStripItem>(form, "connectionSetupToolStripMenuItem").PerformClick();
            Write(VlnA, 2222);
            ShowVlnA(form, "222.2");
            Console.WriteLine("status=" + Field<ToolStripStatusLabel>(form, "tsslbl_StatusMsg").Text);
            form.Close();
        }

        /// <summary>
        /// Start Data Logging on the monitor screen, the start dialog filled in as a user would,
        /// one row awaited.
        /// </summary>
        static void Logging()
        {
            string log = Path.Combine(Path.GetTempPath(), "DradeVikTestLog" + port + ".csv");
            File.Delete(log);
            Write(VlnA, 2298);
            DradeVikClass form = Start();
            ShowVlnA(form, "229.8");
            EventHandler fill = null;
            fill = (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "DataLoggingStartDialogClass" && f.Visible);
                if (dialog == null) return;
                Application.Idle -= fill;
                dialog.Controls.Find("FileTextBox", true)[0].Text = log;
                ((NumericUpDown)dialog.Controls.Find("IntervalNumericUpDown", true)[0]).Value = 1;
                ((Button)dialog.Controls.Find("StartButton", true)[0]).PerformClick();
            };
            Application.Idle += fill;
            Button startStop = (Button)Monitored(form, "StartStopDataLoggingButton");
            startStop.PerformClick();
            WaitFor(() => File.Exists(log) && ReadShared(log).Contains("229.8"));
            startStop.PerformClick();
            Console.WriteLine("log=" + (File.Exists(log) ? ReadShared(log) : ""));
            form.Close();
            File.Delete(log);
        }

        static string ReadShared(string path)
        {
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
