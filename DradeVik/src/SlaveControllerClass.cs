using System;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DradeVik.SlaveServiceReference;

namespace DradeVik
{
    /// <summary>
    /// Factory > Launch Slaves: starts the checked slave instances of this program (DradeVik.exe n,
    /// each hosting SlaveServiceClass at net.tcp://localhost:808n/DradeVik.SlaveService) and drives
    /// every slave that answers through the service client: the master forwards its Monitor, Open
    /// Test, Run and Next Step here. Each forwarded call is counted and reported by
    /// FunctionCallCountEvent; ClosingEvent tells the master that the controller has closed.
    /// </summary>
    public class SlaveControllerClass : Form
    {
        public event Action ClosingEvent;
        public event Action<uint> FunctionCallCountEvent;

        /// <summary>
        /// The address is "808" followed by the instance number, a port for instances 1 to 9 only.
        /// </summary>
        private const int SlaveInstances = 9;
        private const int StartTimeoutSeconds = 60;

        private readonly SlaveServiceClient[] slaves = new SlaveServiceClient[SlaveInstances + 1];
        private readonly Process[] processes = new Process[SlaveInstances + 1];
        private readonly DateTime[] started = new DateTime[SlaveInstances + 1];
        private uint functionCallCount;

        private ListView lv_Slaves;
        private Button btn_Launch;
        private Label lbl_Status;
        private Timer tmr_Starting;

        public SlaveControllerClass()
        {
            InitializeComponent();
            for (int i = 1; i <= SlaveInstances; i++)
            {
                ListViewItem item = new ListViewItem("Slave " + i.ToString());
                item.SubItems.Add(Address(i));
                item.SubItems.Add("");
                lv_Slaves.Items.Add(item);
            }
        }

        /// <summary>
        /// A slave answers at once (its window does the work afterwards): one that has gone away is
        /// given up after ten seconds rather than the binding's minute, as the master waits.
        /// </summary>
        private static SlaveServiceClient Client(int instance)
        {
            NetTcpBinding binding = new NetTcpBinding();
            binding.SendTimeout = TimeSpan.FromSeconds(10);
            return new SlaveServiceClient(binding, new EndpointAddress(Address(instance)));
        }

        private static string Address(int instance)
        {
            return "net.tcp://localhost:808" + instance.ToString() + "/DradeVik.SlaveService";
        }

        private void SetState(int instance, string state)
        {
            lv_Slaves.Items[instance - 1].SubItems[2].Text = state;
        }

