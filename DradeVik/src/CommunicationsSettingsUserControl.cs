/*
 * Shows and edits the meter's serial port 2 settings and shows its network details on one tab.
 * Assigning Dts305 subscribes to the object's PropertyChanged, runs the three reads and fills both
 * groups at once. Later notifications may come from another thread; they are moved to the UI
 * thread and refresh only the group their property name belongs to. Apply checks the address and
 * baud rate, copies the four serial values into the same object and calls its write method. The
 * protocol and network values are display only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvaZa;

namespace DradeVik
{
    /// <summary>
    /// The Communications tab of Configure, beside the Electrical and Other tabs and built like
    /// them: setting Dts305 reads the meter's serial port 2 (RS-485) settings and its network
    /// information, Apply writes the serial settings back with the meter's configuration.
    /// </summary>
    public class CommunicationsSettingsUserControl : UserControl
    {
        private DTS305Data dts305;

        /// <summary>
        /// BeginInvoke needs a concrete delegate type to carry the property name over to the UI
        /// thread.
        /// </summary>
        private delegate void SetPropertyValue(string propertyName);

        public DTS305Data Dts305
        {
            get { return dts305; }
            set { SetDts305(value); }
        }

        public CommunicationsSettingsUserControl(bool factoryMode)
        {
            InitializeComponent();
        }

        private void SetDts305(DTS305Data value)
        {
            dts305 = value;
            dts305.PropertyChanged += new PropertyChangedEventHandler(dts305_PropertyChanged);
            // The configuration block is read too, because Apply writes it back with the serial
            // settings.
            dts305.readDradeVik();
            dts305.readCPUConfigInfo();
            dts305.ReadNetworkConfigInfo();
            ShowSerialSettings();
            ShowNetworkInfo();
        }

        private void dts305_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke posts the update without waiting. It would throw without a window
            // handle, so a notification that arrives before the handle exists is dropped.
            if (this.InvokeRequired)
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new SetPropertyValue(SetPropertyVal), new object[] { e.PropertyName });
                }
            }
            else
            {
                SetPropertyVal(e.PropertyName);
            }
        }

        private void SetPropertyVal(string propertyName)
        {
            // Names not listed are ignored; a network name repaints the whole network line.
            switch (propertyName)
            {
                case "CpuSerialConfigurationInfoUpdated":
                    ShowSerialSettings();
                    break;
                case "T_NetworkPrimaryProtocol":
                case "T_NetworkDeviceMACAddress":
                case "T_NetworkObjectID":
                    ShowNetworkInfo();
                    break;
            }
        }

        /// <summary>
        /// Parity codes are 0 none, 1 odd, 2 even, which are also the combo indexes; stop bits
        /// are 1 or 2.
        /// </summary>
        private void ShowSerialSettings()
        {
            tb_Address.Text = dts305.T_CPUSerial2Address;
            cb_BaudRate.Text = dts305.T_CPUSerial2BaudRate;
            // A parity code above 2 selects nothing (index -1); e.g. code 2 selects Even, code 5
            // leaves the combo empty. Any stop-bit value other than 2 shows as 1.
            cb_Parity.SelectedIndex = dts305.CPUSerial2Parity <= 2 ? dts305.CPUSerial2Parity : -1;
            cb_StopBits.SelectedIndex = dts305.CPUSerial2StopBits == 2 ? 1 : 0;
            lbl_ProtocolValue.Text = dts305.CPUSerial2Protocol.ToString();
        }

        private void ShowNetworkInfo()
        {
            // Each MAC part is printed as at least eight upper-case hex digits and the two are
            // joined, e.g. 0x1A and 0x2B give 0000001A0000002B.
            lbl_NetworkValue.Text = "Protocol " + dts305.NetworkPrimaryProtocol.ToString() +
                ", MAC address " + dts305.NetworkDeviceMACAddress1.ToString("X8") + dts305.NetworkDeviceMACAddress2.ToString("X8") +
                ", object ID " + dts305.NetworkObjectID.ToString();
        }

        /// <summary>
        /// The address must be 1 to 247 and the baud rate a positive number; a bad field is named
        /// and nothing is written.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            int address, baudRate;
            if (!int.TryParse(tb_Address.Text, out address) || address < 1 || address > 247)
            {
                MessageBox.Show("The Modbus address must be a number from 1 to 247.", "Communications Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The baud rate combo is editable, so a positive value typed outside the list, such as
            // 14400, is accepted.
            if (!int.TryParse(cb_BaudRate.Text, out baudRate) || baudRate <= 0)
            {
                MessageBox.Show("The baud rate \"" + cb_BaudRate.Text + "\" is not valid.", "Communications Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dts305.CPUSerial2Address = address;
            dts305.CPUSerial2BaudRate = baudRate;
            // An empty parity selection writes 0 (none) through Math.Max. Stop bits index 1 writes
            // 2 and any other index writes 1, the reverse of the mapping in ShowSerialSettings.
            dts305.CPUSerial2Parity = (byte)Math.Max(cb_Parity.SelectedIndex, 0);
            dts305.CPUSerial2StopBits = (byte)(cb_StopBits.SelectedIndex == 1 ? 2 : 1);
            dts305.writeDradeVikuration();
        }

        #region Component Designer generated code

        private GroupBox gb_Serial;
        private TextBox tb_Address;
        private ComboBox cb_BaudRate;
        private ComboBox cb_Parity;
        private ComboBox cb_StopBits;
        private Label lbl_ProtocolValue;
        private Button btn_Apply;
        private GroupBox gb_Network;
        private Label lbl_NetworkValue;

        /// <summary>
        /// Rows are 28 pixels apart and each field sits 3 pixels higher than its caption; e.g. row
        /// 4 puts the caption at y 136 and the field at y 133, ending at x 275 inside the 300-wide
        /// group.
        /// </summary>
        private static void AddRow(GroupBox group, int row, string caption, Control field)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(10, 24 + row * 28);
            label.Size = new Size(110, 20);
            field.Location = new Point(125, 21 + row * 28);
            field.Size = new Size(150, 20);
            group.Controls.Add(label);
            group.Controls.Add(field);
        }

        private void InitializeComponent()
        {
            this.gb_Serial = new GroupBox();
            this.tb_Address = new TextBox();
            this.cb_BaudRate = new ComboBox();
            this.cb_Parity = new ComboBox();
            this.cb_StopBits = new ComboBox();
            this.lbl_ProtocolValue = new Label();
            this.btn_Apply = new Button();
            this.gb_Network = new GroupBox();
            this.lbl_NetworkValue = new Label();
            this.SuspendLayout();
            // 
            // gb_Serial
            // 
            this.gb_Serial.Text = "Serial port 2 (RS-485)";
            this.gb_Serial.Location = new Point(12, 12);
            this.gb_Serial.Size = new Size(300, 200);
            this.tb_Address.Name = "tb_Address";
            this.cb_BaudRate.Name = "cb_BaudRate";
            this.cb_BaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cb_Parity.Name = "cb_Parity";
            this.cb_Parity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_Parity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cb_StopBits.Name = "cb_StopBits";
            this.cb_StopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_StopBits.Items.AddRange(new object[] { "1", "2" });
            this.lbl_ProtocolValue.Name = "lbl_ProtocolValue";
            AddRow(this.gb_Serial, 0, "Modbus address", this.tb_Address);
            AddRow(this.gb_Serial, 1, "Baud rate", this.cb_BaudRate);
            AddRow(this.gb_Serial, 2, "Parity", this.cb_Parity);
            AddRow(this.gb_Serial, 3, "Stop bits", this.cb_StopBits);
            AddRow(this.gb_Serial, 4, "Protocol", this.lbl_ProtocolValue);
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Location = new Point(200, 160);
            this.btn_Apply.Size = new Size(75, 25);
            this.btn_Apply.Click += new EventHandler(this.btn_Apply_Click);
            this.gb_Serial.Controls.Add(this.btn_Apply);
            // 
            // gb_Network
            // 
            this.gb_Network.Text = "Network";
            this.gb_Network.Location = new Point(12, 220);
            this.gb_Network.Size = new Size(500, 50);
            this.lbl_NetworkValue.Name = "lbl_NetworkValue";
            this.lbl_NetworkValue.Location = new Point(10, 22);
            this.lbl_NetworkValue.Size = new Size(480, 20);
            this.gb_Network.Controls.Add(this.lbl_NetworkValue);
            // 
            // CommunicationsSettingsUserControl
            // 
            this.Controls.Add(this.gb_Serial);
            this.Controls.Add(this.gb_Network);
            this.Name = "CommunicationsSettingsUserControl";
            this.Size = new Size(530, 290);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
