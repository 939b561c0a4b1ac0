using System;
using System.Windows.Forms;


namespace NorvaZa
{
    /// <summary>
    /// One step of the three-phase AC calibration: shows the source settings for the step, the
    /// readings of phases A, B and C and their calibration words, and runs Measure then Next.
    /// </summary>
    public partial class ElectricalCalibrationCtrlAC2 : UserControl
    {
        #region Events

        public event EventHandler PrepareMeasurement;
        public event EventHandler Measure;
        public event EventHandler Next;

        #endregion

        #region Variables
        DTS305Data dts305data;
        double setVoltage;
        double setCurrent;
        double setAngle;
        ThreePhElecCalib phval = new ThreePhElecCalib();

        private bool enablenextTimerEnabled = true;
        private int enablenextTimerInterval = 10000;
        private bool selectnextTimerEnabled = true;
        private int selectnextTimerInterval = 3000;

        System.Windows.Forms.Timer enablenextTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer selectnextTimer = new System.Windows.Forms.Timer();
        #endregion

        #region Properties
        /// <summary>
        /// The device is also handed to Phval, so Phval.getValues reads from it.
        /// </summary>
        public DTS305Data Dts305data
        {
            get { return dts305data; }
            set { dts305data = value; dtsset(); }
        }

        /// <summary>
        /// The live object is kept, so readings written into it by the calibration steps show here.
        /// </summary>
        public ThreePhElecCalib Phval
        {
            get { return phval; }
            set
            {
                phval = value;
                dtsset();
                updateValues();
            }
        }

        public double SetVoltage
        {
            get { return setVoltage; }
            set { setVoltage = value; }
        }

        public double SetCurrent
        {
            get { return setCurrent; }
            set { setCurrent = value; }
        }

        /// <summary>
        /// Phase angle in degrees that the source is to be set to for this step.
        /// </summary>
        public double SetAngle
        {
            get { return setAngle; }
            set { setAngle = value; }
        }

        public Boolean EnablenextTimerEnabled
        {
            get { return enablenextTimerEnabled; }
            set { enablenextTimerEnabled = value; }
        }

        public int EnablenextTimerInterval
        {
            get { return enablenextTimerInterval; }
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

        public ElectricalCalibrationCtrlAC2()
        {
            InitializeComponent();
            // Next stays disabled until a measurement has run.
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
                if (phval != null)
                {
                    phval.Dts305 = dts305data;
                }
                lbl_MEAType.Text = dts305data.T_MEAModelID;
                lbl_MEAType.Refresh();
            }
        }

        private void enablenextTimer_Tick(object sender, EventArgs e)
        {
            enablenextTimer.Stop();
            btn_Next.Enabled = true;
            if (selectnextTimerEnabled == true)
            {
                selectnextTimer.Interval = SelectnextTimerInterval;
                selectnextTimer.Start();
            }
        }

        private void selectnextTimer_Tick(object sender, EventArgs e)
        {
            selectnextTimer.Stop();
            btn_Next_Click(btn_Next, new EventArgs());
        }

        /// <summary>
        /// Shows the voltage, current and angle the source is to be set to. Call this after
        /// changing them, since their setters do not refresh the labels.
        /// </summary>
        public void DisplaySettings()
        {
            lbl_Vset.Text = setVoltage.ToString("##0.0");
            lbl_ISet.Text = setCurrent.ToString("0.000");
            lbl_AngleSet.Text = setAngle.ToString("0.0");
        }

        public void DisplayValues()
        {
            DisplaySettings();
            updateValues();
        }

        /// <summary>
        /// Shows the readings and calibration words held in Phval; nothing is read from the device.
        /// </summary>
        public void updateValues()
        {
            if (phval == null)
                return;
            UpdatePhase(phval.PhA, lbl_Vlna, lbl_Ia, lbl_Fa, lbl_Pa, lbl_Qa, lbl_VGaina, lbl_VOffseta, lbl_IGaina, lbl_IOffseta, lbl_WGaina, lbl_WOffseta, lbl_QGaina, lbl_QOffseta, lbl_PhCaliba);
            UpdatePhase(phval.PhB, lbl_Vlnb, lbl_Ib, lbl_Fb, lbl_Pb, lbl_Qb, lbl_VGainb, lbl_VOffsetb, lbl_IGainb, lbl_IOffsetb, lbl_WGainb, lbl_WOffsetb, lbl_QGainb, lbl_QOffsetb, lbl_PhCalibb);
            UpdatePhase(phval.PhC, lbl_Vlnc, lbl_Ic, lbl_Fc, lbl_Pc, lbl_Qc, lbl_VGainc, lbl_VOffsetc, lbl_IGainc, lbl_IOffsetc, lbl_WGainc, lbl_WOffsetc, lbl_QGainc, lbl_QOffsetc, lbl_PhCalibc);
        }

        private void UpdatePhase(SinglePhElecCalibVals phase, Label v, Label i, Label f, Label p, Label q, Label vGain, Label vOffset,
            Label iGain, Label iOffset, Label wGain, Label wOffset, Label qGain, Label qOffset, Label phCalib)
        {
            v.Text = FormatValue(phase.Voltage, 1, "#,##0");
            i.Text = FormatValue(phase.Current, 1, "#,##0");
            f.Text = FormatValue(phase.Frequency, .01, "#,##0.00");
            p.Text = FormatValue(phase.ActivePower, 1, "#,##0");
            q.Text = FormatValue(phase.ReactivePower, 1, "#,##0");

            vGain.Text = FormatValue(phase.VoltageGain, 1, "#,##0");
            vOffset.Text = FormatValue(phase.VoltageOffset, 1, "#,##0");
            iGain.Text = FormatValue(phase.CurrentGain, 1, "#,##0");
            iOffset.Text = FormatValue(phase.CurrentOffset, 1, "#,##0");
            wGain.Text = FormatValue(phase.ActivePowerGain, 1, "#,##0");
            wOffset.Text = FormatValue(phase.ActivePowerOffset, 1, "#,##0");
            qGain.Text = FormatValue(phase.ReactivePowerGain, 1, "#,##0");
            qOffset.Text = FormatValue(phase.ReactivePowerOffset, 1, "#,##0");
            phCalib.Text = FormatValue(phase.PhaseCalibration, 1, "#,##0");
        }

        private string FormatValue(long val, double multiplier, string format)
        {
            string value = (Convert.ToDouble(val) * multiplier).ToString(format);
            return value;
        }

        /// <summary>
        /// Raises PrepareMeasurement before Measure. Nothing runs unless Measure has a handler.
        /// Next becomes enabled EnablenextTimerInterval ms after Measure, or at once when the timer
        /// is disabled.
        /// </summary>
        private void btn_Measure_Click(object sender, EventArgs e)
        {
            if (Measure != null)
            {
                if (PrepareMeasurement != null)
                {
                    PrepareMeasurement(this, e);
                }
                Measure(this, e);
                btn_Measure.Enabled = false;
                if (enablenextTimerEnabled)
                {
                    enablenextTimer.Interval = enablenextTimerInterval;
                    enablenextTimer.Start();
                }
                else
                {
                    btn_Next.Enabled = true;
                }
            }
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            if (Next != null)
            {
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
