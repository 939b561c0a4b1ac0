using System;
using DTSCommon;

namespace NorvaZa
{
    public partial class Calibrate2Steps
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
            ThreePhElecCalib threePhElecCalib1 = new ThreePhElecCalib();
            SinglePhElecCalibVals singlePhElecCalibVals1 = new SinglePhElecCalibVals();
            SinglePhElecCalibVals singlePhElecCalibVals2 = new SinglePhElecCalibVals();
            SinglePhElecCalibVals singlePhElecCalibVals3 = new SinglePhElecCalibVals();
            ThreePhElecCalib threePhElecCalib2 = new ThreePhElecCalib();
            SinglePhElecCalibVals singlePhElecCalibVals4 = new SinglePhElecCalibVals();
            SinglePhElecCalibVals singlePhElecCalibVals5 = new SinglePhElecCalibVals();
            SinglePhElecCalibVals singlePhElecCalibVals6 = new SinglePhElecCalibVals();
            this.tab_UnityPF = new System.Windows.Forms.TabPage();
            this.ctrl_ECUnityPF = new NorvaZa.ElectricalCalibrationCtrlAC2();
            this.tab_CalibrateSteps = new System.Windows.Forms.TabControl();
            this.tab_Lag60 = new System.Windows.Forms.TabPage();
            this.ctrl_ECLag60 = new NorvaZa.ElectricalCalibrationCtrlAC2();
            this.tab_UnityPF.SuspendLayout();
            this.tab_CalibrateSteps.SuspendLayout();
            this.tab_Lag60.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_UnityPF
            // 
            this.tab_UnityPF.Controls.Add(this.ctrl_ECUnityPF);
            this.tab_UnityPF.Location = new System.Drawing.Point(4, 22);
            this.tab_UnityPF.Name = "tab_UnityPF";
            this.tab_UnityPF.Padding = new System.Windows.Forms.Padding(3);
            this.tab_UnityPF.Size = new System.Drawing.Size(601, 644);
            this.tab_UnityPF.TabIndex = 1;
            this.tab_UnityPF.Text = "Unity PF";
            this.tab_UnityPF.UseVisualStyleBackColor = true;
            // 
            // ctrl_ECUnityPF
            // 
            this.ctrl_ECUnityPF.Dts305data = null;
            this.ctrl_ECUnityPF.EnablenextTimerEnabled = true;
            this.ctrl_ECUnityPF.EnablenextTimerInterval = 10000;
            this.ctrl_ECUnityPF.Location = new System.Drawing.Point(0, 3);
            this.ctrl_ECUnityPF.Name = "ctrl_ECUnityPF";
            threePhElecCalib1.Dts305 = null;
            singlePhElecCalibVals1.ActivePower = 0;
            singlePhElecCalibVals1.ActivePowerGain = 0;
            singlePhElecCalibVals1.ActivePowerOffset = 0;
            singlePhElecCalibVals1.Current = 0;
            singlePhElecCalibVals1.CurrentGain = 0;
            singlePhElecCalibVals1.CurrentOffset = 0;
            singlePhElecCalibVals1.Frequency = 0;
            singlePhElecCalibVals1.PhaseCalibration = 0;
            singlePhElecCalibVals1.ReactivePower = 0;
            singlePhElecCalibVals1.ReactivePowerGain = 0;
            singlePhElecCalibVals1.ReactivePowerOffset = 0;
            singlePhElecCalibVals1.Voltage = 0;
            singlePhElecCalibVals1.VoltageGain = 0;
            singlePhElecCalibVals1.VoltageOffset = 0;
            singlePhElecCalibVals1.ZeroCrossingCount = 0;
            threePhElecCalib1.PhA = singlePhElecCalibVals1;
            singlePhElecCalibVals2.ActivePower = 0;
            singlePhElecCalibVals2.ActivePowerGain = 0;
            singlePhElecCalibVals2.ActivePowerOffset = 0;
            singlePhElecCalibVals2.Current = 0;
            singlePhElecCalibVals2.CurrentGain = 0;
            singlePhElecCalibVals2.CurrentOffset = 0;
            singlePhElecCalibVals2.Frequency = 0;
            singlePhElecCalibVals2.PhaseCalibration = 0;
            singlePhElecCalibVals2.ReactivePower = 0;
            singlePhElecCalibVals2.ReactivePowerGain = 0;
            singlePhElecCalibVals2.ReactivePowerOffset = 0;
            singlePhElecCalibVals2.Voltage = 0;
            singlePhElecCalibVals2.VoltageGain = 0;
            singlePhElecCalibVals2.VoltageOffset = 0;
            singlePhElecCalibVals2.ZeroCrossingCount = 0;
            threePhElecCalib1.PhB = singlePhElecCalibVals2;
            singlePhElecCalibVals3.ActivePower = 0;
            singlePhElecCalibVals3.ActivePowerGain = 0;
            singlePhElecCalibVals3.ActivePowerOffset = 0;
            singlePhElecCalibVals3.Current = 0;
            singlePhElecCalibVals3.CurrentGain = 0;
            singlePhElecCalibVals3.CurrentOffset = 0;
            singlePhElecCalibVals3.Frequency = 0;
            singlePhElecCalibVals3.PhaseCalibration = 0;
            singlePhElecCalibVals3.ReactivePower = 0;
            singlePhElecCalibVals3.ReactivePowerGain = 0;
            singlePhElecCalibVals3.ReactivePowerOffset = 0;
            singlePhElecCalibVals3.Voltage = 0;
            singlePhElecCalibVals3.VoltageGain = 0;
            singlePhElecCalibVals3.VoltageOffset = 0;
            singlePhElecCalibVals3.ZeroCrossingCount = 0;
            threePhElecCalib1.PhC = singlePhElecCalibVals3;
            this.ctrl_ECUnityPF.Phval = threePhElecCalib1;
            this.ctrl_ECUnityPF.SelectnextTimerEnabled = true;
            this.ctrl_ECUnityPF.SelectnextTimerInterval = 3000;
            this.ctrl_ECUnityPF.SetAngle = 0;
            this.ctrl_ECUnityPF.SetCurrent = 0;
            this.ctrl_ECUnityPF.SetVoltage = 0;
            this.ctrl_ECUnityPF.Size = new System.Drawing.Size(553, 645);
            this.ctrl_ECUnityPF.TabIndex = 0;
            this.ctrl_ECUnityPF.Load += new System.EventHandler(this.ctrl_ECUnityPF_Load);
            // 
            // tab_CalibrateSteps
            // 
            this.tab_CalibrateSteps.Controls.Add(this.tab_UnityPF);
            this.tab_CalibrateSteps.Controls.Add(this.tab_Lag60);
            this.tab_CalibrateSteps.Location = new System.Drawing.Point(3, 3);
            this.tab_CalibrateSteps.Name = "tab_CalibrateSteps";
            this.tab_CalibrateSteps.SelectedIndex = 0;
            this.tab_CalibrateSteps.Size = new System.Drawing.Size(609, 670);
            this.tab_CalibrateSteps.TabIndex = 0;
            this.tab_CalibrateSteps.SelectedIndexChanged += new System.EventHandler(this.tab_CalibrateSteps_SelectedIndexChanged);
            // 
            // tab_Lag60
            // 
            this.tab_Lag60.Controls.Add(this.ctrl_ECLag60);
            this.tab_Lag60.Location = new System.Drawing.Point(4, 22);
            this.tab_Lag60.Name = "tab_Lag60";
            this.tab_Lag60.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Lag60.Size = new System.Drawing.Size(601, 644);
            this.tab_Lag60.TabIndex = 0;
            this.tab_Lag60.Text = "Lag 60";
            this.tab_Lag60.UseVisualStyleBackColor = true;
            // 
            // ctrl_ECLag60
            // 
            this.ctrl_ECLag60.Dts305data = null;
            this.ctrl_ECLag60.EnablenextTimerEnabled = true;
            this.ctrl_ECLag60.EnablenextTimerInterval = 10000;
            this.ctrl_ECLag60.Location = new System.Drawing.Point(-1, 0);
            this.ctrl_ECLag60.Name = "ctrl_ECLag60";
            threePhElecCalib2.Dts305 = null;
            singlePhElecCalibVals4.ActivePower = 0;
            singlePhElecCalibVals4.ActivePowerGain = 0;
            singlePhElecCalibVals4.ActivePowerOffset = 0;
            singlePhElecCalibVals4.Current = 0;
            singlePhElecCalibVals4.CurrentGain = 0;
            singlePhElecCalibVals4.CurrentOffset = 0;
            singlePhElecCalibVals4.Frequency = 0;
            singlePhElecCalibVals4.PhaseCalibration = 0;
            singlePhElecCalibVals4.ReactivePower = 0;
            singlePhElecCalibVals4.ReactivePowerGain = 0;
            singlePhElecCalibVals4.ReactivePowerOffset = 0;
            singlePhElecCalibVals4.Voltage = 0;
            singlePhElecCalibVals4.VoltageGain = 0;
            singlePhElecCalibVals4.VoltageOffset = 0;
            singlePhElecCalibVals4.ZeroCrossingCount = 0;
            threePhElecCalib2.PhA = singlePhElecCalibVals4;
            singlePhElecCalibVals5.ActivePower = 0;
            singlePhElecCalibVals5.ActivePowerGain = 0;
            singlePhElecCalibVals5.ActivePowerOffset = 0;
            singlePhElecCalibVals5.Current = 0;
            singlePhElecCalibVals5.CurrentGain = 0;
            singlePhElecCalibVals5.CurrentOffset = 0;
            singlePhElecCalibVals5.Frequency = 0;
            singlePhElecCalibVals5.PhaseCalibration = 0;
            singlePhElecCalibVals5.ReactivePower = 0;
            singlePhElecCalibVals5.ReactivePowerGain = 0;
            singlePhElecCalibVals5.ReactivePowerOffset = 0;
            singlePhElecCalibVals5.Voltage = 0;
            singlePhElecCalibVals5.VoltageGain = 0;
            singlePhElecCalibVals5.VoltageOffset = 0;
            singlePhElecCalibVals5.ZeroCrossingCount = 0;
            threePhElecCalib2.PhB = singlePhElecCalibVals5;
            singlePhElecCalibVals6.ActivePower = 0;
            singlePhElecCalibVals6.ActivePowerGain = 0;
            singlePhElecCalibVals6.ActivePowerOffset = 0;
            singlePhElecCalibVals6.Current = 0;
            singlePhElecCalibVals6.CurrentGain = 0;
            singlePhElecCalibVals6.CurrentOffset = 0;
            singlePhElecCalibVals6.Frequency = 0;
            singlePhElecCalibVals6.PhaseCalibration = 0;
            singlePhElecCalibVals6.ReactivePower = 0;
            singlePhElecCalibVals6.ReactivePowerGain = 0;
            singlePhElecCalibVals6.ReactivePowerOffset = 0;
            singlePhElecCalibVals6.Voltage = 0;
            singlePhElecCalibVals6.VoltageGain = 0;
            singlePhElecCalibVals6.VoltageOffset = 0;
            singlePhElecCalibVals6.ZeroCrossingCount = 0;
            threePhElecCalib2.PhC = singlePhElecCalibVals6;
            this.ctrl_ECLag60.Phval = threePhElecCalib2;
            this.ctrl_ECLag60.SelectnextTimerEnabled = true;
            this.ctrl_ECLag60.SelectnextTimerInterval = 3000;
            this.ctrl_ECLag60.SetAngle = 0;
            this.ctrl_ECLag60.SetCurrent = 0;
            this.ctrl_ECLag60.SetVoltage = 0;
            this.ctrl_ECLag60.Size = new System.Drawing.Size(553, 638);
            this.ctrl_ECLag60.TabIndex = 0;
            this.ctrl_ECLag60.Load += new System.EventHandler(this.ctrl_ECLag60_Load);
            // 
            // Calibrate2Steps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tab_CalibrateSteps);
            this.Name = "Calibrate2Steps";
            this.Size = new System.Drawing.Size(615, 673);
            this.Load += new System.EventHandler(this.CalibrateElectricalInputs_Load);
            this.tab_UnityPF.ResumeLayout(false);
            this.tab_CalibrateSteps.ResumeLayout(false);
            this.tab_Lag60.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
