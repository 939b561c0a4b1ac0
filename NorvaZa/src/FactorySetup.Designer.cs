namespace NorvaZa
{
    partial class FactorySetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_FSValues = new System.Windows.Forms.Label();
            this.txt_VFS = new System.Windows.Forms.TextBox();
            this.txt_IFS = new System.Windows.Forms.TextBox();
            this.lbl_Voltage = new System.Windows.Forms.Label();
            this.lbl_Current = new System.Windows.Forms.Label();
            this.lbl_ModelID = new System.Windows.Forms.Label();
            this.lbl_HWVersion = new System.Windows.Forms.Label();
            this.lbl_SerialNumber = new System.Windows.Forms.Label();
            this.txt_DTS305Model = new System.Windows.Forms.TextBox();
            this.txt_DTS305HWVersion = new System.Windows.Forms.TextBox();
            this.txt_DTS305SN = new System.Windows.Forms.TextBox();
            this.txt_MEA_SerialNumber = new System.Windows.Forms.TextBox();
            this.txt_MEA_HWVersion = new System.Windows.Forms.TextBox();
            this.txt_MEA_ModelID = new System.Windows.Forms.TextBox();
            this.txt_CPU_SerialNumber = new System.Windows.Forms.TextBox();
            this.txt_CPU_HWVersion = new System.Windows.Forms.TextBox();
            this.txt_CPU_ModelID = new System.Windows.Forms.TextBox();
            this.txt_IOM_SerialNumber = new System.Windows.Forms.TextBox();
            this.txt_IOM_HWVersion = new System.Windows.Forms.TextBox();
            this.txt_IOM_ModelID = new System.Windows.Forms.TextBox();
            this.lbl_DTS305 = new System.Windows.Forms.Label();
            this.lbl_MEA = new System.Windows.Forms.Label();
            this.lbl_CPU = new System.Windows.Forms.Label();
            this.lbl_IOM = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.txt_ModelNumber = new System.Windows.Forms.TextBox();
            this.txt_InstrumentNumber = new System.Windows.Forms.TextBox();
            this.lbl_ModelNumber = new System.Windows.Forms.Label();
            this.lbl_InstrumentNumber = new System.Windows.Forms.Label();
            this.cb_Wiring = new System.Windows.Forms.ComboBox();
            this.chk_Ic = new System.Windows.Forms.CheckBox();
            this.chk_Ib = new System.Windows.Forms.CheckBox();
            this.chk_Ia = new System.Windows.Forms.CheckBox();
            this.chk_Vc = new System.Windows.Forms.CheckBox();
            this.chk_Vb = new System.Windows.Forms.CheckBox();
            this.chk_Va = new System.Windows.Forms.CheckBox();
            this.lbl_SktFrm = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CopySerialNumberButton = new System.Windows.Forms.Button();
            this.CihtComboBox = new System.Windows.Forms.ComboBox();
            this.CihtLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_FSValues
            // 
            this.lbl_FSValues.AutoSize = true;
            this.lbl_FSValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FSValues.ForeColor = System.Drawing.Color.Coral;
            this.lbl_FSValues.Location = new System.Drawing.Point(19, 30);
            this.lbl_FSValues.Name = "lbl_FSValues";
            this.lbl_FSValues.Size = new System.Drawing.Size(105, 13);
            this.lbl_FSValues.TabIndex = 207;
            this.lbl_FSValues.Text = "Full Scale Values";
            this.lbl_FSValues.Click += new System.EventHandler(this.lbl_FSValues_Click);
            // 
            // txt_VFS
            // 
            this.txt_VFS.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_VFS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_VFS.ForeColor = System.Drawing.Color.Coral;
            this.txt_VFS.Location = new System.Drawing.Point(164, 26);
            this.txt_VFS.Name = "txt_VFS";
            this.txt_VFS.Size = new System.Drawing.Size(100, 20);
            this.txt_VFS.TabIndex = 208;
            this.txt_VFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_VFS.TextChanged += new System.EventHandler(this.txt_VFS_TextChanged);
            // 
            // txt_IFS
            // 
            this.txt_IFS.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_IFS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_IFS.ForeColor = System.Drawing.Color.Coral;
            this.txt_IFS.Location = new System.Drawing.Point(386, 26);
            this.txt_IFS.Name = "txt_IFS";
            this.txt_IFS.Size = new System.Drawing.Size(100, 20);
            this.txt_IFS.TabIndex = 209;
            this.txt_IFS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_IFS.TextChanged += new System.EventHandler(this.txt_IFS_TextChanged);
            // 
            // lbl_Voltage
            // 
            this.lbl_Voltage.AutoSize = true;
            this.lbl_Voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Voltage.ForeColor = System.Drawing.Color.Coral;
            this.lbl_Voltage.Location = new System.Drawing.Point(188, 5);
            this.lbl_Voltage.Name = "lbl_Voltage";
            this.lbl_Voltage.Size = new System.Drawing.Size(50, 13);
            this.lbl_Voltage.TabIndex = 210;
            this.lbl_Voltage.Text = "Voltage";
            this.lbl_Voltage.Click += new System.EventHandler(this.lbl_Voltage_Click);
            // 
            // lbl_Current
            // 
            this.lbl_Current.AutoSize = true;
            this.lbl_Current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Current.ForeColor = System.Drawing.Color.Coral;
            this.lbl_Current.Location = new System.Drawing.Point(407, 4);
            this.lbl_Current.Name = "lbl_Current";
            this.lbl_Current.Size = new System.Drawing.Size(48, 13);
            this.lbl_Current.TabIndex = 211;
            this.lbl_Current.Text = "Current";
            this.lbl_Current.Click += new System.EventHandler(this.lbl_Current_Click);
            // 
            // lbl_ModelID
            // 
            this.lbl_ModelID.AutoSize = true;
            this.lbl_ModelID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ModelID.ForeColor = System.Drawing.Color.Coral;
            this.lbl_ModelID.Location = new System.Drawing.Point(124, 169);
            this.lbl_ModelID.Name = "lbl_ModelID";
            this.lbl_ModelID.Size = new System.Drawing.Size(71, 17);
            this.lbl_ModelID.TabIndex = 212;
            this.lbl_ModelID.Text = "Model ID";
            // 
            // lbl_HWVersion
            // 
            this.lbl_HWVersion.AutoSize = true;
            this.lbl_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HWVersion.ForeColor = System.Drawing.Color.Coral;
            this.lbl_HWVersion.Location = new System.Drawing.Point(230, 168);
            this.lbl_HWVersion.Name = "lbl_HWVersion";
            this.lbl_HWVersion.Size = new System.Drawing.Size(98, 17);
            this.lbl_HWVersion.TabIndex = 213;
            this.lbl_HWVersion.Text = "H/W Version";
            // 
            // lbl_SerialNumber
            // 
            this.lbl_SerialNumber.AutoSize = true;
            this.lbl_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SerialNumber.ForeColor = System.Drawing.Color.Coral;
            this.lbl_SerialNumber.Location = new System.Drawing.Point(339, 169);
            this.lbl_SerialNumber.Name = "lbl_SerialNumber";
            this.lbl_SerialNumber.Size = new System.Drawing.Size(111, 17);
            this.lbl_SerialNumber.TabIndex = 214;
            this.lbl_SerialNumber.Text = "Serial Number";
            // 
            // txt_DTS305Model
            // 
            this.txt_DTS305Model.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_DTS305Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DTS305Model.ForeColor = System.Drawing.Color.Coral;
            this.txt_DTS305Model.Location = new System.Drawing.Point(112, 195);
            this.txt_DTS305Model.Name = "txt_DTS305Model";
            this.txt_DTS305Model.Size = new System.Drawing.Size(100, 20);
            this.txt_DTS305Model.TabIndex = 215;
            this.txt_DTS305Model.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_DTS305HWVersion
            // 
            this.txt_DTS305HWVersion.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_DTS305HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DTS305HWVersion.ForeColor = System.Drawing.Color.Coral;
            this.txt_DTS305HWVersion.Location = new System.Drawing.Point(228, 195);
            this.txt_DTS305HWVersion.Name = "txt_DTS305HWVersion";
            this.txt_DTS305HWVersion.Size = new System.Drawing.Size(100, 20);
            this.txt_DTS305HWVersion.TabIndex = 216;
            this.txt_DTS305HWVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_DTS305SN
            // 
            this.txt_DTS305SN.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_DTS305SN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DTS305SN.ForeColor = System.Drawing.Color.Coral;
            this.txt_DTS305SN.Location = new System.Drawing.Point(344, 195);
            this.txt_DTS305SN.Name = "txt_DTS305SN";
            this.txt_DTS305SN.Size = new System.Drawing.Size(100, 20);
            this.txt_DTS305SN.TabIndex = 217;
            this.txt_DTS305SN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_MEA_SerialNumber
            // 
            this.txt_MEA_SerialNumber.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_MEA_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_MEA_SerialNumber.ForeColor = System.Drawing.Color.Coral;
            this.txt_MEA_SerialNumber.Location = new System.Drawing.Point(344, 221);
            this.txt_MEA_SerialNumber.Name = "txt_MEA_SerialNumber";
            this.txt_MEA_SerialNumber.Size = new System.Drawing.Size(100, 20);
            this.txt_MEA_SerialNumber.TabIndex = 220;
            this.txt_MEA_SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_MEA_HWVersion
            // 
            this.txt_MEA_HWVersion.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_MEA_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_MEA_HWVersion.ForeColor = System.Drawing.Color.Coral;
            this.txt_MEA_HWVersion.Location = new System.Drawing.Point(228, 221);
            this.txt_MEA_HWVersion.Name = "txt_MEA_HWVersion";
            this.txt_MEA_HWVersion.Size = new System.Drawing.Size(100, 20);
            this.txt_MEA_HWVersion.TabIndex = 219;
            this.txt_MEA_HWVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_MEA_ModelID
            // 
            this.txt_MEA_ModelID.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_MEA_ModelID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_MEA_ModelID.ForeColor = System.Drawing.Color.Coral;
            this.txt_MEA_ModelID.Location = new System.Drawing.Point(112, 221);
            this.txt_MEA_ModelID.Name = "txt_MEA_ModelID";
            this.txt_MEA_ModelID.Size = new System.Drawing.Size(100, 20);
            this.txt_MEA_ModelID.TabIndex = 218;
            this.txt_MEA_ModelID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_CPU_SerialNumber
            // 
            this.txt_CPU_SerialNumber.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_CPU_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_CPU_SerialNumber.ForeColor = System.Drawing.Color.Coral;
            this.txt_CPU_SerialNumber.Location = new System.Drawing.Point(344, 247);
            this.txt_CPU_SerialNumber.Name = "txt_CPU_SerialNumber";
            this.txt_CPU_SerialNumber.Size = new System.Drawing.Size(100, 20);
            this.txt_CPU_SerialNumber.TabIndex = 223;
            this.txt_CPU_SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_CPU_HWVersion
            // 
            this.txt_CPU_HWVersion.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_CPU_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_CPU_HWVersion.ForeColor = System.Drawing.Color.Coral;
            this.txt_CPU_HWVersion.Location = new System.Drawing.Point(228, 247);
            this.txt_CPU_HWVersion.Name = "txt_CPU_HWVersion";
            this.txt_CPU_HWVersion.Size = new System.Drawing.Size(100, 20);
            this.txt_CPU_HWVersion.TabIndex = 222;
            this.txt_CPU_HWVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_CPU_ModelID
            // 
            this.txt_CPU_ModelID.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_CPU_ModelID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_CPU_ModelID.ForeColor = System.Drawing.Color.Coral;
            this.txt_CPU_ModelID.Location = new System.Drawing.Point(112, 247);
            this.txt_CPU_ModelID.Name = "txt_CPU_ModelID";
            this.txt_CPU_ModelID.Size = new System.Drawing.Size(100, 20);
            this.txt_CPU_ModelID.TabIndex = 221;
            this.txt_CPU_ModelID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_IOM_SerialNumber
            // 
            this.txt_IOM_SerialNumber.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_IOM_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_IOM_SerialNumber.ForeColor = System.Drawing.Color.Coral;
            this.txt_IOM_SerialNumber.Location = new System.Drawing.Point(344, 273);
            this.txt_IOM_SerialNumber.Name = "txt_IOM_SerialNumber";
            this.txt_IOM_SerialNumber.Size = new System.Drawing.Size(100, 20);
            this.txt_IOM_SerialNumber.TabIndex = 226;
            this.txt_IOM_SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_IOM_HWVersion
            // 
            this.txt_IOM_HWVersion.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_IOM_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_IOM_HWVersion.ForeColor = System.Drawing.Color.Coral;
            this.txt_IOM_HWVersion.Location = new System.Drawing.Point(228, 273);
            this.txt_IOM_HWVersion.Name = "txt_IOM_HWVersion";
            this.txt_IOM_HWVersion.Size = new System.Drawing.Size(100, 20);
            this.txt_IOM_HWVersion.TabIndex = 225;
            this.txt_IOM_HWVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_IOM_ModelID
            // 
            this.txt_IOM_ModelID.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_IOM_ModelID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_IOM_ModelID.ForeColor = System.Drawing.Color.Coral;
            this.txt_IOM_ModelID.Location = new System.Drawing.Point(112, 273);
            this.txt_IOM_ModelID.Name = "txt_IOM_ModelID";
            this.txt_IOM_ModelID.Size = new System.Drawing.Size(100, 20);
            this.txt_IOM_ModelID.TabIndex = 224;
            this.txt_IOM_ModelID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_DTS305
            // 
            this.lbl_DTS305.AutoSize = true;
            this.lbl_DTS305.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DTS305.ForeColor = System.Drawing.Color.Coral;
            this.lbl_DTS305.Location = new System.Drawing.Point(8, 72);
            this.lbl_DTS305.Name = "lbl_DTS305";
            this.lbl_DTS305.Size = new System.Drawing.Size(66, 17);
            this.lbl_DTS305.TabIndex = 227;
            this.lbl_DTS305.Text = "DTS305";
            // 
            // lbl_MEA
            // 
            this.lbl_MEA.AutoSize = true;
            this.lbl_MEA.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MEA.ForeColor = System.Drawing.Color.Coral;
            this.lbl_MEA.Location = new System.Drawing.Point(56, 224);
            this.lbl_MEA.Name = "lbl_MEA";
            this.lbl_MEA.Size = new System.Drawing.Size(40, 17);
            this.lbl_MEA.TabIndex = 228;
            this.lbl_MEA.Text = "MEA";
            // 
            // lbl_CPU
            // 
            this.lbl_CPU.AutoSize = true;
            this.lbl_CPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CPU.ForeColor = System.Drawing.Color.Coral;
            this.lbl_CPU.Location = new System.Drawing.Point(57, 251);
            this.lbl_CPU.Name = "lbl_CPU";
            this.lbl_CPU.Size = new System.Drawing.Size(39, 17);
            this.lbl_CPU.TabIndex = 229;
            this.lbl_CPU.Text = "CPU";
            // 
            // lbl_IOM
            // 
            this.lbl_IOM.AutoSize = true;
            this.lbl_IOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IOM.ForeColor = System.Drawing.Color.Coral;
            this.lbl_IOM.Location = new System.Drawing.Point(58, 274);
            this.lbl_IOM.Name = "lbl_IOM";
            this.lbl_IOM.Size = new System.Drawing.Size(36, 17);
            this.lbl_IOM.TabIndex = 230;
            this.lbl_IOM.Text = "IOM";
            this.lbl_IOM.Click += new System.EventHandler(this.lbl_IOM_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(506, 324);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 231;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // txt_ModelNumber
            // 
            this.txt_ModelNumber.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_ModelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ModelNumber.ForeColor = System.Drawing.Color.Coral;
            this.txt_ModelNumber.Location = new System.Drawing.Point(71, 71);
            this.txt_ModelNumber.Name = "txt_ModelNumber";
            this.txt_ModelNumber.Size = new System.Drawing.Size(257, 20);
            this.txt_ModelNumber.TabIndex = 232;
            this.txt_ModelNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_InstrumentNumber
            // 
            this.txt_InstrumentNumber.BackColor = System.Drawing.Color.LemonChiffon;
            this.txt_InstrumentNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_InstrumentNumber.ForeColor = System.Drawing.Color.Coral;
            this.txt_InstrumentNumber.Location = new System.Drawing.Point(334, 71);
            this.txt_InstrumentNumber.Name = "txt_InstrumentNumber";
            this.txt_InstrumentNumber.Size = new System.Drawing.Size(247, 20);
            this.txt_InstrumentNumber.TabIndex = 233;
            this.txt_InstrumentNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl_ModelNumber
            // 
            this.lbl_ModelNumber.AutoSize = true;
            this.lbl_ModelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ModelNumber.ForeColor = System.Drawing.Color.Coral;
            this.lbl_ModelNumber.Location = new System.Drawing.Point(153, 52);
            this.lbl_ModelNumber.Name = "lbl_ModelNumber";
            this.lbl_ModelNumber.Size = new System.Drawing.Size(112, 17);
            this.lbl_ModelNumber.TabIndex = 234;
            this.lbl_ModelNumber.Text = "Model Number";
            // 
            // lbl_InstrumentNumber
            // 
            this.lbl_InstrumentNumber.AutoSize = true;
            this.lbl_InstrumentNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InstrumentNumber.ForeColor = System.Drawing.Color.Coral;
            this.lbl_InstrumentNumber.Location = new System.Drawing.Point(374, 51);
            this.lbl_InstrumentNumber.Name = "lbl_InstrumentNumber";
            this.lbl_InstrumentNumber.Size = new System.Drawing.Size(145, 17);
            this.lbl_InstrumentNumber.TabIndex = 235;
            this.lbl_InstrumentNumber.Text = "Instrument Number";
            // 
            // cb_Wiring
            // 
            this.cb_Wiring.BackColor = System.Drawing.Color.LemonChiffon;
            this.cb_Wiring.FormattingEnabled = true;
            this.cb_Wiring.Location = new System.Drawing.Point(8, 120);
            this.cb_Wiring.Name = "cb_Wiring";
            this.cb_Wiring.Size = new System.Drawing.Size(64, 21);
            this.cb_Wiring.TabIndex = 236;
            // 
            // chk_Ic
            // 
            this.chk_Ic.AutoSize = true;
            this.chk_Ic.BackColor = System.Drawing.Color.LemonChiffon;
            this.chk_Ic.Checked = true;
            this.chk_Ic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Ic.Location = new System.Drawing.Point(412, 20);
            this.chk_Ic.Name = "chk_Ic";
            this.chk_Ic.Size = new System.Drawing.Size(35, 17);
            this.chk_Ic.TabIndex = 242;
            this.chk_Ic.Text = "Ic";
            this.chk_Ic.UseVisualStyleBackColor = false;
            // 
            // chk_Ib
            // 
            this.chk_Ib.AutoSize = true;
            this.chk_Ib.BackColor = System.Drawing.Color.LemonChiffon;
            this.chk_Ib.Checked = true;
            this.chk_Ib.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Ib.Location = new System.Drawing.Point(332, 20);
            this.chk_Ib.Name = "chk_Ib";
            this.chk_Ib.Size = new System.Drawing.Size(35, 17);
            this.chk_Ib.TabIndex = 241;
            this.chk_Ib.Text = "Ib";
            this.chk_Ib.UseVisualStyleBackColor = false;
            // 
            // chk_Ia
            // 
            this.chk_Ia.AutoSize = true;
            this.chk_Ia.BackColor = System.Drawing.Color.LemonChiffon;
            this.chk_Ia.Checked = true;
            this.chk_Ia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Ia.Location = new System.Drawing.Point(252, 20);
            this.chk_Ia.Name = "chk_Ia";
            this.chk_Ia.Size = new System.Drawing.Size(35, 17);
            this.chk_Ia.TabIndex = 240;
            this.chk_Ia.Text = "Ia";
            this.chk_Ia.UseVisualStyleBackColor = false;
            // 
            // chk_Vc
            // 
            this.chk_Vc.AutoSize = true;
            this.chk_Vc.BackColor = System.Drawing.Color.LemonChiffon;
            this.chk_Vc.Checked = true;
            this.chk_Vc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Vc.Location = new System.Drawing.Point(164, 20);
            this.chk_Vc.Name = "chk_Vc";
            this.chk_Vc.Size = new System.Drawing.Size(39, 17);
            this.chk_Vc.TabIndex = 239;
            this.chk_Vc.Text = "Vc";
            this.chk_Vc.UseVisualStyleBackColor = false;
            // 
            // chk_Vb
            // 
            this.chk_Vb.AutoSize = true;
            this.chk_Vb.BackColor = System.Drawing.Color.LemonChiffon;
            this.chk_Vb.Checked = true;
            this.chk_Vb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Vb.Location = new System.Drawing.Point(92, 20);
            this.chk_Vb.Name = "chk_Vb";
            this.chk_Vb.Size = new System.Drawing.Size(39, 17);
            this.chk_Vb.TabIndex = 238;
            this.chk_Vb.Text = "Vb";
            this.chk_Vb.UseVisualStyleBackColor = false;
            // 
            // chk_Va
            // 
            this.chk_Va.AutoSize = true;
            this.chk_Va.BackColor = System.Drawing.Color.LemonChiffon;
            this.chk_Va.Checked = true;
            this.chk_Va.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Va.Location = new System.Drawing.Point(20, 20);
            this.chk_Va.Name = "chk_Va";
            this.chk_Va.Size = new System.Drawing.Size(39, 17);
            this.chk_Va.TabIndex = 237;
            this.chk_Va.Text = "Va";
            this.chk_Va.UseVisualStyleBackColor = false;
            // 
            // lbl_SktFrm
            // 
            this.lbl_SktFrm.AutoSize = true;
            this.lbl_SktFrm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SktFrm.ForeColor = System.Drawing.Color.Coral;
            this.lbl_SktFrm.Location = new System.Drawing.Point(8, 100);
            this.lbl_SktFrm.Name = "lbl_SktFrm";
            this.lbl_SktFrm.Size = new System.Drawing.Size(44, 17);
            this.lbl_SktFrm.TabIndex = 243;
            this.lbl_SktFrm.Text = "Form";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_Ic);
            this.groupBox1.Controls.Add(this.chk_Ib);
            this.groupBox1.Controls.Add(this.chk_Ia);
            this.groupBox1.Controls.Add(this.chk_Vc);
            this.groupBox1.Controls.Add(this.chk_Vb);
            this.groupBox1.Controls.Add(this.chk_Va);
            this.groupBox1.Location = new System.Drawing.Point(92, 97);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 55);
            this.groupBox1.TabIndex = 244;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fitted";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Coral;
            this.label1.Location = new System.Drawing.Point(56, 195);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 17);
            this.label1.TabIndex = 245;
            this.label1.Text = "Meter";
            // 
            // CopySerialNumberButton
            // 
            this.CopySerialNumberButton.Location = new System.Drawing.Point(450, 193);
            this.CopySerialNumberButton.Name = "CopySerialNumberButton";
            this.CopySerialNumberButton.Size = new System.Drawing.Size(131, 23);
            this.CopySerialNumberButton.TabIndex = 246;
            this.CopySerialNumberButton.Text = "Copy SN Downwards";
            this.CopySerialNumberButton.UseVisualStyleBackColor = true;
            this.CopySerialNumberButton.Click += new System.EventHandler(this.CopySerialNumberButton_Click);
            // 
            // CihtComboBox
            // 
            this.CihtComboBox.BackColor = System.Drawing.Color.LemonChiffon;
            this.CihtComboBox.FormattingEnabled = true;
            this.CihtComboBox.Location = new System.Drawing.Point(8, 324);
            this.CihtComboBox.Name = "CihtComboBox";
            this.CihtComboBox.Size = new System.Drawing.Size(257, 21);
            this.CihtComboBox.TabIndex = 247;
            // 
            // CihtLabel
            // 
            this.CihtLabel.AutoSize = true;
            this.CihtLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CihtLabel.ForeColor = System.Drawing.Color.Coral;
            this.CihtLabel.Location = new System.Drawing.Point(8, 304);
            this.CihtLabel.Name = "CihtLabel";
            this.CihtLabel.Size = new System.Drawing.Size(218, 17);
            this.CihtLabel.TabIndex = 248;
            this.CihtLabel.Text = "Current Input Hardware Type";
            // 
            // FactorySetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CihtLabel);
            this.Controls.Add(this.CihtComboBox);
            this.Controls.Add(this.CopySerialNumberButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbl_SktFrm);
            this.Controls.Add(this.cb_Wiring);
            this.Controls.Add(this.lbl_InstrumentNumber);
            this.Controls.Add(this.lbl_ModelNumber);
            this.Controls.Add(this.txt_InstrumentNumber);
            this.Controls.Add(this.txt_ModelNumber);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.lbl_IOM);
            this.Controls.Add(this.lbl_CPU);
            this.Controls.Add(this.lbl_MEA);
            this.Controls.Add(this.lbl_DTS305);
            this.Controls.Add(this.txt_IOM_SerialNumber);
            this.Controls.Add(this.txt_IOM_HWVersion);
            this.Controls.Add(this.txt_IOM_ModelID);
            this.Controls.Add(this.txt_CPU_SerialNumber);
            this.Controls.Add(this.txt_CPU_HWVersion);
            this.Controls.Add(this.txt_CPU_ModelID);
            this.Controls.Add(this.txt_MEA_SerialNumber);
            this.Controls.Add(this.txt_MEA_HWVersion);
            this.Controls.Add(this.txt_MEA_ModelID);
            this.Controls.Add(this.txt_DTS305SN);
            this.Controls.Add(this.txt_DTS305HWVersion);
            this.Controls.Add(this.txt_DTS305Model);
            this.Controls.Add(this.lbl_SerialNumber);
            this.Controls.Add(this.lbl_HWVersion);
            this.Controls.Add(this.lbl_ModelID);
            this.Controls.Add(this.lbl_Current);
            this.Controls.Add(this.lbl_Voltage);
            this.Controls.Add(this.txt_IFS);
            this.Controls.Add(this.txt_VFS);
            this.Controls.Add(this.lbl_FSValues);
            this.Name = "FactorySetup";
            this.Size = new System.Drawing.Size(597, 358);
            this.Load += new System.EventHandler(this.FactorySetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_FSValues;
        private System.Windows.Forms.TextBox txt_VFS;
        private System.Windows.Forms.TextBox txt_IFS;
        private System.Windows.Forms.Label lbl_Voltage;
        private System.Windows.Forms.Label lbl_Current;
        private System.Windows.Forms.Label lbl_ModelID;
        private System.Windows.Forms.Label lbl_HWVersion;
        private System.Windows.Forms.Label lbl_SerialNumber;
        private System.Windows.Forms.TextBox txt_DTS305Model;
        private System.Windows.Forms.TextBox txt_DTS305HWVersion;
        private System.Windows.Forms.TextBox txt_DTS305SN;
        private System.Windows.Forms.TextBox txt_MEA_SerialNumber;
        private System.Windows.Forms.TextBox txt_MEA_HWVersion;
        private System.Windows.Forms.TextBox txt_MEA_ModelID;
        private System.Windows.Forms.TextBox txt_CPU_SerialNumber;
        private System.Windows.Forms.TextBox txt_CPU_HWVersion;
        private System.Windows.Forms.TextBox txt_CPU_ModelID;
        private System.Windows.Forms.TextBox txt_IOM_SerialNumber;
        private System.Windows.Forms.TextBox txt_IOM_HWVersion;
        private System.Windows.Forms.TextBox txt_IOM_ModelID;
        private System.Windows.Forms.Label lbl_DTS305;
        private System.Windows.Forms.Label lbl_MEA;
        private System.Windows.Forms.Label lbl_CPU;
        private System.Windows.Forms.Label lbl_IOM;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TextBox txt_ModelNumber;
        private System.Windows.Forms.TextBox txt_InstrumentNumber;
        private System.Windows.Forms.Label lbl_ModelNumber;
        private System.Windows.Forms.Label lbl_InstrumentNumber;
        private System.Windows.Forms.ComboBox cb_Wiring;
        private System.Windows.Forms.CheckBox chk_Ic;
        private System.Windows.Forms.CheckBox chk_Ib;
        private System.Windows.Forms.CheckBox chk_Ia;
        private System.Windows.Forms.CheckBox chk_Vc;
        private System.Windows.Forms.CheckBox chk_Vb;
        private System.Windows.Forms.CheckBox chk_Va;
        private System.Windows.Forms.Label lbl_SktFrm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CopySerialNumberButton;
        private System.Windows.Forms.ComboBox CihtComboBox;
        private System.Windows.Forms.Label CihtLabel;
    }
}
