/*
 * Lets a user calibrate one analog output by picking a low and a high level, in V or mA, from two
 * combo boxes and trimming the DAC count for each with a scroll bar. Assigning IOM_Type or
 * IOM_Calib runs setType. setType builds the level lists from the type bits and Range, then
 * derives the current levels and counts from the stored CalM and CalC before refitting. Every
 * count change goes through setLowDAC or setHighDAC. These update the label and bar, refit the
 * line in calcMC, write CalM and CalC back into the IOM_Calib object, and raise DACValueChanged
 * with that count. The fields lowVal, highVal, lowDAC, highDAC, rng, m and c are state that all
 * these methods share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    public class CalibrateAnalogOutput : UserControl
    {
        private FactoryIOConfiguration iOM_Type;
        private DTS305Data.IOCalib iOM_Calib;
        /// <summary>
        /// setType reads iOM_Calib.CalC and CalM on its first lines, before it looks at the type,
        /// so both properties feed the same rebuild.
        /// </summary>
        public FactoryIOConfiguration IOM_Type
        {
            get
            {
                return this.iOM_Type;
            }
            set
            {
                this.iOM_Type = value;
                setType();
            }
        }
        public DTS305Data.IOCalib IOM_Calib
        {
            get
            {
                return this.iOM_Calib;
            }
            set
            {
                this.iOM_Calib = value;
                setType();
            }
        }

        /// <summary>
        /// The scroll bars span -MaximumDACValue to MaximumDACValue, and both values come from the
        /// application settings.
        /// </summary>
        private short MaximumDACValue;
        /// <summary>
        /// Nominal count for a level equal to the full range, so a level val maps to val / range *
        /// DACValueForMax.
        /// </summary>
        private short DACValueForMax;
        private short minDAC;
        private short maxDAC;
        private short dACValue;
        public short DACValue
        {
            get
            {
                return this.dACValue;
            }
            set
            {
                this.dACValue = value;
            }
        }
        /// <summary>
        /// Counts for the low and high calibration points, shown in lbl_Min1 and lbl_Max1 and on
        /// the two bars.
        /// </summary>
        private short lowDAC;
        private short highDAC;

        /// <summary>
        /// Levels of the two points in V or mA, with rng the full-scale level that calcMC,
        /// calclowhigh and calcMinMax divide by.
        /// </summary>
        private double lowVal;
        private double highVal;
        private double rng;
        /// <summary>
        /// Slope and offset of the fitted line, mirrored into iOM_Calib.CalM and CalC by calcMC.
        /// </summary>
        private int m;
        private int c;

        private System.Windows.Forms.HScrollBar hsb_Max1;
        private System.Windows.Forms.Label lbl_Max1;
        private System.Windows.Forms.ComboBox cb_Max1;
        private System.Windows.Forms.HScrollBar hsb_Min1;
        private System.Windows.Forms.Label lbl_Min1;
        private System.Windows.Forms.ComboBox cb_Min1;
        private System.ComponentModel.IContainer components = null;

        public delegate void CalibrateAnalogOutputEventHandler(object sender, CalibrateAnalogOutputEventsArguments args);
        /// <summary>
        /// Raised by setLowDAC and setHighDAC with the count just set, for either point.
        /// </summary>
        public event EventHandler<CalibrateAnalogOutputEventsArguments> DACValueChanged;

        public CalibrateAnalogOutput()
        {
            InitializeComponent();
            MaximumDACValue = NorvaZa.Properties.Settings.Default.MaximumDACValue;
            DACValueForMax = NorvaZa.Properties.Settings.Default.DACValueForMax;

            // A bar's Value must stay within these bounds or ScrollBar throws
            // ArgumentOutOfRangeException, so setLowDAC and setHighDAC fail for counts beyond
            // ±MaximumDACValue.
            hsb_Min1.Minimum = -MaximumDACValue;
            hsb_Min1.Maximum = MaximumDACValue;
            hsb_Min1.SmallChange = NorvaZa.Properties.Settings.Default.CalibrateSmallChange;
            hsb_Min1.LargeChange = NorvaZa.Properties.Settings.Default.CalibrateLargeChange;

            hsb_Max1.Minimum = -MaximumDACValue;
            hsb_Max1.Maximum = MaximumDACValue;
            hsb_Max1.SmallChange = NorvaZa.Properties.Settings.Default.CalibrateSmallChange;
            hsb_Max1.LargeChange = NorvaZa.Properties.Settings.Default.CalibrateLargeChange;
            hsb_Min1.Focus();
        }
        private void setType()
        {
            // Saved because selecting combo items below runs the combo handlers, and their
            // setLowDAC and setHighDAC calls refit and overwrite CalM and CalC.
            int oldCalC = iOM_Calib.CalC;
            int oldCalM = iOM_Calib.CalM;

            // Bit 0x10 turns the control on, and without it the control is disabled and hidden.
            // Bit 0x2 picks V over mA. Bit 0x1 gives levels from 0 to range instead of -range to
            // range.
            if (this.iOM_Type != null && (this.iOM_Type.Type & 0x10) == 0x10)
            {
                this.cb_Min1.Enabled = true;
                this.cb_Max1.Enabled = true;
                this.lbl_Min1.Enabled = true;
                this.lbl_Max1.Enabled = true;
                this.hsb_Min1.Enabled = true;
                this.hsb_Max1.Enabled = true;

                hsb_Min1.Minimum = -MaximumDACValue;
                hsb_Min1.Maximum = MaximumDACValue;
                hsb_Min1.SmallChange = NorvaZa.Properties.Settings.Default.CalibrateSmallChange;
                hsb_Min1.LargeChange = NorvaZa.Properties.Settings.Default.CalibrateLargeChange;

                hsb_Max1.Minimum = -MaximumDACValue;
                hsb_Max1.Maximum = MaximumDACValue;
                hsb_Max1.SmallChange = NorvaZa.Properties.Settings.Default.CalibrateSmallChange;
                hsb_Max1.LargeChange = NorvaZa.Properties.Settings.Default.CalibrateLargeChange;

                // Range is divided by 10, so a Range of 200 gives 20.0, the value the 4 mA items
                // test for.
                double range = ((double)this.iOM_Type.Range) / 10.0;
                m = iOM_Calib.CalM;
                c = iOM_Calib.CalC;
                rng = range;
                calclowhigh();
                string unit;
                if ((this.iOM_Type.Type & 0x2) == 0x2) unit = "V";
                else unit = "mA";
                if ((this.iOM_Type.Type & 0x1) == 0x1)
                {
                    minDAC = 0;
                    lowDAC = this.minDAC;
                    maxDAC = DACValueForMax;
                    highDAC = this.maxDAC;
                    // calcMinMax replaces the lowDAC and highDAC just set with counts computed
                    // from the stored calibration.
                    calcMinMax();
                    this.cb_Min1.Items.Clear();
                    double val;

                    val = 0;
                    this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    if (range == 20)
                    {
                        // Special case for 20mA to allow an item with a 4mA limit
                        val = 4;
                        cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    }
                    val = range / 2;
                    this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    this.cb_Min1.Items.Add(range.ToString("0.0") + " " + unit);
                    // Picks an item by quarter-range bands: for range 10 and lowVal 0, index 0
                    // ("0.0 V") is chosen. Setting SelectedIndex runs
                    // cb_Min1_SelectedIndexChanged. With range 20 the list is 0, 4, 10, 20 mA, so
                    // index 1 is 4 mA.
                    if (lowVal <= range / 4) this.cb_Min1.SelectedIndex = 0;
                    else if (lowVal > range / 4 & lowVal <= range * 3 / 4) this.cb_Min1.SelectedIndex = 1;
                    else this.cb_Min1.SelectedIndex = 2;

                    this.cb_Max1.Items.Clear();
                    val = 0;
                    this.cb_Max1.Items.Add(val.ToString("0.0") + " " + unit);
                    val = range / 2;
                    this.cb_Max1.Items.Add(val.ToString("0.0") + " " + unit);
                    this.cb_Max1.Items.Add(range.ToString("0.0") + " " + unit);

                    if (highVal <= range / 4) this.cb_Max1.SelectedIndex = 0;
                    else if (highVal > range / 4 & highVal <= range * 3 / 4) this.cb_Max1.SelectedIndex = 1;
                    else this.cb_Max1.SelectedIndex = 2;
                }
                else
                {
                    minDAC = (short)-DACValueForMax;
                    lowDAC = this.minDAC;
                    maxDAC = DACValueForMax;
                    highDAC = this.maxDAC;
                    calcMinMax();
                    this.cb_Min1.Items.Clear();
                    double val = -range;
                    this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    val = -range / 2;
                    this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    val = 0;
                    this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    if (range == 20)
                    {
                        // Special case for 20mA to allow an item with a 4mA limit
                        val = 4;
                        this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    }
                    val = range / 2;
                    this.cb_Min1.Items.Add(val.ToString("0.0") + " " + unit);
                    this.cb_Min1.Items.Add(range.ToString("0.0") + " " + unit);
                    // Five bands: for range 10 and lowVal -10, the test -10 <= -7.5 selects index
                    // 0 ("-10.0 V").
                    if (lowVal <= -range * 3 / 4) this.cb_Min1.SelectedIndex = 0;
                    else if (lowVal > -range * 3 / 4 & lowVal <= -range / 4) this.cb_Min1.SelectedIndex = 1;
                    else if (lowVal > -range / 4 & lowVal <= range / 4) this.cb_Min1.SelectedIndex = 2;
                    else if (lowVal > range / 4 & lowVal <= range * 3 / 4) this.cb_Min1.SelectedIndex = 3;
                    else this.cb_Min1.SelectedIndex = 4;

                    this.cb_Max1.Items.Clear();
                    val = -range;
                    this.cb_Max1.Items.Add(val.ToString("0.0") + " " + unit);
                    val = -range / 2;
                    this.cb_Max1.Items.Add(val.ToString("0.0") + " " + unit);
                    val = 0;
                    this.cb_Max1.Items.Add(val.ToString("0.0") + " " + unit);
                    val = range / 2;
                    this.cb_Max1.Items.Add(val.ToString("0.0") + " " + unit);
                    this.cb_Max1.Items.Add(range.ToString("0.0") + " " + unit);

                    if (highVal <= -range * 3 / 4) this.cb_Max1.SelectedIndex = 0;
                    else if (highVal > -range * 3 / 4 & highVal <= -range / 4) this.cb_Max1.SelectedIndex = 1;
                    else if (highVal > -range / 4 & highVal <= range / 4) this.cb_Max1.SelectedIndex = 2;
                    else if (highVal > range / 4 & highVal <= range * 3 / 4) this.cb_Max1.SelectedIndex = 3;
                    else this.cb_Max1.SelectedIndex = 4;
                }
                // Restores the stored calibration that the selections above overwrote, then
                // rebuilds levels and counts from it before refitting.
                this.iOM_Calib.CalM = oldCalM;
                this.iOM_Calib.CalC = oldCalC;

                m = oldCalM;
                c = oldCalC;
                calclowhigh();
                this.calcMinMax();
                // Each call refits with calcMC, and the last calcMC runs with both new counts in
                // place.
                this.setLowDAC(lowDAC);
                this.setHighDAC(highDAC);
                this.calcMC();

                this.Visible = true;
            }
            else
            {
                this.cb_Min1.Enabled = false;
                this.cb_Max1.Enabled = false;
                this.lbl_Min1.Enabled = false;
                this.lbl_Max1.Enabled = false;
                this.hsb_Min1.Enabled = false;
                this.hsb_Max1.Enabled = false;

                this.Visible = false;
            }
        }

        private void CalibrateAnalogOutput_Load(object sender, EventArgs e)
        {
            MaximumDACValue = NorvaZa.Properties.Settings.Default.MaximumDACValue;
            DACValueForMax = NorvaZa.Properties.Settings.Default.DACValueForMax;
        }

        /// <summary>
        /// Single path for changing the low count, so the label, bar, dACValue and fit stay in
        /// step. calcMC runs before the event, so a handler that reads IOM_Calib sees the refitted
        /// CalM and CalC.
        /// </summary>
        private void setLowDAC(Int16 lDAC)
        {
            this.lowDAC = lDAC;
            this.lbl_Min1.Text = this.lowDAC.ToString();
            this.hsb_Min1.Value = (int)this.lowDAC;
            this.dACValue = this.lowDAC;
            calcMC();
            if (this.DACValueChanged != null)
            {
                CalibrateAnalogOutputEventsArguments args =
                    new CalibrateAnalogOutputEventsArguments(this.dACValue);
                this.DACValueChanged(this, args);
            }
        }

        /// <summary>
        /// Mirror of setLowDAC for the high point, after which dACValue holds the high count.
        /// </summary>
        private void setHighDAC(Int16 hDAC)
        {
            this.highDAC = hDAC;
            this.lbl_Max1.Text = this.highDAC.ToString();
            this.hsb_Max1.Value = (int)this.highDAC;
            this.dACValue = this.highDAC;
            calcMC();
            if (this.DACValueChanged != null)
            {
                CalibrateAnalogOutputEventsArguments args =
                    new CalibrateAnalogOutputEventsArguments(this.dACValue);
                this.DACValueChanged(this, args);
            }
        }

        /// <summary>
        /// Dragging the low bar sets the low count while lowVal stays as it is, so calcMC changes
        /// the slope and offset.
        /// </summary>
        private void hsb_Min1_Scroll(object sender, ScrollEventArgs e)
        {
            setLowDAC((Int16)e.NewValue);
        }

        /// <summary>
        /// Same as the low bar, for the high point.
        /// </summary>
        private void hsb_Max1_Scroll(object sender, ScrollEventArgs e)
        {
            setHighDAC((Int16)e.NewValue);
        }

        /// <summary>
        /// The model is count = val / rng * m + c, fitted through the low and high points. For
        /// example, rng 10, levels 0 and 10, and counts 0 and 2000 give m = 2000 and c = 0. Equal
        /// levels give no line, so m and c keep their values. Convert.ToInt16 throws for any result
        /// outside the short range.
        /// </summary>
        private void calcMC()
        {
            if (highVal == lowVal) return;
            double valDelta = (highVal - lowVal) / rng;
            double DACDelta = (double) (highDAC - lowDAC);
            double m = DACDelta / valDelta;
            // Example with levels -10 and 10, counts -2000 and 2000, and rng 10: valDelta is 2, m
            // is 2000, and c is 2000 - 1 * 2000 = 0.
            double c = ((double)highDAC) - highVal / rng * m;
            this.m = Convert.ToInt16(Math.Round(m));
            this.c = Convert.ToInt16(Math.Round(c));
            // Stores the fit in the object held in iOM_Calib, which the IOM_Calib property
            // returns.
            this.iOM_Calib.CalM = this.m;
            this.iOM_Calib.CalC = this.c;
        }

        /// <summary>
        /// Inverts the model as val = (count - c) * rng / m, so highVal is the level at count m; m
        /// 2000, c 0 and rng 10 give 10. With bit 0x1 lowVal works out to zero apart from rounding,
        /// and otherwise it is -highVal. A zero m gives non-finite levels.
        /// </summary>
        private void calclowhigh()
        {
            this.highVal = (1 - Convert.ToDouble(this.c) / Convert.ToDouble(this.m)) * rng;

            if ((this.iOM_Type.Type & 0x1) == 0x1) this.lowVal = this.highVal - (this.m - this.c) * rng / this.m;
            else this.lowVal = (1 - Convert.ToDouble(this.c) / Convert.ToDouble(this.m)) * -rng;
        }

        /// <summary>
        /// Forward model using the stored CalM and CalC, not the m and c fields. With highVal 10,
        /// rng 10, CalM 2000 and CalC 0, highDAC is 2000. Without bit 0x1, lowDAC is -2000 + c.
        /// Convert.ToInt16 rounds to nearest and throws outside the short range.
        /// </summary>
        private void calcMinMax()
        {
            double m = Convert.ToDouble(iOM_Calib.CalM);
            double c = Convert.ToDouble(iOM_Calib.CalC);
            this.highDAC = Convert.ToInt16(highVal / rng * m + c);
            if ((this.iOM_Type.Type & 0x1) == 0x1) this.lowDAC = Convert.ToInt16(lowVal / rng * m + c);
            else this.lowDAC = Convert.ToInt16(highVal / -rng * m + c);
        }

        /// <summary>
        /// Also runs on hsb_Min1.Enter, so entering the slider resets the low count to the nominal
        /// count for the chosen level. The unit and other characters that are not part of a number
        /// (digits, sign, point or comma, as the items are formatted in the current culture) are
        /// stripped. Text that still fails to parse, such as "-Max" reduced to "-", keeps the
        /// previous lowVal.
        /// </summary>
        private void cb_Min1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps only digits, sign, point and comma, so "5.0 V" becomes "5.0".
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^0-9+\\-\\.,]");
            String newVal = rgx.Replace(cb_Min1.Text, String.Empty);
            double range = ((double)this.iOM_Type.Range) / 10.0;
            // rng is reset here because calcMC, reached through setLowDAC, divides by it.
            rng = range;
            double val;
            try
            {
                val = Convert.ToDouble(newVal);
            }
            catch (Exception ) { val = lowVal; }
            // lowVal is set before setLowDAC so the refit pairs the new level with the new count.
            lowVal = val;
            // Nominal count: level 5 with range 10 and DACValueForMax 2000 gives 1000.
            // Convert.ToInt16 throws if the result leaves the short range.
            this.setLowDAC(Convert.ToInt16(Math.Round(val / range * DACValueForMax)));
            // Moves focus to the low bar, whose Enter event is wired to this same handler.
            hsb_Min1.Focus();
        }

        /// <summary>
        /// Works like the cb_Min1 handler. It also runs on hsb_Max1.Enter and on every TextUpdate,
        /// so typed text takes effect as it changes; focus moves to the slider only once the text
        /// is one of the levels, so typing goes on.
        /// </summary>
        private void cb_Max1_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^0-9+\\-\\.,]");
            String newVal = rgx.Replace(cb_Max1.Text, String.Empty);

            double range = ((double)this.iOM_Type.Range) / 10.0;
            rng = range;
            double val;
            try
            {
                val = Convert.ToDouble(newVal);
            }
            catch (Exception ) { val = highVal; }
            highVal = val;
            this.setHighDAC(Convert.ToInt16(Math.Round(val / range * DACValueForMax)));
            // Items hold formatted text such as "10.0 V", so only an exact match with an item
            // moves focus.
            if (cb_Max1.Items.Contains(cb_Max1.Text)) hsb_Max1.Focus();
        }

        /// <summary>
        /// Sets the low count from the bar's current value through the usual setLowDAC path.
        /// </summary>
        private void hsb_Min1_ValueChanged(object sender, EventArgs e)
        {
            setLowDAC((Int16)this.hsb_Min1.Value);
        }

        private void CalibrateAnalogOutput_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Enter events of both bars run the combo handlers, and cb_Max1 also handles
        /// TextUpdate. The placeholder items added here do not parse as numbers, and setType
        /// replaces them with its own lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsb_Max1 = new System.Windows.Forms.HScrollBar();
            this.lbl_Max1 = new System.Windows.Forms.Label();
            this.cb_Max1 = new System.Windows.Forms.ComboBox();
            this.hsb_Min1 = new System.Windows.Forms.HScrollBar();
            this.lbl_Min1 = new System.Windows.Forms.Label();
            this.cb_Min1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // hsb_Max1
            // 
            this.hsb_Max1.Location = new System.Drawing.Point(368, 0);
            this.hsb_Max1.Name = "hsb_Max1";
            this.hsb_Max1.Size = new System.Drawing.Size(80, 17);
            this.hsb_Max1.TabIndex = 2;
            this.hsb_Max1.TabStop = true;
            this.hsb_Max1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsb_Max1_Scroll);
            this.hsb_Max1.Enter += new System.EventHandler(this.cb_Max1_SelectedIndexChanged);
            // 
            // lbl_Max1
            // 
            this.lbl_Max1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Max1.Location = new System.Drawing.Point(319, 1);
            this.lbl_Max1.Name = "lbl_Max1";
            this.lbl_Max1.Size = new System.Drawing.Size(50, 20);
            this.lbl_Max1.TabIndex = 12;
            this.lbl_Max1.Text = "lbl_Max1";
            // 
            // cb_Max1
            // 
            this.cb_Max1.FormattingEnabled = true;
            this.cb_Max1.Items.AddRange(new object[] {
            "-Max",
            "-Mid",
            "Zero",
            "+Mid",
            "+Max"});
            this.cb_Max1.Location = new System.Drawing.Point(232, 0);
            this.cb_Max1.Name = "cb_Max1";
            this.cb_Max1.Size = new System.Drawing.Size(88, 21);
            this.cb_Max1.TabIndex = 4;
            this.cb_Max1.TabStop = false;
            this.cb_Max1.SelectedIndexChanged += new System.EventHandler(this.cb_Max1_SelectedIndexChanged);
            this.cb_Max1.TextUpdate += new System.EventHandler(this.cb_Max1_SelectedIndexChanged);
            // 
            // hsb_Min1
            // 
            this.hsb_Min1.Location = new System.Drawing.Point(137, 0);
            this.hsb_Min1.Name = "hsb_Min1";
            this.hsb_Min1.Size = new System.Drawing.Size(80, 17);
            this.hsb_Min1.TabIndex = 1;
            this.hsb_Min1.TabStop = true;
            this.hsb_Min1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsb_Min1_Scroll);
            this.hsb_Min1.Enter += new System.EventHandler(this.cb_Min1_SelectedIndexChanged);
            // 
            // lbl_Min1
            // 
            this.lbl_Min1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Min1.Location = new System.Drawing.Point(88, 1);
            this.lbl_Min1.Name = "lbl_Min1";
            this.lbl_Min1.Size = new System.Drawing.Size(50, 20);
            this.lbl_Min1.TabIndex = 9;
            this.lbl_Min1.Text = "lbl_Min1";
            // 
            // cb_Min1
            // 
            this.cb_Min1.FormattingEnabled = true;
            this.cb_Min1.Items.AddRange(new object[] {
            "-Max",
            "-Mid",
            "Zero",
            "+Mid",
            "+Max"});
            this.cb_Min1.Location = new System.Drawing.Point(0, 0);
            this.cb_Min1.Name = "cb_Min1";
            this.cb_Min1.Size = new System.Drawing.Size(88, 21);
            this.cb_Min1.TabIndex = 3;
            this.cb_Min1.TabStop = false;
            this.cb_Min1.SelectedIndexChanged += new System.EventHandler(this.cb_Min1_SelectedIndexChanged);
            // 
            // CalibrateAnalogOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsb_Max1);
            this.Controls.Add(this.lbl_Max1);
            this.Controls.Add(this.cb_Max1);
            this.Controls.Add(this.hsb_Min1);
            this.Controls.Add(this.lbl_Min1);
            this.Controls.Add(this.cb_Min1);
            this.Name = "CalibrateAnalogOutput";
            this.Size = new System.Drawing.Size(453, 23);
            this.Load += new System.EventHandler(this.CalibrateAnalogOutput_Load);
            this.Enter += new System.EventHandler(this.CalibrateAnalogOutput_Enter);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the count that setLowDAC or setHighDAC has just set.
    /// </summary>
    public class CalibrateAnalogOutputEventsArguments : EventArgs
    {
        private short dACValue;

        public short DACValue
        {
            get
            {
                return this.dACValue;
            }
            set
            {
                this.dACValue = value;
            }
        }

        public CalibrateAnalogOutputEventsArguments(Int16 DACValue)
        {
            this.dACValue = DACValue;
        }
    }
}
