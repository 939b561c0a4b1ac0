/*
 * Opens a chosen PC serial port at 9600 baud, 8 data bits, no parity and one stop bit, then sends
 * a one-byte get-parameters command to an attached DTS device and reads a 14-byte reply whose
 * bytes must sum to zero modulo 256. A valid reply is decoded into the form's fields and also
 * fills the baud, parity, protocol and address controls. The Change button rebuilds a 14-byte
 * set-parameters frame from those fields and the user's edits, appends a checksum byte and waits
 * for a one-byte acknowledge. Connect has to succeed before Change, because Change uses the open
 * port and the decoded fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
//
// DTSLocal.cs
//

namespace DTSLocal {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the form closes, and its FormClosed handler closes the port.
            Application.Run(new DTSLocal());
        }
    }

    public class DTSLocal : Form {
        private System.ComponentModel.IContainer components;
        private ComboBox cb_PortNames;
        private GroupBox gb_PCPort;
        private Button btn_Connect;
        private GroupBox gb_DTSRemoteSettings;
        private ComboBox cb_Baud;
        private Button btn_Change;
        private NumericUpDown nud_MBAddress;
        private ComboBox cb_Parity;
        private ComboBox cb_protocol;
        private Label lbl_BaudRate;
        private Label lbl_MBAddress;
        private Label lbl_Parity;

        /// <summary>
        /// Shared by Connect, Change and FormClosed. Each Connect closes and replaces it.
        /// </summary>
        private SerialPort COMPort;
        private string[] PortNames;
        /// <summary>
        /// Sent alone by Connect; the device answers with the 14-byte parameter block.
        /// </summary>
        private const byte GET_PARMS_4  = 132;
        /// <summary>
        /// First byte of the frame that Change sends.
        /// </summary>
        private const byte SET_PARMS_4  = 164;

        /// <summary>
        /// Single reply byte that Change treats as success.
        /// </summary>
        private const byte ACKSP4 = 236;

        // the DTS parameters read from the device
        // 14 bytes
        // first byte is the response
        private long serialno;      // four bytes
        private byte slaveid;       // one byte
        private byte attacheddev;   // one byte
        private int baudrate;       // from a list 19200 to 1200
        private float stopbits;     // 1.5 1 2
        private parities parity;
        private byte databits;      // 7 or 8
        private handshakes handshake;   // 0 - none, 1 - hardware, 2 - software
        private protocols protocol; // 0 - MBASCII, 1 - MBRTU, 2 - MBPLUS, 3 - DNP3, 4 - IEC 870-5
        /// <summary>
        /// Position in this array is the value carried in byte 7. cb_Baud is filled in the same
        /// order, so for example code 1 means 9600 and is also SelectedIndex 1.
        /// </summary>
        int[] baudrates = { 19200, 9600, 4800, 2400, 1200 };
        /// <summary>
        /// Indexed by byte 8 of the reply, so code 1 gives 1 stop bit and code 2 gives 2.
        /// </summary>
        float[] stopbitchoices = { 1.5f, 1f, 2f };
        /// <summary>
        /// Enum ordinals are cast directly from and to the wire bytes. They are also added to the
        /// combo boxes in ordinal order, so SelectedIndex equals the byte value.
        /// </summary>
        private enum parities { None, Odd, Even };
        private enum handshakes { None, Hardware, Software};
        private enum protocols { MBASCII, MBRTU, MBPLUS, DNP3, IEC870_5};

        #region Constructor and Finalizer
        public DTSLocal() {
            InitializeComponent();

            // display internal version number
            Text = Text + " " + ProductVersion.ToString();

            // get the available serial ports and display them
            PortNames = SerialPort.GetPortNames();
            // With no ports the combo stays empty, and Connect returns because nothing is
            // selected.
            cb_PortNames.Items.AddRange(PortNames);
            if (cb_PortNames.Items.Count > 0) {
                cb_PortNames.SelectedIndex = 0;
            }

            // put the baudrates in
            foreach (int b in baudrates) {
                cb_Baud.Items.Add(b);
            }

            cb_Parity.Items.Add(parities.None);
            cb_Parity.Items.Add(parities.Odd);
            cb_Parity.Items.Add(parities.Even);

            cb_protocol.Items.Add(protocols.MBASCII);
            cb_protocol.Items.Add(protocols.MBRTU);
            cb_protocol.Items.Add(protocols.MBPLUS);
            cb_protocol.Items.Add(protocols.DNP3);
            cb_protocol.Items.Add(protocols.IEC870_5);

            // Shown only after Connect decodes a reply with a valid checksum.
            gb_DTSRemoteSettings.Visible = false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTSLocal));
            this.cb_PortNames = new System.Windows.Forms.ComboBox();
            this.gb_PCPort = new System.Windows.Forms.GroupBox();
            this.btn_Connect = new System.Windows.Forms.Button();
            this.gb_DTSRemoteSettings = new System.Windows.Forms.GroupBox();
            this.lbl_MBAddress = new System.Windows.Forms.Label();
            this.lbl_Parity = new System.Windows.Forms.Label();
            this.lbl_BaudRate = new System.Windows.Forms.Label();
            this.cb_protocol = new System.Windows.Forms.ComboBox();
            this.btn_Change = new System.Windows.Forms.Button();
            this.nud_MBAddress = new System.Windows.Forms.NumericUpDown();
            this.cb_Parity = new System.Windows.Forms.ComboBox();
            this.cb_Baud = new System.Windows.Forms.ComboBox();
            this.gb_PCPort.SuspendLayout();
            this.gb_DTSRemoteSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MBAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_PortNames
            // 
            this.cb_PortNames.FormattingEnabled = true;
            this.cb_PortNames.Location = new System.Drawing.Point(16, 24);
            this.cb_PortNames.Name = "cb_PortNames";
            this.cb_PortNames.Size = new System.Drawing.Size(121, 21);
            this.cb_PortNames.TabIndex = 0;
            // 
            // gb_PCPort
            // 
            this.gb_PCPort.Controls.Add(this.btn_Connect);
            this.gb_PCPort.Controls.Add(this.cb_PortNames);
            this.gb_PCPort.Location = new System.Drawing.Point(8, 8);
            this.gb_PCPort.Name = "gb_PCPort";
            this.gb_PCPort.Size = new System.Drawing.Size(248, 56);
            this.gb_PCPort.TabIndex = 1;
            this.gb_PCPort.TabStop = false;
            this.gb_PCPort.Text = "PC Port to use";
            // 
            // btn_Connect
            // 
            this.btn_Connect.Location = new System.Drawing.Point(152, 24);
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.Size = new System.Drawing.Size(75, 23);
            this.btn_Connect.TabIndex = 1;
            this.btn_Connect.Text = "Connect";
            this.btn_Connect.UseVisualStyleBackColor = true;
            this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
            // 
            // gb_DTSRemoteSettings
            // 
            this.gb_DTSRemoteSettings.Controls.Add(this.lbl_MBAddress);
            this.gb_DTSRemoteSettings.Controls.Add(this.lbl_Parity);
            this.gb_DTSRemoteSettings.Controls.Add(this.lbl_BaudRate);
            this.gb_DTSRemoteSettings.Controls.Add(this.cb_protocol);
            this.gb_DTSRemoteSettings.Controls.Add(this.btn_Change);
            this.gb_DTSRemoteSettings.Controls.Add(this.nud_MBAddress);
            this.gb_DTSRemoteSettings.Controls.Add(this.cb_Parity);
            this.gb_DTSRemoteSettings.Controls.Add(this.cb_Baud);
            this.gb_DTSRemoteSettings.Location = new System.Drawing.Point(8, 80);
            this.gb_DTSRemoteSettings.Name = "gb_DTSRemoteSettings";
            this.gb_DTSRemoteSettings.Size = new System.Drawing.Size(248, 184);
            this.gb_DTSRemoteSettings.TabIndex = 2;
            this.gb_DTSRemoteSettings.TabStop = false;
            this.gb_DTSRemoteSettings.Text = "DTS Remote Port Settings";
            // 
            // lbl_MBAddress
            // 
            this.lbl_MBAddress.AutoSize = true;
            this.lbl_MBAddress.Location = new System.Drawing.Point(28, 92);
            this.lbl_MBAddress.Name = "lbl_MBAddress";
            this.lbl_MBAddress.Size = new System.Drawing.Size(89, 13);
            this.lbl_MBAddress.TabIndex = 7;
            this.lbl_MBAddress.Text = "Modbus Address:";
            // 
            // lbl_Parity
            // 
            this.lbl_Parity.AutoSize = true;
            this.lbl_Parity.Location = new System.Drawing.Point(81, 60);
            this.lbl_Parity.Name = "lbl_Parity";
            this.lbl_Parity.Size = new System.Drawing.Size(36, 13);
            this.lbl_Parity.TabIndex = 6;
            this.lbl_Parity.Text = "Parity:";
            // 
            // lbl_BaudRate
            // 
            this.lbl_BaudRate.AutoSize = true;
            this.lbl_BaudRate.Location = new System.Drawing.Point(56, 28);
            this.lbl_BaudRate.Name = "lbl_BaudRate";
            this.lbl_BaudRate.Size = new System.Drawing.Size(61, 13);
            this.lbl_BaudRate.TabIndex = 5;
            this.lbl_BaudRate.Text = "Baud Rate:";
            // 
            // cb_protocol
            // 
            this.cb_protocol.Enabled = false;
            this.cb_protocol.FormattingEnabled = true;
            this.cb_protocol.Location = new System.Drawing.Point(120, 120);
            this.cb_protocol.Name = "cb_protocol";
            this.cb_protocol.Size = new System.Drawing.Size(121, 21);
            this.cb_protocol.TabIndex = 4;
            // 
            // btn_Change
            // 
            this.btn_Change.Location = new System.Drawing.Point(152, 152);
            this.btn_Change.Name = "btn_Change";
            this.btn_Change.Size = new System.Drawing.Size(75, 23);
            this.btn_Change.TabIndex = 3;
            this.btn_Change.Text = "Change";
            this.btn_Change.UseVisualStyleBackColor = true;
            this.btn_Change.Click += new System.EventHandler(this.btn_Change_Click);
            // 
            // nud_MBAddress
            // 
            this.nud_MBAddress.Location = new System.Drawing.Point(120, 88);
            this.nud_MBAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nud_MBAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_MBAddress.Name = "nud_MBAddress";
            this.nud_MBAddress.Size = new System.Drawing.Size(120, 20);
            this.nud_MBAddress.TabIndex = 2;
            this.nud_MBAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nud_MBAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_MBAddress.ValueChanged += new System.EventHandler(this.nud_MBAddress_ValueChanged);
            // 
            // cb_Parity
            // 
            this.cb_Parity.FormattingEnabled = true;
            this.cb_Parity.Location = new System.Drawing.Point(120, 56);
            this.cb_Parity.Name = "cb_Parity";
            this.cb_Parity.Size = new System.Drawing.Size(121, 21);
            this.cb_Parity.TabIndex = 1;
            // 
            // cb_Baud
            // 
            this.cb_Baud.FormattingEnabled = true;
            this.cb_Baud.Location = new System.Drawing.Point(120, 24);
            this.cb_Baud.Name = "cb_Baud";
            this.cb_Baud.Size = new System.Drawing.Size(121, 21);
            this.cb_Baud.TabIndex = 0;
            // 
            // DTSLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 278);
            this.Controls.Add(this.gb_DTSRemoteSettings);
            this.Controls.Add(this.gb_PCPort);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DTSLocal";
            this.Text = "DTS Local";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DTSLocal_FormClosed);
            this.gb_PCPort.ResumeLayout(false);
            this.gb_DTSRemoteSettings.ResumeLayout(false);
            this.gb_DTSRemoteSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MBAddress)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region private methods and events
        private void btn_Connect_Click(object sender, EventArgs e) {
            // the DTS instrument is connected to the PC and we have selected a serial port
            // what will happen is that the serial port will be listened for DTS local control
            // commands. it is a good idea to do this from a separate thread in a real program

            // the command to get all parameters is
            // 132
            // and the returned parameters should number 14

            // get the serial port name from the combobox
            byte[] spin = new byte[1];
            // Holds the full reply: the response byte, 12 parameter bytes and a checksum.
            byte[] spout = new byte[14];
            int inbytes;
            // A byte accumulator, so the sum wraps modulo 256.
            byte total = 0;
            int totalread;
            if (cb_PortNames.SelectedItem == null) {
                return;
            }
            string portname = cb_PortNames.SelectedItem.ToString();

            // Releases any port left from an earlier Connect before a new one is created.
            if (COMPort != null) {
                COMPort.Close();
                COMPort = null;
            }
            COMPort = new SerialPort(portname, 9600, Parity.None, 8, StopBits.One);
            if (COMPort.IsOpen) {
                COMPort.Close();
            }
            // Open failures are swallowed here; the IsOpen test below reports them to the user.
            try {
                COMPort.Open();
            }
            catch (UnauthorizedAccessException) {
            }
            catch (System.IO.IOException) {
            }
            if (!COMPort.IsOpen) {
                MessageBox.Show("Could not open COM Port");
                return;
            }

            spin[0] = GET_PARMS_4;
            COMPort.Write(spin, 0, 1);

            // Set after the write. It limits each Read call to 2 seconds and is still in force
            // when Change reads.
            COMPort.ReadTimeout = 2000; // 2 sec
            totalread = 0;
            try {
                do {
                    // Read may return fewer bytes than asked for. It fills from offset totalread
                    // for the remaining count until all 14 bytes have arrived.
                    inbytes = COMPort.Read(spout, totalread, 14 - totalread);
                    totalread += inbytes;
                } while (totalread < 14);

                for (int i = 0; i < 14; i++) {
                    // Wrapping addition. For example, bytes summing to 512 leave total at 0 and
                    // pass the check.
                    total += spout[i]; // should add up to zero
                }
                if (total == 0) {
                    // Little-endian: byte 1 is the lowest. Bytes 1, 2, 0, 0 give 1 + 2·256 = 513.
                    serialno = (long)spout[1] + ((long)spout[2] << 8) + ((long)spout[3] << 16) + ((long)spout[4] << 24);
                    slaveid = (byte)spout[5];
                    attacheddev = (byte)spout[6];
                    baudrate = baudrates[spout[7]];
                    stopbits = stopbitchoices[spout[8]];
                    parity = (parities)spout[9];
                    databits = (byte)spout[10];
                    handshake = (handshakes)spout[11];
                    protocol = (protocols)spout[12];
                    string strparameters = "Attached device is ";
                    strparameters += serialno.ToString() + " " +
                        slaveid.ToString() + " " +
                        baudrate.ToString() + " " +
                        stopbits.ToString() + " " +
                        parity.ToString() + " " +
                        databits.ToString() + " " +
                        handshake.ToString() + " " +
                        protocol.ToString();

                    // The raw baud code is used as the combo index because the list order matches
                    // baudrates.
                    cb_Baud.SelectedIndex = spout[7];
                    cb_Parity.SelectedIndex = (byte)parity;
                    cb_protocol.SelectedIndex = (byte)protocol;
                    // Setting Value raises ValueChanged, which stores the same value back into
                    // slaveid.
                    nud_MBAddress.Value = slaveid;

                    gb_DTSRemoteSettings.Visible = true;
                }
                else {
                    // A bad checksum hides the edit controls so that Change cannot send stale
                    // values.
                    gb_DTSRemoteSettings.Visible = false;
                }

            }
            catch (TimeoutException) {
                // After a timeout the visibility of the settings group stays as it was.
                MessageBox.Show("A timeout occured on " + portname);
            }


        }

        /// <summary>
        /// Closes the port on exit if Connect opened one.
        /// </summary>
        private void DTSLocal_FormClosed(object sender, FormClosedEventArgs e) {
            if (COMPort != null) {
                if (COMPort.IsOpen) {
                    COMPort.Close();
                }
            }
        }

        private void btn_Change_Click(object sender, EventArgs e) {
            // to change things the stopbits and protocol are not editable, only
            // the baudrate, parity and MMBus address
            byte[] spout = new byte[14];
            byte[] spin = new byte[1];

            int inbytes;
            byte total = 0;

            // Uses the same byte layout as the reply that Connect decoded.
            spout[0] = SET_PARMS_4;
            // Splits serialno back into little-endian bytes, the reverse of the decoding in
            // Connect.
            spout[1] = (byte)serialno;         // could put this in a loop
            spout[2] = (byte)(serialno >> 8);
            spout[3] = (byte)(serialno >> 16);
            spout[4] = (byte)(serialno >> 24);
            // Holds the current Modbus address, kept up to date by nud_MBAddress_ValueChanged.
            spout[5] = slaveid;
            spout[6] = attacheddev;
            spout[7] = (byte)cb_Baud.SelectedIndex;
            // Stop-bit code is chosen from parity: no parity sends code 1 (one stop bit), any
            // other parity sends code 2 (two stop bits).
            if (cb_Parity.SelectedIndex == 0) {
                spout[8] = (byte)1;
            }
            else {
                spout[8] = (byte)2;
            }
            spout[9] = (byte)cb_Parity.SelectedIndex;
            spout[10] = databits;
            spout[11] = (byte)handshake;
            spout[12] = (byte)protocol;
            // Sums bytes 0 through 12 and leaves out the checksum slot.
            for (int i = 0; i < (spout.Length - 1); i++) {
                total += spout[i];
            }
            // Negating makes the whole frame sum to zero modulo 256. For example, total 200 gives
            // byte 56, and 200 + 56 = 256.
            spout[13] = (byte)(-total);

            COMPort.Write(spout, 0, 14);
            try {
                // A single read for one byte, limited by the 2-second timeout set in Connect.
                inbytes = COMPort.Read(spin, 0, 1);
            }
            catch (TimeoutException) {
                MessageBox.Show("A timeout occured on " + COMPort.PortName);
                return;
            }
            // If no byte arrives, no message is shown.
            if (inbytes > 0) {
                if (spin[0] == ACKSP4) {
                    MessageBox.Show("Set communications parameters successful");
                }
                else {
                    MessageBox.Show("Set communications parameters unsuccessful");
                }
            }

        }

        #endregion

        private void nud_MBAddress_ValueChanged(object sender, EventArgs e) {
            // The control's range is 1 to 247, so the value fits in a byte.
            slaveid = (byte)nud_MBAddress.Value;
        }




    }
}
