/*
 * Drives one calibration step for a single phase (A): it shows the voltage and current the
 * operator must apply, the measured values and the gain, offset and phase calibration values, and
 * runs a measure-then-next sequence. Clicking Measure raises PrepareMeasurement and then Measure,
 * disables Measure and starts enablenextTimer. When that timer fires, Next is enabled and, if
 * selectnextTimerEnabled is set, selectnextTimer later raises Next automatically. The host
 * supplies data through Dts305data, PhaseA, SetVoltage and SetCurrent, and calls DisplayValues to
 * refresh the labels.
 */
using System;
using System.Windows.Forms;


namespace NorvaZa
{
    public partial class ElectricalCalibrationCtrlDC : UserControl
    {
        #region Events

        /// <summary>
        /// Raised just before Measure, and only when a Measure handler is attached.
        /// </summary>
        public event EventHandler PrepareMeasurement;
        public event EventHandler Measure;
        /// <summary>
        /// Raised by a Next click or by the selectnextTimer auto-advance, and only if a handler is
        /// attached.
        /// </summary>
        public event EventHandler Next;

        #endregion

        #region Variables
        DTS305Data dts305data;
        double setVoltage;
        double setCurrent;
        SinglePhElecCalibVals phaseA = new SinglePhElecCalibVals();

        private bool enablenextTimerEnabled = true;
        /// <summary>
        /// Intervals are in milliseconds, as Windows Forms timers use: by default Next enables
        /// 10000 ms after Measure and auto-advances 3000 ms after that.
        /// </summary>
        private int enablenextTimerInterval = 10000;
        private bool selectnextTimerEnabled = true;
        private int selectnextTimerInterval = 3000;

        System.Windows.Forms.Timer measurementTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer enablenextTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer selectnextTimer = new System.Windows.Forms.Timer();
        #endregion

        #region Properties
        public DTS305Data Dts305data
        {
            get { return dts305data; }
            // Setting refreshes the model ID label; a null value leaves the previous text in
            // place.
            set { dts305data = value; dtsset(); }
        }

        public SinglePhElecCalibVals PhaseA
        {
            get { return phaseA; }
            set
            {
                phaseA = value;
                // Assigning redraws every phase-A label at once, so a null value makes
                // UpdateAValues throw.
                UpdateAValues();
            }
        }

        public double SetVoltage
        {
            get { return setVoltage; }
            // Setting does not touch the labels; call DisplaySettings or DisplayValues afterwards.
            set { setVoltage = value; }
        }

        public double SetCurrent
        {
            get { return setCurrent; }
            set { setCurrent = value; }
        }

        public Boolean EnablenextTimerEnabled
        {
            get { return enablenextTimerEnabled; }
            set { enablenextTimerEnabled = value; }
        }

        public int EnablenextTimerInterval
        {
            get { return enablenextTimerInterval; }
            // Read when Measure is clicked, so a change applies from the next measurement on.
            set { enablenextTimerInterval = value; }
        }

        public Boolean SelectnextTimerEnabled
        {
            get { return selectnextTimerEnabled; }
            set { selectnextTimerEnabled = value; }
        }

        public int SelectnextTimerInterval
        {
            get { return selectnextTimerInterval; }
            set { selectnextTimerInterval = value; }
        }

        #endregion

        #region Constructor

        public ElectricalCalibrationCtrlDC()
        {
            InitializeComponent();
            // Next stays disabled until enablenextTimer fires after a measurement.
            btn_Next.Enabled = false;
            enablenextTimer.Tick += new EventHandler(enablenextTimer_Tick);
            selectnextTimer.Tick += new EventHandler(selectnextTimer_Tick);

            lbl_MEAType.Text = "Unknown";
            lbl_MEAType.Refresh();
        }

        #endregion


        #region User Operations
        private void dtsset()
        {
            if (dts305data != null)
            {
                lbl_MEAType.Text = dts305data.T_MEAModelID;
                lbl_MEAType.Refresh();
            }
        }

