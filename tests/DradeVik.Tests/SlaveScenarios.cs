using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DradeVik.Properties;

namespace DradeVik.Tests
{
    /// <summary>
    /// Launch Slaves in the child process: a factory-mode master whose controller starts this
    /// program again as a slave instance (DradeVik.Tests.exe n, which Main hands to Slave).
    /// </summary>
    public static partial class Scenarios
    {
        const string MeterPortVariable = "DRADEVIK_TESTS_METER_PORT";

        /// <summary>
        /// The slave's service answers (and the controller says ready) before its window has
        /// shown the monitor of its start; this file tells the master that it has.
        /// </summary>
        static string SlaveUp(int instance)
        {
            return Path.Combine(Path.GetTempPath(), "DradeVikSlave" + instance + "." + port + ".up");
        }

        static bool WaitFor(Func<bool> condition, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end && !condition(); )
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// A slave instance (2 to 9) whose port 808n is free.
        /// </summary>
        static int FreeInstance()
        {
            for (int instance = 2; instance < 9; instance++)
            {
                try
                {
                    TcpListener listener = new TcpListener(IPAddress.Any, 8080 + instance);
                    listener.Start();
                    listener.Stop();
                    return instance;
                }
                catch (SocketException)
                {
                }
            }
            return 9;
        }

        static void LaunchSlaves()
        {
            Settings.Default.RunMode = "FaCtOrY19";
            Environment.SetEnvironmentVariable(MeterPortVariable, port.ToString());
            int instance = FreeInstance();
            File.Delete(SlaveUp(instance));
            DradeVikClass form = Start();
            ToolStripStatusLabel events = Field<ToolStripStatusLabel>(form, "MasterSlaveToolStripStatusLabel");

            Field<ToolStripMenuItem>(form, "LaunchSlavesToolStripMenuItem").PerformClick();
            Form controller = Application.OpenForms["SlaveControllerClass"];
            ListViewItem row = ((ListView)controller.Controls["lv_Slaves"]).Items[instance - 1];
            row.Checked = true;
            ((Button)controller.Controls["btn_Launch"]).PerformClick();
            WaitFor(() => row.SubItems[2].Text == "ready", 90);
            Console.WriteLine("launched=" + row.SubItems[2].Text);
            WaitFor(() => File.Exists(SlaveUp(instance)), 60);
            File.Delete(SlaveUp(instance));

            Field<ToolStripMenuItem>(form, "monitorToolStripMenuItem").PerformClick();
            Console.WriteLine("forwarded=" + row.SubItems[2].Text + ", " + events.Text);

            Process slave = Field<Process[]>(controller, "processes")[instance];
            controller.Close();
            Console.WriteLine("closed=" + Field<bool>(form, "ThisIsAMasterInstance") + ", " + (Field<SlaveControllerClass>(form, "SlaveController") != null) + ", " + form.Text);
            Field<ToolStripMenuItem>(form, "monitorToolStripMenuItem").PerformClick();
            if (!slave.WaitForExit(30000))
            {
                slave.Kill();
            }
            form.Close();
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
            File.WriteAllText(SlaveUp((int)instance), "");
            ToolStripStatusLabel events = Field<ToolStripStatusLabel>(form, "MasterSlaveToolStripStatusLabel");
            WaitFor(() => monitor() != null && monitor() != first, 120);
            WaitFor(() => events.Text == "Slave Events = 2", 5);
            Console.WriteLine("slave " + instance + "=" + events.Text + ", " + (first != null && monitor() != first ? "new monitor" : "same screen"));
            form.Close();
        }
    }
}
