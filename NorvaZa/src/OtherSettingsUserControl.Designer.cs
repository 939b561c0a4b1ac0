namespace NorvaZa
{
    partial class OtherSettingsUserControl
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

        private void InitializeComponent()
        {
            this.grp_ModbusReporting = new System.Windows.Forms.GroupBox();
            this.btn_ModbusReporting = new System.Windows.Forms.Button();
            this.chk_ModbusReporting = new System.Windows.Forms.CheckBox();
            this.gb_Emulation = new System.Windows.Forms.GroupBox();
            this.btn_Emulation = new System.Windows.Forms.Button();
            this.cb_Emulation = new System.Windows.Forms.ComboBox();
            this.ResetMeterButton = new System.Windows.Forms.Button();
            this.grp_ModbusReporting.SuspendLayout();
            this.gb_Emulation.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_ModbusReporting
            // 
            this.grp_ModbusReporting.Controls.Add(this.btn_ModbusReporting);
            this.grp_ModbusReporting.Controls.Add(this.chk_ModbusReporting);
            this.grp_ModbusReporting.Location = new System.Drawing.Point(3, 61);
            this.grp_ModbusReporting.Name = "grp_ModbusReporting";
            this.grp_ModbusReporting.Size = new System.Drawing.Size(308, 50);
            this.grp_ModbusReporting.TabIndex = 5;
            this.grp_ModbusReporting.TabStop = false;
            this.grp_ModbusReporting.Text = "Modbus Reporting";
            // 
            // btn_ModbusReporting
            // 
            this.btn_ModbusReporting.Location = new System.Drawing.Point(204, 21);
            this.btn_ModbusReporting.Name = "btn_ModbusReporting";
            this.btn_ModbusReporting.Size = new System.Drawing.Size(96, 23);
            this.btn_ModbusReporting.TabIndex = 8;
            this.btn_ModbusReporting.Text = "Apply Changes";
            this.btn_ModbusReporting.UseVisualStyleBackColor = true;
            this.btn_ModbusReporting.Click += new System.EventHandler(this.btn_ModbusReporting_Click);
            // 
            // chk_ModbusReporting
            // 
            this.chk_ModbusReporting.AutoSize = true;
            this.chk_ModbusReporting.Location = new System.Drawing.Point(10, 24);
            this.chk_ModbusReporting.Name = "chk_ModbusReporting";
            this.chk_ModbusReporting.Size = new System.Drawing.Size(190, 17);
            this.chk_ModbusReporting.TabIndex = 0;
            this.chk_ModbusReporting.Text = "Report on Modbus as Secondaries";
            this.chk_ModbusReporting.UseVisualStyleBackColor = true;
            // 
            // gb_Emulation
            // 
            this.gb_Emulation.Controls.Add(this.btn_Emulation);
            this.gb_Emulation.Controls.Add(this.cb_Emulation);
            this.gb_Emulation.Location = new System.Drawing.Point(3, 3);
            this.gb_Emulation.Name = "gb_Emulation";
            this.gb_Emulation.Size = new System.Drawing.Size(308, 50);
            this.gb_Emulation.TabIndex = 4;
            this.gb_Emulation.TabStop = false;
            this.gb_Emulation.Text = "User Map / Emulation";
            // 
            // btn_Emulation
            // 
            this.btn_Emulation.Location = new System.Drawing.Point(204, 20);
            this.btn_Emulation.Name = "btn_Emulation";
            this.btn_Emulation.Size = new System.Drawing.Size(96, 23);
            this.btn_Emulation.TabIndex = 7;
            this.btn_Emulation.Text = "Apply Changes";
            this.btn_Emulation.UseVisualStyleBackColor = true;
            this.btn_Emulation.Click += new System.EventHandler(this.btn_Emulation_Click);
            // 
            // cb_Emulation
            // 
            this.cb_Emulation.FormattingEnabled = true;
            this.cb_Emulation.Items.AddRange(new object[] {
            "User Map",
            "CVM-Mini"});
            this.cb_Emulation.Location = new System.Drawing.Point(10, 21);
            this.cb_Emulation.Name = "cb_Emulation";
            this.cb_Emulation.Size = new System.Drawing.Size(184, 21);
            this.cb_Emulation.TabIndex = 0;
            // 
            // ResetMeterButton
            // 
            this.ResetMeterButton.Location = new System.Drawing.Point(13, 129);
            this.ResetMeterButton.Name = "ResetMeterButton";
            this.ResetMeterButton.Size = new System.Drawing.Size(96, 23);
            this.ResetMeterButton.TabIndex = 9;
            this.ResetMeterButton.Text = "Reset Meter";
            this.ResetMeterButton.UseVisualStyleBackColor = true;
            this.ResetMeterButton.Click += new System.EventHandler(this.ResetMeterButton_Click);
            // 
            // OtherSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ResetMeterButton);
            this.Controls.Add(this.grp_ModbusReporting);
            this.Controls.Add(this.gb_Emulation);
            this.Name = "OtherSettingsUserControl";
            this.Size = new System.Drawing.Size(348, 178);
            this.Load += new System.EventHandler(this.OtherSettingsUserControl_Load);
            this.grp_ModbusReporting.ResumeLayout(false);
            this.grp_ModbusReporting.PerformLayout();
            this.gb_Emulation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp_ModbusReporting;
        private System.Windows.Forms.Button btn_ModbusReporting;
        private System.Windows.Forms.CheckBox chk_ModbusReporting;
        private System.Windows.Forms.GroupBox gb_Emulation;
        private System.Windows.Forms.Button btn_Emulation;
        private System.Windows.Forms.ComboBox cb_Emulation;
        private System.Windows.Forms.Button ResetMeterButton;
    }
}
