using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// Calibration of every analog output the meter has fitted: one CalibrateAnalogOutput per
    /// output in IOM_Type. Moving an output's slider sends that count to the output's DAC, so the
    /// level can be read on a reference meter, and keeps the fitted calibration in IOM_Calib until
    /// the output calibration is written to the meter.
    /// </summary>
    public class CalibrateAnalogOutputs : UserControl
    {
        private DTS305Data dts305;
        public DTS305Data Dts305
        {
            get
            {
                return this.dts305;
            }
            set
            {
                this.dts305 = value;
                setOutputs();
            }
        }

        private Label lbl_Description;
        private Label lbl_None;
        private Panel pnl_Outputs;
        private System.ComponentModel.IContainer components = null;

        public CalibrateAnalogOutputs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// IOM_Type index 0 to 5 are channels 1 to 6 and 8 to 11 are channels A to D, as on the
        /// input and output configuration screen.
        /// </summary>
        private static string channelName(int index)
        {
            if (index < 6)
                return (index + 1).ToString();
            if (index >= 8 && index < 12)
                return ((char)('A' + index - 8)).ToString();
            return index.ToString();
        }

        private void setOutputs()
        {
            this.pnl_Outputs.Controls.Clear();
            int y = 0;
            if (this.dts305 != null)
            {
                for (int i = 0; i < this.dts305.IOM_Type.Length; i++)
                {
                    FactoryIOConfiguration type = new FactoryIOConfiguration(this.dts305.IOM_Type[i]);
                    if ((type.Type & FactoryIOConfiguration.IOM_Analog) == 0 || (type.Type & FactoryIOConfiguration.IOM_In) != 0)
                        continue;

                    // An output that was never calibrated starts from the nominal calibration, as
                    // factory setup gives a new analog output.
                    if (this.dts305.IOM_Calib[i].CalM == 0)
                    {
                        this.dts305.IOM_Calib[i].CalM = Properties.Settings.Default.DACValueForMax;
                        this.dts305.IOM_Calib[i].CalC = 0;
                    }

                    Label name = new Label();
                    name.AutoSize = true;
                    name.Location = new Point(3, y + 4);
                    name.Text = "Output " + channelName(i) + ":";
                    this.pnl_Outputs.Controls.Add(name);

                    CalibrateAnalogOutput output = new CalibrateAnalogOutput();
                    output.Name = "cao_" + i;
                    output.Tag = i;
                    output.Location = new Point(80, y);
                    this.pnl_Outputs.Controls.Add(output);
                    // Calibration first: setting the type works the levels out from it.
                    output.IOM_Calib = this.dts305.IOM_Calib[i];
                    output.IOM_Type = type;
                    // Attached last, so showing the calibration sends nothing to the meter.
                    output.DACValueChanged += new EventHandler<CalibrateAnalogOutputEventsArguments>(output_DACValueChanged);
                    y += 30;
                }
            }
            this.lbl_None.Visible = (y == 0);
        }

        private void output_DACValueChanged(object sender, CalibrateAnalogOutputEventsArguments e)
        {
            CalibrateAnalogOutput output = (CalibrateAnalogOutput)sender;
            int index = (int)output.Tag;
            this.dts305.IOM_Calib[index] = output.IOM_Calib;
            this.dts305.writeDAC(index, e.DACValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_Description = new System.Windows.Forms.Label();
            this.lbl_None = new System.Windows.Forms.Label();
            this.pnl_Outputs = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbl_Description
            // 
            this.lbl_Description.Location = new System.Drawing.Point(3, 3);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(530, 40);
            this.lbl_Description.TabIndex = 0;
            this.lbl_Description.Text = "For each output choose the low and the high level, then move its slider until the output measures that level. Write the output calibration to keep it in the meter.";
            // 
            // lbl_None
            // 
            this.lbl_None.AutoSize = true;
            this.lbl_None.Location = new System.Drawing.Point(3, 50);
            this.lbl_None.Name = "lbl_None";
            this.lbl_None.Size = new System.Drawing.Size(136, 13);
            this.lbl_None.TabIndex = 1;
            this.lbl_None.Text = "No analog outputs are fitted.";
            // 
            // pnl_Outputs
            // 
            this.pnl_Outputs.AutoScroll = true;
            this.pnl_Outputs.Location = new System.Drawing.Point(3, 50);
            this.pnl_Outputs.Name = "pnl_Outputs";
            this.pnl_Outputs.Size = new System.Drawing.Size(540, 330);
            this.pnl_Outputs.TabIndex = 2;
            // 
            // CalibrateAnalogOutputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_None);
            this.Controls.Add(this.pnl_Outputs);
            this.Controls.Add(this.lbl_Description);
            this.Name = "CalibrateAnalogOutputs";
            this.Size = new System.Drawing.Size(550, 390);
            this.ResumeLayout(false);
        }
    }
}
