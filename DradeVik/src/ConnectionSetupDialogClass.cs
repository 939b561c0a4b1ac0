/*
 * Keeps a working copy of every connection setting in fields, loaded from the application settings
 * when the object is built and written back only by a successful OK. The public properties read
 * and write those fields directly, without checks or saving. Each time the dialog becomes visible
 * the fields are copied into the controls, and the radio buttons enable only the matching group.
 * OK parses the chosen type's controls and the Modbus address, stores them in the fields and saves
 * everything; Cancel or a failed check leaves the fields and saved settings unchanged.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DradeVik
{
    /// <summary>
    /// DTS > Connection Setup: how DradeVik reaches the meter, over a serial port (Modbus RTU),
    /// Modbus TCP or Modbus RTU over TCP, and at which Modbus address. The saved settings are
    /// loaded in the constructor, because the program connects at start without showing the
    /// dialog; OK checks the fields and saves them, the connection type included.
    /// </summary>
    public class ConnectionSetupDialogClass : Form
    {
        /// <summary>
        /// The type is saved by member name and read back with a case-insensitive parse, so
        /// renaming a member makes a saved value fall back to TCP.
        /// </summary>
        public enum ConnectionTypes
        {
            Serial,
            TCP,
            RTUOverTCP
        }

        /// <summary>
        /// The three transport groups are kept separately, so choosing another type keeps the
        /// values of the others.
        /// </summary>
        ConnectionTypes connectionType;
        string serialPort;
        uint baudRate;
        uint dataBits;
        Parity parity;
        StopBits stopBits;
        string hostName;
        uint tcpPort;
        uint tcpTimeout;
        string rtuOverTcpHostName;
        uint rtuOverTcpPort;
        uint rtuOverTcpTimeout;
        int modbusAddress;

        /// <summary>
        /// A value set through a property shows in the controls the next time the dialog becomes
        /// visible, and it is saved only when OK succeeds.
        /// </summary>
        public ConnectionTypes ConnectionType
        {
            get { return connectionType; }
            set { connectionType = value; }
        }
        public string SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }
        public uint BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }
        public uint DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }
        public Parity Parity
        {
            get { return parity; }
            set { parity = value; }
        }
        public StopBits StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }
        public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }
        public uint TCPPort
        {
            get { return tcpPort; }
            set { tcpPort = value; }
        }
        public uint TCPTimeout
        {
            get { return tcpTimeout; }
            set { tcpTimeout = value; }
        }
        public string RTUOverTCPHostName
        {
            get { return rtuOverTcpHostName; }
            set { rtuOverTcpHostName = value; }
        }
        public uint RTUOverTCPPort
        {
            get { return rtuOverTcpPort; }
            set { rtuOverTcpPort = value; }
        }
        public uint RTUOverTCPTimeout
        {
            get { return rtuOverTcpTimeout; }
            set { rtuOverTcpTimeout = value; }
        }
        public int ModbusAddress
        {
            get { return modbusAddress; }
            set { modbusAddress = value; }
        }

        public ConnectionSetupDialogClass()
        {
            InitializeComponent();
            LoadSettings();
        }

        /// <summary>
        /// Takes the saved settings; an unknown connection type text means TCP.
        /// </summary>
        void LoadSettings()
        {
            DradeVik.Properties.Settings settings = DradeVik.Properties.Settings.Default;
            // The parse ignores case, so "serial" or "SERIAL" both load Serial.
            if (!Enum.TryParse(settings.ConnectionType, true, out connectionType))
            {
                connectionType = ConnectionTypes.TCP;
            }
            serialPort = settings.SerialPort;
            baudRate = (uint)settings.BaudRate;
            dataBits = (uint)settings.DataBits;
            parity = settings.Parity;
            stopBits = settings.StopBits;
            hostName = settings.HostName;
            tcpPort = (uint)settings.MBTCPPort;
            tcpTimeout = (uint)settings.MBTCPTimeout;
            rtuOverTcpHostName = settings.MBRTUOverTCPHostName;
            rtuOverTcpPort = (uint)settings.MBRTUOverTCPPort;
            rtuOverTcpTimeout = (uint)settings.MBRTUOverTCPTimeout;
            modbusAddress = settings.ModbusAddress;
        }

        void SaveSettings()
        {
            DradeVik.Properties.Settings settings = DradeVik.Properties.Settings.Default;
            settings.ConnectionType = connectionType.ToString();
            settings.SerialPort = serialPort;
            settings.BaudRate = (int)baudRate;
            settings.DataBits = (int)dataBits;
            settings.Parity = parity;
            settings.StopBits = stopBits;
            settings.HostName = hostName;
            settings.MBTCPPort = (int)tcpPort;
            settings.MBTCPTimeout = tcpTimeout;
            settings.MBRTUOverTCPHostName = rtuOverTcpHostName;
            settings.MBRTUOverTCPPort = (int)rtuOverTcpPort;
            settings.MBRTUOverTCPTimeout = rtuOverTcpTimeout;
            settings.ModbusAddress = modbusAddress;
            // Save persists the values, so the next construction of this dialog, for example at
            // the next start, loads them.
            settings.Save();
        }

        /// <summary>
        /// Each time the dialog opens, its fields show the current values.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                rb_Serial.Checked = connectionType == ConnectionTypes.Serial;
                rb_TCP.Checked = connectionType == ConnectionTypes.TCP;
                rb_RTUOverTCP.Checked = connectionType == ConnectionTypes.RTUOverTCP;

                // The port list is rebuilt on every showing, so ports added or removed since the
                // last opening appear. The saved port name goes into the text even when it is not
                // listed, since this combo is editable.
                cb_SerialPort.Items.Clear();
                cb_SerialPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                cb_SerialPort.Text = serialPort;
                cb_BaudRate.Text = baudRate.ToString();
                cb_DataBits.Text = dataBits.ToString();
                // The saved enum value is matched against the boxed Parity and StopBits items the
                // lists were filled with, so it selects its own entry.
                cb_Parity.SelectedItem = parity;
                cb_StopBits.SelectedItem = stopBits;

                tb_HostName.Text = hostName;
                tb_TCPPort.Text = tcpPort.ToString();
                tb_TCPTimeout.Text = tcpTimeout.ToString();
                tb_RTUOverTCPHostName.Text = rtuOverTcpHostName;
                tb_RTUOverTCPPort.Text = rtuOverTcpPort.ToString();
                tb_RTUOverTCPTimeout.Text = rtuOverTcpTimeout.ToString();
                tb_ModbusAddress.Text = modbusAddress.ToString();
                EnableGroups();
            }
            // The base call comes after the controls are filled, so VisibleChanged subscribers see
            // the current values.
            base.OnVisibleChanged(e);
        }

        void EnableGroups()
        {
            // Only the chosen type's group accepts input; the others stay visible with their
            // values. A switch raises CheckedChanged on both the old and the new button, so this
            // runs twice with the same result.
            gb_Serial.Enabled = rb_Serial.Checked;
            gb_TCP.Enabled = rb_TCP.Checked;
            gb_RTUOverTCP.Enabled = rb_RTUOverTCP.Checked;
        }

        void rb_CheckedChanged(object sender, EventArgs e)
        {
            EnableGroups();
        }

        /// <summary>
        /// The fields of the chosen connection type and the Modbus address must be valid; the
        /// other groups keep their last values. A bad field is named and the dialog stays open.
        /// </summary>
        void btn_OK_Click(object sender, EventArgs e)
        {
            string error = null;
            uint value;
            int address;
            // TCP is taken whenever neither Serial nor RTU over TCP is checked.
            ConnectionTypes type = rb_Serial.Checked ? ConnectionTypes.Serial : rb_RTUOverTCP.Checked ? ConnectionTypes.RTUOverTCP : ConnectionTypes.TCP;

            // The address is checked first, so when it is bad (e.g. "0" or "256") no transport
            // field is checked and only its message shows. Otherwise the first failing check of
            // the chosen group is the one reported.
            if (!int.TryParse(tb_ModbusAddress.Text, out address) || address < 1 || address > 255)
            {
                error = "The Modbus address must be a number from 1 to 255.";
            }
            else if (type == ConnectionTypes.Serial)
            {
                if (cb_SerialPort.Text.Trim() == "")
                    error = "Please choose a serial port.";
                else if (!uint.TryParse(cb_BaudRate.Text, out value) || value == 0)
                    error = "The baud rate \"" + cb_BaudRate.Text + "\" is not valid.";
                else if (cb_DataBits.Text != "7" && cb_DataBits.Text != "8")
                    error = "Only 7 and 8 data bits are supported.";
                else
                {
                    // Reached only after every serial check passed, so uint.Parse of "7" or "8"
                    // cannot fail and value already holds the baud rate.
                    serialPort = cb_SerialPort.Text.Trim();
                    baudRate = value;
                    dataBits = uint.Parse(cb_DataBits.Text);
                    parity = (Parity)cb_Parity.SelectedItem;
                    stopBits = (StopBits)cb_StopBits.SelectedItem;
                }
            }
            else
            {
                // The TCP and RTU over TCP groups share one set of checks and messages, with the
                // three boxes picked by type.
                TextBox host = type == ConnectionTypes.TCP ? tb_HostName : tb_RTUOverTCPHostName;
                TextBox port = type == ConnectionTypes.TCP ? tb_TCPPort : tb_RTUOverTCPPort;
                TextBox timeout = type == ConnectionTypes.TCP ? tb_TCPTimeout : tb_RTUOverTCPTimeout;
                uint portValue;
                // The host only has to be non-blank after trimming, and the trimmed text is
                // stored. The port must parse as uint within 1 to 65535, e.g. "502" passes but
                // "70000" and "-1" fail. The timeout can be any positive whole number.
                if (host.Text.Trim() == "")
                    error = "Please enter the host name or IP address of the Modbus/TCP server.";
                else if (!uint.TryParse(port.Text, out portValue) || portValue == 0 || portValue > 65535)
                    error = "The port \"" + port.Text + "\" is not valid; it must be a number from 1 to 65535.";
                else if (!uint.TryParse(timeout.Text, out value) || value == 0)
                    error = "The timeout \"" + timeout.Text + "\" is not valid; it is given in milliseconds.";
                else if (type == ConnectionTypes.TCP)
                {
                    hostName = host.Text.Trim();
                    tcpPort = portValue;
                    tcpTimeout = value;
                }
                else
                {
                    rtuOverTcpHostName = host.Text.Trim();
                    rtuOverTcpPort = portValue;
                    rtuOverTcpTimeout = value;
                }
            }

            if (error != null)
            {
                MessageBox.Show(error, "Connection Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Type and address are committed only here, so choosing another type and then failing
            // a check keeps the old type.
            connectionType = type;
            modbusAddress = address;
            SaveSettings();
            // Setting DialogResult closes the modal dialog, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private RadioButton rb_Serial;
        private RadioButton rb_TCP;
        private RadioButton rb_RTUOverTCP;
        private GroupBox gb_Serial;
        private ComboBox cb_SerialPort;
        private ComboBox cb_BaudRate;
        private ComboBox cb_DataBits;
        private ComboBox cb_Parity;
        private ComboBox cb_StopBits;
        private GroupBox gb_TCP;
        private TextBox tb_HostName;
        private TextBox tb_TCPPort;
        private TextBox tb_TCPTimeout;
        private GroupBox gb_RTUOverTCP;
        private TextBox tb_RTUOverTCPHostName;
        private TextBox tb_RTUOverTCPPort;
        private TextBox tb_RTUOverTCPTimeout;
        private Label lbl_ModbusAddress;
        private TextBox tb_ModbusAddress;
        private Button btn_OK;
        private Button btn_Cancel;

        /// <summary>
        /// Adds a caption at the left of a group and its field at the right, one row each.
        /// </summary>
        private static void AddRow(GroupBox group, int row, string caption, Control field)
        {
            Label label = new Label();
            label.Text = caption;
            // Rows are 28 pixels apart and each field sits 3 pixels higher than its caption; e.g.
            // row 2 puts the caption at y 80 and the field at y 77, ending at x 255 inside the
            // 270-wide groups.
            label.Location = new Point(10, 24 + row * 28);
            label.Size = new Size(90, 20);
            field.Location = new Point(105, 21 + row * 28);
            field.Size = new Size(150, 20);
            group.Controls.Add(label);
            group.Controls.Add(field);
        }

        private void InitializeComponent()
        {
            this.rb_Serial = new RadioButton();
            this.rb_TCP = new RadioButton();
            this.rb_RTUOverTCP = new RadioButton();
            this.gb_Serial = new GroupBox();
            this.cb_SerialPort = new ComboBox();
            this.cb_BaudRate = new ComboBox();
            this.cb_DataBits = new ComboBox();
            this.cb_Parity = new ComboBox();
            this.cb_StopBits = new ComboBox();
            this.gb_TCP = new GroupBox();
            this.tb_HostName = new TextBox();
            this.tb_TCPPort = new TextBox();
            this.tb_TCPTimeout = new TextBox();
            this.gb_RTUOverTCP = new GroupBox();
            this.tb_RTUOverTCPHostName = new TextBox();
            this.tb_RTUOverTCPPort = new TextBox();
            this.tb_RTUOverTCPTimeout = new TextBox();
            this.lbl_ModbusAddress = new Label();
            this.tb_ModbusAddress = new TextBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // connection type
            // 
            this.rb_Serial.Text = "Serial (Modbus RTU)";
            this.rb_Serial.Name = "rb_Serial";
            this.rb_Serial.Location = new Point(12, 12);
            this.rb_Serial.Size = new Size(160, 22);
            this.rb_Serial.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rb_TCP.Text = "Modbus TCP";
            this.rb_TCP.Name = "rb_TCP";
            this.rb_TCP.Location = new Point(180, 12);
            this.rb_TCP.Size = new Size(110, 22);
            this.rb_TCP.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rb_RTUOverTCP.Text = "Modbus RTU over TCP";
            this.rb_RTUOverTCP.Name = "rb_RTUOverTCP";
            this.rb_RTUOverTCP.Location = new Point(300, 12);
            this.rb_RTUOverTCP.Size = new Size(170, 22);
            this.rb_RTUOverTCP.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // gb_Serial
            // 
            this.gb_Serial.Text = "Serial";
            this.gb_Serial.Name = "gb_Serial";
            this.gb_Serial.Location = new Point(12, 42);
            this.gb_Serial.Size = new Size(270, 165);
            this.cb_SerialPort.Name = "cb_SerialPort";
            this.cb_BaudRate.Name = "cb_BaudRate";
            this.cb_BaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cb_DataBits.Name = "cb_DataBits";
            this.cb_DataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_DataBits.Items.AddRange(new object[] { "7", "8" });
            this.cb_Parity.Name = "cb_Parity";
            this.cb_Parity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_Parity.Items.AddRange(new object[] { Parity.None, Parity.Odd, Parity.Even });
            this.cb_StopBits.Name = "cb_StopBits";
            this.cb_StopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_StopBits.Items.AddRange(new object[] { StopBits.One, StopBits.Two });
            AddRow(this.gb_Serial, 0, "Port", this.cb_SerialPort);
            AddRow(this.gb_Serial, 1, "Baud rate", this.cb_BaudRate);
            AddRow(this.gb_Serial, 2, "Data bits", this.cb_DataBits);
            AddRow(this.gb_Serial, 3, "Parity", this.cb_Parity);
            AddRow(this.gb_Serial, 4, "Stop bits", this.cb_StopBits);
            // 
            // gb_TCP
            // 
            this.gb_TCP.Text = "Modbus TCP";
            this.gb_TCP.Name = "gb_TCP";
            this.gb_TCP.Location = new Point(290, 42);
            this.gb_TCP.Size = new Size(270, 110);
            this.tb_HostName.Name = "tb_HostName";
            this.tb_TCPPort.Name = "tb_TCPPort";
            this.tb_TCPTimeout.Name = "tb_TCPTimeout";
            AddRow(this.gb_TCP, 0, "Host", this.tb_HostName);
            AddRow(this.gb_TCP, 1, "Port", this.tb_TCPPort);
            AddRow(this.gb_TCP, 2, "Timeout (ms)", this.tb_TCPTimeout);
            // 
            // gb_RTUOverTCP
            // 
            this.gb_RTUOverTCP.Text = "Modbus RTU over TCP";
            this.gb_RTUOverTCP.Name = "gb_RTUOverTCP";
            this.gb_RTUOverTCP.Location = new Point(290, 160);
            this.gb_RTUOverTCP.Size = new Size(270, 110);
            this.tb_RTUOverTCPHostName.Name = "tb_RTUOverTCPHostName";
            this.tb_RTUOverTCPPort.Name = "tb_RTUOverTCPPort";
            this.tb_RTUOverTCPTimeout.Name = "tb_RTUOverTCPTimeout";
            AddRow(this.gb_RTUOverTCP, 0, "Host", this.tb_RTUOverTCPHostName);
            AddRow(this.gb_RTUOverTCP, 1, "Port", this.tb_RTUOverTCPPort);
            AddRow(this.gb_RTUOverTCP, 2, "Timeout (ms)", this.tb_RTUOverTCPTimeout);
            // 
            // Modbus address
            // 
            this.lbl_ModbusAddress.Text = "Modbus address";
            this.lbl_ModbusAddress.Location = new Point(12, 224);
            this.lbl_ModbusAddress.Size = new Size(100, 20);
            this.tb_ModbusAddress.Name = "tb_ModbusAddress";
            this.tb_ModbusAddress.Location = new Point(117, 221);
            this.tb_ModbusAddress.Size = new Size(60, 20);
            // 
            // btn_OK, btn_Cancel
            // 
            this.btn_OK.Text = "OK";
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Location = new Point(404, 284);
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Location = new Point(485, 284);
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            // 
            // ConnectionSetupDialogClass
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(574, 320);
            this.Controls.Add(this.rb_Serial);
            this.Controls.Add(this.rb_TCP);
            this.Controls.Add(this.rb_RTUOverTCP);
            this.Controls.Add(this.gb_Serial);
            this.Controls.Add(this.gb_TCP);
            this.Controls.Add(this.gb_RTUOverTCP);
            this.Controls.Add(this.lbl_ModbusAddress);
            this.Controls.Add(this.tb_ModbusAddress);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSetupDialogClass";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Connection Setup";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
