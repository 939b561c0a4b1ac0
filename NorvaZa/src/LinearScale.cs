/*
 * Edits a ScaleBlk through low and high input text boxes, low and high output combo boxes and two
 * end-behaviour combo boxes. Each scaled property forwards to the assigned block and then redraws
 * through updateView. With no block, getters return NaN or an empty string and setters do nothing.
 * Edits flow back through the TextChanged and SelectedIndexChanged handlers, which write the
 * control text into the block's formatted properties, so the block holds the values and this
 * control only shows them.
 */
namespace NorvaZa
{
    using System;
    using System.Windows.Forms;

    public partial class LinearScale : UserControl
    {
        /// <summary>
        /// All value, units and end-function state lives here. Assigning null skips updateView, so
        /// the last shown text stays in the boxes.
        /// </summary>
        private ScaleBlk scaleBlock;

        /// <summary>
        /// Plain stored values: setting any of these ranges does not redraw or touch the block.
        /// </summary>
        private DblRange inputLowRange;
        private DblRange inputHighRange;
        private DblRange outputLowRange;
        private double[] outputLowOptionList;
        private DblRange outputHighRange;
        private double[] outputHighOptionList;

        public ScaleBlk ScaleBlock
        {
            get { return scaleBlock; }
            set 
            { 
                scaleBlock = value;
                if (scaleBlock != null)
                {
                    this.updateView();
                }
            }
        }

        /// <summary>
        /// The getter returns NaN when no block is assigned. The setter here, like the other value
        /// setters below, writes the block's scaled value and then redraws, so the boxes show the
        /// block's formatted form of the new value.
        /// </summary>
        public double InputLow
        {
            get 
            {
                if (scaleBlock != null)
                {
                    return scaleBlock.InputLowScaled;
                }
                else
                {
                    return double.NaN;
                }
            }
            set 
            { 
                if (scaleBlock != null)
                {
                    scaleBlock.InputLowScaled = value;
                    this.updateView();
                }
            }
        }

        public DblRange InputLowRange
        {
            get { return inputLowRange; }
            set { inputLowRange = value; }
        }

        public double InputHigh
        {
            get
            {
                if (scaleBlock != null)
                {
                    return scaleBlock.InputHighScaled;
                }
                else
                {
                    return double.NaN;
                }
            }
            set 
            { 
                if (scaleBlock != null)
                {
                    scaleBlock.InputHighScaled = value;
                    this.updateView();
                }
            }
        }

        public DblRange InputHighRange
        {
            get { return inputHighRange; }
            set { inputHighRange = value; }
        }

        /// <summary>
        /// With no block the getter returns an empty string and the setter is ignored. Otherwise
        /// the new units show in the label after the redraw.
        /// </summary>
        public string InputUnits
        {
            get
            {
                
                if (this.scaleBlock != null)
                {
                    return scaleBlock.InputUnits;
                }
                else
                {
                    return "";
                }
            }
            set 
            { 
                if (this.scaleBlock != null)
                {
                    scaleBlock.InputUnits = value;
                    this.updateView();
                }
            }
        }

        public double OutputLow
        {
            get
            {
                if (scaleBlock != null)
                {
                    return scaleBlock.OutputLowScaled;
                }
                else
                {
                    return double.NaN;
                }
            }
            set 
            { 
                if (scaleBlock != null)
                {
                    scaleBlock.OutputLowScaled = value;
                    this.updateView();
                }
            }
        }

        public DblRange OutputLowRange
        {
            get { return outputLowRange; }
            set { outputLowRange = value; }
        }

        /// <summary>
        /// Assigning a list replaces the low output choices with each value formatted to one
        /// decimal, so 12.34 becomes 12.3 and 4 becomes 4.0. Null keeps the old items, and an empty
        /// array leaves none. The combo box text can still be typed freely, and the TextChanged
        /// handler writes whatever is typed.
        /// </summary>
        public double[] OutputLowOptionList
        {
            get { return outputLowOptionList; }
            set 
            { 
                outputLowOptionList = value;
                if (outputLowOptionList != null)
                {
                    cb_LowOutput.Items.Clear();
                    for (int i = 0; i < outputLowOptionList.Length; i++)
                    {
                        cb_LowOutput.Items.Add(outputLowOptionList[i].ToString("##0.0"));
                    }
                }
            }
        }

        public double OutputHigh
        {
            get
            {
                if (scaleBlock != null)
                {
                    return scaleBlock.OutputHighScaled;
                }
                else
                {
                    return double.NaN;
                }
            }
            set 
            { 
                if (scaleBlock != null)
                {
                    scaleBlock.OutputHighScaled = value;
                    this.updateView();
                }
            }
        }

