namespace NorvaZa
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CalibrateElectricalInputsAC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ThreePhElecCalib ownerDrawLabel1 = new ThreePhElecCalib();
            ThreePhElecCalib ownerDrawLabel2 = new ThreePhElecCalib();
            ThreePhElecCalib ownerDrawLabel3 = new ThreePhElecCalib();
            ThreePhElecCalib ownerDrawLabel4 = new ThreePhElecCalib();
            ThreePhElecCalib ownerDrawLabel5 = new ThreePhElecCalib();
            this.tab_lag90 = new TabPage();
            this.ctrl_EC90lag = new ElectricalCalibrationCtrlAC2();
            this.tab_UnityPF = new TabPage();
            this.ctrl_EC1PF = new ElectricalCalibrationCtrlAC2();
            this.tab_Low = new TabPage();
            this.ctrl_ECLow = new ElectricalCalibrationCtrlAC2();
            this.tab_CalibrateSteps = new TabControl();
            this.tab_Nominal = new TabPage();
            this.ctrl_ECNominal = new ElectricalCalibrationCtrlAC2();
            this.tab_lag60 = new TabPage();
            this.ctrl_EC60lag = new ElectricalCalibrationCtrlAC2();
            this.tab_lag90.SuspendLayout();
            this.tab_UnityPF.SuspendLayout();
            this.tab_Low.SuspendLayout();
            this.tab_CalibrateSteps.SuspendLayout();
            this.tab_Nominal.SuspendLayout();
            this.tab_lag60.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_lag90
            // 
            this.tab_lag90.Controls.Add(this.ctrl_EC90lag);
            this.tab_lag90.Location = new System.Drawing.Point(4, 22);
            this.tab_lag90.Name = "tab_lag90";
            this.tab_lag90.Padding = new System.Windows.Forms.Padding(3);
            this.tab_lag90.Size = new System.Drawing.Size(601, 644);
            this.tab_lag90.TabIndex = 4;
            this.tab_lag90.Text = "90° Lagging";
            this.tab_lag90.UseVisualStyleBackColor = true;
            this.tab_lag90.Click += new System.EventHandler(this.tab_lag90_Click);
            // 
            // ctrl_EC90lag
            // 
            this.ctrl_EC90lag.Dts305data = null;
            this.ctrl_EC90lag.Location = new System.Drawing.Point(0, 3);
            this.ctrl_EC90lag.Name = "ctrl_EC90lag";
            ownerDrawLabel2.PhA.ActivePower = 0;
            ownerDrawLabel2.PhA.ActivePowerGain = 0;
            ownerDrawLabel2.PhA.ActivePowerOffset = 0;
            ownerDrawLabel2.PhA.Current = 0;
            ownerDrawLabel2.PhA.CurrentGain = 0;
            ownerDrawLabel2.PhA.CurrentOffset = 0;
            ownerDrawLabel2.PhA.Frequency = 0;
            ownerDrawLabel2.PhA.PhaseCalibration = 0;
            ownerDrawLabel2.PhA.ReactivePower = 0;
            ownerDrawLabel2.PhA.ReactivePowerGain = 0;
            ownerDrawLabel2.PhA.ReactivePowerOffset = 0;
            ownerDrawLabel2.PhA.Voltage = 0;
            ownerDrawLabel2.PhA.VoltageGain = 0;
            ownerDrawLabel2.PhA.VoltageOffset = 0;
            ownerDrawLabel2.PhA.ZeroCrossingCount = 0;
            ownerDrawLabel2.PhB.ActivePower = 0;
            ownerDrawLabel2.PhB.ActivePowerGain = 0;
            ownerDrawLabel2.PhB.ActivePowerOffset = 0;
            ownerDrawLabel2.PhB.Current = 0;
            ownerDrawLabel2.PhB.CurrentGain = 0;
            ownerDrawLabel2.PhB.CurrentOffset = 0;
            ownerDrawLabel2.PhB.Frequency = 0;
            ownerDrawLabel2.PhB.PhaseCalibration = 0;
            ownerDrawLabel2.PhB.ReactivePower = 0;
            ownerDrawLabel2.PhB.ReactivePowerGain = 0;
            ownerDrawLabel2.PhB.ReactivePowerOffset = 0;
            ownerDrawLabel2.PhB.Voltage = 0;
            ownerDrawLabel2.PhB.VoltageGain = 0;
            ownerDrawLabel2.PhB.VoltageOffset = 0;
            ownerDrawLabel2.PhB.ZeroCrossingCount = 0;
            ownerDrawLabel2.PhC.ActivePower = 0;
            ownerDrawLabel2.PhC.ActivePowerGain = 0;
            ownerDrawLabel2.PhC.ActivePowerOffset = 0;
            ownerDrawLabel2.PhC.Current = 0;
            ownerDrawLabel2.PhC.CurrentGain = 0;
            ownerDrawLabel2.PhC.CurrentOffset = 0;
            ownerDrawLabel2.PhC.Frequency = 0;
            ownerDrawLabel2.PhC.PhaseCalibration = 0;
            ownerDrawLabel2.PhC.ReactivePower = 0;
            ownerDrawLabel2.PhC.ReactivePowerGain = 0;
            ownerDrawLabel2.PhC.ReactivePowerOffset = 0;
            ownerDrawLabel2.PhC.Voltage = 0;
            ownerDrawLabel2.PhC.VoltageGain = 0;
            ownerDrawLabel2.PhC.VoltageOffset = 0;
            ownerDrawLabel2.PhC.ZeroCrossingCount = 0;
            this.ctrl_EC90lag.SetAngle = 0D;
            this.ctrl_EC90lag.SetCurrent = 0D;
            this.ctrl_EC90lag.SetVoltage = 0D;
            this.ctrl_EC90lag.Size = new System.Drawing.Size(553, 638);
            this.ctrl_EC90lag.TabIndex = 0;
            this.ctrl_EC90lag.Load += new System.EventHandler(this.ctrl_EC90lag_Load);
            // 
            // tab_UnityPF
            // 
            this.tab_UnityPF.Controls.Add(this.ctrl_EC1PF);
            this.tab_UnityPF.Location = new System.Drawing.Point(4, 22);
            this.tab_UnityPF.Name = "tab_UnityPF";
            this.tab_UnityPF.Padding = new System.Windows.Forms.Padding(3);
            this.tab_UnityPF.Size = new System.Drawing.Size(601, 644);
            this.tab_UnityPF.TabIndex = 2;
            this.tab_UnityPF.Text = "Unity Power Factor";
            this.tab_UnityPF.UseVisualStyleBackColor = true;
            this.tab_UnityPF.Click += new System.EventHandler(this.tab_UnityPF_Click);
            // 
            // ctrl_EC1PF
            // 
            this.ctrl_EC1PF.Dts305data = null;
            this.ctrl_EC1PF.Location = new System.Drawing.Point(0, 0);
            this.ctrl_EC1PF.Name = "ctrl_EC1PF";
            ownerDrawLabel4.PhA.ActivePower = 0;
            ownerDrawLabel4.PhA.ActivePowerGain = 0;
            ownerDrawLabel4.PhA.ActivePowerOffset = 0;
            ownerDrawLabel4.PhA.Current = 0;
            ownerDrawLabel4.PhA.CurrentGain = 0;
            ownerDrawLabel4.PhA.CurrentOffset = 0;
            ownerDrawLabel4.PhA.Frequency = 0;
            ownerDrawLabel4.PhA.PhaseCalibration = 0;
            ownerDrawLabel4.PhA.ReactivePower = 0;
            ownerDrawLabel4.PhA.ReactivePowerGain = 0;
            ownerDrawLabel4.PhA.ReactivePowerOffset = 0;
            ownerDrawLabel4.PhA.Voltage = 0;
            ownerDrawLabel4.PhA.VoltageGain = 0;
            ownerDrawLabel4.PhA.VoltageOffset = 0;
            ownerDrawLabel4.PhA.ZeroCrossingCount = 0;
            ownerDrawLabel4.PhB.ActivePower = 0;
            ownerDrawLabel4.PhB.ActivePowerGain = 0;
            ownerDrawLabel4.PhB.ActivePowerOffset = 0;
            ownerDrawLabel4.PhB.Current = 0;
            ownerDrawLabel4.PhB.CurrentGain = 0;
            ownerDrawLabel4.PhB.CurrentOffset = 0;
            ownerDrawLabel4.PhB.Frequency = 0;
            ownerDrawLabel4.PhB.PhaseCalibration = 0;
            ownerDrawLabel4.PhB.ReactivePower = 0;
            ownerDrawLabel4.PhB.ReactivePowerGain = 0;
            ownerDrawLabel4.PhB.ReactivePowerOffset = 0;
            ownerDrawLabel4.PhB.Voltage = 0;
            ownerDrawLabel4.PhB.VoltageGain = 0;
            ownerDrawLabel4.PhB.VoltageOffset = 0;
            ownerDrawLabel4.PhB.ZeroCrossingCount = 0;
            ownerDrawLabel4.PhC.ActivePower = 0;
            ownerDrawLabel4.PhC.ActivePowerGain = 0;
            ownerDrawLabel4.PhC.ActivePowerOffset = 0;
            ownerDrawLabel4.PhC.Current = 0;
            ownerDrawLabel4.PhC.CurrentGain = 0;
            ownerDrawLabel4.PhC.CurrentOffset = 0;
            ownerDrawLabel4.PhC.Frequency = 0;
            ownerDrawLabel4.PhC.PhaseCalibration = 0;
            ownerDrawLabel4.PhC.ReactivePower = 0;
            ownerDrawLabel4.PhC.ReactivePowerGain = 0;
            ownerDrawLabel4.PhC.ReactivePowerOffset = 0;
            ownerDrawLabel4.PhC.Voltage = 0;
            ownerDrawLabel4.PhC.VoltageGain = 0;
            ownerDrawLabel4.PhC.VoltageOffset = 0;
            ownerDrawLabel4.PhC.ZeroCrossingCount = 0;
            this.ctrl_EC1PF.SetAngle = 0D;
            this.ctrl_EC1PF.SetCurrent = 0D;
            this.ctrl_EC1PF.SetVoltage = 0D;
            this.ctrl_EC1PF.Size = new System.Drawing.Size(553, 641);
            this.ctrl_EC1PF.TabIndex = 0;
            this.ctrl_EC1PF.Load += new System.EventHandler(this.ctrl_EC1PF_Load);
            // 
            // tab_Low
            // 
            this.tab_Low.Controls.Add(this.ctrl_ECLow);
            this.tab_Low.Location = new System.Drawing.Point(4, 22);
            this.tab_Low.Name = "tab_Low";
            this.tab_Low.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Low.Size = new System.Drawing.Size(601, 644);
            this.tab_Low.TabIndex = 1;
            this.tab_Low.Text = "Low Settings";
            this.tab_Low.UseVisualStyleBackColor = true;
            this.tab_Low.Click += new System.EventHandler(this.tab_Low_Click);
            // 
            // ctrl_ECLow
            // 
            this.ctrl_ECLow.Dts305data = null;
            this.ctrl_ECLow.Location = new System.Drawing.Point(0, 3);
            this.ctrl_ECLow.Name = "ctrl_ECLow";
            ownerDrawLabel1.PhA.ActivePower = 0;
            ownerDrawLabel1.PhA.ActivePowerGain = 0;
            ownerDrawLabel1.PhA.ActivePowerOffset = 0;
            ownerDrawLabel1.PhA.Current = 0;
            ownerDrawLabel1.PhA.CurrentGain = 0;
            ownerDrawLabel1.PhA.CurrentOffset = 0;
            ownerDrawLabel1.PhA.Frequency = 0;
            ownerDrawLabel1.PhA.PhaseCalibration = 0;
            ownerDrawLabel1.PhA.ReactivePower = 0;
            ownerDrawLabel1.PhA.ReactivePowerGain = 0;
            ownerDrawLabel1.PhA.ReactivePowerOffset = 0;
            ownerDrawLabel1.PhA.Voltage = 0;
            ownerDrawLabel1.PhA.VoltageGain = 0;
            ownerDrawLabel1.PhA.VoltageOffset = 0;
            ownerDrawLabel1.PhA.ZeroCrossingCount = 0;
            ownerDrawLabel1.PhB.ActivePower = 0;
            ownerDrawLabel1.PhB.ActivePowerGain = 0;
            ownerDrawLabel1.PhB.ActivePowerOffset = 0;
            ownerDrawLabel1.PhB.Current = 0;
            ownerDrawLabel1.PhB.CurrentGain = 0;
            ownerDrawLabel1.PhB.CurrentOffset = 0;
            ownerDrawLabel1.PhB.Frequency = 0;
            ownerDrawLabel1.PhB.PhaseCalibration = 0;
            ownerDrawLabel1.PhB.ReactivePower = 0;
            ownerDrawLabel1.PhB.ReactivePowerGain = 0;
            ownerDrawLabel1.PhB.ReactivePowerOffset = 0;
            ownerDrawLabel1.PhB.Voltage = 0;
            ownerDrawLabel1.PhB.VoltageGain = 0;
            ownerDrawLabel1.PhB.VoltageOffset = 0;
            ownerDrawLabel1.PhB.ZeroCrossingCount = 0;
            ownerDrawLabel1.PhC.ActivePower = 0;
            ownerDrawLabel1.PhC.ActivePowerGain = 0;
            ownerDrawLabel1.PhC.ActivePowerOffset = 0;
            ownerDrawLabel1.PhC.Current = 0;
            ownerDrawLabel1.PhC.CurrentGain = 0;
            ownerDrawLabel1.PhC.CurrentOffset = 0;
            ownerDrawLabel1.PhC.Frequency = 0;
            ownerDrawLabel1.PhC.PhaseCalibration = 0;
            ownerDrawLabel1.PhC.ReactivePower = 0;
            ownerDrawLabel1.PhC.ReactivePowerGain = 0;
            ownerDrawLabel1.PhC.ReactivePowerOffset = 0;
            ownerDrawLabel1.PhC.Voltage = 0;
            ownerDrawLabel1.PhC.VoltageGain = 0;
            ownerDrawLabel1.PhC.VoltageOffset = 0;
            ownerDrawLabel1.PhC.ZeroCrossingCount = 0;
            this.ctrl_ECLow.SetAngle = 0D;
            this.ctrl_ECLow.SetCurrent = 0D;
            this.ctrl_ECLow.SetVoltage = 0D;
            this.ctrl_ECLow.Size = new System.Drawing.Size(553, 645);
            this.ctrl_ECLow.TabIndex = 0;
            this.ctrl_ECLow.Load += new System.EventHandler(this.ctrl_ECLow_Load);
            // 
            // tab_CalibrateSteps
            // 
            this.tab_CalibrateSteps.Controls.Add(this.tab_Low);
            this.tab_CalibrateSteps.Controls.Add(this.tab_lag90);
            this.tab_CalibrateSteps.Controls.Add(this.tab_lag60);
            this.tab_CalibrateSteps.Controls.Add(this.tab_UnityPF);
            this.tab_CalibrateSteps.Controls.Add(this.tab_Nominal);
            this.tab_CalibrateSteps.Location = new System.Drawing.Point(3, 3);
            this.tab_CalibrateSteps.Name = "tab_CalibrateSteps";
            this.tab_CalibrateSteps.SelectedIndex = 0;
            this.tab_CalibrateSteps.Size = new System.Drawing.Size(609, 670);
            this.tab_CalibrateSteps.TabIndex = 0;
            this.tab_CalibrateSteps.SelectedIndexChanged += new System.EventHandler(this.tab_CalibrateSteps_SelectedIndexChanged);
            // 
            // tab_Nominal
            // 
            this.tab_Nominal.Controls.Add(this.ctrl_ECNominal);
            this.tab_Nominal.Location = new System.Drawing.Point(4, 22);
            this.tab_Nominal.Name = "tab_Nominal";
            this.tab_Nominal.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Nominal.Size = new System.Drawing.Size(601, 644);
            this.tab_Nominal.TabIndex = 0;
            this.tab_Nominal.Text = "High Settings";
            this.tab_Nominal.UseVisualStyleBackColor = true;
            this.tab_Nominal.Click += new System.EventHandler(this.tab_Nominal_Click);
            // 
            // ctrl_ECNominal
            // 
            this.ctrl_ECNominal.Dts305data = null;
            this.ctrl_ECNominal.Location = new System.Drawing.Point(-1, 0);
            this.ctrl_ECNominal.Name = "ctrl_ECNominal";
            ownerDrawLabel5.PhA.ActivePower = 0;
            ownerDrawLabel5.PhA.ActivePowerGain = 0;
            ownerDrawLabel5.PhA.ActivePowerOffset = 0;
            ownerDrawLabel5.PhA.Current = 0;
            ownerDrawLabel5.PhA.CurrentGain = 0;
            ownerDrawLabel5.PhA.CurrentOffset = 0;
            ownerDrawLabel5.PhA.Frequency = 0;
            ownerDrawLabel5.PhA.PhaseCalibration = 0;
            ownerDrawLabel5.PhA.ReactivePower = 0;
            ownerDrawLabel5.PhA.ReactivePowerGain = 0;
            ownerDrawLabel5.PhA.ReactivePowerOffset = 0;
            ownerDrawLabel5.PhA.Voltage = 0;
            ownerDrawLabel5.PhA.VoltageGain = 0;
            ownerDrawLabel5.PhA.VoltageOffset = 0;
            ownerDrawLabel5.PhA.ZeroCrossingCount = 0;
            ownerDrawLabel5.PhB.ActivePower = 0;
            ownerDrawLabel5.PhB.ActivePowerGain = 0;
            ownerDrawLabel5.PhB.ActivePowerOffset = 0;
            ownerDrawLabel5.PhB.Current = 0;
            ownerDrawLabel5.PhB.CurrentGain = 0;
            ownerDrawLabel5.PhB.CurrentOffset = 0;
            ownerDrawLabel5.PhB.Frequency = 0;
            ownerDrawLabel5.PhB.PhaseCalibration = 0;
            ownerDrawLabel5.PhB.ReactivePower = 0;
            ownerDrawLabel5.PhB.ReactivePowerGain = 0;
            ownerDrawLabel5.PhB.ReactivePowerOffset = 0;
            ownerDrawLabel5.PhB.Voltage = 0;
            ownerDrawLabel5.PhB.VoltageGain = 0;
            ownerDrawLabel5.PhB.VoltageOffset = 0;
            ownerDrawLabel5.PhB.ZeroCrossingCount = 0;
            ownerDrawLabel5.PhC.ActivePower = 0;
            ownerDrawLabel5.PhC.ActivePowerGain = 0;
            ownerDrawLabel5.PhC.ActivePowerOffset = 0;
            ownerDrawLabel5.PhC.Current = 0;
            ownerDrawLabel5.PhC.CurrentGain = 0;
            ownerDrawLabel5.PhC.CurrentOffset = 0;
            ownerDrawLabel5.PhC.Frequency = 0;
            ownerDrawLabel5.PhC.PhaseCalibration = 0;
            ownerDrawLabel5.PhC.ReactivePower = 0;
            ownerDrawLabel5.PhC.ReactivePowerGain = 0;
            ownerDrawLabel5.PhC.ReactivePowerOffset = 0;
            ownerDrawLabel5.PhC.Voltage = 0;
            ownerDrawLabel5.PhC.VoltageGain = 0;
            ownerDrawLabel5.PhC.VoltageOffset = 0;
            ownerDrawLabel5.PhC.ZeroCrossingCount = 0;
            this.ctrl_ECNominal.SetAngle = 0D;
            this.ctrl_ECNominal.SetCurrent = 0D;
            this.ctrl_ECNominal.SetVoltage = 0D;
            this.ctrl_ECNominal.Size = new System.Drawing.Size(553, 638);
            this.ctrl_ECNominal.TabIndex = 0;
            this.ctrl_ECNominal.Load += new System.EventHandler(this.ctrl_ECNominal_Load);
            // 
            // tab_lag60
            // 
            this.tab_lag60.Controls.Add(this.ctrl_EC60lag);
            this.tab_lag60.Location = new System.Drawing.Point(4, 22);
            this.tab_lag60.Name = "tab_lag60";
            this.tab_lag60.Padding = new System.Windows.Forms.Padding(3);
            this.tab_lag60.Size = new System.Drawing.Size(601, 644);
            this.tab_lag60.TabIndex = 5;
            this.tab_lag60.Text = "60° Lagging";
            this.tab_lag60.UseVisualStyleBackColor = true;
            // 
            // ctrl_EC60lag
            // 
            this.ctrl_EC60lag.Dts305data = null;
            this.ctrl_EC60lag.Location = new System.Drawing.Point(0, 0);
            this.ctrl_EC60lag.Name = "ctrl_EC60lag";
            ownerDrawLabel3.PhA.ActivePower = 0;
            ownerDrawLabel3.PhA.ActivePowerGain = 0;
            ownerDrawLabel3.PhA.ActivePowerOffset = 0;
            ownerDrawLabel3.PhA.Current = 0;
            ownerDrawLabel3.PhA.CurrentGain = 0;
            ownerDrawLabel3.PhA.CurrentOffset = 0;
            ownerDrawLabel3.PhA.Frequency = 0;
            ownerDrawLabel3.PhA.PhaseCalibration = 0;
            ownerDrawLabel3.PhA.ReactivePower = 0;
            ownerDrawLabel3.PhA.ReactivePowerGain = 0;
            ownerDrawLabel3.PhA.ReactivePowerOffset = 0;
            ownerDrawLabel3.PhA.Voltage = 0;
            ownerDrawLabel3.PhA.VoltageGain = 0;
            ownerDrawLabel3.PhA.VoltageOffset = 0;
            ownerDrawLabel3.PhA.ZeroCrossingCount = 0;
            ownerDrawLabel3.PhB.ActivePower = 0;
            ownerDrawLabel3.PhB.ActivePowerGain = 0;
            ownerDrawLabel3.PhB.ActivePowerOffset = 0;
            ownerDrawLabel3.PhB.Current = 0;
            ownerDrawLabel3.PhB.CurrentGain = 0;
            ownerDrawLabel3.PhB.CurrentOffset = 0;
            ownerDrawLabel3.PhB.Frequency = 0;
            ownerDrawLabel3.PhB.PhaseCalibration = 0;
            ownerDrawLabel3.PhB.ReactivePower = 0;
            ownerDrawLabel3.PhB.ReactivePowerGain = 0;
            ownerDrawLabel3.PhB.ReactivePowerOffset = 0;
            ownerDrawLabel3.PhB.Voltage = 0;
            ownerDrawLabel3.PhB.VoltageGain = 0;
            ownerDrawLabel3.PhB.VoltageOffset = 0;
            ownerDrawLabel3.PhB.ZeroCrossingCount = 0;
            ownerDrawLabel3.PhC.ActivePower = 0;
            ownerDrawLabel3.PhC.ActivePowerGain = 0;
            ownerDrawLabel3.PhC.ActivePowerOffset = 0;
            ownerDrawLabel3.PhC.Current = 0;
            ownerDrawLabel3.PhC.CurrentGain = 0;
            ownerDrawLabel3.PhC.CurrentOffset = 0;
            ownerDrawLabel3.PhC.Frequency = 0;
            ownerDrawLabel3.PhC.PhaseCalibration = 0;
            ownerDrawLabel3.PhC.ReactivePower = 0;
            ownerDrawLabel3.PhC.ReactivePowerGain = 0;
            ownerDrawLabel3.PhC.ReactivePowerOffset = 0;
            ownerDrawLabel3.PhC.Voltage = 0;
            ownerDrawLabel3.PhC.VoltageGain = 0;
            ownerDrawLabel3.PhC.VoltageOffset = 0;
            ownerDrawLabel3.PhC.ZeroCrossingCount = 0;
            this.ctrl_EC60lag.Phval = ownerDrawLabel3;
            this.ctrl_EC60lag.SetAngle = 0D;
            this.ctrl_EC60lag.SetCurrent = 0D;
            this.ctrl_EC60lag.SetVoltage = 0D;
            this.ctrl_EC60lag.Size = new System.Drawing.Size(553, 638);
            this.ctrl_EC60lag.TabIndex = 0;
            this.ctrl_EC60lag.Load += new System.EventHandler(this.ctrl_EC60lag_Load);
            // 
            // CalibrateElectricalInputsAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tab_CalibrateSteps);
            this.Name = "CalibrateElectricalInputsAC";
            this.Size = new System.Drawing.Size(615, 673);
            this.Load += new System.EventHandler(this.CalibrateElectricalInputs_Load);
            this.tab_lag90.ResumeLayout(false);
            this.tab_UnityPF.ResumeLayout(false);
            this.tab_Low.ResumeLayout(false);
            this.tab_CalibrateSteps.ResumeLayout(false);
            this.tab_Nominal.ResumeLayout(false);
            this.tab_lag60.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
