using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DradeVik.Properties;
using DTSTesting;

namespace DradeVik.Tests
{
    /// <summary>
    /// Launch Slaves in the child process: a factory-mode master whose controller starts this
    /// program again as a slave instance (DradeVik.Tests.exe n, which Main hands to Slave).
    /// </summary>
    public static partial class Scenarios
    {
        /// <summary>
        /// Set in this process's environment before the slaves start, so the processes it starts
        /// inherit it.
        /// </summary>
        const string MeterPortVariable = "DRADEVIK_TESTS_METER_PORT";

        /// <summary>
        /// The slave's service answers (and the controller says ready) before its window has
        /// shown the monitor of its start; this file tells the master that it has.
        /// </summary>
        static string SlaveUp(int instance)
        {
            // Instance 2 on meter port 40123 gives DradeVikSlave2.40123.up. The port keeps runs
            // against different meters apart.
            return Path.Combine(Path.GetTempPath(), "DradeVikSlave" + instance + "." + port + ".up");
        }

        static bool WaitFor(Func<bool> condition, int seconds)
        {
            // Pumps the message loop so timers and forms on this thread keep working. The
            // condition is checked once more at the deadline.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end && !condition(); )
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// Two slave instances (2 to 9) whose ports 808n are free.
        /// </summary>
        static List<int> FreeInstances()
        {
            List<int> instances = new List<int>();
            // Probes in order and stops at two, so it may return fewer if ports are busy. The port
            // is freed again after the probe.
            for (int instance = 2; instance <= 9 && instances.Count < 2; instance++)
            {
                try
                {
                    TcpListener listener = new TcpListener(IPAddress.Any, 8080 + instance);
                    listener.Start();
                    listener.Stop();
                    instances.Add(instance);
                }
                catch (SocketException)
                {
                }
            }
            return instances;
        }

        /// <summary>
        /// The controller (modal) launches two slaves and is closed once both show their monitor;
        /// then the master's Monitor, Open Test, Run Test and Next Step are forwarded to them.
        /// </summary>
        static void LaunchSlaves()
        {
            Settings.Default.RunMode = "FaCtOrY19";
            Environment.SetEnvironmentVariable(MeterPortVariable, port.ToString());
            List<int> instances = FreeInstances();
            // A stale file from an earlier run would let the timer close the controller too early.
            instances.ForEach(instance => File.Delete(SlaveUp(instance)));
            DradeVikClass form = Start();
            ToolStripStatusLabel events = Field<ToolStripStatusLabel>(form, "MasterSlaveToolStripStatusLabel");
            Application.Idle += AnswerTestMenuDialogs;

            Form controller = null;
            // A WinForms timer ticks on the UI thread, so it can drive the controller while the
            // menu click is blocked showing it modally.
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += (sender, e) =>
            {
                if (controller == null && (controller = Application.OpenForms["SlaveControllerClass"]) != null)
                {
                    // Row index is instance - 1: instance 2 is row 1.
                    instances.ForEach(instance => Rows(controller)[instance - 1].Checked = true);
                    ((Button)controller.Controls["btn_Launch"]).PerformClick();
                }
                else if (controller != null && instances.All(instance => Rows(controller)[instance - 1].SubItems[2].Text == "ready" && File.Exists(SlaveUp(instance))))
                {
                    user.Stop();
                    Console.WriteLine("launched=" + string.Join(", ", instances.Select(instance => Rows(controller)[instance - 1].SubItems[2].Text)));
                    controller.Close();
                }
            };
            user.Start();
            Field<ToolStripMenuItem>(form, "LaunchSlavesToolStripMenuItem").PerformClick();
            // Reached only after the timer closes the controller, since the click returns when the
            // modal dialog ends.
            Console.WriteLine("closed=" + Field<bool>(form, "ThisIsAMasterInstance") + ", " + form.Text);

            Write(VlnA, 2305);
            Write(VlnA + 12, 4000);
            Field<ToolStripMenuItem>(form, "monitorToolStripMenuItem").PerformClick();
            NewTest(form);
            string file = Path.GetFullPath("DradeVikSlaveTest" + port + ".mltst");
            // Each queued path answers one file dialog, in the order the two menu items open them.
            filesToPick.Enqueue(file);
            Click(form, "testToolStripMenuItem2");
            filesToPick.Enqueue(file);
            Click(form, "testToolStripMenuItem1");
            EditTestClass view = Find<EditTestClass>(form, "EditTestClass");
            Find<Button>(view, "btn_Run").PerformClick();
            Find<Button>(view, "btn_NextStep").PerformClick();
            Console.WriteLine("forwarded=" + events.Text + ", " + string.Join(", ", instances.Select(instance => Rows(controller)[instance - 1].SubItems[2].Text)));

            foreach (int instance in instances)
            {
                // Indexed by instance number, not by list row.
                Process slave = Field<Process[]>(controller, "processes")[instance];
                // Each slave closes itself after printing; one still running after 60 s is killed
                // so the scenario can end.
                if (!slave.WaitForExit(60000))
                {
                    slave.Kill();
                }
            }
            File.Delete(file);
            form.Close();
        }

        static ListView.ListViewItemCollection Rows(Form controller)
        {
            return ((ListView)controller.Controls["lv_Slaves"]).Items;
        }

        /// <summary>
        /// The slave waits for a new monitor screen, which only the master's forwarded Monitor
        /// brings.
        /// </summary>
        static void Slave(uint instance)
        {
            Settings.Default.RunMode = "FaCtOrY19";
            DradeVikClass form = new DradeVikClass(instance, false, 0);
            form.Show();
            Func<Control> monitor = () => { Control[] found = form.Controls.Find("uc_BasicValues", true); return found.Length == 0 ? null : found[0]; };
            WaitFor(() => monitor() != null, 60);
            Control first = monitor();
            // Written only after the first monitor exists; the master waits for this file.
            File.WriteAllText(SlaveUp((int)instance), "");
            ToolStripStatusLabel events = Field<ToolStripStatusLabel>(form, "MasterSlaveToolStripStatusLabel");
            WaitFor(() => monitor() != null && monitor() != first, 120);
            // True only if another control has replaced the first, i.e. a new monitor screen
            // arrived.
            bool monitored = first != null && monitor() != first;
            // Prints whatever the status shows after up to 120 s, even if the count is not
            // reached.
            WaitFor(() => events.Text == "Slave Events = 5", 120);
            Control[] view = form.Controls.Find("EditTestClass", true);
            Console.WriteLine("slave " + instance + "=" + events.Text + ", " + (monitored ? "new monitor" : "same screen") + ", " +
                (view.Length == 0 ? "no test" : Find<Label>(view[0], "lbl_Status").Text));
            form.Close();
        }
    }
}
