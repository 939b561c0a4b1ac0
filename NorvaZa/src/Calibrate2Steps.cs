/*
 * Runs a two-step, three-phase electrical calibration wizard: a unity power factor step, then a
 * 60-degree lag step. Each step is an ElectricalCalibrationCtrlAC2 on its own tab, and that
 * control raises PrepareMeasurement, Measure and Next events, which the handlers here pass to one
 * shared TwoStepCalibVals. The Lag 60 tab is removed at construction and added back only when the
 * unity PF step's Next fires. The Lag 60 step's Next then writes the calibration to the device and
 * disposes the wizard. Both controls' Phval point at sets held by Measurements, so values the
 * controls read land in the shared calculation state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using DTSCommon;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;


namespace NorvaZa
{
    /// <summary>
    /// This is the Wizard control used to calibrate Unity PF and 60 Lag 3 phase values
    /// </summary>
    public partial class Calibrate2Steps : UserControl
    {
        #region Custom Members
        /// <summary>
        /// The tab pages of the calibration steps
        /// </summary>
        TabPage Lag60, UnityPF;
        /// <summary>
        /// Page holding the unity PF control; initValues finds that control through this page's
        /// Controls.
        /// </summary>
        TabPage tab_UnityPF;
        /// <summary>
        /// Shared with Measurements and with both step controls through initValues and
        /// ctrl_ECUnityPF_Next; the Measure handlers poll its cycle counter.
        /// </summary>
        DTS305Data dts305 = null;   // the DTS 305 object what held all the current values of the DTS
        // ELECTRICAL CONTROLS
        /// <summary>
        /// The 60 Lag control
        /// </summary>
        ElectricalCalibrationCtrlAC2 ctrl_ECLag60;
        /// <summary>
        /// The Unity Power Factor control
        /// </summary>
        ElectricalCalibrationCtrlAC2 ctrl_ECUnityPF;
		/// <summary>
		/// The Calibration Tab used for Lag60 and UnityPF
		/// </summary>
        TabControl tab_CalibrateSteps;
		/// <summary>
		/// The TabPage containing the Lag60 control
		/// </summary>
        TabPage tab_Lag60;

        /// <summary>
        /// Gets or sets the DTS 305 data object associated with this control
        /// </summary>
        public DTS305Data Dts305
        {
            get { return dts305; }
            // Every assignment pushes the new object into Measurements and the unity PF control,
            // so the setter relies on InitializeComponent having built tab_UnityPF.
            set { dts305 = value; initValues(); }
        }
        #endregion
        // SETTINGS
        bool entermeasuredvaluesmanually = NorvaZa.Properties.Settings.Default.EnterMeasuredValuesManually;
        /// <summary>
        /// Both settings are field initializers, so they are read once per instance, before the
        /// constructor body runs.
        /// </summary>
        bool calibrationdebug = Properties.Settings.Default.CalibrationDebug;
        
        /// <summary>
        /// One instance carries the whole calculation across both steps: presets, cycle-count
        /// starts, and the UnityPF and Lag60 phase sets the controls display.
        /// </summary>
        TwoStepCalibVals Measurements = new TwoStepCalibVals();

        #region constructors and destructors
        /// <summary>
        /// Default Constructor, Initializes all the Controls
        /// </summary>
        public Calibrate2Steps()
        {
            InitializeComponent();

            // Every Logger.Write here uses category "General", priority 1 and event id 20.
            Logger.Write("Calibrate2Steps() Begin", "General", 1, 20, TraceEventType.Information);

            // Page lookups go by the Name given in InitializeComponent.
            Lag60 = tab_CalibrateSteps.TabPages["tab_Lag60"];
            UnityPF = tab_CalibrateSteps.TabPages["tab_UnityPF"];

            // The wizard opens on the unity PF step only; ctrl_ECUnityPF_Next adds this page back.
            tab_CalibrateSteps.Controls.Remove(tab_Lag60);

            Logger.Write("Calibrate2Steps() End", "General", 1, 20, TraceEventType.Information);
        }
        #endregion

        #region Control Event Handlers

        private void ctrl_ECUnityPF_Next(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Next() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);
            // tab_UnityPF stays at index 0, so this page becomes index 1, and selecting it hits an
            // empty case in tab_CalibrateSteps_SelectedIndexChanged.
            tab_CalibrateSteps.TabPages.Add(tab_Lag60);
            tab_CalibrateSteps.TabPages["tab_Lag60"].Show();
            tab_CalibrateSteps.SelectTab("tab_Lag60");
            // The Lag 60 control is the only child of its page.
            ElectricalCalibrationCtrlAC2 ctrl2 = (ElectricalCalibrationCtrlAC2)(tab_Lag60.Controls[0]);
            ctrl2.Phval = Measurements.Lag60;
            ctrl2.Dts305data = ctrl.Dts305data;
            // The first step's readings are copied into Measurements.Lag60, so the lag step starts
            // from them.
            ctrl.Phval.CopyTo(ctrl2.Phval);
            ctrl2.DisplayValues();

            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Next() End", "General", 1, 20, TraceEventType.Information);
        }

        private void ctrl_ECUnityPF_Measure(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Measure() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);
            // Polls on the calling thread, one MeasurementCycleTime sleep per pass, refreshing and
            // showing values each time. If LowCycleCountStart is 10, it returns once the count
            // reaches 13.
            while ((dts305.MeasurementCycleCount < Measurements.LowCycleCountStart + 3))
            {
                System.Threading.Thread.Sleep(dts305.MeasurementCycleTime);
                ctrl.updateValues();
                ctrl.Phval.getValues(); 
                ctrl.DisplayValues();
            }
            if (entermeasuredvaluesmanually)
            {
                // Manual Enter Readings
                ManualEnterMeasured2AC mem = new ManualEnterMeasured2AC();
                mem.Src = ctrl;
                // ShowDialog is modal, so the next line runs only after the user closes the entry
                // dialog.
                mem.ShowDialog();
                ctrl.Phval.copyDTS305DataToElectricalCalibrationCtrl();
            }

            // ctrl.Phval is Measurements.UnityPF, which ctrl_ECUnityPF_Load assigned, so the gains
            // come from the readings just gathered.
            Measurements.calcVIPGain(ctrl.Phval);
            ctrl.DisplayValues();

            // Debug
            if (calibrationdebug)
            {
                // Modal message box; the step waits until it is closed.
                MessageBox.Show(Measurements.getDebugValues());
            }

            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Measure() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);

            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Measure() End", "General", 1, 20, TraceEventType.Information);
        }

        private void ctrl_ECUnityPF_PrepareMeasurement(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_PrepareMeasurement() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);

            if (calibrationdebug)
            {
                MessageBox.Show(Measurements.getDebugValues());
            }

            // The preparation is set up before the control re-reads values, so updateValues sees
            // it.
            Measurements.prepareUnityPFMeasurement();
            ctrl.updateValues();

            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_PrepareMeasurement() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_PrepareMeasurement() End", "General", 1, 20, TraceEventType.Information);
        }

        private void ctrl_ECLag60_PrepareMeasurement(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECLag60_PrepareMeasurement() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);
            // The sender is not used; only the shared Measurements is prepared.
            Measurements.prepareNominalMeasurement();

            Logger.Write("Calibrate2Steps ctrl_ECLag60_PrepareMeasurement() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps ctrl_ECLag60_PrepareMeasurement() End", "General", 1, 20, TraceEventType.Information);
        }

        private void ctrl_ECLag60_Next(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECLag60_Next() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);
            ctrl.DisplayValues();
            // The calibration is written to the device before the measurements are finalized.
            Measurements.writeCalibrationToDevice();
            Measurements.finalizeMeasurements();

            // Debug
            if (calibrationdebug)
            {
                MessageBox.Show(Measurements.getDebugValues());
            }

            Logger.Write("Calibrate2Steps ctrl_ECLag60_Next() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps ctrl_ECLag60_Next() End", "General", 1, 20, TraceEventType.Information);
            // The last step ends the wizard by disposing the whole control, so no member of it may
            // be used after this handler.
            this.Dispose();
        }

        private void ctrl_ECLag60_Measure(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECLag60_Measure() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);

            // The first reading of the lag step is taken before any wait, and may be replaced by a
            // manual entry.
            Measurements.measureLag60();
            ctrl.Phval.getValues();

            if (entermeasuredvaluesmanually)
            {
                // Manual Enter Readings
                ManualEnterMeasured2AC mem = new ManualEnterMeasured2AC();
                mem.Src = ctrl;
                mem.ShowDialog();
                ctrl.Phval.copyDTS305DataToElectricalCalibrationCtrl();
            }
            ctrl.DisplayValues();

            
            // Taken after the first reading and before the cycle wait below.
            Measurements.getRawValues();

            // The start is fixed to the current count, so the loop waits three fresh cycles. If
            // the count is 20, it returns once the count reaches 23.
            Measurements.NominalCycleCountStart = dts305.MeasurementCycleCount;
            while (dts305.MeasurementCycleCount < Measurements.NominalCycleCountStart + 3)
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                ctrl.Phval.getValues();
            }
            
            // A final read after the loop, so the phase calculation uses the latest cycle even
            // when the loop body never ran.
            ctrl.Phval.getValues();

            if (entermeasuredvaluesmanually)
            {
                // Manual Enter Readings
                ManualEnterMeasured2AC mem = new ManualEnterMeasured2AC();
                mem.Src = ctrl;
                mem.ShowDialog();
                ctrl.Phval.copyDTS305DataToElectricalCalibrationCtrl();
            }

            // Uses the readings from after the wait, including any manual entry.
            Measurements.CalculatePhases();
            ctrl.DisplayValues();

            // Debug
            if (calibrationdebug)
            {
                MessageBox.Show(Measurements.getDebugValues());
            }

            Logger.Write("Calibrate2Steps ctrl_ECLag60_Measure() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);

            Logger.Write("Calibrate2Steps ctrl_ECLag60_Measure() End", "General", 1, 20, TraceEventType.Information);
        }
        #endregion

        #region Private Functions
        // we want to keep this indirection so that design mode of the control can load these even if they are not initialized here.
        private void initValues()
        {
            Logger.Write("Calibrate2Steps initValues() Begin", "General", 1, 20, TraceEventType.Information);

            // Measurements must hold the same device object the controls use.
            Measurements.Dts305 = dts305;

            // Control key lookup ignores case, so this key finds ctrl_ECUnityPF.
            ElectricalCalibrationCtrlAC2 ctrl_UnityPF = (ElectricalCalibrationCtrlAC2)(tab_UnityPF.Controls["Ctrl_ECUnityPF"]);
            // The unity PF step always targets the high voltage and current presets.
            ctrl_UnityPF.SetVoltage = Measurements.HighPresetVoltage;
            ctrl_UnityPF.SetCurrent = Measurements.HighPresetCurrent;
            ctrl_UnityPF.Dts305data = dts305;

            Logger.Write("Calibrate2Steps initValues() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps initValues() End", "General", 1, 20, TraceEventType.Information);
        }
        #endregion


        #region Windows Functions
        private void CalibrateElectricalInputs_Load(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps CalibrateElectricalInputs_Load() Begin", "General", 1, 20, TraceEventType.Information);

            // The controls are rebound to the shared sets here, replacing the zero-filled sets
            // from InitializeComponent.
            ctrl_ECLag60.Phval = Measurements.Lag60;
            ctrl_ECUnityPF.Phval = Measurements.UnityPF;

            // Runs only when Dts305 was assigned before Load; otherwise the Dts305 setter does
            // this later.
            if (dts305 != null) { initValues(); }
            // Handlers are attached only at Load, so step events raised before Load reach no
            // handler here.
            ctrl_ECLag60.PrepareMeasurement += new EventHandler(ctrl_ECLag60_PrepareMeasurement);
            ctrl_ECLag60.Measure += new EventHandler(ctrl_ECLag60_Measure);
            ctrl_ECLag60.Next += new EventHandler(ctrl_ECLag60_Next);
            ctrl_ECUnityPF.PrepareMeasurement += new EventHandler(ctrl_ECUnityPF_PrepareMeasurement);
            ctrl_ECUnityPF.Measure += new EventHandler(ctrl_ECUnityPF_Measure);
            ctrl_ECUnityPF.Next += new EventHandler(ctrl_ECUnityPF_Next);

            Logger.Write("Calibrate2Steps CalibrateElectricalInputs_Load() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps CalibrateElectricalInputs_Load() End", "General", 1, 20, TraceEventType.Information);
        }

        private void tab_CalibrateSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tab_CalibrateSteps.SelectedIndex)
            {
                // Index 0 is selected again only when the user goes back to the first page, since
                // the designer sets index 0 before this handler is attached. The unity PF page is
                // then removed, and Lag 60 slides to index 0. That raises this event again, and
                // the Contains check turns the repeat into a no-op.
                case 0:
                    // Use one tab for everything now
                    if (tab_CalibrateSteps.TabPages.Contains(tab_UnityPF))
                        tab_CalibrateSteps.TabPages.Remove(tab_UnityPF);
                    break;
                // Cases 1 to 4 take no action.
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
            }


        }

        private void ctrl_ECUnityPF_Load(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Load() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);
            ctrl.SetVoltage = Measurements.HighPresetVoltage;
            ctrl.SetCurrent = Measurements.HighPresetCurrent;
            // An angle of 0 degrees is the unity power factor setting for this step.
            ctrl.SetAngle = 0.0;
            ctrl.Phval = Measurements.UnityPF;
            // The settings are shown before values are read and displayed.
            ctrl.DisplaySettings();
            ctrl.updateValues();
            ctrl.DisplayValues();

            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Load() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps ctrl_ECUnityPF_Load() End", "General", 1, 20, TraceEventType.Information);
        }

        private void ctrl_ECLag60_Load(object sender, EventArgs e)
        {
            Logger.Write("Calibrate2Steps ctrl_ECLag60_Load() Begin", "General", 1, 20, TraceEventType.Information);

            ElectricalCalibrationCtrlAC2 ctrl = ((ElectricalCalibrationCtrlAC2)sender);
            ctrl.SetVoltage = Measurements.HighPresetVoltage;
            ctrl.SetCurrent = Measurements.HighPresetCurrent;
            // The lag step keeps the same high presets and changes only the angle, to 60 degrees.
            // Its Phval is assigned by the wizard's Load and ctrl_ECUnityPF_Next, not here.
            ctrl.SetAngle = 60.0;
            ctrl.DisplaySettings();

            Logger.Write("Calibrate2Steps ctrl_ECLag60_Load() " + Measurements.getDebugValues(), "General", 1, 20, TraceEventType.Information);
            Logger.Write("Calibrate2Steps ctrl_ECLag60_Load() End", "General", 1, 20, TraceEventType.Information);
        }
        #endregion
    }
}