        public DblRange OutputHighRange
        {
            get { return outputHighRange; }
            set { outputHighRange = value; }
        }

        /// <summary>
        /// Same as the low list, but fills the high output combo box.
        /// </summary>
        public double[] OutputHighOptionList
        {
            get { return outputHighOptionList; }
            set 
            { 
                outputHighOptionList = value;
                if (outputHighOptionList != null)
                {
                    cb_HighOutput.Items.Clear();
                    for (int i = 0; i < outputHighOptionList.Length; i++)
                    {
                        cb_HighOutput.Items.Add(outputHighOptionList[i].ToString("##0.0"));
                    }
                }
            }
        }

        public string OutputUnits
        {
            get 
            {
                if (this.scaleBlock != null)
                {
                    return scaleBlock.OutputUnits;
                }
                else
                {
                    return "";
                }
            }
            set 
            { 
                if (this.scaleBlock != null)
                {
                    scaleBlock.OutputUnits = value;
                    this.updateView();
                }
            }
        }

        /// <summary>
        /// Reads and writes the combo box text, not the block. The block's end function is set by
        /// the SelectedIndexChanged handler.
        /// </summary>
        public string OutputLowEndFunction
        {
            get { return cb_LowEndFunc.Text; }
            set { cb_LowEndFunc.Text = value; }
        }

        public string OutputHighEndFunction
        {
            get { return cb_HighEndFunc.Text; }
            set { cb_HighEndFunc.Text = value; }
        }

        public LinearScale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Text in code raises each box's TextChanged event, so each write here is echoed
        /// back into the block's matching formatted property before the next line runs. Unit labels
        /// join the multiplier prefix and the unit, so a prefix k and units W read kW.
        /// </summary>
        private void updateView()
        {
            if (scaleBlock != null)
            {
                tb_LowValue.Text = scaleBlock.InputLowFormatted;
                tb_HighValue.Text = scaleBlock.InputHighFormatted;

                cb_LowOutput.Text = scaleBlock.OutputLowFormatted;
                cb_HighOutput.Text = scaleBlock.OutputHighFormatted;

                lbl_InputUnits.Text = scaleBlock.InputUnitsMultiplier + scaleBlock.InputUnits;
                lbl_OutputUnits.Text = scaleBlock.OutputUnitsMultiplier + scaleBlock.OutputUnits;
            }
        }

        /// <summary>
        /// Writes the text into the block on every change, including partial input such as a lone
        /// minus sign while the user is typing.
        /// </summary>
        private void tb_LowValue_TextChanged(object sender, EventArgs e)
        {
            if (scaleBlock != null)
                scaleBlock.InputLowFormatted = tb_LowValue.Text;
        }

        private void tb_HighValue_TextChanged(object sender, EventArgs e)
        {
            if (scaleBlock != null)
                scaleBlock.InputHighFormatted = tb_HighValue.Text;
        }

        /// <summary>
        /// Both the selection and the text events write the same combo text, so picking a list item
        /// can set the same value twice.
        /// </summary>
        private void cb_LowOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (scaleBlock != null)
                scaleBlock.OutputLowFormatted = cb_LowOutput.Text;
        }

        private void cb_LowOutput_TextChanged(object sender, EventArgs e)
        {
            if (scaleBlock != null)
                scaleBlock.OutputLowFormatted = cb_LowOutput.Text;
        }

        private void cb_HighOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (scaleBlock != null)
                scaleBlock.OutputHighFormatted = cb_HighOutput.Text;
        }

        private void cb_HighOutput_TextChanged(object sender, EventArgs e)
        {
            if (scaleBlock != null)
                scaleBlock.OutputHighFormatted = cb_HighOutput.Text;
        }

        /// <summary>
        /// Maps the combo text to an end function. Exactly Extend or Limit select those values, and
        /// any other text, including empty, selects None. ScaleBlock must be assigned before this
        /// runs, since it is written without a check.
        /// </summary>
        private void cb_LowEndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_LowEndFunc.Text == "Extend")
            {
                scaleBlock.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Extend;
            }
            else if (cb_LowEndFunc.Text == "Limit")
            {
                scaleBlock.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Limit;
            }
            else
            {
                scaleBlock.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.None;
            }
        }

        /// <summary>
        /// Same mapping as the low end, applied to the block's high end function.
        /// </summary>
        private void cb_HighEndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_HighEndFunc.Text == "Extend")
            {
                scaleBlock.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Extend;
            }
            else if (cb_HighEndFunc.Text == "Limit")
            {
                scaleBlock.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Limit;
            }
            else
            {
                scaleBlock.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.None;
            }
        }
    }
}
