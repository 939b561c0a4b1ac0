/*
 * Shows one I/O channel's setup as a bordered row: labels for the I/O type, the function and the
 * tag it reads, plus at most one function-specific block display, all drawn at the same spot.
 * Config, Function, Tags, Units and InputFmtStr feed shared fields. Setting Function, Units or
 * InputFmtStr rebuilds the row through setfunction. Setting Config only refreshes the type label.
 * Set Config and Tags before Function so the rebuild sees the right channel type and can look up
 * the register tag.
 */
namespace NorvaZa
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    public partial class IOConfigDisplay : UserControl
    {
        /// <summary>
        /// Controls only appearance: true gives a white background with a 3D border, false restores
        /// the default colour with a single border.
        /// </summary>
        private bool selected = false;

        /// <summary>
        /// Created in the constructor and never replaced, so Config reads and writes always have an
        /// object to work on.
        /// </summary>
        private FactoryIOConfiguration config;
        private IOFuncBlk function;
        private DTS305TagList tags;
        private double inputMultiplier;
        private string inputFmtStr;
        private string units;
        
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (selected == true)
                {
                    this.BackColor = System.Drawing.Color.White;
                    this.BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    this.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
            }
        }

        /// <summary>
        /// Writing stores the raw value and refreshes the type label but does not call setfunction.
        /// A block already on show keeps the old range and V/mA choice until Function, Units or
        /// InputFmtStr is set again.
        /// </summary>
        public uint Config
        {
            get { return config.Value; }
            set
            {
                this.config.Value = value;
                this.lbl_IOType.Text = this.config.ToString();
            }
        }

        public IOFuncBlk Function
        {
            get { return function; }
            set 
            { 
                function = value;
                this.setfunction();
            }
        }

        /// <summary>
        /// Must be assigned before setfunction runs with a function and a non-None type, because
        /// the tag lookup there calls TryGetValue on it.
        /// </summary>
        public DTS305TagList Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public double InputMultiplier
        {
            get { return inputMultiplier; }
            set { inputMultiplier = value; }
        }

        public string InputFmtStr
        {
            get { return inputFmtStr; }
            set 
            { 
                inputFmtStr = value;
                this.setfunction();
            }
        }

        public string Units
        {
            get { return units; }
            set 
            { 
                units = value;
                this.setfunction();
            }
        }

        public IOConfigDisplay()
        {
            InitializeComponent();
            
            config = new FactoryIOConfiguration();
        }

        /// <summary>
        /// Rebuilds the function part of the row. It needs both a function and a channel type other
        /// than None; otherwise every label and block display is blanked. All block displays are
        /// hidden first, then the switch shows the one matching the qualifier, so only one overlay
        /// is visible even though they share a position.
        /// </summary>
        private void setfunction()
        {
            if ((function != null) && (config.Type != (uint)FactoryIOConfiguration.IOType.None))
            {
                DTS305Tag tag = new DTS305Tag();
                string functionUnits;

                lbl_FuncType.Text = function.ToString();
                // Looks up the tag by the function's Reg32 key. A miss leaves the quantity label
                // empty instead of failing.
                if (tags.TryGetValue(function.Reg32, out tag))
                {
                    lbl_FullyQualifiedQuantity.Text = tag.ToString();
                    functionUnits = tag.units;
                }
                else
                {
                    lbl_FullyQualifiedQuantity.Text = "";
                    functionUnits = "";
                }

                functionUnits = this.units;

                pbbldsp.Visible = false;
                sclbldsp.Visible = false;
                thrbldsp.Visible = false;
                this.ThresholdFunctionDisplayUserControl.Visible = false;
                this.pfBlockDisp.Visible = false;


                // A function type of None keeps every block hidden but leaves the function and tag
                // labels just filled in.
                if (function.FunctionType != IOFuncBlk.IOFunctionBlkType.None)
                {
                    switch (function.FunctionQualifier)
                    {
                        case IOFuncBlk.IOFunctionBlkQualifier.PulseOutput:
                            PulseBlk pblk = new PulseBlk();
                            StringBuilder pbfuncStr = new StringBuilder();

                            // Works on a fresh copy of the function, so the display settings made
                            // here are not written into the Function object.
                            pblk.CopyFrom(function);
                            pblk.WeightFormatStr = inputFmtStr;
                            pblk.IntervalMultiplier = 1;
                            pblk.IntervalFormatStr = "";

                            pbbldsp.Visible = true;
                            pbbldsp.PulseBlock = pblk;

                            lbl_FunctionSettings.Text = pbfuncStr.ToString();
                            break;

                        case IOFuncBlk.IOFunctionBlkQualifier.ScaledOutput:
                            ScaleBlk sblk = new ScaleBlk();
                            StringBuilder scfuncStr = new StringBuilder();

                            sblk.CopyFrom(function);
                            // The output multiplier is the channel range divided by ten million:
                            // Range 20000000 gives 2.0 and Range 10000000 gives 1.0, shown with
                            // three decimals.
                            sblk.OutputMultiplier = config.Range / (double)10000000;
                            sblk.OutputFormatStr = "0.000";

                            sclbldsp.Visible = true;
                            sclbldsp.ScaleBlock = sblk;

                            // Bit 0x02 of the channel type selects volts; when it is clear the
                            // output is labelled milliamps. Type 3 gives V and type 1 gives mA.
                            if ((this.config.Type & 0x02) == 0x02)
                            {
                                sclbldsp.OutputUnits = "V";
                            }
                            else
                            {
                                sclbldsp.OutputUnits = "mA";
                            }

                            lbl_FunctionSettings.Text = scfuncStr.ToString();
                            break;

                        case IOFuncBlk.IOFunctionBlkQualifier.ThresholdOutput:
                            // This case shows the threshold function display and also hands the
                            // same block to the threshold block display, which stays hidden.
                            this.ThresholdFunctionDisplayUserControl.Visible = true;
                            ThresholdBlk threshBlk = new ThresholdBlk();
                            
                            threshBlk.CopyFrom(function);

                            // Delay uses a multiplier of 0.001, is shown with three decimals and
                            // is labelled in seconds.
                            threshBlk.DelayMultiplier = 0.001;
                            threshBlk.DelayFormatStr = "0.000";

                            thrbldsp.Thresholdblock = threshBlk;
                            thrbldsp.DelayUnits = "S";

                            ThresholdFunctionDisplayUserControl.ThresholdBlock = threshBlk;
                            break;

                        case IOFuncBlk.IOFunctionBlkQualifier.PowerFactorOutput:
                            this.pfBlockDisp.Visible = true;
                            PFBlk pfblk = new PFBlk();

                            pfblk.CopyFrom(function);
                            // Uses the same range scaling and V/mA choice as the scaled output
                            // case, but puts the units on the block instead of on the display.
                            pfblk.OutputMultiplier = config.Range / (double)10000000;
                            pfblk.OutputFormatStr = "0.000";

                            if ((this.config.Type & 0x02) == 0x02)
                            {
                                pfblk.OutputUnits = "V";
                            }
                            else
                            {
                                pfblk.OutputUnits = "mA";
                            }

                            pfBlockDisp.PFBlock = pfblk;
                            break;


                        // Any other qualifier clears the settings label and hides every block
                        // again.
                        default:
                            lbl_FunctionSettings.Text = "";
                            pbbldsp.Visible = false;
                            sclbldsp.Visible = false;
                            thrbldsp.Visible = false;
                            this.ThresholdFunctionDisplayUserControl.Visible = false;
                            this.pfBlockDisp.Visible = false;
                            break;
                    }
                }
            }
            else
            {
                lbl_FuncType.Text = "";
                lbl_FullyQualifiedQuantity.Text = "";
                pbbldsp.Visible = false;
                sclbldsp.Visible = false;
                thrbldsp.Visible = false;
                this.ThresholdFunctionDisplayUserControl.Visible = false;
                this.pfBlockDisp.Visible = false;
            }
        }

        private void IOConfigDisplay_Load(object sender, EventArgs e)
        {
           
        }
    }
}
