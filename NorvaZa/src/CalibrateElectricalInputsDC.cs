/*
 * Runs a two-step calibration of a meter's phase A inputs, a low step at zero voltage and current
 * and a high step at a preset voltage and current, with one calibration control on each tab.
 * Setting Dts305 or loading the control reads the meter's ranges and cycle time and computes the
 * high presets. Each step raises PrepareMeasurement, Measure and Next: the low step writes
 * offsets, and its Next reveals the high tab and copies the phase values across. The high step
 * writes gains, and its Next restores the original cycle time and disposes this control. All steps
 * share the one DTS305Data instance and the preset fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class CalibrateElectricalInputsDC : UserControl
    {
        #region Private Attributes
        /// <summary>
        /// Starting values from user settings; fullScaleVoltage and fullScaleCurrent are replaced
        /// by the meter's own full-scale values once initValues runs with a meter attached.
        /// </summary>
        double fullScaleVoltage = Properties.Settings.Default.FullScaleVoltage;
        double fullScaleCurrent = Properties.Settings.Default.FullScaleCurrent;
        int gainmultiplier = Properties.Settings.Default.GainMultiplier;

        /// <summary>
        /// Fraction of full scale used for the high step; a value of 0 makes initValues derive it
        /// from the nominal rating instead.
        /// </summary>
        double HighVoltagePercentage = Properties.Settings.Default.HighVoltagePercentage;
        double HighCurrentPercentage = Properties.Settings.Default.HighCurrentPercentage;

        bool writeCalibration = Properties.Settings.Default.WriteCalibration;
        bool clearCalibration = Properties.Settings.Default.ClearCalibration;
        bool entermeasuredvaluesmanually = Properties.Settings.Default.EnterMeasuredValuesManually;
        bool calibrationdebug = Properties.Settings.Default.CalibrationDebug; 
        #endregion

        #region Public Properties
        /// <summary>
        /// Assigning a meter immediately reads its configuration through initValues, so it may be
        /// set before or after Load.
        /// </summary>
        public DTS305Data Dts305
        {
            get { return dts305; }
            set
            {
                dts305 = value;
                initValues();
            }
        }
        #endregion

        #region Private Declarations
        private double NominalVoltage;
        private double NominalCurrent;

        private double HighPresetVoltage;
        private double HighPresetCurrent;

        /// <summary>
        /// Backing value objects handed to the high and low controls as PhaseA in the Load handler.
        /// </summary>
        private SinglePhElecCalibVals phANominal = new SinglePhElecCalibVals();
        private SinglePhElecCalibVals phALow = new SinglePhElecCalibVals();

        /// <summary>
        /// Meter cycle counts captured in each PrepareMeasurement; the matching Measure waits until
        /// three more cycles have completed.
        /// </summary>
        private long lowCycleCountStart;
        private long nominalCycleCountStart;

        /// <summary>
        /// Cycle time read from the meter in initValues and written back when the high step
        /// finishes, undoing the 2000 ms used during calibration.
        /// </summary>
        private int originalMeasurementCycleTime;

        private DTS305Data dts305; 
        #endregion

        #region Public Methods
        public CalibrateElectricalInputsDC()
        {
            InitializeComponent();
            // The high tab starts hidden and is only added back by the low step's Next, so the
            // high step cannot begin before the offsets are written.
            tab_CalibrateSteps.Controls.Remove(tab_HighSettings);
        } 
        #endregion

        #region Event Handling
        private void CalibrateElectricalInputs_Load(object sender, EventArgs e)
        {
            ctrl_ECHigh.PhaseA     = phANominal;
            ctrl_ECLow.PhaseA = phALow;
            // Covers a meter assigned before Load; the Dts305 setter covers one assigned later.
            if (dts305 != null) initValues();

            ctrl_ECLow.PrepareMeasurement += ctrl_ECLow_PrepareMeasurement;
            ctrl_ECLow.Measure += ctrl_ECLow_Measure;
            ctrl_ECLow.Next += ctrl_ECLow_Next;

            ctrl_ECHigh.PrepareMeasurement += ctrl_ECHigh_PrepareMeasurement;
            ctrl_ECHigh.Measure += ctrl_ECHigh_Measure;
            ctrl_ECHigh.Next += ctrl_ECHigh_Next;
        }

        private void ctrl_ECLow_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            ctrl.SetVoltage = 0d;
            ctrl.SetCurrent = 0d;
            ctrl.DisplaySettings();
        }

        private void ctrl_ECLow_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            if (calibrationdebug) showDebugValues();
            dts305.MeasurementCycleTime = 2000; // Reduce the measurement time to 2 seconds for calibration
            dts305.writemeasurmenttime();
            // Zeroes every gain, offset and phase register for all three phases in one write, so
            // the readings that follow are uncorrected; only phase A is recalibrated afterwards.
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
                dts305.writeGainOffset();
            }
            // The cycle count is read after the new cycle time and any cleared registers are
            // written, so the wait in Measure only counts cycles taken under those settings.
            dts305.readRawValues(); // To get the Measurement Cycle Count
            lowCycleCountStart = dts305.MeasurementCycleCount;
        }

        private void ctrl_ECLow_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            // Polls once per cycle time until three cycles past the start, refreshing the
            // control's values each pass; this blocks the calling thread for about six seconds at
            // the 2000 ms cycle time.
            while (dts305.MeasurementCycleCount < lowCycleCountStart + 3)
            {
                System.Threading.Thread.Sleep(dts305.MeasurementCycleTime); 
                getValues(ctrl);
            }
            // After the dialog closes, PhaseA is reloaded from dts305, so the offsets below use
            // whatever dts305 holds at that point.
            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasuredDC manualEnterMeasured = new ManualEnterMeasuredDC();
                manualEnterMeasured.Src = ctrl;
                manualEnterMeasured.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ctrl); 
            }
            // Offsets are the raw reading per zero crossing, rounded to the nearest whole number,
            // e.g. Voltage 1000 with ZeroCrossingCount 8 gives 125.
            ctrl.PhaseA.VoltageOffset = (long)Math.Round((double)ctrl.PhaseA.Voltage / ctrl.PhaseA.ZeroCrossingCount);
            ctrl.PhaseA.CurrentOffset = (long)Math.Round((double)ctrl.PhaseA.Current / ctrl.PhaseA.ZeroCrossingCount);
            dts305.XVrmsOSa = (int)ctrl.PhaseA.VoltageOffset;
            dts305.XIOSa = (int)ctrl.PhaseA.CurrentOffset;
            dts305.writeGainOffset();
            ctrl.DisplayValues();
            if (calibrationdebug) showDebugValues();
        }

        private void ctrl_ECLow_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            // Re-adds the high tab removed in the constructor or by selecting the first tab, then
            // switches to it.
            tab_CalibrateSteps.TabPages.Add(tab_HighSettings);
            tab_CalibrateSteps.TabPages["tab_HighSettings"].Show();
            tab_CalibrateSteps.SelectTab("tab_HighSettings");
            ElectricalCalibrationCtrlDC ctrlHigh = (ElectricalCalibrationCtrlDC)tab_HighSettings.Controls[0];
            ctrlHigh.Dts305data = ctrl.Dts305data;
            // Copies the low-step values, including the new offsets, into the high control's
            // PhaseA so they stay visible and carried through the high step.
            ctrl.PhaseA.CopyTo(ctrlHigh.PhaseA);
            ctrlHigh.DisplayValues();
        }

        private void ctrl_ECHigh_Load(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            // Same preset calculation as initValues, e.g. 300 V full scale times 0.8 gives 240 V
            // and 15 A times 0.8 gives 12 A with the default settings.
            HighPresetVoltage = fullScaleVoltage * HighVoltagePercentage;
            ctrl.SetVoltage = HighPresetVoltage;
            HighPresetCurrent = fullScaleCurrent * HighCurrentPercentage;
            ctrl.SetCurrent = HighPresetCurrent;
            ctrl.DisplaySettings();
        }

        private void ctrl_ECHigh_PrepareMeasurement(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            // Takes a new cycle-count baseline; the cycle time is still the 2000 ms set by the low
            // step's PrepareMeasurement.
            dts305.readRawValues(); // To get the Measurement Cycle Count
            nominalCycleCountStart = dts305.MeasurementCycleCount;
        }

        private void ctrl_ECHigh_Measure(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            while (dts305.MeasurementCycleCount < nominalCycleCountStart + 3)
            {
                System.Threading.Thread.Sleep(dts305.MeasurementCycleTime); 
                getValues(ctrl);
            }
            if (entermeasuredvaluesmanually)
            {
                ManualEnterMeasuredDC manualEnterMeasured = new ManualEnterMeasuredDC();
                manualEnterMeasured.Src = ctrl;
                manualEnterMeasured.ShowDialog();
                copyDTS305DataToElectricalCalibrationCtrl(ctrl); 
            }
            // Gain is the relative error between preset and measured value scaled by 2^28, e.g. a
            // 240 V preset against a 200 V reading gives (1.2 - 1) * 268435456 = 53687091 after
            // truncation.
            ctrl.PhaseA.VoltageGain = (long)(((HighPresetVoltage / dts305.S_vlna) - 1) * Math.Pow(2,28));
            ctrl.PhaseA.CurrentGain = (long)(((HighPresetCurrent / dts305.S_ia) - 1) * Math.Pow(2,28));
            dts305.XVrmsGaina = (int)ctrl.PhaseA.VoltageGain;
            dts305.XIGaina = (int)ctrl.PhaseA.CurrentGain;
            dts305.writeGainOffset();
            ctrl.DisplayValues();
            if (calibrationdebug) showDebugValues();
        }

        private void ctrl_ECHigh_Next(object sender, EventArgs e)
        {
            ElectricalCalibrationCtrlDC ctrl = (ElectricalCalibrationCtrlDC)sender;
            ctrl.DisplayValues();
            // Rewrites the gain and offset registers only when the WriteCalibration setting is on;
            // Measure has already written them once.
            if (writeCalibration) dts305.writeGainOffset();
            dts305.MeasurementCycleTime = originalMeasurementCycleTime;
            dts305.writemeasurmenttime();
            if (calibrationdebug) showDebugValues();
            // Disposing ends the calibration by removing this control; it must come after the
            // cycle time is restored because dts305 is still needed above.
            this.Dispose();
        } 
        #endregion

        #region Private Methods
        /// <summary>
        /// Reads raw values, measurement configuration and cycle time from the meter, then derives
        /// the high presets; without a meter the nominal values stay 0, so a zero percentage
        /// setting yields a zero preset.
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
            // Example of the fallback: a 230 V nominal on a 300 V range gives about 0.767, making
            // the high preset equal the nominal voltage.
            if (HighVoltagePercentage == 0)
                HighVoltagePercentage = NominalVoltage / fullScaleVoltage;
            if (HighCurrentPercentage == 0)
                HighCurrentPercentage = NominalCurrent / fullScaleCurrent;

            HighPresetVoltage = fullScaleVoltage * HighVoltagePercentage;
            HighPresetCurrent = fullScaleCurrent * HighCurrentPercentage;
            // ControlCollection lookups by key ignore case, so this finds the control the designer
            // named ctrl_ECLow.
            ElectricalCalibrationCtrlDC ctrl =  (ElectricalCalibrationCtrlDC)tab_LowSettings.Controls["Ctrl_ECLow"];
            ctrl.SetVoltage = 0d;
            ctrl.SetCurrent = 0d;
            ctrl.Dts305data = dts305;
        }

        /// <summary>
        /// One polling pass: refreshes raw and basic readings from the meter, copies them into the
        /// control's PhaseA and redraws it.
        /// </summary>
        private void getValues(ElectricalCalibrationCtrlDC sndr)
        {
            dts305.readRawValues();
            dts305.readBasicValues();
            copyDTS305DataToElectricalCalibrationCtrl(sndr);
            sndr.DisplayValues();
        }

        /// <summary>
        /// Only phase A fields are copied; the control also receives the meter reference so its own
        /// display can use it.
        /// </summary>
        private void copyDTS305DataToElectricalCalibrationCtrl(ElectricalCalibrationCtrlDC sndr)
        {
            sndr.Dts305data = dts305;
            sndr.PhaseA.Voltage = dts305.V7758a;
            sndr.PhaseA.Current = dts305.I7758a;
            sndr.PhaseA.ActivePower = dts305.P7758a;
            sndr.PhaseA.ReactivePower = dts305.Q7758a;
            sndr.PhaseA.ZeroCrossingCount = dts305.ZxCounta;
        }

        #endregion

        private void tab_CalibrateSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Going back to the first tab hides the high step again, so it is reached only through
            // the low step's Next.
            switch (tab_CalibrateSteps.SelectedIndex)
            {
                case 0:
                    if(tab_CalibrateSteps.TabPages.Contains(tab_HighSettings)) tab_CalibrateSteps.TabPages.Remove(tab_HighSettings);
                    break;
                case 1:
                    break;
            }
        }

        /// <summary>
        /// Builds one message of the WriteCalibration and ClearCalibration settings, the saved
        /// cycle time and the meter's register values, each line ended by a carriage return, and
        /// shows it in a message box.
        /// </summary>
        private void showDebugValues()
        {
            String debugstr = "WriteCalibration = " + writeCalibration + "\r";
            debugstr += "ClearCalibration = " + clearCalibration + "\r";
            debugstr += "originalMeasurementCycleTime = " + originalMeasurementCycleTime + "\r";
            debugstr += "VGain = " + dts305.T_xVrmsGaina + ", " + dts305.T_xVrmsGainb + ", " + dts305.T_xVrmsGainb + "\r";
            debugstr += "VOfs = " + dts305.T_xVrmsOSa + ", " + dts305.T_xVrmsOSb + ", " + dts305.T_xVrmsOSc + "\r";
            debugstr += "IGain = " + dts305.XIGaina + ", " + dts305.XIGainb + ", " + dts305.XIGainc + "\r";
            debugstr += "IOfs = " + dts305.T_xIOSa + ", " + dts305.T_xIOSa + ", " + dts305.T_xIOSa + "\r";
            debugstr += "WGain = " + dts305.T_xWGaina + ", " + dts305.T_xWGainb + ", " + dts305.T_xWGainc + "\r";
            debugstr += "WOfs = " + dts305.T_xWOSa + ", " + dts305.T_xWOSb + ", " + dts305.T_xWOSc + "\r";
            debugstr += "VARGain = " + dts305.T_xVARGaina + ", " + dts305.T_xVARGainb + ", " + dts305.T_xVARGainc + "\r";
            debugstr += "VAROfs = " + dts305.T_xVAROSa + ", " + dts305.T_xVAROSb + ", " + dts305.T_xVAROSc + "\r";
            debugstr += "PHCal = " + dts305.T_xPhCala + ", " + dts305.T_xPhCalb + ", " + dts305.T_xPhCalc + "\r";
            MessageBox.Show(debugstr);
        }
    }

    public class CalibrationStep
    {
    }
}
