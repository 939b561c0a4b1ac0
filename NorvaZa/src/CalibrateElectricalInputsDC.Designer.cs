namespace NorvaZa
{
    partial class CalibrateElectricalInputsDC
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
            SinglePhElecCalibVals singlePhElecCalibVals1 = new SinglePhElecCalibVals();
            SinglePhElecCalibVals singlePhElecCalibVals2 = new SinglePhElecCalibVals();
            this.tab_HighSettings = new System.Windows.Forms.TabPage();
            this.ctrl_ECHigh = new NorvaZa.ElectricalCalibrationCtrlDC();
            this.tab_LowSettings = new System.Windows.Forms.TabPage();
            this.ctrl_ECLow = new NorvaZa.ElectricalCalibrationCtrlDC();
            this.tab_CalibrateSteps = new System.Windows.Forms.TabControl();
            this.tab_HighSettings.SuspendLayout();
            this.tab_LowSettings.SuspendLayout();
            this.tab_CalibrateSteps.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_HighSettings
            // 
            this.tab_HighSettings.Controls.Add(this.ctrl_ECHigh);
            this.tab_HighSettings.Location = new System.Drawing.Point(4, 22);
            this.tab_HighSettings.Name = "tab_HighSettings";
            this.tab_HighSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tab_HighSettings.Size = new System.Drawing.Size(601, 644);
            this.tab_HighSettings.TabIndex = 4;
            this.tab_HighSettings.Text = "High Settings";
            this.tab_HighSettings.UseVisualStyleBackColor = true;
            // 
            // ctrl_ECHigh
            // 
            this.ctrl_ECHigh.Dts305data = null;
            this.ctrl_ECHigh.EnablenextTimerEnabled = true;
            this.ctrl_ECHigh.EnablenextTimerInterval = 10000;
            this.ctrl_ECHigh.Location = new System.Drawing.Point(0, 3);
            this.ctrl_ECHigh.Name = "ctrl_ECHigh";
            singlePhElecCalibVals1.ActivePower = ((long)(0));
            singlePhElecCalibVals1.ActivePowerGain = ((long)(0));
            singlePhElecCalibVals1.ActivePowerOffset = ((long)(0));
            singlePhElecCalibVals1.Current = ((long)(0));
            singlePhElecCalibVals1.CurrentGain = ((long)(0));
            singlePhElecCalibVals1.CurrentOffset = ((long)(0));
            singlePhElecCalibVals1.Frequency = ((long)(0));
            singlePhElecCalibVals1.PhaseCalibration = ((long)(0));
            singlePhElecCalibVals1.ReactivePower = ((long)(0));
            singlePhElecCalibVals1.ReactivePowerGain = ((long)(0));
            singlePhElecCalibVals1.ReactivePowerOffset = ((long)(0));
            singlePhElecCalibVals1.Voltage = ((long)(0));
            singlePhElecCalibVals1.VoltageGain = ((long)(0));
            singlePhElecCalibVals1.VoltageOffset = ((long)(0));
            singlePhElecCalibVals1.ZeroCrossingCount = ((long)(0));
            this.ctrl_ECHigh.PhaseA = singlePhElecCalibVals1;
            this.ctrl_ECHigh.SelectnextTimerEnabled = true;
            this.ctrl_ECHigh.SelectnextTimerInterval = 3000;
            this.ctrl_ECHigh.SetCurrent = 0D;
            this.ctrl_ECHigh.SetVoltage = 0D;
            this.ctrl_ECHigh.Size = new System.Drawing.Size(553, 638);
            this.ctrl_ECHigh.TabIndex = 0;
            this.ctrl_ECHigh.Load += new System.EventHandler(this.ctrl_ECHigh_Load);
            // 
            // tab_LowSettings
            // 
            this.tab_LowSettings.Controls.Add(this.ctrl_ECLow);
            this.tab_LowSettings.Location = new System.Drawing.Point(4, 22);
            this.tab_LowSettings.Name = "tab_LowSettings";
            this.tab_LowSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LowSettings.Size = new System.Drawing.Size(601, 644);
            this.tab_LowSettings.TabIndex = 1;
            this.tab_LowSettings.Text = "Low Settings";
            this.tab_LowSettings.UseVisualStyleBackColor = true;
            // 
            // ctrl_ECLow
            // 
            this.ctrl_ECLow.Dts305data = null;
            this.ctrl_ECLow.EnablenextTimerEnabled = true;
            this.ctrl_ECLow.EnablenextTimerInterval = 10000;
            this.ctrl_ECLow.Location = new System.Drawing.Point(0, 3);
            this.ctrl_ECLow.Name = "ctrl_ECLow";
            singlePhElecCalibVals2.ActivePower = ((long)(0));
            singlePhElecCalibVals2.ActivePowerGain = ((long)(0));
            singlePhElecCalibVals2.ActivePowerOffset = ((long)(0));
            singlePhElecCalibVals2.Current = ((long)(0));
            singlePhElecCalibVals2.CurrentGain = ((long)(0));
            singlePhElecCalibVals2.CurrentOffset = ((long)(0));
            singlePhElecCalibVals2.Frequency = ((long)(0));
            singlePhElecCalibVals2.PhaseCalibration = ((long)(0));
            singlePhElecCalibVals2.ReactivePower = ((long)(0));
            singlePhElecCalibVals2.ReactivePowerGain = ((long)(0));
            singlePhElecCalibVals2.ReactivePowerOffset = ((long)(0));
            singlePhElecCalibVals2.Voltage = ((long)(0));
            singlePhElecCalibVals2.VoltageGain = ((long)(0));
            singlePhElecCalibVals2.VoltageOffset = ((long)(0));
            singlePhElecCalibVals2.ZeroCrossingCount = ((long)(0));
            this.ctrl_ECLow.PhaseA = singlePhElecCalibVals2;
            this.ctrl_ECLow.SelectnextTimerEnabled = true;
            this.ctrl_ECLow.SelectnextTimerInterval = 3000;
            this.ctrl_ECLow.SetCurrent = 0D;
            this.ctrl_ECLow.SetVoltage = 0D;
            this.ctrl_ECLow.Size = new System.Drawing.Size(553, 645);
            this.ctrl_ECLow.TabIndex = 0;
            this.ctrl_ECLow.Load += new System.EventHandler(this.ctrl_ECLow_Load);
            // 
            // tab_CalibrateSteps
            // 
            this.tab_CalibrateSteps.Controls.Add(this.tab_LowSettings);
            this.tab_CalibrateSteps.Controls.Add(this.tab_HighSettings);
            this.tab_CalibrateSteps.Location = new System.Drawing.Point(3, 3);
            this.tab_CalibrateSteps.Name = "tab_CalibrateSteps";
            this.tab_CalibrateSteps.SelectedIndex = 0;
            this.tab_CalibrateSteps.Size = new System.Drawing.Size(609, 670);
            this.tab_CalibrateSteps.TabIndex = 0;
            this.tab_CalibrateSteps.SelectedIndexChanged += new System.EventHandler(this.tab_CalibrateSteps_SelectedIndexChanged);
            // 
            // CalibrateElectricalInputsDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tab_CalibrateSteps);
            this.Name = "CalibrateElectricalInputsDC";
            this.Size = new System.Drawing.Size(615, 673);
            this.Load += new System.EventHandler(this.CalibrateElectricalInputs_Load);
            this.tab_HighSettings.ResumeLayout(false);
            this.tab_LowSettings.ResumeLayout(false);
            this.tab_CalibrateSteps.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tab_HighSettings;
        private System.Windows.Forms.TabPage tab_LowSettings;
        private ElectricalCalibrationCtrlDC ctrl_ECLow;
        private System.Windows.Forms.TabControl tab_CalibrateSteps;
        private ElectricalCalibrationCtrlDC ctrl_ECHigh;


    }
}
