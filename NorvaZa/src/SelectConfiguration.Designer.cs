namespace NorvaZa
{
  partial class SelectConfiguration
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
      this.components = new System.ComponentModel.Container();
      this.cMS_ElecConnection = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.phase4Wire3WireLowVoltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pic_DTS305 = new System.Windows.Forms.PictureBox();
      this.pic_ElecConnection = new System.Windows.Forms.PictureBox();
      this.lbl_Remote = new System.Windows.Forms.Label();
      this.tT_SelectConfiguration = new System.Windows.Forms.ToolTip(this.components);
      this.txt_VPrimary = new System.Windows.Forms.TextBox();
      this.txt_VSecondary = new System.Windows.Forms.TextBox();
      this.lbl_Voltage = new System.Windows.Forms.Label();
      this.lbl_Current = new System.Windows.Forms.Label();
      this.lbl_VPrimary = new System.Windows.Forms.Label();
      this.lbl_VSecondary = new System.Windows.Forms.Label();
      this.txt_ISecondary = new System.Windows.Forms.TextBox();
      this.txt_IPrimary = new System.Windows.Forms.TextBox();
      this.lbl_ISecondary = new System.Windows.Forms.Label();
      this.lbl_IPrimary = new System.Windows.Forms.Label();
      this.txt_VlnNominal = new System.Windows.Forms.TextBox();
      this.lbl_VlnNominal = new System.Windows.Forms.Label();
      this.txt_INominal = new System.Windows.Forms.TextBox();
      this.lbl_INominal = new System.Windows.Forms.Label();
      this.txt_PhA = new System.Windows.Forms.TextBox();
      this.txt_PhB = new System.Windows.Forms.TextBox();
      this.txt_PhC = new System.Windows.Forms.TextBox();
      this.lbl_Phase = new System.Windows.Forms.Label();
      this.btn_Save = new System.Windows.Forms.Button();
      this.lbl_VllNominal = new System.Windows.Forms.Label();
      this.txt_VllNominal = new System.Windows.Forms.TextBox();
      this.cMS_ElecConnection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pic_DTS305)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pic_ElecConnection)).BeginInit();
      this.SuspendLayout();
      // 
      // cMS_ElecConnection
      // 
      this.cMS_ElecConnection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.phase4Wire3WireLowVoltageToolStripMenuItem,
            this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem,
            this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem});
      this.cMS_ElecConnection.Name = "cMS_ElecConnection";
      this.cMS_ElecConnection.Size = new System.Drawing.Size(324, 70);
      // 
      // phase4Wire3WireLowVoltageToolStripMenuItem
      // 
      this.phase4Wire3WireLowVoltageToolStripMenuItem.Name = "phase4Wire3WireLowVoltageToolStripMenuItem";
      this.phase4Wire3WireLowVoltageToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
      this.phase4Wire3WireLowVoltageToolStripMenuItem.Text = "3 Phase 4 Wire / 3 Wire (Low Voltage)";
      this.phase4Wire3WireLowVoltageToolStripMenuItem.Click += new System.EventHandler(this.phase4Wire3WireLowVoltageToolStripMenuItem_Click);
      // 
      // phase3Wire2PotentialTransformers3CTsToolStripMenuItem
      // 
      this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem.Name = "phase3Wire2PotentialTransformers3CTsToolStripMenuItem";
      this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
      this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem.Text = "3 Phase, 3 Wire(2 Potential Transformers & 3 CTs)";
      this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem.Click += new System.EventHandler(this.phase3Wire2PotentialTransformers3CTsToolStripMenuItem_Click);
      // 
      // phase3Wire2PotentialTransformers2CTsToolStripMenuItem
      // 
      this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem.Name = "phase3Wire2PotentialTransformers2CTsToolStripMenuItem";
      this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
      this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem.Text = "3 Phase, 3 Wire(2 Potential Transformers & 2 CTs)";
      this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem.Click += new System.EventHandler(this.phase3Wire2PotentialTransformers2CTsToolStripMenuItem_Click);
      // 
      // pic_DTS305
      // 
      this.pic_DTS305.Image = global::NorvaZa.Properties.Resources.DTS305;
      this.pic_DTS305.Location = new System.Drawing.Point(198, 203);
      this.pic_DTS305.Name = "pic_DTS305";
      this.pic_DTS305.Size = new System.Drawing.Size(360, 276);
      this.pic_DTS305.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pic_DTS305.TabIndex = 0;
      this.pic_DTS305.TabStop = false;
      // 
      // pic_ElecConnection
      // 
      this.pic_ElecConnection.ContextMenuStrip = this.cMS_ElecConnection;
      this.pic_ElecConnection.Image = global::NorvaZa.Properties.Resources.i3Ph4W_3W;
      this.pic_ElecConnection.Location = new System.Drawing.Point(202, 36);
      this.pic_ElecConnection.Name = "pic_ElecConnection";
      this.pic_ElecConnection.Size = new System.Drawing.Size(345, 172);
      this.pic_ElecConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pic_ElecConnection.TabIndex = 1;
      this.pic_ElecConnection.TabStop = false;
      // 
      // lbl_Remote
      // 
      this.lbl_Remote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
      this.lbl_Remote.Location = new System.Drawing.Point(462, 364);
      this.lbl_Remote.Name = "lbl_Remote";
      this.lbl_Remote.Size = new System.Drawing.Size(62, 28);
      this.lbl_Remote.TabIndex = 2;
      this.lbl_Remote.Click += new System.EventHandler(this.lbl_Remote_Click);
      this.lbl_Remote.MouseLeave += new System.EventHandler(this.lbl_Remote_MouseLeave);
      this.lbl_Remote.MouseHover += new System.EventHandler(this.lbl_Remote_MouseHover);
      // 
      // txt_VPrimary
      // 
      this.txt_VPrimary.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_VPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_VPrimary.ForeColor = System.Drawing.Color.Coral;
      this.txt_VPrimary.Location = new System.Drawing.Point(89, 125);
      this.txt_VPrimary.Name = "txt_VPrimary";
      this.txt_VPrimary.Size = new System.Drawing.Size(100, 20);
      this.txt_VPrimary.TabIndex = 209;
      this.txt_VPrimary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txt_VSecondary
      // 
      this.txt_VSecondary.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_VSecondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_VSecondary.ForeColor = System.Drawing.Color.Coral;
      this.txt_VSecondary.Location = new System.Drawing.Point(89, 163);
      this.txt_VSecondary.Name = "txt_VSecondary";
      this.txt_VSecondary.Size = new System.Drawing.Size(100, 20);
      this.txt_VSecondary.TabIndex = 210;
      this.txt_VSecondary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbl_Voltage
      // 
      this.lbl_Voltage.AutoSize = true;
      this.lbl_Voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Voltage.ForeColor = System.Drawing.Color.Coral;
      this.lbl_Voltage.Location = new System.Drawing.Point(114, 106);
      this.lbl_Voltage.Name = "lbl_Voltage";
      this.lbl_Voltage.Size = new System.Drawing.Size(50, 13);
      this.lbl_Voltage.TabIndex = 211;
      this.lbl_Voltage.Text = "Voltage";
      // 
      // lbl_Current
      // 
      this.lbl_Current.AutoSize = true;
      this.lbl_Current.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Current.ForeColor = System.Drawing.Color.Coral;
      this.lbl_Current.Location = new System.Drawing.Point(587, 102);
      this.lbl_Current.Name = "lbl_Current";
      this.lbl_Current.Size = new System.Drawing.Size(48, 13);
      this.lbl_Current.TabIndex = 212;
      this.lbl_Current.Text = "Current";
      // 
      // lbl_VPrimary
      // 
      this.lbl_VPrimary.AutoSize = true;
      this.lbl_VPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_VPrimary.ForeColor = System.Drawing.Color.Coral;
      this.lbl_VPrimary.Location = new System.Drawing.Point(30, 129);
      this.lbl_VPrimary.Name = "lbl_VPrimary";
      this.lbl_VPrimary.Size = new System.Drawing.Size(48, 13);
      this.lbl_VPrimary.TabIndex = 213;
      this.lbl_VPrimary.Text = "Primary";
      // 
      // lbl_VSecondary
      // 
      this.lbl_VSecondary.AutoSize = true;
      this.lbl_VSecondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_VSecondary.ForeColor = System.Drawing.Color.Coral;
      this.lbl_VSecondary.Location = new System.Drawing.Point(9, 167);
      this.lbl_VSecondary.Name = "lbl_VSecondary";
      this.lbl_VSecondary.Size = new System.Drawing.Size(67, 13);
      this.lbl_VSecondary.TabIndex = 214;
      this.lbl_VSecondary.Text = "Secondary";
      // 
      // txt_ISecondary
      // 
      this.txt_ISecondary.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_ISecondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_ISecondary.ForeColor = System.Drawing.Color.Coral;
      this.txt_ISecondary.Location = new System.Drawing.Point(562, 157);
      this.txt_ISecondary.Name = "txt_ISecondary";
      this.txt_ISecondary.Size = new System.Drawing.Size(100, 20);
      this.txt_ISecondary.TabIndex = 216;
      this.txt_ISecondary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txt_IPrimary
      // 
      this.txt_IPrimary.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_IPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_IPrimary.ForeColor = System.Drawing.Color.Coral;
      this.txt_IPrimary.Location = new System.Drawing.Point(562, 121);
      this.txt_IPrimary.Name = "txt_IPrimary";
      this.txt_IPrimary.Size = new System.Drawing.Size(100, 20);
      this.txt_IPrimary.TabIndex = 215;
      this.txt_IPrimary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbl_ISecondary
      // 
      this.lbl_ISecondary.AutoSize = true;
      this.lbl_ISecondary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_ISecondary.ForeColor = System.Drawing.Color.Coral;
      this.lbl_ISecondary.Location = new System.Drawing.Point(666, 162);
      this.lbl_ISecondary.Name = "lbl_ISecondary";
      this.lbl_ISecondary.Size = new System.Drawing.Size(67, 13);
      this.lbl_ISecondary.TabIndex = 218;
      this.lbl_ISecondary.Text = "Secondary";
      // 
      // lbl_IPrimary
      // 
      this.lbl_IPrimary.AutoSize = true;
      this.lbl_IPrimary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_IPrimary.ForeColor = System.Drawing.Color.Coral;
      this.lbl_IPrimary.Location = new System.Drawing.Point(670, 126);
      this.lbl_IPrimary.Name = "lbl_IPrimary";
      this.lbl_IPrimary.Size = new System.Drawing.Size(48, 13);
      this.lbl_IPrimary.TabIndex = 217;
      this.lbl_IPrimary.Text = "Primary";
      // 
      // txt_VlnNominal
      // 
      this.txt_VlnNominal.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_VlnNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_VlnNominal.ForeColor = System.Drawing.Color.Coral;
      this.txt_VlnNominal.Location = new System.Drawing.Point(89, 208);
      this.txt_VlnNominal.Name = "txt_VlnNominal";
      this.txt_VlnNominal.Size = new System.Drawing.Size(100, 20);
      this.txt_VlnNominal.TabIndex = 219;
      this.txt_VlnNominal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_VlnNominal.TextChanged += new System.EventHandler(this.txt_VlnNominal_TextChanged);
      this.txt_VlnNominal.Validating += new System.ComponentModel.CancelEventHandler(this.txt_VlnNominal_Validating);
      // 
      // lbl_VlnNominal
      // 
      this.lbl_VlnNominal.AutoSize = true;
      this.lbl_VlnNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_VlnNominal.ForeColor = System.Drawing.Color.Coral;
      this.lbl_VlnNominal.Location = new System.Drawing.Point(4, 211);
      this.lbl_VlnNominal.Name = "lbl_VlnNominal";
      this.lbl_VlnNominal.Size = new System.Drawing.Size(76, 13);
      this.lbl_VlnNominal.TabIndex = 220;
      this.lbl_VlnNominal.Text = "L-N Nominal";
      // 
      // txt_INominal
      // 
      this.txt_INominal.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_INominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_INominal.ForeColor = System.Drawing.Color.Coral;
      this.txt_INominal.Location = new System.Drawing.Point(563, 206);
      this.txt_INominal.Name = "txt_INominal";
      this.txt_INominal.Size = new System.Drawing.Size(100, 20);
      this.txt_INominal.TabIndex = 221;
      this.txt_INominal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lbl_INominal
      // 
      this.lbl_INominal.AutoSize = true;
      this.lbl_INominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_INominal.ForeColor = System.Drawing.Color.Coral;
      this.lbl_INominal.Location = new System.Drawing.Point(668, 210);
      this.lbl_INominal.Name = "lbl_INominal";
      this.lbl_INominal.Size = new System.Drawing.Size(52, 13);
      this.lbl_INominal.TabIndex = 222;
      this.lbl_INominal.Text = "Nominal";
      // 
      // txt_PhA
      // 
      this.txt_PhA.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_PhA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_PhA.ForeColor = System.Drawing.Color.Coral;
      this.txt_PhA.Location = new System.Drawing.Point(88, 29);
      this.txt_PhA.Name = "txt_PhA";
      this.txt_PhA.Size = new System.Drawing.Size(100, 20);
      this.txt_PhA.TabIndex = 223;
      // 
      // txt_PhB
      // 
      this.txt_PhB.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_PhB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_PhB.ForeColor = System.Drawing.Color.Coral;
      this.txt_PhB.Location = new System.Drawing.Point(88, 56);
      this.txt_PhB.Name = "txt_PhB";
      this.txt_PhB.Size = new System.Drawing.Size(100, 20);
      this.txt_PhB.TabIndex = 224;
      // 
      // txt_PhC
      // 
      this.txt_PhC.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_PhC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_PhC.ForeColor = System.Drawing.Color.Coral;
      this.txt_PhC.Location = new System.Drawing.Point(88, 82);
      this.txt_PhC.Name = "txt_PhC";
      this.txt_PhC.Size = new System.Drawing.Size(100, 20);
      this.txt_PhC.TabIndex = 225;
      // 
      // lbl_Phase
      // 
      this.lbl_Phase.AutoSize = true;
      this.lbl_Phase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Phase.ForeColor = System.Drawing.Color.Coral;
      this.lbl_Phase.Location = new System.Drawing.Point(111, 10);
      this.lbl_Phase.Name = "lbl_Phase";
      this.lbl_Phase.Size = new System.Drawing.Size(42, 13);
      this.lbl_Phase.TabIndex = 226;
      this.lbl_Phase.Text = "Phase";
      // 
      // btn_Save
      // 
      this.btn_Save.Location = new System.Drawing.Point(564, 456);
      this.btn_Save.Name = "btn_Save";
      this.btn_Save.Size = new System.Drawing.Size(75, 23);
      this.btn_Save.TabIndex = 227;
      this.btn_Save.Text = "Save";
      this.btn_Save.UseVisualStyleBackColor = true;
      this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
      // 
      // lbl_VllNominal
      // 
      this.lbl_VllNominal.AutoSize = true;
      this.lbl_VllNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_VllNominal.ForeColor = System.Drawing.Color.Coral;
      this.lbl_VllNominal.Location = new System.Drawing.Point(4, 238);
      this.lbl_VllNominal.Name = "lbl_VllNominal";
      this.lbl_VllNominal.Size = new System.Drawing.Size(74, 13);
      this.lbl_VllNominal.TabIndex = 228;
      this.lbl_VllNominal.Text = "L-L Nominal";
      // 
      // txt_VllNominal
      // 
      this.txt_VllNominal.BackColor = System.Drawing.Color.LemonChiffon;
      this.txt_VllNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_VllNominal.ForeColor = System.Drawing.Color.Coral;
      this.txt_VllNominal.Location = new System.Drawing.Point(89, 233);
      this.txt_VllNominal.Name = "txt_VllNominal";
      this.txt_VllNominal.Size = new System.Drawing.Size(100, 20);
      this.txt_VllNominal.TabIndex = 229;
      this.txt_VllNominal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_VllNominal.TextChanged += new System.EventHandler(this.txt_VllNominal_TextChanged);
      this.txt_VllNominal.Validating += new System.ComponentModel.CancelEventHandler(this.txt_VllNominal_Validating);
      // 
      // SelectConfiguration
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
      this.Controls.Add(this.lbl_Remote);
      this.Controls.Add(this.pic_DTS305);
      this.Controls.Add(this.txt_VllNominal);
      this.Controls.Add(this.lbl_VllNominal);
      this.Controls.Add(this.btn_Save);
      this.Controls.Add(this.lbl_Phase);
      this.Controls.Add(this.txt_PhC);
      this.Controls.Add(this.txt_PhB);
      this.Controls.Add(this.txt_PhA);
      this.Controls.Add(this.lbl_INominal);
      this.Controls.Add(this.txt_INominal);
      this.Controls.Add(this.txt_VlnNominal);
      this.Controls.Add(this.lbl_VlnNominal);
      this.Controls.Add(this.lbl_ISecondary);
      this.Controls.Add(this.lbl_IPrimary);
      this.Controls.Add(this.txt_ISecondary);
      this.Controls.Add(this.txt_IPrimary);
      this.Controls.Add(this.lbl_VSecondary);
      this.Controls.Add(this.lbl_VPrimary);
      this.Controls.Add(this.lbl_Current);
      this.Controls.Add(this.lbl_Voltage);
      this.Controls.Add(this.txt_VSecondary);
      this.Controls.Add(this.txt_VPrimary);
      this.Controls.Add(this.pic_ElecConnection);
      this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.Name = "SelectConfiguration";
      this.Size = new System.Drawing.Size(748, 625);
      this.Load += new System.EventHandler(this.SelectConfiguration_Load);
      this.cMS_ElecConnection.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pic_DTS305)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pic_ElecConnection)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.PictureBox pic_DTS305;
    private System.Windows.Forms.PictureBox pic_ElecConnection;
    private System.Windows.Forms.ContextMenuStrip cMS_ElecConnection;
    private System.Windows.Forms.ToolStripMenuItem phase4Wire3WireLowVoltageToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem phase3Wire2PotentialTransformers3CTsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem phase3Wire2PotentialTransformers2CTsToolStripMenuItem;
    private System.Windows.Forms.Label lbl_Remote;
    private System.Windows.Forms.ToolTip tT_SelectConfiguration;
    private System.Windows.Forms.TextBox txt_VPrimary;
    private System.Windows.Forms.TextBox txt_VSecondary;
    private System.Windows.Forms.Label lbl_Voltage;
    private System.Windows.Forms.Label lbl_Current;
    private System.Windows.Forms.Label lbl_VPrimary;
    private System.Windows.Forms.Label lbl_VSecondary;
    private System.Windows.Forms.TextBox txt_ISecondary;
    private System.Windows.Forms.TextBox txt_IPrimary;
    private System.Windows.Forms.Label lbl_ISecondary;
    private System.Windows.Forms.Label lbl_IPrimary;
    private System.Windows.Forms.TextBox txt_VlnNominal;
    private System.Windows.Forms.Label lbl_VlnNominal;
    private System.Windows.Forms.TextBox txt_INominal;
    private System.Windows.Forms.Label lbl_INominal;
    private System.Windows.Forms.TextBox txt_PhA;
    private System.Windows.Forms.TextBox txt_PhB;
    private System.Windows.Forms.TextBox txt_PhC;
    private System.Windows.Forms.Label lbl_Phase;
    private System.Windows.Forms.Button btn_Save;
    private System.Windows.Forms.Label lbl_VllNominal;
    private System.Windows.Forms.TextBox txt_VllNominal;
  }
}
