using Lanbelor.Communications.Modbus.Properties;
namespace Lanbelor.Communications.Modbus
{
    partial class MBDiscoverer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip ss_Status;
        private System.Windows.Forms.ToolStripStatusLabel tss_Port;
        private System.Windows.Forms.ToolStripProgressBar tsp_Progress;
        private System.Windows.Forms.ToolStripStatusLabel tss_MBAddress;
        private System.Windows.Forms.ToolStripStatusLabel tss_Message;
        private System.Windows.Forms.ToolStripStatusLabel tss_PrevMBAdd;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_ClearResults;
        private System.Windows.Forms.GroupBox gb_Modbus;
        private System.Windows.Forms.Label lbl_MB_End;
        private System.Windows.Forms.Label lbl_MB_Start;
        private System.Windows.Forms.NumericUpDown nUD_MB_End;
        private System.Windows.Forms.NumericUpDown nUD_MB_Start;
        private System.Windows.Forms.GroupBox gb_MB_Protocol;
        private System.Windows.Forms.RadioButton rb_MB_TCP;
        private System.Windows.Forms.RadioButton rb_MB_RTU;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox gb_Serial;
        private System.Windows.Forms.Label lbl_RTUTimeoutUnits;
        private System.Windows.Forms.Label lbl_RTUTimeout;
        private System.Windows.Forms.TextBox tb_RTUTimeout;
        private System.Windows.Forms.Label lbl_CommPort;
        private System.Windows.Forms.ListBox lb_COM_Port;
        private System.Windows.Forms.Label lbl_Parity;
        private System.Windows.Forms.Label lbl_Baud;
        private System.Windows.Forms.ListBox lb_Parity;
        private System.Windows.Forms.ListBox lb_Baud;
        private System.Windows.Forms.GroupBox gb_Network;
        private System.Windows.Forms.Label lbl_TCPTimeoutUnits;
        private IPAddressControlLib.IPAddressControl ipA_End;
        private IPAddressControlLib.IPAddressControl ipA_IP_Start;
        private System.Windows.Forms.Label lbl_TCPTimeout;
        private System.Windows.Forms.TextBox tb_TCPTimeout;
        private System.Windows.Forms.Label lbl_IP_End;
        private System.Windows.Forms.Label lbl_IP_Start;
        private System.Windows.Forms.DataGridView dgv_Results;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBDiscoverer));
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.tss_Port = new System.Windows.Forms.ToolStripStatusLabel();
            this.tss_MBAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.tss_PrevMBAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.tss_Message = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsp_Progress = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gb_Serial = new System.Windows.Forms.GroupBox();
            this.lbl_RTUTimeoutUnits = new System.Windows.Forms.Label();
            this.lbl_CommPort = new System.Windows.Forms.Label();
            this.lbl_Parity = new System.Windows.Forms.Label();
            this.lbl_RTUTimeout = new System.Windows.Forms.Label();
            this.lbl_Baud = new System.Windows.Forms.Label();
            this.lb_COM_Port = new System.Windows.Forms.ListBox();
            this.lb_Parity = new System.Windows.Forms.ListBox();
            this.tb_RTUTimeout = new System.Windows.Forms.TextBox();
            this.lb_Baud = new System.Windows.Forms.ListBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_ClearResults = new System.Windows.Forms.Button();
            this.gb_Modbus = new System.Windows.Forms.GroupBox();
            this.lbl_MB_End = new System.Windows.Forms.Label();
            this.lbl_MB_Start = new System.Windows.Forms.Label();
            this.nUD_MB_End = new System.Windows.Forms.NumericUpDown();
            this.nUD_MB_Start = new System.Windows.Forms.NumericUpDown();
            this.gb_MB_Protocol = new System.Windows.Forms.GroupBox();
            this.rb_MB_TCP = new System.Windows.Forms.RadioButton();
            this.rb_MB_RTU = new System.Windows.Forms.RadioButton();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Network = new System.Windows.Forms.GroupBox();
            this.lbl_TCPTimeoutUnits = new System.Windows.Forms.Label();
            this.ipA_End = new IPAddressControlLib.IPAddressControl();
            this.ipA_IP_Start = new IPAddressControlLib.IPAddressControl();
            this.lbl_TCPTimeout = new System.Windows.Forms.Label();
            this.tb_TCPTimeout = new System.Windows.Forms.TextBox();
            this.lbl_IP_End = new System.Windows.Forms.Label();
            this.lbl_IP_Start = new System.Windows.Forms.Label();
            this.dgv_Results = new System.Windows.Forms.DataGridView();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.ss_Status.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_Serial.SuspendLayout();
            this.gb_Modbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MB_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MB_Start)).BeginInit();
            this.gb_MB_Protocol.SuspendLayout();
            this.gb_Network.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Results)).BeginInit();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ss_Status
            // 
            this.ss_Status.Dock = System.Windows.Forms.DockStyle.None;
            this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tss_Port,
            this.tss_MBAddress,
            this.tss_PrevMBAdd,
            this.tss_Message,
            this.tsp_Progress});
            this.ss_Status.Location = new System.Drawing.Point(0, 0);
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size(480, 22);
            this.ss_Status.TabIndex = 8;
            this.ss_Status.Text = "ss_Status";
            // 
            // tss_Port
            // 
            this.tss_Port.AutoSize = false;
            this.tss_Port.Name = "tss_Port";
            this.tss_Port.Size = new System.Drawing.Size(120, 17);
            this.tss_Port.Text = "Port Parameters";
            this.tss_Port.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tss_Port.ToolTipText = "Communication parameters in use";
            // 
            // tss_MBAddress
            // 
            this.tss_MBAddress.AutoSize = false;
            this.tss_MBAddress.Name = "tss_MBAddress";
            this.tss_MBAddress.Size = new System.Drawing.Size(30, 17);
            this.tss_MBAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tss_MBAddress.ToolTipText = "Modbus Address";
            // 
            // tss_PrevMBAdd
            // 
            this.tss_PrevMBAdd.AutoSize = false;
            this.tss_PrevMBAdd.Name = "tss_PrevMBAdd";
            this.tss_PrevMBAdd.Size = new System.Drawing.Size(30, 17);
            this.tss_PrevMBAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tss_PrevMBAdd.ToolTipText = "Modbus Address";
            // 
            // tss_Message
            // 
            this.tss_Message.AutoSize = false;
            this.tss_Message.Name = "tss_Message";
            this.tss_Message.Size = new System.Drawing.Size(180, 17);
            this.tss_Message.Text = "Status message";
            this.tss_Message.ToolTipText = "Status Message";
            // 
            // tsp_Progress
            // 
            this.tsp_Progress.Name = "tsp_Progress";
            this.tsp_Progress.Size = new System.Drawing.Size(100, 16);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gb_Serial);
            this.splitContainer1.Panel1.Controls.Add(this.btn_Start);
            this.splitContainer1.Panel1.Controls.Add(this.btn_ClearResults);
            this.splitContainer1.Panel1.Controls.Add(this.gb_Modbus);
            this.splitContainer1.Panel1.Controls.Add(this.btn_Cancel);
            this.splitContainer1.Panel1.Controls.Add(this.gb_Network);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgv_Results);
            this.splitContainer1.Size = new System.Drawing.Size(480, 539);
            this.splitContainer1.SplitterDistance = 194;
            this.splitContainer1.TabIndex = 9;
            // 
            // gb_Serial
            // 
            this.gb_Serial.Controls.Add(this.lbl_RTUTimeoutUnits);
            this.gb_Serial.Controls.Add(this.lbl_CommPort);
            this.gb_Serial.Controls.Add(this.lbl_Parity);
            this.gb_Serial.Controls.Add(this.lbl_RTUTimeout);
            this.gb_Serial.Controls.Add(this.lbl_Baud);
            this.gb_Serial.Controls.Add(this.lb_COM_Port);
            this.gb_Serial.Controls.Add(this.lb_Parity);
            this.gb_Serial.Controls.Add(this.tb_RTUTimeout);
            this.gb_Serial.Controls.Add(this.lb_Baud);
            this.gb_Serial.Location = new System.Drawing.Point(264, 8);
            this.gb_Serial.Name = "gb_Serial";
            this.gb_Serial.Size = new System.Drawing.Size(208, 136);
            this.gb_Serial.TabIndex = 9;
            this.gb_Serial.TabStop = false;
            this.gb_Serial.Text = "Serial Settings";
            // 
            // lbl_RTUTimeoutUnits
            // 
            this.lbl_RTUTimeoutUnits.AutoSize = true;
            this.lbl_RTUTimeoutUnits.Location = new System.Drawing.Point(176, 114);
            this.lbl_RTUTimeoutUnits.Name = "lbl_RTUTimeoutUnits";
            this.lbl_RTUTimeoutUnits.Size = new System.Drawing.Size(22, 13);
            this.lbl_RTUTimeoutUnits.TabIndex = 8;
            this.lbl_RTUTimeoutUnits.Text = "mS";
            // 
            // lbl_CommPort
            // 
            this.lbl_CommPort.AutoSize = true;
            this.lbl_CommPort.Location = new System.Drawing.Point(16, 22);
            this.lbl_CommPort.Name = "lbl_CommPort";
            this.lbl_CommPort.Size = new System.Drawing.Size(53, 13);
            this.lbl_CommPort.TabIndex = 5;
            this.lbl_CommPort.Text = "COM Port";
            // 
            // lbl_Parity
            // 
            this.lbl_Parity.AutoSize = true;
            this.lbl_Parity.Location = new System.Drawing.Point(152, 22);
            this.lbl_Parity.Name = "lbl_Parity";
            this.lbl_Parity.Size = new System.Drawing.Size(33, 13);
            this.lbl_Parity.TabIndex = 3;
            this.lbl_Parity.Text = "Parity";
            // 
            // lbl_RTUTimeout
            // 
            this.lbl_RTUTimeout.AutoSize = true;
            this.lbl_RTUTimeout.Location = new System.Drawing.Point(16, 114);
            this.lbl_RTUTimeout.Name = "lbl_RTUTimeout";
            this.lbl_RTUTimeout.Size = new System.Drawing.Size(48, 13);
            this.lbl_RTUTimeout.TabIndex = 7;
            this.lbl_RTUTimeout.Text = "Timeout:";
            // 
            // lbl_Baud
            // 
            this.lbl_Baud.AutoSize = true;
            this.lbl_Baud.Location = new System.Drawing.Point(88, 22);
            this.lbl_Baud.Name = "lbl_Baud";
            this.lbl_Baud.Size = new System.Drawing.Size(58, 13);
            this.lbl_Baud.TabIndex = 2;
            this.lbl_Baud.Text = "Baud Rate";
            // 
            // lb_COM_Port
            // 
            this.lb_COM_Port.FormattingEnabled = true;
            this.lb_COM_Port.Location = new System.Drawing.Point(16, 38);
            this.lb_COM_Port.Name = "lb_COM_Port";
            this.lb_COM_Port.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_COM_Port.Size = new System.Drawing.Size(64, 69);
            this.lb_COM_Port.TabIndex = 4;
            // 
            // lb_Parity
            // 
            this.lb_Parity.FormattingEnabled = true;
            this.lb_Parity.Location = new System.Drawing.Point(152, 38);
            this.lb_Parity.Name = "lb_Parity";
            this.lb_Parity.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_Parity.Size = new System.Drawing.Size(56, 69);
            this.lb_Parity.TabIndex = 1;
            // 
            // tb_RTUTimeout
            // 
            this.tb_RTUTimeout.Location = new System.Drawing.Point(72, 110);
            this.tb_RTUTimeout.Name = "tb_RTUTimeout";
            this.tb_RTUTimeout.Size = new System.Drawing.Size(100, 20);
            this.tb_RTUTimeout.TabIndex = 6;
            // 
            // lb_Baud
            // 
            this.lb_Baud.FormattingEnabled = true;
            this.lb_Baud.Location = new System.Drawing.Point(88, 38);
            this.lb_Baud.Name = "lb_Baud";
            this.lb_Baud.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_Baud.Size = new System.Drawing.Size(56, 69);
            this.lb_Baud.TabIndex = 0;
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(40, 160);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(179, 23);
            this.btn_Start.TabIndex = 10;
            this.btn_Start.Text = "Start Scan";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_ClearResults
            // 
            this.btn_ClearResults.Location = new System.Drawing.Point(280, 160);
            this.btn_ClearResults.Name = "btn_ClearResults";
            this.btn_ClearResults.Size = new System.Drawing.Size(179, 23);
            this.btn_ClearResults.TabIndex = 12;
            this.btn_ClearResults.Text = "Clear Results";
            this.btn_ClearResults.UseVisualStyleBackColor = true;
            this.btn_ClearResults.Click += new System.EventHandler(this.btn_ClearResults_Click);
            // 
            // gb_Modbus
            // 
            this.gb_Modbus.Controls.Add(this.lbl_MB_End);
            this.gb_Modbus.Controls.Add(this.lbl_MB_Start);
            this.gb_Modbus.Controls.Add(this.nUD_MB_End);
            this.gb_Modbus.Controls.Add(this.nUD_MB_Start);
            this.gb_Modbus.Controls.Add(this.gb_MB_Protocol);
            this.gb_Modbus.Location = new System.Drawing.Point(8, 8);
            this.gb_Modbus.Name = "gb_Modbus";
            this.gb_Modbus.Size = new System.Drawing.Size(248, 136);
            this.gb_Modbus.TabIndex = 8;
            this.gb_Modbus.TabStop = false;
            this.gb_Modbus.Text = "Modbus Settings";
            // 
            // lbl_MB_End
            // 
            this.lbl_MB_End.AutoSize = true;
            this.lbl_MB_End.Location = new System.Drawing.Point(168, 72);
            this.lbl_MB_End.Name = "lbl_MB_End";
            this.lbl_MB_End.Size = new System.Drawing.Size(67, 13);
            this.lbl_MB_End.TabIndex = 5;
            this.lbl_MB_End.Text = "End Address";
            // 
            // lbl_MB_Start
            // 
            this.lbl_MB_Start.AutoSize = true;
            this.lbl_MB_Start.Location = new System.Drawing.Point(168, 40);
            this.lbl_MB_Start.Name = "lbl_MB_Start";
            this.lbl_MB_Start.Size = new System.Drawing.Size(70, 13);
            this.lbl_MB_Start.TabIndex = 4;
            this.lbl_MB_Start.Text = "Start Address";
            // 
            // nUD_MB_End
            // 
            this.nUD_MB_End.Location = new System.Drawing.Point(104, 68);
            this.nUD_MB_End.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nUD_MB_End.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_MB_End.Name = "nUD_MB_End";
            this.nUD_MB_End.Size = new System.Drawing.Size(56, 20);
            this.nUD_MB_End.TabIndex = 3;
            this.nUD_MB_End.Value = new decimal(new int[] {
            247,
            0,
            0,
            0});
            // 
            // nUD_MB_Start
            // 
            this.nUD_MB_Start.Location = new System.Drawing.Point(104, 36);
            this.nUD_MB_Start.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nUD_MB_Start.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_MB_Start.Name = "nUD_MB_Start";
            this.nUD_MB_Start.Size = new System.Drawing.Size(56, 20);
            this.nUD_MB_Start.TabIndex = 2;
            this.nUD_MB_Start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_MB_Start.Click += new System.EventHandler(this.nUD_MB_Start_ValueChanged);
            // 
            // gb_MB_Protocol
            // 
            this.gb_MB_Protocol.Controls.Add(this.rb_MB_TCP);
            this.gb_MB_Protocol.Controls.Add(this.rb_MB_RTU);
            this.gb_MB_Protocol.Location = new System.Drawing.Point(8, 24);
            this.gb_MB_Protocol.Name = "gb_MB_Protocol";
            this.gb_MB_Protocol.Size = new System.Drawing.Size(80, 72);
            this.gb_MB_Protocol.TabIndex = 1;
            this.gb_MB_Protocol.TabStop = false;
            this.gb_MB_Protocol.Text = "Protocol";
            // 
            // rb_MB_TCP
            // 
            this.rb_MB_TCP.AutoSize = true;
            this.rb_MB_TCP.Location = new System.Drawing.Point(8, 40);
            this.rb_MB_TCP.Name = "rb_MB_TCP";
            this.rb_MB_TCP.Size = new System.Drawing.Size(46, 17);
            this.rb_MB_TCP.TabIndex = 1;
            this.rb_MB_TCP.Text = "TCP";
            this.rb_MB_TCP.UseVisualStyleBackColor = true;
            this.rb_MB_TCP.CheckedChanged += new System.EventHandler(this.rb_MB_TCP_CheckedChanged);
            // 
            // rb_MB_RTU
            // 
            this.rb_MB_RTU.AutoSize = true;
            this.rb_MB_RTU.Checked = true;
            this.rb_MB_RTU.Location = new System.Drawing.Point(8, 16);
            this.rb_MB_RTU.Name = "rb_MB_RTU";
            this.rb_MB_RTU.Size = new System.Drawing.Size(48, 17);
            this.rb_MB_RTU.TabIndex = 0;
            this.rb_MB_RTU.TabStop = true;
            this.rb_MB_RTU.Text = "RTU";
            this.rb_MB_RTU.UseVisualStyleBackColor = true;
            this.rb_MB_RTU.CheckedChanged += new System.EventHandler(this.rb_MB_RTU_CheckedChanged);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(40, 160);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(179, 23);
            this.btn_Cancel.TabIndex = 11;
            this.btn_Cancel.Text = "Cancel Scan";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Visible = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // gb_Network
            // 
            this.gb_Network.Controls.Add(this.lbl_TCPTimeoutUnits);
            this.gb_Network.Controls.Add(this.ipA_End);
            this.gb_Network.Controls.Add(this.ipA_IP_Start);
            this.gb_Network.Controls.Add(this.lbl_TCPTimeout);
            this.gb_Network.Controls.Add(this.tb_TCPTimeout);
            this.gb_Network.Controls.Add(this.lbl_IP_End);
            this.gb_Network.Controls.Add(this.lbl_IP_Start);
            this.gb_Network.Location = new System.Drawing.Point(264, 8);
            this.gb_Network.Name = "gb_Network";
            this.gb_Network.Size = new System.Drawing.Size(208, 136);
            this.gb_Network.TabIndex = 13;
            this.gb_Network.TabStop = false;
            this.gb_Network.Text = "Network Settings";
            // 
            // lbl_TCPTimeoutUnits
            // 
            this.lbl_TCPTimeoutUnits.AutoSize = true;
            this.lbl_TCPTimeoutUnits.Location = new System.Drawing.Point(176, 104);
            this.lbl_TCPTimeoutUnits.Name = "lbl_TCPTimeoutUnits";
            this.lbl_TCPTimeoutUnits.Size = new System.Drawing.Size(22, 13);
            this.lbl_TCPTimeoutUnits.TabIndex = 11;
            this.lbl_TCPTimeoutUnits.Text = "mS";
            // 
            // ipA_End
            // 
            this.ipA_End.AllowInternalTab = false;
            this.ipA_End.AutoHeight = true;
            this.ipA_End.BackColor = System.Drawing.SystemColors.Window;
            this.ipA_End.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipA_End.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipA_End.Location = new System.Drawing.Point(16, 62);
            this.ipA_End.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipA_End.Name = "ipA_End";
            this.ipA_End.ReadOnly = false;
            this.ipA_End.Size = new System.Drawing.Size(87, 20);
            this.ipA_End.TabIndex = 6;
            this.ipA_End.Text = "...";
            // 
            // ipA_IP_Start
            // 
            this.ipA_IP_Start.AllowInternalTab = false;
            this.ipA_IP_Start.AutoHeight = true;
            this.ipA_IP_Start.BackColor = System.Drawing.SystemColors.Window;
            this.ipA_IP_Start.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipA_IP_Start.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipA_IP_Start.Location = new System.Drawing.Point(16, 30);
            this.ipA_IP_Start.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipA_IP_Start.Name = "ipA_IP_Start";
            this.ipA_IP_Start.ReadOnly = false;
            this.ipA_IP_Start.Size = new System.Drawing.Size(87, 20);
            this.ipA_IP_Start.TabIndex = 5;
            this.ipA_IP_Start.Text = "...";
            // 
            // lbl_TCPTimeout
            // 
            this.lbl_TCPTimeout.AutoSize = true;
            this.lbl_TCPTimeout.Location = new System.Drawing.Point(16, 104);
            this.lbl_TCPTimeout.Name = "lbl_TCPTimeout";
            this.lbl_TCPTimeout.Size = new System.Drawing.Size(48, 13);
            this.lbl_TCPTimeout.TabIndex = 10;
            this.lbl_TCPTimeout.Text = "Timeout:";
            // 
            // tb_TCPTimeout
            // 
            this.tb_TCPTimeout.Location = new System.Drawing.Point(72, 100);
            this.tb_TCPTimeout.Name = "tb_TCPTimeout";
            this.tb_TCPTimeout.Size = new System.Drawing.Size(100, 20);
            this.tb_TCPTimeout.TabIndex = 9;
            // 
            // lbl_IP_End
            // 
            this.lbl_IP_End.AutoSize = true;
            this.lbl_IP_End.Location = new System.Drawing.Point(111, 66);
            this.lbl_IP_End.Name = "lbl_IP_End";
            this.lbl_IP_End.Size = new System.Drawing.Size(80, 13);
            this.lbl_IP_End.TabIndex = 4;
            this.lbl_IP_End.Text = "IP End Address";
            // 
            // lbl_IP_Start
            // 
            this.lbl_IP_Start.AutoSize = true;
            this.lbl_IP_Start.Location = new System.Drawing.Point(112, 34);
            this.lbl_IP_Start.Name = "lbl_IP_Start";
            this.lbl_IP_Start.Size = new System.Drawing.Size(83, 13);
            this.lbl_IP_Start.TabIndex = 2;
            this.lbl_IP_Start.Text = "IP Start Address";
            // 
            // dgv_Results
            // 
            this.dgv_Results.AllowUserToAddRows = false;
            this.dgv_Results.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Results.Location = new System.Drawing.Point(0, 0);
            this.dgv_Results.Name = "dgv_Results";
            this.dgv_Results.ReadOnly = true;
            this.dgv_Results.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_Results.Size = new System.Drawing.Size(480, 341);
            this.dgv_Results.TabIndex = 1;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.ss_Status);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(480, 539);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(480, 586);
            this.toolStripContainer1.TabIndex = 10;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // MBDiscoverer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 586);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MBDiscoverer";
            this.Text = "Modbus Discovery Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBDiscoverer_FormClosing);
            this.ss_Status.ResumeLayout(false);
            this.ss_Status.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gb_Serial.ResumeLayout(false);
            this.gb_Serial.PerformLayout();
            this.gb_Modbus.ResumeLayout(false);
            this.gb_Modbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MB_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MB_Start)).EndInit();
            this.gb_MB_Protocol.ResumeLayout(false);
            this.gb_MB_Protocol.PerformLayout();
            this.gb_Network.ResumeLayout(false);
            this.gb_Network.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Results)).EndInit();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
