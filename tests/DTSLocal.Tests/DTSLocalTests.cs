using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DTSLocal.Tests
{
    /// <summary>
    /// DTSLocal's form and handlers against the device stand-in (stubs/DTSLocalDevice) on a
    /// pseudo-terminal linked as /dev/ttyUSBn.
    /// </summary>
    public class DTSLocalTests
    {
        private static Process StartDevice(string link, string option = "")
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTSLocalDevice.exe");
            // Only the exe path is quoted, so a base directory with spaces stays one argument;
            // with the default empty option the arguments end in a space.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + link + " " + option);
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            Process device = Process.Start(psi);
            // ReadLine blocks until the device prints its first line, so the link exists before
            // the form lists ports; any other first line fails the test here.
            Assert.StartsWith("DTS local port on", device.StandardOutput.ReadLine());
            return device;
        }

        private static void StopDevice(Process device)
        {
            // Closing standard input ends the device's input stream; the wait is bounded to 10 s
            // and its result is not checked, so a device still running does not hang the test.
            device.StandardInput.Close();
            device.WaitForExit(10000);
        }

        private static string FreePortName()
        {
            // Counts up from 0 to the first name with no file, e.g. with ttyUSB0 and ttyUSB1
            // present it returns /dev/ttyUSB2.
            int n = 0;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            return "/dev/ttyUSB" + n;
        }

        private static T Field<T>(Form form, string name)
        {
            // A missing field gives null from GetField and a NullReferenceException at GetValue; a
            // field of another type fails the cast.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Form form, string handler)
        {
            // The handler runs synchronously on the calling thread, with the form as sender and
            // EventArgs.Empty.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Opens DTSLocal, picks the stand-in's port from its list and clicks Connect.
        /// </summary>
        private static Form Connect(string port)
        {
            Form form = new global::DTSLocal.DTSLocal();
            form.Show();
            ComboBox ports = Field<ComboBox>(form, "cb_PortNames");
            // Checks that the pseudo-terminal link shows up in the form's own list of port names.
            Assert.Contains(port, ports.Items.Cast<object>().Select(o => o.ToString()));
            ports.SelectedItem = port;
            Click(form, "btn_Connect_Click");
            return form;
        }

        [Fact]
        public void ConnectShowsTheDeviceSettingsAndChangeStoresNewOnes()
        {
            string port = FreePortName();
            Process device = StartDevice(port);
            try
            {
                Form form = Connect(port);
                Assert.True(Field<GroupBox>(form, "gb_DTSRemoteSettings").Visible);
                // SelectedItem is compared as a boxed int, so this holds only if the combo's items
                // are ints rather than strings.
                Assert.Equal(9600, Field<ComboBox>(form, "cb_Baud").SelectedItem);
                Assert.Equal("None", Field<ComboBox>(form, "cb_Parity").SelectedItem.ToString());
                Assert.Equal("MBRTU", Field<ComboBox>(form, "cb_protocol").SelectedItem.ToString());
                Assert.Equal(1m, Field<NumericUpDown>(form, "nud_MBAddress").Value);

                // Per the check after reconnecting, index 0 of the baud list is 19200.
                Field<ComboBox>(form, "cb_Baud").SelectedIndex = 0;
                Field<NumericUpDown>(form, "nud_MBAddress").Value = 17;
                // Change ends in a message box: read its text and close it from its own loop.
                string message = null;
                // A Windows Forms timer ticks on the UI thread, whose messages the modal message
                // box's own loop keeps pumping while btn_Change_Click waits on it.
                Timer closer = new Timer();
                closer.Interval = 200;
                closer.Tick += delegate {
                    foreach (Form open in Application.OpenForms)
                    {
                        // The message box is told apart from other open forms by having a private
                        // msgbox_text field; Stop keeps a later tick from closing anything else.
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            message = (string)text.GetValue(open);
                            open.Close();
                            closer.Stop();
                            return;
                        }
                    }
                };
                closer.Start();
                Click(form, "btn_Change_Click");
                form.Close();
                // If no message box appeared, message stays null and this fails.
                Assert.Equal("Set communications parameters successful", message);

                // A new form and a fresh connect, so the values come from the device and not from
                // the earlier form's controls.
                form = Connect(port);
                Assert.Equal(19200, Field<ComboBox>(form, "cb_Baud").SelectedItem);
                Assert.Equal(17m, Field<NumericUpDown>(form, "nud_MBAddress").Value);
                Assert.Equal("None", Field<ComboBox>(form, "cb_Parity").SelectedItem.ToString());
                form.Close();
            }
            finally
            {
                StopDevice(device);
            }
        }

        [Fact]
        public void ReplyWithWrongChecksumLeavesTheSettingsHidden()
        {
            string port = FreePortName();
            Process device = StartDevice(port, "--bad-checksum");
            try
            {
                Form form = Connect(port);
                // Connect returns normally here; only the group's visibility shows that the reply
                // was refused.
                Assert.False(Field<GroupBox>(form, "gb_DTSRemoteSettings").Visible);
                form.Close();
            }
            finally
            {
                StopDevice(device);
            }
        }
    }
}