        private void enablenextTimer_Tick(object sender, EventArgs e)
        {
             // Stopped first because a Windows Forms timer keeps ticking, and this step must run
             // once per measurement.
             enablenextTimer.Stop();
             btn_Next.Enabled = true;
             if (selectnextTimerEnabled == true)
             {
                 // The interval is read now, so a change made during the wait still takes effect.
                 selectnextTimer.Interval = SelectnextTimerInterval;
                 selectnextTimer.Start();
             }
        }

        private void selectnextTimer_Tick(object sender, EventArgs e)
        {
            selectnextTimer.Stop();
            // Routed through the button handler so the Next subscriber check is the same as for a
            // manual click.
            btn_Next_Click(btn_Next, new EventArgs());
        }

        public void DisplaySettings()
        {
            // Voltage gets one decimal (230 gives "230.0"), current three (5 gives "5.000").
            lbl_Vset.Text = setVoltage.ToString("##0.0");
            lbl_ISet.Text = setCurrent.ToString("0.000");
        }

        public void DisplayValues()
        {
            DisplaySettings();
            UpdateAValues();
        }

        private void UpdateAValues()
        {
            lbl_Vlna.Text = FormatValue(phaseA.Voltage, 1, "#,##0");
            lbl_Ia.Text = FormatValue(phaseA.Current, 1, "#,##0");
            // Frequency is scaled by 0.01, so a raw 5000 shows as "50.00".
            lbl_Fa.Text = FormatValue(phaseA.Frequency, .01, "#,##0.00");
            lbl_Pa.Text = FormatValue(phaseA.ActivePower, 1, "#,##0");
            lbl_Qa.Text = FormatValue(phaseA.ReactivePower, 1, "#,##0");

            lbl_VaGain.Text = FormatValue(phaseA.VoltageGain, 1, "#,##0");
            lbl_VaOffset.Text = FormatValue(phaseA.VoltageOffset, 1, "#,##0");
            lbl_IaGain.Text = FormatValue(phaseA.CurrentGain, 1, "#,##0");
            lbl_IaOffset.Text = FormatValue(phaseA.CurrentOffset, 1, "#,##0");
            lbl_WaGain.Text = FormatValue(phaseA.ActivePowerGain, 1, "#,##0");
            lbl_WaOffset.Text = FormatValue(phaseA.ActivePowerOffset, 1, "#,##0");
            lbl_QaGain.Text = FormatValue(phaseA.ReactivePowerGain, 1, "#,##0");
            lbl_QaOffset.Text = FormatValue(phaseA.ReactivePowerOffset, 1, "#,##0");
            lbl_PhCalibA.Text = FormatValue(phaseA.PhaseCalibration, 1, "#,##0");
        }

        private string FormatValue(long val, double multiplier, string format)
        {
            // The long is scaled, then formatted; for example, 12345 with multiplier 1 and "#,##0"
            // gives "12,345" in a culture that uses a comma as the group separator.
            string value = (Convert.ToDouble(val) * multiplier).ToString(format);
            return value;
        }

        private void btn_Measure_Click(object sender, EventArgs e)
        {
            // Without a Measure subscriber nothing happens: no preparation, no timer, and the
            // button stays enabled.
            if (Measure != null)
            {
                if (PrepareMeasurement != null)
                {
                    PrepareMeasurement(this, e);
                }
                Measure(this, e);
                enablenextTimer.Interval = enablenextTimerInterval;
                enablenextTimer.Start();
                // Disabling prevents repeated clicks from restarting the timer during the wait.
                btn_Measure.Enabled = false;
            }
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            if (Next != null)
            {
                // Cancels a pending auto-advance when the user clicks Next by hand, so Next is not
                // raised twice.
                if (selectnextTimer.Enabled == true) 
                { 
                    selectnextTimer.Stop();
                }

                Next(this, e);
            }
        }

        #endregion

    }
}
