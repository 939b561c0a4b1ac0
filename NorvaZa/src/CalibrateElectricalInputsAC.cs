/*
 * Runs a stepwise three-phase AC calibration of the device held in dts305, one tab per step,
 * starting with the low-settings tab and moving on to high settings, 90° lagging and 60° lagging.
 * Each step control raises PrepareMeasurement, Measure and Next. The handlers here record the
 * device cycle count, poll until three more cycles have passed, and turn the readings and preset
 * targets into offsets, gains or phase calibration. These are stored in the dts305 X… properties
 * and sent with writeGainOffset. Next reveals the following tab and copies the readings across.
 * Dts305 must be set first so initValues can compute the presets, and the low step must run before
 * the high step because offsets use LowVals.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Linq;


namespace NorvaZa
{
    public partial class CalibrateElectricalInputsAC : UserControl
    {
        #region Fields

        /// <summary>
        /// Filled from the device's nominal line-to-neutral voltage and current in initValues; they
        /// stay 0 when no device is set, which matters only when a high percentage setting is 0.
        /// </summary>
        private double NominalVoltage;
        private double NominalCurrent;
        /// <summary>
        /// Start from application settings and are replaced by the device's full-scale input values
        /// in initValues; every preset is this full scale times a percentage fraction.
        /// </summary>
        private double fullScaleVoltage = Properties.Settings.Default.FullScaleVoltage;
        private double fullScaleCurrent = Properties.Settings.Default.FullScaleCurrent;
        /// <summary>
        /// Multiplies the relative gain error in calcGain, so it sets how many register counts one
        /// unit of ratio error becomes.
        /// </summary>
        private int gainmultiplier = Properties.Settings.Default.GainMultiplier;
        /// <summary>
        /// Fractions of full scale. A high percentage of 0 tells initValues to derive it as nominal
        /// divided by full scale; once derived, it stays fixed for later initValues calls.
        /// </summary>
        private double HighVoltagePercentage = Properties.Settings.Default.HighVoltagePercentage;
        private double HighCurrentPercentage = Properties.Settings.Default.HighCurrentPercentage;
        private double LowVoltagePercentage = Properties.Settings.Default.LowVoltagePercentage;
        private double LowCurrentPercentage = Properties.Settings.Default.LowCurrentPercentage;
        /// <summary>
        /// Computed in initValues from full scale and percentage; these are both the targets shown
        /// to the operator and the expected values in the gain and offset formulas.
        /// </summary>
        private double HighPresetVoltage;
        private double LowPresetVoltage;
        private double HighPresetCurrent;
        private double LowPresetCurrent;
        /// <summary>
        /// Settings flags: writeCalibration gates most writeGainOffset calls, clearCalibration
        /// zeroes the calibration registers at the low step, entermeasuredvaluesmanually opens a
        /// dialog after each wait, and calibrationdebug shows register dumps.
        /// </summary>
        private bool writeCalibration = Properties.Settings.Default.WriteCalibration;
        private bool clearCalibration = Properties.Settings.Default.ClearCalibration;
        private bool entermeasuredvaluesmanually = Properties.Settings.Default.EnterMeasuredValuesManually;
        private bool calibrationdebug = Properties.Settings.Default.CalibrationDebug;
        /// <summary>
        /// Device MeasurementCycleCount captured by each step's PrepareMeasurement; the matching
        /// Measure waits until the count is at least three past this start.
        /// </summary>
        long lowCycleCountStart;
        long nominalCycleCountStart;
        long unityPFCycleCountStart;
        long lag90CycleCountStart;
        long lag60CycleCountStart;
        /// <summary>
        /// Cycle time read from the device in initValues; the low step overrides the cycle time
        /// with 2000 and the final 60° step writes this value back.
        /// </summary>
        int originalMeasurementCycleTime;

        /// <summary>
        /// Per-step readings bound to the five step controls in Load. NominalVals and LowVals feed
        /// the offset formulas, and NominalVals with Lag60Vals feed the phase calculation.
        /// </summary>
        private ThreePhElecCalib NominalVals = new ThreePhElecCalib();
        private ThreePhElecCalib LowVals = new ThreePhElecCalib();
        private ThreePhElecCalib UnityPFVals = new ThreePhElecCalib();
        private ThreePhElecCalib Lag90Vals = new ThreePhElecCalib();
        private ThreePhElecCalib Lag60Vals = new ThreePhElecCalib();

        // Tab Pages
        private TabPage NominalPage;
        private TabPage LowPage;
        private TabPage UnityPF;
        private TabPage Lag90;
        private TabPage Lag60;

        /// <summary>
        /// The device data object shared with every step control through Dts305data; all reads,
        /// calibration values and writes go through it.
        /// </summary>
        private DTS305Data dts305;
        private TabPage tab_lag90;
        private TabPage tab_UnityPF;
        private ElectricalCalibrationCtrlAC2 ctrl_EC1PF;
        private TabPage tab_Low;
        private ElectricalCalibrationCtrlAC2 ctrl_ECLow;
        private TabControl tab_CalibrateSteps;
        private TabPage tab_Nominal;
        private ElectricalCalibrationCtrlAC2 ctrl_ECNominal;
        private TabPage tab_lag60;
        private ElectricalCalibrationCtrlAC2 ctrl_EC60lag;
        private ElectricalCalibrationCtrlAC2 ctrl_EC90lag;

        #endregion
        
        #region Properties
        /// <summary>
        /// Setting the device reruns initValues, so the presets and the low-step control
        /// immediately reflect that device's full scale and nominal values.
        /// </summary>
        public DTS305Data Dts305
        {
            get { return this.dts305; }
            set
            {
                this.dts305 = value;
                initValues();
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Builds the designer layout, keeps keyed references to the tab pages, then leaves only
        /// the low-settings tab visible so the operator must start there.
        /// </summary>
        public CalibrateElectricalInputsAC()
        {
            InitializeComponent();
            this.NominalPage = this.tab_CalibrateSteps.TabPages["tab_Nominal"];
            this.LowPage = this.tab_CalibrateSteps.TabPages["tab_Low"];
            this.UnityPF = this.tab_CalibrateSteps.TabPages["tab_UnityPF"];
            this.Lag90 = this.tab_CalibrateSteps.TabPages["tab_Lag90"];
            this.Lag60 = this.tab_CalibrateSteps.TabPages["tab_Lag60"];

            // These tabs are added back one at a time by the Next handlers, which is what forces
            // the step order.
            tab_CalibrateSteps.Controls.Remove(tab_Nominal);
            tab_CalibrateSteps.Controls.Remove(tab_UnityPF);
            tab_CalibrateSteps.Controls.Remove(tab_lag90);
            tab_CalibrateSteps.Controls.Remove(tab_lag60);
        }

        /// <summary>
        /// Last step: after display and an optional register write, it restores the cycle time the
        /// device had when initValues ran and disposes this whole control.
        /// </summary>
        private void ctrl_EC60lag_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            ec.DisplayValues();
            if (writeCalibration)
            {
                dts305.writeGainOffset();
            }
            dts305.MeasurementCycleTime = originalMeasurementCycleTime;
            dts305.writemeasurmenttime();

            if (calibrationdebug)
            {
                showDebugValues();
            }
            // Disposes this user control, which also runs the designer Dispose and releases
            // components.
            Dispose();
        }

        /// <summary>
        /// Waits three device cycles at 60° lagging, then derives a per-phase phase calibration
        /// from how far active power deviates from half of the high-step active power.
        /// </summary>
        private void ctrl_EC60lag_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            // Each pass sleeps one device cycle time and refreshes the readings through getValues;
            // the thread that raised Measure is blocked for the whole wait.
            while (dts305.MeasurementCycleCount < lag60CycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                getValues(ec);
            }
            // When manual entry is on, the operator edits values in a modal dialog, and the
            // control is then refilled from dts305 so it shows what the device object holds
            // afterwards.
            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasured2AC ManualEnter = new ManualEnterMeasured2AC();
                ManualEnter.Src = ec;
                ManualEnter.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ec);
            }
            // Phase Angle Calculation
            if (NominalVals.PhA.ActivePower != 0 && NominalVals.PhB.ActivePower != 0 && NominalVals.PhC.ActivePower != 0)
            {
                // Reached only when every NominalVals phase has nonzero active power, because
                // calcPhase divides by half of that power.
                double xPHCALa = calcPhase(Lag60Vals.PhA.ActivePower, NominalVals.PhA.ActivePower, Lag60Vals.PhA.Frequency);
                double xPHCALb = calcPhase(Lag60Vals.PhB.ActivePower, NominalVals.PhB.ActivePower, Lag60Vals.PhB.Frequency);
                double xPHCALc = calcPhase(Lag60Vals.PhC.ActivePower, NominalVals.PhC.ActivePower, Lag60Vals.PhC.Frequency);

                try
                {
                    // Convert.ToInt32 throws on NaN or out-of-range values. NaN occurs when the
                    // normalized deviation exceeds √3, for example lag power above about 1.37
                    // times nominal. The catch shows the raw values instead of stopping the step.
                    ec.Phval.PhA.PhaseCalibration = Convert.ToInt32(xPHCALa);
                    ec.Phval.PhB.PhaseCalibration = Convert.ToInt32(xPHCALb);
                    ec.Phval.PhC.PhaseCalibration = Convert.ToInt32(xPHCALc);
                }
                catch (Exception exA)
                {
                    StringBuilder sb = new StringBuilder(exA.Message);
                    sb.Append("\nsaving calculated calibrations to sndr.Phasex.PhaseCalibration :");
                    sb.Append("\nxPHCALa = ");
                    sb.Append(xPHCALa);
                    sb.Append("\nxPHCALb = ");
                    sb.Append(xPHCALb);
                    sb.Append("\nxPHCALc = ");
                    sb.Append(xPHCALc);
                    MessageBox.Show(sb.ToString());
                }
                ec.DisplayValues();
                try
                {
                    // The same values go into the device's phase calibration properties; they
                    // reach the hardware only through the writeGainOffset below when
                    // writeCalibration is set.
                    dts305.XPhCala = Convert.ToInt32(xPHCALa);
                    dts305.XPhCalb = Convert.ToInt32(xPHCALb);
                    dts305.XPhCalc = Convert.ToInt32(xPHCALc);
                }
                catch ( Exception exB)
                {
                    StringBuilder sb = new StringBuilder(exB.Message);
                    sb.Append("\nsaving calculated calibrations to sndr.Phasex.PhaseCalibration :");
                    sb.Append("\nxPHCALa = ");
                    sb.Append(xPHCALa);
                    sb.Append("\nxPHCALb = ");
                    sb.Append(xPHCALb);
                    sb.Append("\nxPHCALc = ");
                    sb.Append(xPHCALc);
                    MessageBox.Show(sb.ToString());
                }
                if (writeCalibration)
                {
                    dts305.writeGainOffset();
                }
            }
            if (calibrationdebug)
            {
                showDebugValues();
            }
        }

        /// <summary>
        /// Optionally pushes the reactive gains set by the 90° step, then reads raw values and
        /// records the starting cycle count for the 60° wait.
        /// </summary>
        private void ctrl_EC60lag_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            if (writeCalibration)
            {
                dts305.writeGainOffset();
            }

            dts305.readRawValues();
            lag60CycleCountStart = dts305.MeasurementCycleCount;

        }
        
        /// <summary>
        /// Adds and selects the 60° tab, then hands over the device and copies this step's readings
        /// into the next control before displaying them.
        /// </summary>
        private void ctrl_EC90lag_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            tab_CalibrateSteps.TabPages.Add(tab_lag60);
            tab_CalibrateSteps.TabPages["tab_lag60"].Show();
            tab_CalibrateSteps.SelectTab("tab_lag60");

            // Each step tab holds exactly one control placed by the designer, so index 0 is that
            // step's calibration control.
            ElectricalCalibrationCtrlAC2 nextControl = (ElectricalCalibrationCtrlAC2)tab_lag60.Controls[0];
            nextControl.Dts305data = ec.Dts305data;
            ec.Phval.CopyTo(nextControl.Phval);
            nextControl.DisplayValues();
        }

        /// <summary>
        /// At 90° lagging, the ideal reactive power equals voltage times current, so reactive gain
        /// is computed against the product of the high presets.
        /// </summary>
        private void ctrl_EC90lag_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            while (dts305.MeasurementCycleCount < lag90CycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                getValues(ec);
            }
            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasured2AC ManualEnter = new ManualEnterMeasured2AC();
                ManualEnter.Src = ec;
                ManualEnter.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ec);
            }

            // Example: with presets of 100 V and 5 A the expected value is 500; a reading of 400
            // with multiplier 1000 gives (500/400 − 1) × 1000 = 250.
            ec.Phval.PhA.ReactivePowerGain = calcGain(dts305.S_qa, HighPresetVoltage * HighPresetCurrent);
            ec.Phval.PhB.ReactivePowerGain = calcGain(dts305.S_qb, HighPresetVoltage * HighPresetCurrent);
            ec.Phval.PhC.ReactivePowerGain = calcGain(dts305.S_qc, HighPresetVoltage * HighPresetCurrent);
            // The cast truncates toward zero; these values reach the hardware through a later
            // writeGainOffset, such as the one in the 60° PrepareMeasurement when writeCalibration
            // is set.
            dts305.XVARGaina = (int)ec.Phval.PhA.ReactivePowerGain;
            dts305.XVARGainb = (int)ec.Phval.PhB.ReactivePowerGain;
            dts305.XVARGainc = (int)ec.Phval.PhC.ReactivePowerGain;

            ec.DisplayValues();

            if (calibrationdebug)
            {
                showDebugValues();
            }
        }

        /// <summary>
        /// Optionally writes the gains and offsets computed so far, so the 90° readings are taken
        /// with them applied, then records the start cycle count.
        /// </summary>
        private void ctrl_EC90lag_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            if (writeCalibration)
            {
                dts305.writeGainOffset();
            }
            dts305.readRawValues();
            lag90CycleCountStart = dts305.MeasurementCycleCount;
        }

        /// <summary>
        /// Moves from the unity power factor step to the 90° tab and passes the device and readings
        /// along, in the same way as the other Next handlers.
        /// </summary>
        private void ctrl_EC1PF_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            tab_CalibrateSteps.TabPages.Add(tab_lag90);
            tab_CalibrateSteps.TabPages["tab_lag90"].Show();
            tab_CalibrateSteps.SelectTab("tab_lag90");

            ElectricalCalibrationCtrlAC2 nextControl = (ElectricalCalibrationCtrlAC2)tab_lag90.Controls[0];
            nextControl.Dts305data = ec.Dts305data;
            ec.Phval.CopyTo(nextControl.Phval);
            nextControl.DisplayValues();
        }

        /// <summary>
        /// Only waits three cycles and refreshes the settings display; no calibration value is
        /// computed at unity power factor.
        /// </summary>
        private void ctrl_EC1PF_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            while (dts305.MeasurementCycleCount < unityPFCycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                getValues(ec);
            }
            ec.DisplaySettings();

            if (calibrationdebug)
            {
                showDebugValues();
            }
        }

        /// <summary>
        /// Optional write, then a fresh raw read and start cycle count for the unity power factor
        /// wait.
        /// </summary>
        private void ctrl_EC1PF_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            if (writeCalibration)
            {
                dts305.writeGainOffset();
            }
            dts305.readRawValues();
            unityPFCycleCountStart = dts305.MeasurementCycleCount;
        }

        /// <summary>
        /// Reveals the high-settings tab after the low step and copies the low readings into its
        /// control as a starting display.
        /// </summary>
        private void ctrl_ECLow_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            this.tab_CalibrateSteps.TabPages.Add(tab_Nominal);
            this.tab_CalibrateSteps.TabPages["tab_Nominal"].Show();
            this.tab_CalibrateSteps.SelectTab("tab_Nominal");

            ElectricalCalibrationCtrlAC2 nextControl = (ElectricalCalibrationCtrlAC2)tab_Nominal.Controls[0];
            nextControl.Dts305data = ec.Dts305data;
            ec.Phval.CopyTo(nextControl.Phval);
            nextControl.DisplayValues();
        }

        /// <summary>
        /// Captures the low-point readings into the control's values (LowVals as bound in Load);
        /// calcVIRMSOS later pairs them with the high readings to get offsets.
        /// </summary>
        private void ctrl_ECLow_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            while (dts305.MeasurementCycleCount < lowCycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                getValues(ec);
            }

            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasured2AC ManualEnter = new ManualEnterMeasured2AC();
                ManualEnter.Src = ec;
                ManualEnter.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ec);
            }
            ec.DisplayValues();
            if (calibrationdebug)
            {
                showDebugValues();
            }
        }

        /// <summary>
        /// First step of the sequence: it sets a fixed cycle time, optionally zeroes every gain,
        /// offset and phase register, and then starts the cycle count.
        /// </summary>
        private void ctrl_ECLow_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            if (calibrationdebug)
            {
                showDebugValues();
            }
            // Written to the device immediately so the three-cycle waits use this period; the 60°
            // Next handler later restores originalMeasurementCycleTime.
            dts305.MeasurementCycleTime = 2000;
            dts305.writemeasurmenttime();
            // Zeroing all 27 calibration properties lets the low and high readings be taken
            // uncalibrated, which the offset and gain formulas assume.
            if (clearCalibration)
            {
                dts305.XVrmsGaina = 0;
                dts305.XVrmsGainb = 0;
                dts305.XVrmsGainc = 0;
                dts305.XIGaina = 0;
                dts305.XIGainb = 0;
                dts305.XIGainc = 0;
                dts305.XWGaina = 0;
                dts305.XWGainb = 0;
                dts305.XWGainc = 0;
                dts305.XVARGaina = 0;
                dts305.XVARGainb = 0;
                dts305.XVARGainc = 0;
                dts305.XVrmsOSa = 0;
                dts305.XVrmsOSb = 0;
                dts305.XVrmsOSc = 0;
                dts305.XIOSa = 0;
                dts305.XIOSb = 0;
                dts305.XIOSc = 0;
                dts305.XWOSa = 0;
                dts305.XWOSb = 0;
                dts305.XWOSc = 0;
                dts305.XVAROSa = 0;
                dts305.XVAROSb = 0;
                dts305.XVAROSc = 0;
                dts305.XPhCala = 0;
                dts305.XPhCalb = 0;
                dts305.XPhCalc = 0;
                // This write happens whenever clearCalibration is set, independent of
                // writeCalibration.
                dts305.writeGainOffset();
            }
            dts305.readRawValues();
            lowCycleCountStart = dts305.MeasurementCycleCount;
        }

        /// <summary>
        /// Unlike the other prepare handlers, it writes nothing; it only reads raw values and
        /// records the start count.
        /// </summary>
        private void ctrl_ECNominal_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            dts305.readRawValues();
            nominalCycleCountStart = dts305.MeasurementCycleCount;
        }

        /// <summary>
        /// Adds the 90° tab after the high step, so the unity power factor tab is skipped in this
        /// path.
        /// </summary>
        private void ctrl_ECNominal_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            this.tab_CalibrateSteps.TabPages.Add(tab_lag90);
            this.tab_CalibrateSteps.TabPages["tab_lag90"].Show();
            this.tab_CalibrateSteps.SelectTab("tab_lag90");

            ElectricalCalibrationCtrlAC2 nextControl = (ElectricalCalibrationCtrlAC2)tab_lag90.Controls[0];
            // Constructs a MsgB notice if the tab's first control is not the designer's
            // ctrl_EC90lag; the handover below proceeds either way.
            if (nextControl != this.ctrl_EC90lag)
            {
                MsgB ms = new MsgB("DradeVik Calibration", "You are screwed already",2000);
            }
            nextControl.Dts305data = ec.Dts305data;
            ec.Phval.CopyTo(nextControl.Phval);
            nextControl.DisplayValues();
        }

        /// <summary>
        /// Runs two waits. The first computes and writes offsets from the low and high readings.
        /// The second re-measures with those offsets applied and computes gains, so gains are never
        /// based on uncorrected readings.
        /// </summary>
        private void ctrl_ECNominal_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 ec = (ElectricalCalibrationCtrlAC2)sender;
            while (dts305.MeasurementCycleCount < nominalCycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                getValues(ec);
            }
            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasured2AC ManualEnter = new ManualEnterMeasured2AC();
                ManualEnter.Src = ec;
                ManualEnter.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ec);
            }
            // The NominalVals phases are passed as targets, so the offsets are stored in
            // NominalVals and also in the device's offset properties.
            calcVIRMSOS(NominalVals.PhA, NominalVals.PhB, NominalVals.PhC);
            // This write and the one after calcVIPGain are unconditional, unlike the prepare
            // handlers that check writeCalibration.
            dts305.writeGainOffset();
            ec.DisplayValues();

            // Restarting the count makes the second wait cover three full cycles taken after the
            // offsets were written.
            dts305.readRawValues();
            nominalCycleCountStart = dts305.MeasurementCycleCount;
            while (dts305.MeasurementCycleCount < nominalCycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                getValues(ec);
            }
            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasured2AC ManualEnter = new ManualEnterMeasured2AC();
                ManualEnter.Src = ec;
                ManualEnter.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ec);
            }
            // Gains compare the device's S_ readings against the high presets; power uses voltage
            // times current.
            calcVIPGain(NominalVals.PhA, NominalVals.PhB, NominalVals.PhC);
            dts305.writeGainOffset();
            ec.DisplayValues();
            if (calibrationdebug)
            {
                showDebugValues();
            }
        }

        /// <summary>
        /// Refreshes device information and derives presets. Example: nominal 230 V, full scale 500
        /// V and a high percentage of 0 give 0.46, so HighPresetVoltage is 230 V. A low percentage
        /// of 0.1 gives LowPresetVoltage of 50 V.
        /// </summary>
        private void initValues()
        {
            if (dts305 != null)
            {
                dts305.readRawValues();
                dts305.readMEAConfigInfo();
                dts305.readDradeVik();
                dts305.readmeasurementcycletime();
                originalMeasurementCycleTime = dts305.MeasurementCycleTime;
                fullScaleVoltage = dts305.S_InputVoltageFullScale;
                fullScaleCurrent = dts305.S_InputCurrentFullScale;
                NominalVoltage = dts305.S_VlnNominal;
                NominalCurrent = dts305.S_INominal;
            }
            // Only a zero percentage is replaced, so a nonzero value from settings takes priority
            // over the device nominal.
            if (HighVoltagePercentage == 0.0)
                HighVoltagePercentage = NominalVoltage / fullScaleVoltage;
            if (HighCurrentPercentage == 0.0)
                HighCurrentPercentage = NominalCurrent / fullScaleCurrent;
            HighPresetVoltage = fullScaleVoltage * HighVoltagePercentage;
            LowPresetVoltage = fullScaleVoltage * LowVoltagePercentage;
            HighPresetCurrent = fullScaleCurrent * HighCurrentPercentage;
            LowPresetCurrent = fullScaleCurrent * LowCurrentPercentage;
            ElectricalCalibrationCtrlAC2 sndr;
            // Only the low control gets presets and the device here; later controls receive the
            // device through the Next handlers.
            sndr = (ElectricalCalibrationCtrlAC2)tab_Low.Controls["Ctrl_ECLow"];
            sndr.SetVoltage = LowPresetVoltage;
            sndr.SetCurrent = LowPresetCurrent;
            sndr.Dts305data = dts305;
        }

        /// <summary>
        /// Reads raw and basic values from the device, copies them into the control unscaled, and
        /// redraws it.
        /// </summary>
        private void getValues(ElectricalCalibrationCtrlAC2 sndr)
        {
            dts305.readRawValues();
            dts305.readBasicValues();
            copyDTS305DataToElectricalCalibrationCtrl(sndr);
            sndr.DisplayValues();
        }

        /// <summary>
        /// Copies the 18 per-phase readings (voltage, current, frequency, active and reactive
        /// power, zero crossings) from the device into the control's values without scaling.
        /// </summary>
        private void copyDTS305DataToElectricalCalibrationCtrl(ElectricalCalibrationCtrlAC2 sndr)
        {
            sndr.Dts305data = this.dts305;
            sndr.Phval.PhA.Voltage = dts305.V7758a;
            sndr.Phval.PhB.Voltage = dts305.V7758b;
            sndr.Phval.PhC.Voltage = dts305.V7758c;
            sndr.Phval.PhA.Current = dts305.I7758a;
            sndr.Phval.PhB.Current = dts305.I7758b;
            sndr.Phval.PhC.Current = dts305.I7758c;
            sndr.Phval.PhA.Frequency = dts305.Frqa;
            sndr.Phval.PhB.Frequency = dts305.Frqb;
            sndr.Phval.PhC.Frequency = dts305.Frqc;
            sndr.Phval.PhA.ActivePower = dts305.P7758a;
            sndr.Phval.PhB.ActivePower = dts305.P7758b;
            sndr.Phval.PhC.ActivePower = dts305.P7758c;
            sndr.Phval.PhA.ReactivePower = dts305.Q7758a;
            sndr.Phval.PhB.ReactivePower = dts305.Q7758b;
            sndr.Phval.PhC.ReactivePower = dts305.Q7758c;
            sndr.Phval.PhA.ZeroCrossingCount = dts305.ZxCounta;
            sndr.Phval.PhB.ZeroCrossingCount = dts305.ZxCountb;
            sndr.Phval.PhC.ZeroCrossingCount = dts305.ZxCountc;
        }

        /// <summary>
        /// Scaled variant: voltages scale by Vpc, currents by Ipc and powers by both, then are
        /// truncated to long. For example, a voltage of 1000 with Vpc 0.5 becomes 500.
        /// </summary>
        private void getValues(ElectricalCalibrationCtrlAC2 sndr, double Vpc, double Ipc)
        {
            dts305.readRawValues();
            dts305.readBasicValues();

            sndr.Dts305data = dts305;
            sndr.Phval.PhA.Voltage = (long)(dts305.V7758a * Vpc);
            sndr.Phval.PhB.Voltage = (long)(dts305.V7758b * Vpc);
            sndr.Phval.PhC.Voltage = (long)(dts305.V7758c * Vpc);
            sndr.Phval.PhA.Current = (long)(dts305.I7758a * Ipc);
            sndr.Phval.PhB.Current = (long)(dts305.I7758b * Ipc);
            sndr.Phval.PhC.Current = (long)(dts305.I7758c * Ipc);
            sndr.Phval.PhA.Frequency = dts305.Frqa;
            sndr.Phval.PhB.Frequency = dts305.Frqb;
            sndr.Phval.PhC.Frequency = dts305.Frqc;
            sndr.Phval.PhA.ActivePower = (long)(dts305.P7758a * Ipc * Vpc);
            sndr.Phval.PhB.ActivePower = (long)(dts305.P7758b * Ipc * Vpc);
            sndr.Phval.PhC.ActivePower = (long)(dts305.P7758c * Ipc * Vpc);
            sndr.Phval.PhA.ReactivePower = (long)(dts305.Q7758a * Ipc * Vpc);
            sndr.Phval.PhB.ReactivePower = (long)(dts305.Q7758b * Ipc * Vpc);
            sndr.Phval.PhC.ReactivePower = (long)(dts305.Q7758c * Ipc * Vpc);
            sndr.Phval.PhA.ZeroCrossingCount = dts305.ZxCounta;
            sndr.Phval.PhB.ZeroCrossingCount = dts305.ZxCountb;
            sndr.Phval.PhC.ZeroCrossingCount = dts305.ZxCountc;
            sndr.DisplayValues();
        }

        /// <summary>
        /// Binds each step control to its ThreePhElecCalib, initializes from the device if one is
        /// already set, and wires the step events here rather than in the designer.
        /// </summary>
        private void CalibrateElectricalInputs_Load(object sender, EventArgs e)
        {

            ctrl_ECNominal.Phval = this.NominalVals; //bind a 3 phase element calib

            ctrl_ECLow.Phval = this.LowVals; //bind a three phase element calib

            ctrl_EC1PF.Phval = this.UnityPFVals;
            ctrl_EC90lag.Phval = this.Lag90Vals;
            ctrl_EC60lag.Phval = this.Lag60Vals;

            if (dts305 != null)
            {
                initValues();
            }
            ctrl_ECNominal.PrepareMeasurement += new EventHandler(ctrl_ECNominal_PrepareMeasurement);
            ctrl_ECNominal.Measure += new EventHandler(ctrl_ECNominal_Measure);
            ctrl_ECNominal.Next += new EventHandler(ctrl_ECNominal_Next);

            ctrl_ECLow.PrepareMeasurement += new EventHandler(ctrl_ECLow_PrepareMeasurement);
            ctrl_ECLow.Measure += new EventHandler(ctrl_ECLow_Measure);
            ctrl_ECLow.Next += new EventHandler(ctrl_ECLow_Next);

            ctrl_EC1PF.PrepareMeasurement += new EventHandler(ctrl_EC1PF_PrepareMeasurement);
            ctrl_EC1PF.Measure += new EventHandler(ctrl_EC1PF_Measure);
            ctrl_EC1PF.Next += new EventHandler(ctrl_EC1PF_Next);

            ctrl_EC90lag.PrepareMeasurement += new EventHandler(ctrl_EC90lag_PrepareMeasurement);
            ctrl_EC90lag.Measure += new EventHandler(ctrl_EC90lag_Measure);
            ctrl_EC90lag.Next += new EventHandler(ctrl_EC90lag_Next);

            ctrl_EC60lag.PrepareMeasurement += new EventHandler(ctrl_EC60lag_PrepareMeasurement);
            ctrl_EC60lag.Measure += new EventHandler(ctrl_EC60lag_Measure);
            ctrl_EC60lag.Next += new EventHandler(ctrl_EC60lag_Next);
        }

        /// <summary>
        /// Selecting an earlier tab removes the tabs after it, so returning to a step forces the
        /// sequence to be repeated from there. Tabs are indexed in the order they were added: low
        /// 0, high 1, 90° 2, 60° 3.
        /// </summary>
        private void tab_CalibrateSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tab_CalibrateSteps.SelectedIndex)
            {
                // Back on the low tab, every later tab is removed, leaving the single starting
                // tab.
                case 0:
                    if (tab_CalibrateSteps.TabPages.Contains(tab_Nominal))
                        tab_CalibrateSteps.TabPages.Remove(tab_Nominal);

                    if (tab_CalibrateSteps.TabPages.Contains(tab_UnityPF))
                        tab_CalibrateSteps.TabPages.Remove(tab_UnityPF);

                    if (tab_CalibrateSteps.TabPages.Contains(tab_lag90))
                        tab_CalibrateSteps.TabPages.Remove(tab_lag90);

                    if (tab_CalibrateSteps.TabPages.Contains(tab_lag60))
                        tab_CalibrateSteps.TabPages.Remove(tab_lag60);
                    break;
                // On the high tab, the 90° and 60° tabs are removed, along with the unity power
                // factor tab if present.
                case 1:
                  
                    if (tab_CalibrateSteps.TabPages.Contains(tab_UnityPF))
                        tab_CalibrateSteps.TabPages.Remove(tab_UnityPF);

                    if (tab_CalibrateSteps.TabPages.Contains(tab_lag90))
                        tab_CalibrateSteps.TabPages.Remove(tab_lag90);

                    if (tab_CalibrateSteps.TabPages.Contains(tab_lag60))
                        tab_CalibrateSteps.TabPages.Remove(tab_lag60);
                    break;
                // On the 90° tab, only the 60° tab and the unity power factor tab are removed.
                case 2:
                    
                    if (tab_CalibrateSteps.TabPages.Contains(tab_UnityPF))
                        tab_CalibrateSteps.TabPages.Remove(tab_UnityPF);

                    if (tab_CalibrateSteps.TabPages.Contains(tab_lag60))
                        tab_CalibrateSteps.TabPages.Remove(tab_lag60);
                    break;

                // At index 3 nothing follows except possibly the unity power factor tab, so only
                // that is removed.
                case 3:
                    if (tab_CalibrateSteps.TabPages.Contains(tab_UnityPF))
                        tab_CalibrateSteps.TabPages.Remove(tab_UnityPF);
                    break;

                case 4:
                    break;
            }
        }

        /// <summary>
        /// For each phase, pairs the high readings from NominalVals with the low readings from
        /// LowVals and the low zero-crossing count to get voltage and current offsets. It stores
        /// them in the given phases and casts them to int for the device properties.
        /// </summary>
        private void calcVIRMSOS(SinglePhElecCalibVals phA, SinglePhElecCalibVals phB, SinglePhElecCalibVals phC)
        {
            phA.VoltageOffset = calcVoltageOffset(NominalVals.PhA.Voltage, LowVals.PhA.Voltage, LowVals.PhA.ZeroCrossingCount);
            phA.CurrentOffset = calcCurrentOffset(NominalVals.PhA.Current, LowVals.PhA.Current, LowVals.PhA.ZeroCrossingCount);
            phB.VoltageOffset = calcVoltageOffset(NominalVals.PhB.Voltage, LowVals.PhB.Voltage, LowVals.PhB.ZeroCrossingCount);
            phB.CurrentOffset = calcCurrentOffset(NominalVals.PhB.Current, LowVals.PhB.Current, LowVals.PhB.ZeroCrossingCount);
            phC.VoltageOffset = calcVoltageOffset(NominalVals.PhC.Voltage, LowVals.PhC.Voltage, LowVals.PhC.ZeroCrossingCount);
            phC.CurrentOffset = calcCurrentOffset(NominalVals.PhC.Current, LowVals.PhC.Current, LowVals.PhC.ZeroCrossingCount);
            //save values to the DTS305
            dts305.XVrmsOSa = (int)phA.VoltageOffset;
            dts305.XIOSa = (int)phA.CurrentOffset;
            dts305.XVrmsOSb = (int)phB.VoltageOffset;
            dts305.XIOSb = (int)phB.CurrentOffset;
            dts305.XVrmsOSc = (int)phC.VoltageOffset;
            dts305.XIOSc = (int)phC.CurrentOffset;
        }

        /// <summary>
        /// Per phase, computes voltage, current and active power gains from the device's S_
        /// readings against the high presets, then casts them to int into the device gain
        /// properties.
        /// </summary>
        private void calcVIPGain(SinglePhElecCalibVals phA, SinglePhElecCalibVals phB, SinglePhElecCalibVals phC)
        {
            phA.VoltageGain = calcGain(dts305.S_vlna, HighPresetVoltage);
            phA.CurrentGain = calcGain(dts305.S_ia, HighPresetCurrent);
            phA.ActivePowerGain = calcGain(dts305.S_pa, (HighPresetVoltage * HighPresetCurrent));
            phB.VoltageGain = calcGain(dts305.S_vlnb, HighPresetVoltage);
            phB.CurrentGain = calcGain(dts305.S_ib, HighPresetCurrent);
            phB.ActivePowerGain = calcGain(dts305.S_pb, (HighPresetVoltage * HighPresetCurrent));
            phC.VoltageGain = calcGain(dts305.S_vlnc, HighPresetVoltage);
            phC.CurrentGain = calcGain(dts305.S_ic, HighPresetCurrent);
            phC.ActivePowerGain = calcGain(dts305.S_pc, (HighPresetVoltage * HighPresetCurrent));
            //save values to the DTS305
            dts305.XVrmsGaina = (int)phA.VoltageGain;
            dts305.XIGaina = (int)phA.CurrentGain;
            dts305.XWGaina = (int)phA.ActivePowerGain;
            dts305.XVrmsGainb = (int)phB.VoltageGain;
            dts305.XIGainb = (int)phB.CurrentGain;
            dts305.XWGainb = (int)phB.ActivePowerGain;
            dts305.XVrmsGainc = (int)phC.VoltageGain;
            dts305.XIGainc = (int)phC.CurrentGain;
            dts305.XWGainc = (int)phC.ActivePowerGain;

        }

        /// <summary>
        /// Treats the low and high (preset, measured) points as a line and takes its negated
        /// intercept, (Hp·Lm − Lp·Hm)/(Lp − Hp). This is scaled per model ID and divided by the
        /// zero crossings; unknown models get 0.
        /// </summary>
        private long calcVoltageOffset(double HighMeasured, double LowMeasured, double zeroCrossings)
        {
            long Offset;
            switch (dts305.MEAModelID)
            {
                case 120758:
                    // Example: presets of 100 and 10, readings of 100000 and 11000, and 1 crossing
                    // give (1100000 − 1000000)/(−90) ≈ −1111, times 0.015625, rounded to −17. Zero
                    // crossings or equal presets produce an infinite or NaN value, and
                    // Convert.ToInt32 throws.
                    Offset = Convert.ToInt32(Math.Round(0.015625 * ((((HighPresetVoltage * LowMeasured) - (LowPresetVoltage * HighMeasured)) / (LowPresetVoltage - HighPresetVoltage)) / zeroCrossings)));
                    break;
                case 120878:
                    Offset = Convert.ToInt32(Math.Round(0.0078125 * ((Math.Pow(HighPresetVoltage * LowMeasured, 2) - Math.Pow(LowPresetVoltage * HighMeasured, 2)) / ((Math.Pow(LowPresetVoltage, 2) - Math.Pow(HighPresetVoltage, 2))) / Math.Pow(zeroCrossings, 2))));
                    break;
                default:
                    Offset = 0;
                    break;
            }
            return Offset;
        }

        /// <summary>
        /// Uses the same intercept formula as the voltage offset but on squared terms for both
        /// model IDs, each with its own scale factor and the crossing count squared; other models
        /// return 0.
        /// </summary>
        private long calcCurrentOffset(double HighMeasured, double LowMeasured, double zeroCrossings)
        {
            long Offset;
            switch (dts305.MEAModelID)
            {
                case 120758:
                    Offset = Convert.ToInt32(Math.Round(0.00006103515625 * (((Math.Pow(HighPresetCurrent * LowMeasured, 2) - Math.Pow(LowPresetCurrent * HighMeasured, 2)) / (Math.Pow(LowPresetCurrent, 2) - Math.Pow(HighPresetCurrent, 2)) / Math.Pow(zeroCrossings, 2)))));
                    break;
                case 120878:
                    Offset = Convert.ToInt32(Math.Round(0.0078125 * (((Math.Pow(HighPresetCurrent * LowMeasured, 2) - Math.Pow(LowPresetCurrent * HighMeasured, 2)) / (Math.Pow(LowPresetCurrent, 2) - Math.Pow(HighPresetCurrent, 2)) / Math.Pow(zeroCrossings, 2)))));
                    break;
                default:
                    Offset = 0;
                    break;

            }
            return Offset;
        }
        
        /// <summary>
        /// Returns the relative error (Expected/Measured − 1) times gainmultiplier, rounded. For
        /// example, 120 expected over 100 measured with multiplier 1000 gives 200. A zero reading
        /// returns 0x7FFFFFFF, and a result outside the int range is caught and returns 0x80000000.
        /// </summary>
        private long calcGain(double Measured, double Expected)
        {
            if (Measured == 0)
            {
                return 0x7FFFFFFF;
            }
            else
            {
                try
                {
                    return Convert.ToInt32(Math.Round(((Expected / Measured) - 1) * gainmultiplier));
                }
                catch
                {
                    return 0x80000000;
                }

            }
        }

        /// <summary>
        /// Normalizes the deviation of lag power from half the nominal power, converts it to a
        /// degree angle with −asin(x/√3), divides by Frequency·3.6, then divides by a
        /// model-specific step and rounds. Example: lag 600, nominal 1000, Frequency 5000 and model
        /// 120758 give 0.2, about −6.63°, then about −153.
        /// </summary>
        private double calcPhase(long lagActivePower, long NominalActivePower, long Frequency)
        {
            double PhaseAngle = (lagActivePower - (NominalActivePower / 2.0)) / (NominalActivePower / 2.0);
            double CalibrationDegree = (-Math.Asin(PhaseAngle / Math.Sqrt(3))) * 180 / System.Math.PI;
            double Rounding;
            switch (dts305.MEAModelID)
            {
                case 120758:
                    // For this model, the step depends on the sign of the normalized deviation; an
                    // unknown model uses a step of 1, so the result is just the rounded value.
                    Rounding = (PhaseAngle < 0) ? 1.2e-6 : 2.4e-6;
                    break;
                case 120878:
                    Rounding = 1e-12;
                    break;
                default:
                    Rounding = 1;
                    break;
            }
            double Calibration = CalibrationDegree / (Frequency * 360.0 / 100.0);
            double Calibration2 = Math.Round(Calibration * (1 / Rounding), 0);
            return Calibration2;
        }


        /// <summary>
        /// Sets the 90° step targets to the high presets at a 90° angle before the control first
        /// shows them.
        /// </summary>
        private void ctrl_EC90lag_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 employeeControl = (ElectricalCalibrationCtrlAC2)sender;
            employeeControl.SetVoltage = this.HighPresetVoltage;
            employeeControl.SetCurrent = this.HighPresetCurrent;
            employeeControl.SetAngle = 90;
            employeeControl.DisplaySettings();
        }

        private void tab_UnityPF_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the same product as HighPresetVoltage and HighPresetCurrent, computed from the
        /// current field values at load time.
        /// </summary>
        private void ctrl_EC1PF_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 employeeControl = (ElectricalCalibrationCtrlAC2)sender;
            employeeControl.SetVoltage = this.fullScaleVoltage * this.HighVoltagePercentage;
            employeeControl.SetCurrent = this.fullScaleCurrent * this.HighCurrentPercentage;
            employeeControl.SetAngle = 0;
            employeeControl.DisplaySettings();
        }

        private void tab_Low_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The low step targets the low presets at 0°, which are the values the offset formulas
        /// take as LowPreset.
        /// </summary>
        private void ctrl_ECLow_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 employeeControl = (ElectricalCalibrationCtrlAC2)sender;
            employeeControl.SetVoltage = this.LowPresetVoltage;
            employeeControl.SetCurrent = this.LowPresetCurrent;
            employeeControl.SetAngle = 0;
            employeeControl.DisplaySettings();
        }

        private void tab_lag90_Click(object sender, EventArgs e)
        {

        }

        private void tab_Nominal_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the high targets at 0°; the offset and gain formulas later treat these as the high
        /// presets.
        /// </summary>
        private void ctrl_ECNominal_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 employeeControl = (ElectricalCalibrationCtrlAC2)sender;
            employeeControl.SetVoltage = this.fullScaleVoltage * this.HighVoltagePercentage;
            employeeControl.SetCurrent = this.fullScaleCurrent * this.HighCurrentPercentage;
            employeeControl.SetAngle = 0;
            employeeControl.DisplaySettings();
        }

        private void tab_lag60_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The 60° targets are the high presets at a 60° angle; the phase calculation compares the
        /// result against half the high-step active power.
        /// </summary>
        private void ctrl_EC60lag_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlAC2 employeeControl = (ElectricalCalibrationCtrlAC2)sender;
            employeeControl.SetVoltage = this.HighPresetVoltage;
            employeeControl.SetCurrent = this.HighPresetCurrent;
            employeeControl.SetAngle = 60;
            employeeControl.DisplaySettings();
            // Among the Load handlers, only this last step turns SelectnextTimerEnabled off.
            employeeControl.SelectnextTimerEnabled = false;
        }

        /// <summary>
        /// Builds one message box listing the flags, the saved cycle time and the per-phase gain,
        /// offset and phase values from dts305, with each line ended by a carriage return.
        /// </summary>
        private void showDebugValues()
        {
            string msg = "WriteCalibration = " + writeCalibration.ToString() + "\r";
            msg += "ClearCalibration = " + clearCalibration.ToString() + "\r";
            msg += "originalMeasurementCycleTime = " + originalMeasurementCycleTime.ToString() + "\r";
            msg += "VGain = " + dts305.T_xVrmsGaina + ", " + dts305.T_xVrmsGainb + ", " + dts305.T_xVrmsGainc + "\r";
            msg += "VOfs = " + dts305.T_xVrmsOSa + ", " + dts305.T_xVrmsOSb + ", " + dts305.T_xVrmsOSc + "\r";
            msg += "IGain = " + dts305.XIGaina.ToString() + ", " + dts305.XIGainb.ToString() + ", " + dts305.XIGainc.ToString() + "\r";
            msg += "IOfs = " + dts305.T_xIOSa + ", " + dts305.T_xIOSb + ", " + dts305.T_xIOSc + "\r";
            msg += "WGain = " + dts305.T_xWGaina + ", " + dts305.T_xWGainb + ", " + dts305.T_xWGainc + "\r";
            msg += "WOfs = " + dts305.T_xWOSa + ", " + dts305.T_xWOSb + ", " + dts305.T_xWOSc + "\r";
            msg += "VARGain = " + dts305.T_xVARGaina + ", " + dts305.T_xVARGainb + ", " + dts305.T_xVARGainc + "\r";
            msg += "VAROfs = " + dts305.T_xVAROSa + ", " + dts305.T_xVAROSb + ", " + dts305.T_xVAROSc + "\r";
            msg += "PHCal = " + dts305.T_xPhCala + ", " + dts305.T_xPhCalb + ", " + dts305.T_xPhCalc + "\r";
            MessageBox.Show(msg);
        }
        #endregion
    }
}