        /// <summary>
        /// A slave that already answers (started earlier or by hand) is only joined; one still
        /// starting is left alone; the others (and one launched here that has ended) are started and
        /// joined once they answer.
        /// </summary>
        private void btn_Launch_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_Slaves.CheckedItems)
            {
                int instance = item.Index + 1;
                if (slaves[instance] == null)
                {
                    slaves[instance] = Client(instance);
                }
                else if (processes[instance] != null && processes[instance].HasExited)
                {
                    Renew(instance);
                }
                if (Answers(instance))
                {
                    SetState(instance, "ready");
                    continue;
                }
                if (processes[instance] != null && !processes[instance].HasExited)
                {
                    continue;
                }
                string exe = Application.ExecutablePath;
                ProcessStartInfo start = Type.GetType("Mono.Runtime") != null ?
                    new ProcessStartInfo("mono", "\"" + exe + "\" " + instance.ToString()) : new ProcessStartInfo(exe, instance.ToString());
                start.UseShellExecute = false;
                try
                {
                    processes[instance] = Process.Start(start);
                    started[instance] = DateTime.Now;
                    SetState(instance, "starting (process " + processes[instance].Id.ToString() + ")");
                    tmr_Starting.Start();
                }
                catch (Exception exception)
                {
                    Drop(instance);
                    SetState(instance, "not started: " + exception.Message);
                }
            }
        }

        /// <summary>
        /// Calls TestFunction, which only counts in the slave. A client that failed is faulted and
        /// is replaced for the next call.
        /// </summary>
        private bool Answers(int instance)
        {
            try
            {
                slaves[instance].TestFunction();
                return true;
            }
            catch (Exception)
            {
                Renew(instance);
                return false;
            }
        }

        private void Renew(int instance)
        {
            Drop(instance);
            slaves[instance] = Client(instance);
        }

        /// <summary>
        /// Mono's Abort connects a client that has no channel yet, so it throws when the slave is
        /// not there.
        /// </summary>
        private void Drop(int instance)
        {
            try
            {
                slaves[instance].Abort();
            }
            catch (Exception)
            {
            }
            slaves[instance] = null;
        }

        private void tmr_Starting_Tick(object sender, EventArgs e)
        {
            bool waiting = false;
            for (int i = 1; i <= SlaveInstances; i++)
            {
                if (slaves[i] == null || processes[i] == null || started[i] == DateTime.MinValue)
                {
                    continue;
                }
                if (Answers(i))
                {
                    started[i] = DateTime.MinValue;
                    SetState(i, "ready");
                }
                else if (processes[i].HasExited || (DateTime.Now - started[i]).TotalSeconds > StartTimeoutSeconds)
                {
                    started[i] = DateTime.MinValue;
                    SetState(i, processes[i].HasExited ? "ended without answering" : "no answer");
                }
                else
                {
                    waiting = true;
                }
            }
            if (!waiting)
            {
                tmr_Starting.Stop();
            }
        }

        public void PresentMonitor()
        {
            CallSlaves("Present monitor", slave => slave.PresentMonitor());
        }

        public void PresentTest(string TestFilePathAndName)
        {
            CallSlaves("Present test", slave => slave.PresentTest(TestFilePathAndName));
        }

        public void RunTest()
        {
            CallSlaves("Run test", slave => slave.RunTest());
        }

        public void ExecuteNextTestStep()
        {
            CallSlaves("Next test step", slave => slave.ExecuteNextTestStep());
        }

        /// <summary>
        /// Calls every launched slave; one that does not answer shows why in its row, and the
        /// others are still called.
        /// </summary>
        private void CallSlaves(string name, Action<SlaveServiceClient> call)
        {
            int answered = 0;
            for (int i = 1; i <= SlaveInstances; i++)
            {
                if (slaves[i] == null)
                {
                    continue;
                }
                try
                {
                    call(slaves[i]);
                    answered++;
                    SetState(i, "ready, " + name.ToLower() + " done");
                }
                catch (Exception exception)
                {
                    Renew(i);
                    SetState(i, name.ToLower() + " failed: " + exception.Message);
                }
            }
            functionCallCount++;
            lbl_Status.Text = name + ": " + answered.ToString() + " slave(s) answered";
            if (FunctionCallCountEvent != null)
            {
                FunctionCallCountEvent(functionCallCount);
            }
        }

        /// <summary>
        /// The slaves keep running and stay joined: the master forwards to them after the
        /// controller has closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmr_Starting.Stop();
            if (ClosingEvent != null)
            {
                ClosingEvent();
            }
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lv_Slaves = new ListView();
            this.lv_Slaves.Name = "lv_Slaves";
            this.lv_Slaves.View = View.Details;
            this.lv_Slaves.CheckBoxes = true;
            this.lv_Slaves.FullRowSelect = true;
            this.lv_Slaves.Columns.Add("Slave", 70);
            this.lv_Slaves.Columns.Add("Address", 290);
            this.lv_Slaves.Columns.Add("State", 200);
            this.lv_Slaves.Location = new Point(12, 12);
            this.lv_Slaves.Size = new Size(580, 215);
            this.btn_Launch = new Button();
            this.btn_Launch.Name = "btn_Launch";
            this.btn_Launch.Text = "Launch";
            this.btn_Launch.Location = new Point(12, 235);
            this.btn_Launch.Size = new Size(75, 25);
            this.btn_Launch.Click += new EventHandler(this.btn_Launch_Click);
            this.lbl_Status = new Label();
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Text = "Check the slaves to launch";
            this.lbl_Status.Location = new Point(100, 240);
            this.lbl_Status.Size = new Size(490, 20);
            this.tmr_Starting = new Timer();
            this.tmr_Starting.Interval = 500;
            this.tmr_Starting.Tick += new EventHandler(this.tmr_Starting_Tick);
            this.ClientSize = new Size(604, 270);
            this.Controls.Add(this.lv_Slaves);
            this.Controls.Add(this.btn_Launch);
            this.Controls.Add(this.lbl_Status);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "SlaveControllerClass";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Slave Controller";
        }
    }
}
