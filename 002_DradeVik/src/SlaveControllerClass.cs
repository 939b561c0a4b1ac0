using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DradeVik.SlaveServiceReference;

namespace DradeVik
{
    /// <summary>
    /// Factory > Launch Slaves: starts slave instances of this program (DradeVik.exe 1, 2, ...,
    /// each hosting SlaveServiceClass at net.tcp://localhost:808n/DradeVik.SlaveService) and
    /// forwards the master's Monitor, Open Test, Run and Next Step to every slave through the
    /// service client. Each forwarded call counts; the count is reported by
    /// FunctionCallCountEvent, and ClosingEvent tells the master the controller has closed.
    /// </summary>
    public class SlaveControllerClass : Form
    {
        public event Action ClosingEvent;
        public event Action<uint> FunctionCallCountEvent;

        private readonly List<SlaveServiceClient> slaves = new List<SlaveServiceClient>();
        private uint functionCallCount;

        private NumericUpDown nud_SlaveCount;
        private Button btn_Launch;
        private Label lbl_Status;

        public SlaveControllerClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts slave instances 1 to n and makes a client for each.
        /// </summary>
        private void btn_Launch_Click(object sender, EventArgs e)
        {
            string exe = Application.ExecutablePath;
            bool onMono = Type.GetType("Mono.Runtime") != null;
            for (int i = slaves.Count + 1; i <= (int)nud_SlaveCount.Value; i++)
            {
                ProcessStartInfo start = onMono ? new ProcessStartInfo("mono", "\"" + exe + "\" " + i) : new ProcessStartInfo(exe, i.ToString());
                start.UseShellExecute = false;
                Process.Start(start);
                EndpointAddress address = new EndpointAddress("net.tcp://localhost:808" + i.ToString() + "/DradeVik.SlaveService");
                slaves.Add(new SlaveServiceClient(new NetTcpBinding(), address));
            }
            lbl_Status.Text = slaves.Count.ToString() + " slave(s) launched";
        }

        public void PresentMonitor()
        {
            CallSlaves(slave => slave.PresentMonitor());
        }

        public void PresentTest(string TestFilePathAndName)
        {
            CallSlaves(slave => slave.PresentTest(TestFilePathAndName));
        }

        public void RunTest()
        {
            CallSlaves(slave => slave.RunTest());
        }

        public void ExecuteNextTestStep()
        {
            CallSlaves(slave => slave.ExecuteNextTestStep());
        }

        /// <summary>
        /// A slave that does not answer is named in the status line; the others are still called.
        /// </summary>
        private void CallSlaves(Action<SlaveServiceClient> call)
        {
            for (int i = 0; i < slaves.Count; i++)
            {
                try
                {
                    call(slaves[i]);
                }
                catch (Exception exception)
                {
                    lbl_Status.Text = "Slave " + (i + 1).ToString() + ": " + exception.Message;
                }
            }
            functionCallCount++;
            if (FunctionCallCountEvent != null)
            {
                FunctionCallCountEvent(functionCallCount);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (SlaveServiceClient slave in slaves)
            {
                slave.Abort();
            }
            slaves.Clear();
            if (ClosingEvent != null)
            {
                ClosingEvent();
            }
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            Label caption = new Label();
            caption.Text = "Number of slaves";
            caption.Location = new Point(12, 15);
            caption.Size = new Size(110, 20);
            this.nud_SlaveCount = new NumericUpDown();
            this.nud_SlaveCount.Name = "nud_SlaveCount";
            this.nud_SlaveCount.Minimum = 1;
            this.nud_SlaveCount.Maximum = 9;
            this.nud_SlaveCount.Location = new Point(125, 12);
            this.nud_SlaveCount.Size = new Size(50, 20);
            this.btn_Launch = new Button();
            this.btn_Launch.Name = "btn_Launch";
            this.btn_Launch.Text = "Launch";
            this.btn_Launch.Location = new Point(190, 10);
            this.btn_Launch.Size = new Size(75, 25);
            this.btn_Launch.Click += new EventHandler(this.btn_Launch_Click);
            this.lbl_Status = new Label();
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Location = new Point(12, 45);
            this.lbl_Status.Size = new Size(350, 40);
            this.ClientSize = new Size(380, 95);
            this.Controls.Add(caption);
            this.Controls.Add(this.nud_SlaveCount);
            this.Controls.Add(this.btn_Launch);
            this.Controls.Add(this.lbl_Status);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SlaveControllerClass";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Slave Controller";
        }
    }
}
