/*
 * Edits a fixed set of application settings through a tabbed user control. On load it copies each
 * setting into a box and keeps a private snapshot of the numeric ones. On Save it parses every
 * numeric box with Convert, reverts to the snapshot whenever parsing throws, and assigns a setting
 * only when the parsed value differs. It then persists the settings object once and disposes
 * itself, while Cancel only disposes. The snapshot fields hold meaningful values only after Load
 * has fired, so Save depends on that ordering.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ModbusCommon;

namespace NorvaZa
{
    /// <summary>
    /// Settings panel with tabs for calibration options and for the identification and electrical
    /// defaults of each board. Values are read from the application settings on Load and written
    /// back only on Save.
    /// </summary>
    public class DTSProperties : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TabControl tbctl_PropPages;
        private System.Windows.Forms.TabPage tbPg_Config;
		private TabPage tbPg_DTS;
		private TabPage tbPg_MEA;
		private TabPage tbPg_CPU;
		private TabPage tbPg_IOM;
		private CheckBox chk_WriteCalibration;
		private CheckBox chk_ClearCalibration;
		private CheckBox chk_DebugCalibration;
		private Label lbl_DTSModelID;
		private TextBox tb_DTSModelID;
		private Label lbl_DTSHWVersion;
		private TextBox tb_DTSHWVersion;
		private CheckBox chk_EnterMeasuredManually;
		private Label lbl_MEAHWVersion;
		private TextBox tb_MEAHWVersion;
		private Label lbl_MEAModelID;
		private TextBox tb_MEAModelID;
		private Label lbl_CPUHWVersion;
		private TextBox tb_CPUHWVersion;
		private Label lbl_CPUModelID;
		private TextBox tb_CPUModelID;
		private Label lbl_IOMHWVersion;
		private TextBox tb_IOMHWVersion;
		private Label lbl_IOMModelID;
		private TextBox tb_IOMModelID;
		private Label lbl_Voltage;
		private GroupBox gb_MEAIdentification;
		private GroupBox gb_MEAElectricalDefaults;
		private Label lbl_Current;
		private Label label5;
		private TextBox tb_FSDCurrent;
		private TextBox tb_FSDVoltage;
		private TextBox tb_GainMultiplier;
		private Label lbl_GainMultiplier;
		private GroupBox gb_DTSIdentification;
		private GroupBox gb_CPUIdentification;
		private GroupBox gb_IOMIdentification;
		private TextBox tb_ModelNumber;
		private Label lbl_DTSModelNumber;
		private TextBox tb_InstrumentNumber;
		private Label lbl_InstrumentNumber;
		private GroupBox gb_IODefaults;
		private Label lbl_MaximumDACValue;
		private Label lbl_DACValueForMaxRange;
		private TextBox tb_MaximumDACValue;
		private Label lbl_CalibrateLargeStep;
		private TextBox tb_DACForMax;
		private TextBox tb_CalibrateSmallStep;
		private Label lbl_CalibrateSmallStep;
		private TextBox tb_CalibrateLargeStep;
		private Label lbl_OutputMultiplier;
		private TextBox tb_OutputRangeMultiplier;
		private Label lbl_OutputRangeMultiplier;
		private TextBox tb_OutputMultiplier;
		private Button btn_Save;
		private Button btn_Cancel;
		/// <summary>
		/// Snapshot of the numeric settings taken at load. Save both compares against and falls
		/// back to these, so a box whose text parses back to its loaded value never causes a write.
		/// </summary>
		private uint DTSModelID, MEAModelID, CPUModelID, IOMModelID;
		private double  DTSHWVersion, MEAHWVersion, FullScaleVoltage, FullScaleCurrent;
		private int GainMultiplier;
		private double CPUHWVersion, IOMHWVersion;
		private Int16 MaximumDACValue, DACValueForMax;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent also attaches the Load, Save and Cancel handlers, so the snapshot is
        /// taken when the control first loads, not in this constructor.
        /// </summary>
        public DTSProperties()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// Dispose of automatically generated stuff			
            if( disposing && components != null )
            {
                // Only designer-created components live in this container. The child controls are
                // disposed by the base class.
                components.Dispose();
            }
			
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of the method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.tbctl_PropPages = new System.Windows.Forms.TabControl();
			this.tbPg_Config = new System.Windows.Forms.TabPage();
			this.chk_EnterMeasuredManually = new System.Windows.Forms.CheckBox();
			this.chk_DebugCalibration = new System.Windows.Forms.CheckBox();
			this.chk_ClearCalibration = new System.Windows.Forms.CheckBox();
			this.chk_WriteCalibration = new System.Windows.Forms.CheckBox();
			this.tbPg_DTS = new System.Windows.Forms.TabPage();
			this.lbl_DTSHWVersion = new System.Windows.Forms.Label();
			this.tb_DTSHWVersion = new System.Windows.Forms.TextBox();
			this.lbl_DTSModelID = new System.Windows.Forms.Label();
			this.tb_DTSModelID = new System.Windows.Forms.TextBox();
			this.gb_DTSIdentification = new System.Windows.Forms.GroupBox();
			this.tb_InstrumentNumber = new System.Windows.Forms.TextBox();
			this.lbl_InstrumentNumber = new System.Windows.Forms.Label();
			this.tb_ModelNumber = new System.Windows.Forms.TextBox();
			this.lbl_DTSModelNumber = new System.Windows.Forms.Label();
			this.tbPg_MEA = new System.Windows.Forms.TabPage();
			this.lbl_MEAHWVersion = new System.Windows.Forms.Label();
			this.tb_MEAHWVersion = new System.Windows.Forms.TextBox();
			this.lbl_MEAModelID = new System.Windows.Forms.Label();
			this.tb_MEAModelID = new System.Windows.Forms.TextBox();
			this.gb_MEAIdentification = new System.Windows.Forms.GroupBox();
			this.gb_MEAElectricalDefaults = new System.Windows.Forms.GroupBox();
			this.tb_GainMultiplier = new System.Windows.Forms.TextBox();
			this.lbl_GainMultiplier = new System.Windows.Forms.Label();
			this.tb_FSDCurrent = new System.Windows.Forms.TextBox();
			this.tb_FSDVoltage = new System.Windows.Forms.TextBox();
			this.lbl_Current = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lbl_Voltage = new System.Windows.Forms.Label();
			this.tbPg_CPU = new System.Windows.Forms.TabPage();
			this.lbl_CPUHWVersion = new System.Windows.Forms.Label();
			this.tb_CPUHWVersion = new System.Windows.Forms.TextBox();
			this.lbl_CPUModelID = new System.Windows.Forms.Label();
			this.tb_CPUModelID = new System.Windows.Forms.TextBox();
			this.gb_CPUIdentification = new System.Windows.Forms.GroupBox();
			this.tbPg_IOM = new System.Windows.Forms.TabPage();
			this.gb_IODefaults = new System.Windows.Forms.GroupBox();
			this.tb_OutputMultiplier = new System.Windows.Forms.TextBox();
			this.lbl_OutputMultiplier = new System.Windows.Forms.Label();
			this.tb_OutputRangeMultiplier = new System.Windows.Forms.TextBox();
			this.lbl_OutputRangeMultiplier = new System.Windows.Forms.Label();
			this.tb_CalibrateSmallStep = new System.Windows.Forms.TextBox();
			this.lbl_CalibrateSmallStep = new System.Windows.Forms.Label();
			this.tb_CalibrateLargeStep = new System.Windows.Forms.TextBox();
			this.lbl_CalibrateLargeStep = new System.Windows.Forms.Label();
			this.tb_DACForMax = new System.Windows.Forms.TextBox();
			this.lbl_DACValueForMaxRange = new System.Windows.Forms.Label();
			this.tb_MaximumDACValue = new System.Windows.Forms.TextBox();
			this.lbl_MaximumDACValue = new System.Windows.Forms.Label();
			this.lbl_IOMHWVersion = new System.Windows.Forms.Label();
			this.tb_IOMHWVersion = new System.Windows.Forms.TextBox();
			this.lbl_IOMModelID = new System.Windows.Forms.Label();
			this.tb_IOMModelID = new System.Windows.Forms.TextBox();
			this.gb_IOMIdentification = new System.Windows.Forms.GroupBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.tbctl_PropPages.SuspendLayout();
			this.tbPg_Config.SuspendLayout();
			this.tbPg_DTS.SuspendLayout();
			this.gb_DTSIdentification.SuspendLayout();
			this.tbPg_MEA.SuspendLayout();
			this.gb_MEAElectricalDefaults.SuspendLayout();
			this.tbPg_CPU.SuspendLayout();
			this.tbPg_IOM.SuspendLayout();
			this.gb_IODefaults.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbctl_PropPages
			// 
			this.tbctl_PropPages.Controls.Add(this.tbPg_Config);
			this.tbctl_PropPages.Controls.Add(this.tbPg_DTS);
			this.tbctl_PropPages.Controls.Add(this.tbPg_MEA);
			this.tbctl_PropPages.Controls.Add(this.tbPg_CPU);
			this.tbctl_PropPages.Controls.Add(this.tbPg_IOM);
			this.tbctl_PropPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbctl_PropPages.Location = new System.Drawing.Point(0, 0);
			this.tbctl_PropPages.Name = "tbctl_PropPages";
			this.tbctl_PropPages.SelectedIndex = 0;
			this.tbctl_PropPages.Size = new System.Drawing.Size(457, 472);
			this.tbctl_PropPages.TabIndex = 0;
			// 
			// tbPg_Config
			// 
			this.tbPg_Config.BackColor = System.Drawing.SystemColors.Control;
			this.tbPg_Config.Controls.Add(this.chk_EnterMeasuredManually);
			this.tbPg_Config.Controls.Add(this.chk_DebugCalibration);
			this.tbPg_Config.Controls.Add(this.chk_ClearCalibration);
			this.tbPg_Config.Controls.Add(this.chk_WriteCalibration);
			this.tbPg_Config.Location = new System.Drawing.Point(4, 22);
			this.tbPg_Config.Name = "tbPg_Config";
			this.tbPg_Config.Padding = new System.Windows.Forms.Padding(3);
			this.tbPg_Config.Size = new System.Drawing.Size(449, 446);
			this.tbPg_Config.TabIndex = 0;
			this.tbPg_Config.Text = "Config";
			// 
			// chk_EnterMeasuredManually
			// 
			this.chk_EnterMeasuredManually.AutoSize = true;
			this.chk_EnterMeasuredManually.Location = new System.Drawing.Point(8, 96);
			this.chk_EnterMeasuredManually.Name = "chk_EnterMeasuredManually";
			this.chk_EnterMeasuredManually.Size = new System.Drawing.Size(156, 17);
			this.chk_EnterMeasuredManually.TabIndex = 3;
			this.chk_EnterMeasuredManually.Text = "Manual Calibration Override";
			this.chk_EnterMeasuredManually.UseVisualStyleBackColor = true;
			// 
			// chk_DebugCalibration
			// 
			this.chk_DebugCalibration.AutoSize = true;
			this.chk_DebugCalibration.Location = new System.Drawing.Point(8, 72);
			this.chk_DebugCalibration.Name = "chk_DebugCalibration";
			this.chk_DebugCalibration.Size = new System.Drawing.Size(110, 17);
			this.chk_DebugCalibration.TabIndex = 2;
			this.chk_DebugCalibration.Text = "Debug Calibration";
			this.chk_DebugCalibration.UseVisualStyleBackColor = true;
			// 
			// chk_ClearCalibration
			// 
			this.chk_ClearCalibration.AutoSize = true;
			this.chk_ClearCalibration.Location = new System.Drawing.Point(8, 48);
			this.chk_ClearCalibration.Name = "chk_ClearCalibration";
			this.chk_ClearCalibration.Size = new System.Drawing.Size(102, 17);
			this.chk_ClearCalibration.TabIndex = 1;
			this.chk_ClearCalibration.Text = "Clear Calibration";
			this.chk_ClearCalibration.UseVisualStyleBackColor = true;
			// 
			// chk_WriteCalibration
			// 
			this.chk_WriteCalibration.AutoSize = true;
			this.chk_WriteCalibration.Location = new System.Drawing.Point(8, 24);
			this.chk_WriteCalibration.Name = "chk_WriteCalibration";
			this.chk_WriteCalibration.Size = new System.Drawing.Size(103, 17);
			this.chk_WriteCalibration.TabIndex = 0;
			this.chk_WriteCalibration.Text = "Write Calibration";
			this.chk_WriteCalibration.UseVisualStyleBackColor = true;
			// 
			// tbPg_DTS
			// 
			this.tbPg_DTS.BackColor = System.Drawing.SystemColors.Control;
			this.tbPg_DTS.Controls.Add(this.lbl_DTSHWVersion);
			this.tbPg_DTS.Controls.Add(this.tb_DTSHWVersion);
			this.tbPg_DTS.Controls.Add(this.lbl_DTSModelID);
			this.tbPg_DTS.Controls.Add(this.tb_DTSModelID);
			this.tbPg_DTS.Controls.Add(this.gb_DTSIdentification);
			this.tbPg_DTS.Location = new System.Drawing.Point(4, 22);
			this.tbPg_DTS.Name = "tbPg_DTS";
			this.tbPg_DTS.Padding = new System.Windows.Forms.Padding(3);
			this.tbPg_DTS.Size = new System.Drawing.Size(449, 446);
			this.tbPg_DTS.TabIndex = 1;
			this.tbPg_DTS.Text = "DTS";
			// 
			// lbl_DTSHWVersion
			// 
			this.lbl_DTSHWVersion.AutoSize = true;
			this.lbl_DTSHWVersion.Location = new System.Drawing.Point(2, 60);
			this.lbl_DTSHWVersion.Name = "lbl_DTSHWVersion";
			this.lbl_DTSHWVersion.Size = new System.Drawing.Size(67, 13);
			this.lbl_DTSHWVersion.TabIndex = 3;
			this.lbl_DTSHWVersion.Text = "HW Version:";
			// 
			// tb_DTSHWVersion
			// 
			this.tb_DTSHWVersion.Location = new System.Drawing.Point(80, 56);
			this.tb_DTSHWVersion.Name = "tb_DTSHWVersion";
			this.tb_DTSHWVersion.Size = new System.Drawing.Size(100, 20);
			this.tb_DTSHWVersion.TabIndex = 2;
			// 
			// lbl_DTSModelID
			// 
			this.lbl_DTSModelID.AutoSize = true;
			this.lbl_DTSModelID.Location = new System.Drawing.Point(16, 24);
			this.lbl_DTSModelID.Name = "lbl_DTSModelID";
			this.lbl_DTSModelID.Size = new System.Drawing.Size(53, 13);
			this.lbl_DTSModelID.TabIndex = 1;
			this.lbl_DTSModelID.Text = "Model ID:";
			// 
			// tb_DTSModelID
			// 
			this.tb_DTSModelID.Location = new System.Drawing.Point(80, 20);
			this.tb_DTSModelID.Name = "tb_DTSModelID";
			this.tb_DTSModelID.Size = new System.Drawing.Size(100, 20);
			this.tb_DTSModelID.TabIndex = 0;
			// 
			// gb_DTSIdentification
			// 
			this.gb_DTSIdentification.Controls.Add(this.tb_InstrumentNumber);
			this.gb_DTSIdentification.Controls.Add(this.lbl_InstrumentNumber);
			this.gb_DTSIdentification.Controls.Add(this.tb_ModelNumber);
			this.gb_DTSIdentification.Controls.Add(this.lbl_DTSModelNumber);
			this.gb_DTSIdentification.Location = new System.Drawing.Point(0, 0);
			this.gb_DTSIdentification.Name = "gb_DTSIdentification";
			this.gb_DTSIdentification.Size = new System.Drawing.Size(440, 80);
			this.gb_DTSIdentification.TabIndex = 10;
			this.gb_DTSIdentification.TabStop = false;
			this.gb_DTSIdentification.Text = "Identification";
			// 
			// tb_InstrumentNumber
			// 
			this.tb_InstrumentNumber.Location = new System.Drawing.Point(288, 48);
			this.tb_InstrumentNumber.Name = "tb_InstrumentNumber";
			this.tb_InstrumentNumber.Size = new System.Drawing.Size(144, 20);
			this.tb_InstrumentNumber.TabIndex = 3;
			// 
			// lbl_InstrumentNumber
			// 
			this.lbl_InstrumentNumber.AutoSize = true;
			this.lbl_InstrumentNumber.Location = new System.Drawing.Point(192, 56);
			this.lbl_InstrumentNumber.Name = "lbl_InstrumentNumber";
			this.lbl_InstrumentNumber.Size = new System.Drawing.Size(99, 13);
			this.lbl_InstrumentNumber.TabIndex = 2;
			this.lbl_InstrumentNumber.Text = "Instrument Number:";
			// 
			// tb_ModelNumber
			// 
			this.tb_ModelNumber.Location = new System.Drawing.Point(288, 24);
			this.tb_ModelNumber.Name = "tb_ModelNumber";
			this.tb_ModelNumber.Size = new System.Drawing.Size(144, 20);
			this.tb_ModelNumber.TabIndex = 1;
			// 
			// lbl_DTSModelNumber
			// 
			this.lbl_DTSModelNumber.AutoSize = true;
			this.lbl_DTSModelNumber.Location = new System.Drawing.Point(208, 24);
			this.lbl_DTSModelNumber.Name = "lbl_DTSModelNumber";
			this.lbl_DTSModelNumber.Size = new System.Drawing.Size(79, 13);
			this.lbl_DTSModelNumber.TabIndex = 0;
			this.lbl_DTSModelNumber.Text = "Model Number:";
			// 
			// tbPg_MEA
			// 
			this.tbPg_MEA.BackColor = System.Drawing.SystemColors.Control;
			this.tbPg_MEA.Controls.Add(this.lbl_MEAHWVersion);
			this.tbPg_MEA.Controls.Add(this.tb_MEAHWVersion);
			this.tbPg_MEA.Controls.Add(this.lbl_MEAModelID);
			this.tbPg_MEA.Controls.Add(this.tb_MEAModelID);
			this.tbPg_MEA.Controls.Add(this.gb_MEAIdentification);
			this.tbPg_MEA.Controls.Add(this.gb_MEAElectricalDefaults);
			this.tbPg_MEA.Location = new System.Drawing.Point(4, 22);
			this.tbPg_MEA.Name = "tbPg_MEA";
			this.tbPg_MEA.Padding = new System.Windows.Forms.Padding(3);
			this.tbPg_MEA.Size = new System.Drawing.Size(449, 446);
			this.tbPg_MEA.TabIndex = 2;
			this.tbPg_MEA.Text = "MEA";
			// 
			// lbl_MEAHWVersion
			// 
			this.lbl_MEAHWVersion.AutoSize = true;
			this.lbl_MEAHWVersion.Location = new System.Drawing.Point(26, 52);
			this.lbl_MEAHWVersion.Name = "lbl_MEAHWVersion";
			this.lbl_MEAHWVersion.Size = new System.Drawing.Size(67, 13);
			this.lbl_MEAHWVersion.TabIndex = 7;
			this.lbl_MEAHWVersion.Text = "HW Version:";
			// 
			// tb_MEAHWVersion
			// 
			this.tb_MEAHWVersion.Location = new System.Drawing.Point(104, 48);
			this.tb_MEAHWVersion.Name = "tb_MEAHWVersion";
			this.tb_MEAHWVersion.Size = new System.Drawing.Size(100, 20);
			this.tb_MEAHWVersion.TabIndex = 6;
			// 
			// lbl_MEAModelID
			// 
			this.lbl_MEAModelID.AutoSize = true;
			this.lbl_MEAModelID.Location = new System.Drawing.Point(40, 16);
			this.lbl_MEAModelID.Name = "lbl_MEAModelID";
			this.lbl_MEAModelID.Size = new System.Drawing.Size(53, 13);
			this.lbl_MEAModelID.TabIndex = 5;
			this.lbl_MEAModelID.Text = "Model ID:";
			// 
			// tb_MEAModelID
			// 
			this.tb_MEAModelID.Location = new System.Drawing.Point(104, 12);
			this.tb_MEAModelID.Name = "tb_MEAModelID";
			this.tb_MEAModelID.Size = new System.Drawing.Size(100, 20);
			this.tb_MEAModelID.TabIndex = 4;
			// 
			// gb_MEAIdentification
			// 
			this.gb_MEAIdentification.Location = new System.Drawing.Point(0, 0);
			this.gb_MEAIdentification.Name = "gb_MEAIdentification";
			this.gb_MEAIdentification.Size = new System.Drawing.Size(440, 80);
			this.gb_MEAIdentification.TabIndex = 9;
			this.gb_MEAIdentification.TabStop = false;
			this.gb_MEAIdentification.Text = "Identification";
			// 
			// gb_MEAElectricalDefaults
			// 
			this.gb_MEAElectricalDefaults.Controls.Add(this.tb_GainMultiplier);
			this.gb_MEAElectricalDefaults.Controls.Add(this.lbl_GainMultiplier);
			this.gb_MEAElectricalDefaults.Controls.Add(this.tb_FSDCurrent);
			this.gb_MEAElectricalDefaults.Controls.Add(this.tb_FSDVoltage);
			this.gb_MEAElectricalDefaults.Controls.Add(this.lbl_Current);
			this.gb_MEAElectricalDefaults.Controls.Add(this.label5);
			this.gb_MEAElectricalDefaults.Controls.Add(this.lbl_Voltage);
			this.gb_MEAElectricalDefaults.Location = new System.Drawing.Point(0, 80);
			this.gb_MEAElectricalDefaults.Name = "gb_MEAElectricalDefaults";
			this.gb_MEAElectricalDefaults.Size = new System.Drawing.Size(440, 104);
			this.gb_MEAElectricalDefaults.TabIndex = 10;
			this.gb_MEAElectricalDefaults.TabStop = false;
			this.gb_MEAElectricalDefaults.Text = "Electrical Defaults";
			// 
			// tb_GainMultiplier
			// 
			this.tb_GainMultiplier.Location = new System.Drawing.Point(112, 64);
			this.tb_GainMultiplier.Name = "tb_GainMultiplier";
			this.tb_GainMultiplier.Size = new System.Drawing.Size(100, 20);
			this.tb_GainMultiplier.TabIndex = 14;
			// 
			// lbl_GainMultiplier
			// 
			this.lbl_GainMultiplier.AutoSize = true;
			this.lbl_GainMultiplier.Location = new System.Drawing.Point(32, 64);
			this.lbl_GainMultiplier.Name = "lbl_GainMultiplier";
			this.lbl_GainMultiplier.Size = new System.Drawing.Size(76, 13);
			this.lbl_GainMultiplier.TabIndex = 13;
			this.lbl_GainMultiplier.Text = "Gain Multiplier:";
			// 
			// tb_FSDCurrent
			// 
			this.tb_FSDCurrent.Location = new System.Drawing.Point(248, 32);
			this.tb_FSDCurrent.Name = "tb_FSDCurrent";
			this.tb_FSDCurrent.Size = new System.Drawing.Size(100, 20);
			this.tb_FSDCurrent.TabIndex = 12;
			// 
			// tb_FSDVoltage
			// 
			this.tb_FSDVoltage.Location = new System.Drawing.Point(112, 32);
			this.tb_FSDVoltage.Name = "tb_FSDVoltage";
			this.tb_FSDVoltage.Size = new System.Drawing.Size(100, 20);
			this.tb_FSDVoltage.TabIndex = 11;
			// 
			// lbl_Current
			// 
			this.lbl_Current.AutoSize = true;
			this.lbl_Current.Location = new System.Drawing.Point(280, 16);
			this.lbl_Current.Name = "lbl_Current";
			this.lbl_Current.Size = new System.Drawing.Size(44, 13);
			this.lbl_Current.TabIndex = 10;
			this.lbl_Current.Text = "Current:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(91, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Full Scale Values:";
			// 
			// lbl_Voltage
			// 
			this.lbl_Voltage.AutoSize = true;
			this.lbl_Voltage.Location = new System.Drawing.Point(144, 16);
			this.lbl_Voltage.Name = "lbl_Voltage";
			this.lbl_Voltage.Size = new System.Drawing.Size(46, 13);
			this.lbl_Voltage.TabIndex = 8;
			this.lbl_Voltage.Text = "Voltage:";
			// 
			// tbPg_CPU
			// 
			this.tbPg_CPU.BackColor = System.Drawing.SystemColors.Control;
			this.tbPg_CPU.Controls.Add(this.lbl_CPUHWVersion);
			this.tbPg_CPU.Controls.Add(this.tb_CPUHWVersion);
			this.tbPg_CPU.Controls.Add(this.lbl_CPUModelID);
			this.tbPg_CPU.Controls.Add(this.tb_CPUModelID);
			this.tbPg_CPU.Controls.Add(this.gb_CPUIdentification);
			this.tbPg_CPU.Location = new System.Drawing.Point(4, 22);
			this.tbPg_CPU.Name = "tbPg_CPU";
			this.tbPg_CPU.Padding = new System.Windows.Forms.Padding(3);
			this.tbPg_CPU.Size = new System.Drawing.Size(449, 446);
			this.tbPg_CPU.TabIndex = 3;
			this.tbPg_CPU.Text = "CPU";
			// 
			// lbl_CPUHWVersion
			// 
			this.lbl_CPUHWVersion.AutoSize = true;
			this.lbl_CPUHWVersion.Location = new System.Drawing.Point(26, 52);
			this.lbl_CPUHWVersion.Name = "lbl_CPUHWVersion";
			this.lbl_CPUHWVersion.Size = new System.Drawing.Size(67, 13);
			this.lbl_CPUHWVersion.TabIndex = 11;
			this.lbl_CPUHWVersion.Text = "HW Version:";
			// 
			// tb_CPUHWVersion
			// 
			this.tb_CPUHWVersion.Location = new System.Drawing.Point(104, 48);
			this.tb_CPUHWVersion.Name = "tb_CPUHWVersion";
			this.tb_CPUHWVersion.Size = new System.Drawing.Size(100, 20);
			this.tb_CPUHWVersion.TabIndex = 10;
			// 
			// lbl_CPUModelID
			// 
			this.lbl_CPUModelID.AutoSize = true;
			this.lbl_CPUModelID.Location = new System.Drawing.Point(40, 16);
			this.lbl_CPUModelID.Name = "lbl_CPUModelID";
			this.lbl_CPUModelID.Size = new System.Drawing.Size(53, 13);
			this.lbl_CPUModelID.TabIndex = 9;
			this.lbl_CPUModelID.Text = "Model ID:";
			// 
			// tb_CPUModelID
			// 
			this.tb_CPUModelID.Location = new System.Drawing.Point(104, 12);
			this.tb_CPUModelID.Name = "tb_CPUModelID";
			this.tb_CPUModelID.Size = new System.Drawing.Size(100, 20);
			this.tb_CPUModelID.TabIndex = 8;
			// 
			// gb_CPUIdentification
			// 
			this.gb_CPUIdentification.Location = new System.Drawing.Point(0, 0);
			this.gb_CPUIdentification.Name = "gb_CPUIdentification";
			this.gb_CPUIdentification.Size = new System.Drawing.Size(440, 80);
			this.gb_CPUIdentification.TabIndex = 12;
			this.gb_CPUIdentification.TabStop = false;
			this.gb_CPUIdentification.Text = "Identification";
			// 
			// tbPg_IOM
			// 
			this.tbPg_IOM.BackColor = System.Drawing.SystemColors.Control;
			this.tbPg_IOM.Controls.Add(this.gb_IODefaults);
			this.tbPg_IOM.Controls.Add(this.lbl_IOMHWVersion);
			this.tbPg_IOM.Controls.Add(this.tb_IOMHWVersion);
			this.tbPg_IOM.Controls.Add(this.lbl_IOMModelID);
			this.tbPg_IOM.Controls.Add(this.tb_IOMModelID);
			this.tbPg_IOM.Controls.Add(this.gb_IOMIdentification);
			this.tbPg_IOM.Location = new System.Drawing.Point(4, 22);
			this.tbPg_IOM.Name = "tbPg_IOM";
			this.tbPg_IOM.Padding = new System.Windows.Forms.Padding(3);
			this.tbPg_IOM.Size = new System.Drawing.Size(449, 446);
			this.tbPg_IOM.TabIndex = 4;
			this.tbPg_IOM.Text = "IOM";
			// 
			// gb_IODefaults
			// 
			this.gb_IODefaults.Controls.Add(this.tb_OutputMultiplier);
			this.gb_IODefaults.Controls.Add(this.lbl_OutputMultiplier);
			this.gb_IODefaults.Controls.Add(this.tb_OutputRangeMultiplier);
			this.gb_IODefaults.Controls.Add(this.lbl_OutputRangeMultiplier);
			this.gb_IODefaults.Controls.Add(this.tb_CalibrateSmallStep);
			this.gb_IODefaults.Controls.Add(this.lbl_CalibrateSmallStep);
			this.gb_IODefaults.Controls.Add(this.tb_CalibrateLargeStep);
			this.gb_IODefaults.Controls.Add(this.lbl_CalibrateLargeStep);
			this.gb_IODefaults.Controls.Add(this.tb_DACForMax);
			this.gb_IODefaults.Controls.Add(this.lbl_DACValueForMaxRange);
			this.gb_IODefaults.Controls.Add(this.tb_MaximumDACValue);
			this.gb_IODefaults.Controls.Add(this.lbl_MaximumDACValue);
			this.gb_IODefaults.Location = new System.Drawing.Point(0, 80);
			this.gb_IODefaults.Name = "gb_IODefaults";
			this.gb_IODefaults.Size = new System.Drawing.Size(440, 184);
			this.gb_IODefaults.TabIndex = 17;
			this.gb_IODefaults.TabStop = false;
			this.gb_IODefaults.Text = "I/O Defaults";
			// 
			// tb_OutputMultiplier
			// 
			this.tb_OutputMultiplier.Location = new System.Drawing.Point(152, 152);
			this.tb_OutputMultiplier.Name = "tb_OutputMultiplier";
			this.tb_OutputMultiplier.Size = new System.Drawing.Size(100, 20);
			this.tb_OutputMultiplier.TabIndex = 11;
			// 
			// lbl_OutputMultiplier
			// 
			this.lbl_OutputMultiplier.AutoSize = true;
			this.lbl_OutputMultiplier.Location = new System.Drawing.Point(48, 152);
			this.lbl_OutputMultiplier.Name = "lbl_OutputMultiplier";
			this.lbl_OutputMultiplier.Size = new System.Drawing.Size(86, 13);
			this.lbl_OutputMultiplier.TabIndex = 10;
			this.lbl_OutputMultiplier.Text = "Output Multiplier:";
			// 
			// tb_OutputRangeMultiplier
			// 
			this.tb_OutputRangeMultiplier.Location = new System.Drawing.Point(152, 128);
			this.tb_OutputRangeMultiplier.Name = "tb_OutputRangeMultiplier";
			this.tb_OutputRangeMultiplier.Size = new System.Drawing.Size(100, 20);
			this.tb_OutputRangeMultiplier.TabIndex = 9;
			// 
			// lbl_OutputRangeMultiplier
			// 
			this.lbl_OutputRangeMultiplier.AutoSize = true;
			this.lbl_OutputRangeMultiplier.Location = new System.Drawing.Point(16, 128);
			this.lbl_OutputRangeMultiplier.Name = "lbl_OutputRangeMultiplier";
			this.lbl_OutputRangeMultiplier.Size = new System.Drawing.Size(121, 13);
			this.lbl_OutputRangeMultiplier.TabIndex = 8;
			this.lbl_OutputRangeMultiplier.Text = "Output Range Multiplier:";
			// 
			// tb_CalibrateSmallStep
			// 
			this.tb_CalibrateSmallStep.Location = new System.Drawing.Point(152, 104);
			this.tb_CalibrateSmallStep.Name = "tb_CalibrateSmallStep";
			this.tb_CalibrateSmallStep.Size = new System.Drawing.Size(100, 20);
			this.tb_CalibrateSmallStep.TabIndex = 7;
			// 
			// lbl_CalibrateSmallStep
			// 
			this.lbl_CalibrateSmallStep.AutoSize = true;
			this.lbl_CalibrateSmallStep.Location = new System.Drawing.Point(32, 104);
			this.lbl_CalibrateSmallStep.Name = "lbl_CalibrateSmallStep";
			this.lbl_CalibrateSmallStep.Size = new System.Drawing.Size(101, 13);
			this.lbl_CalibrateSmallStep.TabIndex = 6;
			this.lbl_CalibrateSmallStep.Text = "Calibrate Small Step";
			// 
			// tb_CalibrateLargeStep
			// 
			this.tb_CalibrateLargeStep.Location = new System.Drawing.Point(152, 80);
			this.tb_CalibrateLargeStep.Name = "tb_CalibrateLargeStep";
			this.tb_CalibrateLargeStep.Size = new System.Drawing.Size(100, 20);
			this.tb_CalibrateLargeStep.TabIndex = 5;
			// 
			// lbl_CalibrateLargeStep
			// 
			this.lbl_CalibrateLargeStep.AutoSize = true;
			this.lbl_CalibrateLargeStep.Location = new System.Drawing.Point(32, 80);
			this.lbl_CalibrateLargeStep.Name = "lbl_CalibrateLargeStep";
			this.lbl_CalibrateLargeStep.Size = new System.Drawing.Size(103, 13);
			this.lbl_CalibrateLargeStep.TabIndex = 4;
			this.lbl_CalibrateLargeStep.Text = "Calibrate Large Step";
			// 
			// tb_DACForMax
			// 
			this.tb_DACForMax.Location = new System.Drawing.Point(152, 48);
			this.tb_DACForMax.Name = "tb_DACForMax";
			this.tb_DACForMax.Size = new System.Drawing.Size(100, 20);
			this.tb_DACForMax.TabIndex = 3;
			// 
			// lbl_DACValueForMaxRange
			// 
			this.lbl_DACValueForMaxRange.AutoSize = true;
			this.lbl_DACValueForMaxRange.Location = new System.Drawing.Point(8, 48);
			this.lbl_DACValueForMaxRange.Name = "lbl_DACValueForMaxRange";
			this.lbl_DACValueForMaxRange.Size = new System.Drawing.Size(135, 13);
			this.lbl_DACValueForMaxRange.TabIndex = 2;
			this.lbl_DACValueForMaxRange.Text = "DAC Value for Max Range:";
			// 
			// tb_MaximumDACValue
			// 
			this.tb_MaximumDACValue.Location = new System.Drawing.Point(152, 16);
			this.tb_MaximumDACValue.Name = "tb_MaximumDACValue";
			this.tb_MaximumDACValue.Size = new System.Drawing.Size(100, 20);
			this.tb_MaximumDACValue.TabIndex = 1;
			// 
			// lbl_MaximumDACValue
			// 
			this.lbl_MaximumDACValue.AutoSize = true;
			this.lbl_MaximumDACValue.Location = new System.Drawing.Point(8, 24);
			this.lbl_MaximumDACValue.Name = "lbl_MaximumDACValue";
			this.lbl_MaximumDACValue.Size = new System.Drawing.Size(109, 13);
			this.lbl_MaximumDACValue.TabIndex = 0;
			this.lbl_MaximumDACValue.Text = "Maximum DAC Value:";
			// 
			// lbl_IOMHWVersion
			// 
			this.lbl_IOMHWVersion.AutoSize = true;
			this.lbl_IOMHWVersion.Location = new System.Drawing.Point(26, 52);
			this.lbl_IOMHWVersion.Name = "lbl_IOMHWVersion";
			this.lbl_IOMHWVersion.Size = new System.Drawing.Size(67, 13);
			this.lbl_IOMHWVersion.TabIndex = 15;
			this.lbl_IOMHWVersion.Text = "HW Version:";
			// 
			// tb_IOMHWVersion
			// 
			this.tb_IOMHWVersion.Location = new System.Drawing.Point(104, 48);
			this.tb_IOMHWVersion.Name = "tb_IOMHWVersion";
			this.tb_IOMHWVersion.Size = new System.Drawing.Size(100, 20);
			this.tb_IOMHWVersion.TabIndex = 14;
			// 
			// lbl_IOMModelID
			// 
			this.lbl_IOMModelID.AutoSize = true;
			this.lbl_IOMModelID.Location = new System.Drawing.Point(40, 16);
			this.lbl_IOMModelID.Name = "lbl_IOMModelID";
			this.lbl_IOMModelID.Size = new System.Drawing.Size(53, 13);
			this.lbl_IOMModelID.TabIndex = 13;
			this.lbl_IOMModelID.Text = "Model ID:";
			// 
			// tb_IOMModelID
			// 
			this.tb_IOMModelID.Location = new System.Drawing.Point(104, 12);
			this.tb_IOMModelID.Name = "tb_IOMModelID";
			this.tb_IOMModelID.Size = new System.Drawing.Size(100, 20);
			this.tb_IOMModelID.TabIndex = 12;
			// 
			// gb_IOMIdentification
			// 
			this.gb_IOMIdentification.Location = new System.Drawing.Point(0, 0);
			this.gb_IOMIdentification.Name = "gb_IOMIdentification";
			this.gb_IOMIdentification.Size = new System.Drawing.Size(440, 80);
			this.gb_IOMIdentification.TabIndex = 16;
			this.gb_IOMIdentification.TabStop = false;
			this.gb_IOMIdentification.Text = "Identification";
			// 
			// btn_Save
			// 
			this.btn_Save.Location = new System.Drawing.Point(368, 440);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(75, 23);
			this.btn_Save.TabIndex = 1;
			this.btn_Save.Text = "Save";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(256, 440);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// DTSProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.tbctl_PropPages);
			this.Name = "DTSProperties";
			this.Size = new System.Drawing.Size(457, 472);
			this.Load += new System.EventHandler(this.DTSProperties_Load);
			this.tbctl_PropPages.ResumeLayout(false);
			this.tbPg_Config.ResumeLayout(false);
			this.tbPg_Config.PerformLayout();
			this.tbPg_DTS.ResumeLayout(false);
			this.tbPg_DTS.PerformLayout();
			this.gb_DTSIdentification.ResumeLayout(false);
			this.gb_DTSIdentification.PerformLayout();
			this.tbPg_MEA.ResumeLayout(false);
			this.tbPg_MEA.PerformLayout();
			this.gb_MEAElectricalDefaults.ResumeLayout(false);
			this.gb_MEAElectricalDefaults.PerformLayout();
			this.tbPg_CPU.ResumeLayout(false);
			this.tbPg_CPU.PerformLayout();
			this.tbPg_IOM.ResumeLayout(false);
			this.tbPg_IOM.PerformLayout();
			this.gb_IODefaults.ResumeLayout(false);
			this.gb_IODefaults.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Copies the settings into the boxes and into the fields. The fields keep the values as
        /// loaded, and Save uses them both to detect edits and as the fallback for entries that do
        /// not parse. They must be set before any Save can run.
        /// </summary>
        private void DTSProperties_Load(object sender, System.EventArgs e)
        {
            // Check boxes get no snapshot field. Save compares them with the live settings
            // instead.
            chk_ClearCalibration.Checked = Properties.Settings.Default.ClearCalibration; 
            chk_DebugCalibration.Checked = Properties.Settings.Default.CalibrationDebug;
            chk_EnterMeasuredManually.Checked = Properties.Settings.Default.EnterMeasuredValuesManually; 
            chk_WriteCalibration.Checked = Properties.Settings.Default.WriteCalibration;

            // Field first, then box: the box text comes from the same value Save later compares
            // with, so an untouched integer box parses back to an equal number.
            DTSModelID = Properties.Settings.Default.DTSModelID1;
            DTSHWVersion = Properties.Settings.Default.DTSHWVersion;
            tb_DTSModelID.Text = DTSModelID.ToString();
            // ToString here and the Convert calls in Save both use the current culture, so the
            // number format shown is the one Save parses.
            tb_DTSHWVersion.Text = DTSHWVersion.ToString();
            // Text settings have no snapshot either. Save compares these boxes with the live
            // settings directly.
            tb_ModelNumber.Text = Properties.Settings.Default.DTSModelNumber;
            tb_InstrumentNumber.Text = Properties.Settings.Default.InstrumentNumber;

            MEAModelID = Properties.Settings.Default.MEAModelID;
            MEAHWVersion = Properties.Settings.Default.MEAHWVerison;
            tb_MEAModelID.Text = MEAModelID.ToString();
            tb_MEAHWVersion.Text = MEAHWVersion.ToString(); 
            FullScaleVoltage = Properties.Settings.Default.FullScaleVoltage;
            FullScaleCurrent = Properties.Settings.Default.FullScaleCurrent; 
            tb_FSDVoltage.Text = FullScaleVoltage.ToString();
            tb_FSDCurrent.Text = FullScaleCurrent.ToString();
            GainMultiplier = Properties.Settings.Default.GainMultiplier;
            tb_GainMultiplier.Text = GainMultiplier.ToString();


            CPUModelID = Properties.Settings.Default.CPUModelID;
            CPUHWVersion = Properties.Settings.Default.CPUHWVersion;
            tb_CPUModelID.Text = CPUModelID.ToString();
            tb_CPUHWVersion.Text = CPUHWVersion.ToString();

            IOMModelID = Properties.Settings.Default.IOMModelID;
            IOMHWVersion = Properties.Settings.Default.IOMHWVersion;
            tb_IOMModelID.Text = IOMModelID.ToString();
            tb_IOMHWVersion.Text = IOMHWVersion.ToString();
            // The two DAC values are Int16, so their boxes are parsed in Save with Convert.ToInt16
            // and its narrower range.
            MaximumDACValue = Properties.Settings.Default.MaximumDACValue;
            DACValueForMax = Properties.Settings.Default.DACValueForMax; 
            tb_MaximumDACValue.Text = MaximumDACValue.ToString();
            tb_DACForMax.Text = DACValueForMax.ToString(); 
        }

        /// <summary>
        /// Closes the panel without touching the settings. Edits in the boxes are discarded because
        /// nothing is written until Save is clicked.
        /// </summary>
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            // Dispose also releases the child controls, so this instance cannot be shown again,
            // and the host needs a new instance for another edit.
            Dispose();
        }

        /// <summary>
        /// Persists edits and closes the panel. Numeric boxes are compared with the values captured
        /// in DTSProperties_Load, not with the current settings, so a setting changed elsewhere
        /// while the panel is open is overwritten only when the box text parses to a different
        /// value.
        /// </summary>
        private void btn_Save_Click(object sender, System.EventArgs e)
        {

            // Check and save the check boxes
            if (chk_ClearCalibration.Checked != Properties.Settings.Default.ClearCalibration)
                Properties.Settings.Default.ClearCalibration = chk_ClearCalibration.Checked;
            // A check box is written only when its state differs from the stored setting. An
            // unchanged box therefore leaves the setting as it is.
            if (chk_DebugCalibration.Checked != Properties.Settings.Default.CalibrationDebug)
                Properties.Settings.Default.CalibrationDebug = chk_DebugCalibration.Checked;
            if (chk_EnterMeasuredManually.Checked != Properties.Settings.Default.EnterMeasuredValuesManually)
                Properties.Settings.Default.EnterMeasuredValuesManually = chk_EnterMeasuredManually.Checked;
            if (chk_WriteCalibration.Checked != Properties.Settings.Default.WriteCalibration)
                Properties.Settings.Default.WriteCalibration = chk_WriteCalibration.Checked;

            // Verify, Convert and save data for the DTS Board Identification 
            uint temp;
            try
            {
                // Convert.ToUInt32 throws FormatException for empty or non-numeric text and
                // OverflowException for text such as -1 or 5000000000. The bare catch turns both
                // into the loaded value.
                temp = Convert.ToUInt32(tb_DTSModelID.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                temp = DTSModelID;
            }
            // Example: loaded 7 and box edited to 12, so the setting becomes 12. If the box is
            // left at 7 or cleared, temp ends as 7 and nothing is assigned.
            if (temp != DTSModelID)
                Properties.Settings.Default.DTSModelID1 = temp;
            double mods;
            try
            {
                // The version box goes through the same unsigned integer parse as the model ID,
                // and the result is widened to double for the comparison with the snapshot.
                mods = Convert.ToUInt32(tb_DTSHWVersion.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                mods = DTSHWVersion;
            }
            // This branch is reached only after a successful parse, because the fallback equals
            // the snapshot. At that point mods holds a whole number within uint range, so the
            // conversion back returns it unchanged.
            if (mods != DTSHWVersion)
                Properties.Settings.Default.DTSHWVersion = Convert.ToUInt32(mods);


            // Verify, Convert and save data for the DTS Instrument Identification 
            if (tb_ModelNumber.Text != Properties.Settings.Default.DTSModelNumber)
                Properties.Settings.Default.DTSModelNumber = tb_ModelNumber.Text;
            // Text fields are stored verbatim with no parsing. An empty box replaces the stored
            // value with an empty string.
            if (tb_InstrumentNumber.Text != Properties.Settings.Default.InstrumentNumber)
                Properties.Settings.Default.InstrumentNumber = tb_InstrumentNumber.Text;

            // Verify, Convert and save data for the CPU Board Identification 
            try
            {
                // CPU and IOM repeat the DTS pattern and reuse temp and mods. Each try or catch
                // branch reassigns them, so no value carries over from the previous board.
                temp = Convert.ToUInt32(tb_CPUModelID.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                temp = CPUModelID;
            }
            if (temp != CPUModelID)
                Properties.Settings.Default.CPUModelID = temp;
            try
            {
                mods = Convert.ToUInt32(tb_CPUHWVersion.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                mods = CPUHWVersion;
            }
            // Here the double is assigned to the setting directly, without converting it back to
            // an unsigned integer.
            if (mods != CPUHWVersion)
                Properties.Settings.Default.CPUHWVersion = mods;


            // Verify, Convert and save data for the IOM Board Identification 
            try
            {
                temp = Convert.ToUInt32(tb_IOMModelID.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                temp = IOMModelID;
            }
            if (temp != IOMModelID)
                Properties.Settings.Default.IOMModelID = temp;
            try
            {
                mods = Convert.ToUInt32(tb_IOMHWVersion.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                mods = IOMHWVersion;
            }
            if (mods != IOMHWVersion)
                Properties.Settings.Default.IOMHWVersion = mods;
            Int16 dac;
            try
            {
                // Convert.ToInt16 throws OverflowException for text outside -32768 to 32767, so an
                // entry of 40000 keeps the loaded maximum and writes nothing.
                dac = Convert.ToInt16(tb_MaximumDACValue.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                dac = MaximumDACValue;
            }
            if (dac != MaximumDACValue)
                Properties.Settings.Default.MaximumDACValue = dac;
            try
            {
                // dac is reused for the second DAC box. Both the try and the catch branch assign
                // it before the comparison below.
                dac = Convert.ToInt16(tb_DACForMax.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                dac = DACValueForMax;
            }
            if (dac != DACValueForMax)
                Properties.Settings.Default.DACValueForMax = dac;


            // Verify, Convert and save data for the Measurement Identification 

            try
            {
                // The MEA block comes after IOM, but the order of these assignments has no effect
                // because nothing is persisted until Settings.Save at the end.
                temp = Convert.ToUInt32(tb_MEAModelID.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                temp = MEAModelID;
            }
            if (temp != MEAModelID)
                Properties.Settings.Default.MEAModelID = temp;
            try
            {
                mods = Convert.ToUInt32(tb_MEAHWVersion.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                mods = MEAHWVersion;
            }
            if (mods != MEAHWVersion)
                Properties.Settings.Default.MEAHWVerison = Convert.ToUInt32(mods);

            double fsdv;
            try
            {
                fsdv = Convert.ToDouble(tb_FSDVoltage.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                fsdv = FullScaleVoltage;
            }
            // Equality is exact: text 10.0 against a loaded 10 compares equal and writes nothing,
            // while 10.0000001 counts as an edit.
            if (fsdv != FullScaleVoltage)
                Properties.Settings.Default.FullScaleVoltage = fsdv;
            double fsdc;
            try
            {
                fsdc = Convert.ToDouble(tb_FSDCurrent.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                fsdc = FullScaleCurrent;
            }
            if (fsdc != FullScaleCurrent)
                Properties.Settings.Default.FullScaleCurrent = fsdc;

            int gm;
            try
            {
                // Convert.ToInt32 rejects fractional text such as "2.5", so that entry keeps the
                // loaded gain multiplier.
                gm = Convert.ToInt32(tb_GainMultiplier.Text);
            }
            catch // If the entry is malformed, return the value before user changed it.
            {
                gm = GainMultiplier;
            }
            // No range check applies. With a loaded value of 4, a box reading 8 stores 8, and a
            // box reading -3 parses and is stored as -3.
            if (gm != GainMultiplier)
                Properties.Settings.Default.GainMultiplier = gm;

            // Save() writes the whole settings object, including the check box values assigned
            // above. It must run before Dispose so the edits are persisted before the panel goes
            // away.
            Properties.Settings.Default.Save();
            // Disposing the control is how the panel closes. No result is reported to the host.
            Dispose();
        }
    }
}
