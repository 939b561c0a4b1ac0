/*
 * Lets the user edit a PFBlk's input and output scaling ends and its low and high end functions.
 * Assigning PFblk fills the text boxes and output combos from the block's formatted strings. After
 * that, each edit event writes the control's text straight back into the block, so control and
 * block share state with no separate apply step. The output combos offer values from option lists
 * shown to one decimal place. The end-function combos map their text onto IOFuncBlk's end-function
 * values.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace NorvaZa
{
    public class PFScaleEdit : UserControl
    {
        private PFBlk pFblk = null;
        private DblRange outputLowRange;
        private double[] outputLowOptionList;
        private DblRange outputHighRange;
        private double[] outputHighOptionList;
        private ComboBox cb_HighEndFunc;
        private ComboBox cb_LowEndFunc;
        private Label lbl_Output;
        private Label lbl_Input;
        private ComboBox cb_HighOutput;
        private ComboBox cb_LowOutput;
        private TextBox tb_HighValue;
        private TextBox tb_LowValue;
        private Label lbl_High;
        private Label lbl_Low;
        private Label lbl_OutUnits;
        /// <summary>
        /// Null is stored without touching the controls, and the edit handlers then do nothing.
        /// </summary>
        public PFBlk PFblk
        {
            get { return pFblk; }
            set
            {
                pFblk = value;
                if (pFblk != null)
                {
                    updateview();
                }
            }
        }
        public DblRange OutputLowRange
        {
            get { return outputLowRange; }
            set { outputLowRange = value; }
        }
        /// <summary>
        /// Rebuilds the low-output choices, showing each value with format ##0.0, so 12.34 becomes
        /// 12.3 and 0.5 stays 0.5. A null list is stored but leaves the existing items, and an
        /// empty array empties the list.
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
                    for (uint i = 0; i < outputLowOptionList.Length; i++)
                    {
                        cb_LowOutput.Items.Add(outputLowOptionList[i].ToString("##0.0"));
                    }
                }
            }
        }
        public DblRange OutputHighRange
        {
            get { return outputHighRange; }
            set { outputHighRange = value; }
        }
        /// <summary>
        /// Same as OutputLowOptionList, applied to the high-output combo.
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
                    for (uint i = 0; i < outputHighOptionList.Length; i++)
                    {
                        cb_HighOutput.Items.Add(outputHighOptionList[i].ToString("##0.0"));
                    }
                }
            }
        }
        /// <summary>
        /// Reads or writes the combo's raw text; the block changes only when the combo raises
        /// SelectedIndexChanged.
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

        private System.ComponentModel.IContainer components = null;

        public PFScaleEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Assigning the text boxes and output combos raises their TextChanged handlers, so each
        /// formatted string is passed back to the block's matching setter. The end-function combos
        /// are not refreshed from the block here.
        /// </summary>
        private void updateview()
        {
            if (pFblk != null)
            {
                tb_LowValue.Text = pFblk.InputLowFormatted;
                tb_HighValue.Text = pFblk.InputHighFormatted;
                cb_LowOutput.Text = pFblk.OutputLowFormatted;
                cb_HighOutput.Text = pFblk.OutputHighFormatted;
                lbl_OutUnits.Text = pFblk.OutputUnits;
            }
        }
        /// <summary>
        /// Runs on every keystroke, so while the user types 12.5 the block receives 1, then 12, and
        /// so on.
        /// </summary>
        private void tb_LowValue_TextChanged(object sender, EventArgs e)
        {
            if (pFblk != null)
            {
                pFblk.InputLowFormatted = tb_LowValue.Text;
            }
        }

        private void tb_HighValue_TextChanged(object sender, EventArgs e)
        {
            if (pFblk != null)
            {
                pFblk.InputHighFormatted = tb_HighValue.Text;
            }

        }

        /// <summary>
        /// Also wired to the combo's TextChanged, so both a picked option and typed text reach the
        /// block.
        /// </summary>
        private void cb_LowOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pFblk != null)
            {
                pFblk.OutputLowFormatted = cb_LowOutput.Text;
            }
        }

        private void cb_HighOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pFblk != null)
            {
                pFblk.OutputHighFormatted = cb_HighOutput.Text;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: Extend and Limit select those values, and any
        /// other text, including empty, sets None. Only SelectedIndexChanged calls this, so typed
        /// text alone does not update the block.
        /// </summary>
        private void cb_LowEndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pFblk == null)
            {
                return;
            }
            if (cb_LowEndFunc.Text == "Extend")
            {
                pFblk.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Extend;
            }
            else if (cb_LowEndFunc.Text == "Limit")
            {
                pFblk.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Limit;
            }
            else
            {
                pFblk.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.None;
            }
        }

        /// <summary>
        /// Same mapping as the low end, applied to AnalogHighEndFunction.
        /// </summary>
        private void cb_HighEndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pFblk == null)
            {
                return;
            }
            if (cb_HighEndFunc.Text == "Extend")
            {
                pFblk.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Extend;
            }
            else if (cb_HighEndFunc.Text == "Limit")
            {
                pFblk.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Limit;
            }
            else
            {
                pFblk.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The end-function combos start with only Extend and Limit; the output combos stay empty
        /// until an option list is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            cb_HighEndFunc = new ComboBox();
            cb_LowEndFunc = new ComboBox();
            lbl_Output = new Label();
            lbl_Input = new Label();
            cb_HighOutput = new ComboBox();
            cb_LowOutput = new ComboBox();
            tb_HighValue = new TextBox();
            tb_LowValue = new TextBox();
            lbl_High = new Label();
            lbl_Low = new Label();
            lbl_OutUnits = new Label();

            SuspendLayout();
            // 
            // cb_HighEndFunc
            // 
            cb_HighEndFunc.FormattingEnabled = true;
            cb_HighEndFunc.Items.AddRange(new object[] { "Extend", "Limit" });
            cb_HighEndFunc.Location = new Point(216, 88);
            cb_HighEndFunc.Name = "cb_HighEndFunc";
            cb_HighEndFunc.Size = new Size(112, 21);
            cb_HighEndFunc.TabIndex = 21;
            cb_HighEndFunc.SelectedIndexChanged += new EventHandler(cb_HighEndFunc_SelectedIndexChanged);
            // 
            // cb_LowEndFunc
            // 
            cb_LowEndFunc.FormattingEnabled = true;
            cb_LowEndFunc.Items.AddRange(new object[] { "Extend", "Limit" });
            cb_LowEndFunc.Location = new Point(85, 87);
            cb_LowEndFunc.Name = "cb_LowEndFunc";
            cb_LowEndFunc.Size = new Size(107, 21);
            cb_LowEndFunc.TabIndex = 20;
            cb_LowEndFunc.SelectedIndexChanged += new EventHandler(cb_LowEndFunc_SelectedIndexChanged);
            // 
            // lbl_Output
            // 
            lbl_Output.AutoSize = true;
            lbl_Output.Location = new Point(42, 63);
            lbl_Output.Name = "lbl_Output";
            lbl_Output.Size = new Size(42, 13);
            lbl_Output.TabIndex = 19;
            lbl_Output.Text = "Output:";
            // 
            // lbl_Input
            // 
            lbl_Input.AutoSize = true;
            lbl_Input.Location = new Point(48, 31);
            lbl_Input.Name = "lbl_Input";
            lbl_Input.Size = new Size(34, 13);
            lbl_Input.TabIndex = 18;
            lbl_Input.Text = "Input:";
            // 
            // cb_HighOutput
            // 
            cb_HighOutput.FormattingEnabled = true;
            cb_HighOutput.Location = new Point(216, 58);
            cb_HighOutput.Name = "cb_HighOutput";
            cb_HighOutput.Size = new Size(112, 21);
            cb_HighOutput.TabIndex = 17;
            cb_HighOutput.SelectedIndexChanged += new EventHandler(cb_HighOutput_SelectedIndexChanged);
            cb_HighOutput.TextChanged += new EventHandler(cb_HighOutput_SelectedIndexChanged);
            // 
            // cb_LowOutput
            // 
            cb_LowOutput.FormattingEnabled = true;
            cb_LowOutput.Location = new Point(84, 59);
            cb_LowOutput.Name = "cb_LowOutput";
            cb_LowOutput.Size = new Size(108, 21);
            cb_LowOutput.TabIndex = 16;
            cb_LowOutput.SelectedIndexChanged += new EventHandler(cb_LowOutput_SelectedIndexChanged);
            cb_LowOutput.TextChanged += new EventHandler(cb_LowOutput_SelectedIndexChanged);
            // 
            // tb_HighValue
            // 
            tb_HighValue.Location = new Point(216, 27);
            tb_HighValue.Name = "tb_HighValue";
            tb_HighValue.Size = new Size(109, 20);
            tb_HighValue.TabIndex = 15;
            tb_HighValue.TextChanged += new EventHandler(tb_HighValue_TextChanged);
            // 
            // tb_LowValue
            // 
            tb_LowValue.Location = new Point(85, 28);
            tb_LowValue.Name = "tb_LowValue";
            tb_LowValue.Size = new Size(106, 20);
            tb_LowValue.TabIndex = 14;
            tb_LowValue.TextChanged += new EventHandler(tb_LowValue_TextChanged);
            // 
            // lbl_High
            // 
            lbl_High.AutoSize = true;
            lbl_High.Location = new Point(253, 4);
            lbl_High.Name = "lbl_High";
            lbl_High.Size = new Size(29, 13);
            lbl_High.TabIndex = 13;
            lbl_High.Text = "High";
            // 
            // lbl_Low
            // 
            lbl_Low.AutoSize = true;
            lbl_Low.Location = new Point(137, 4);
            lbl_Low.Name = "lbl_Low";
            lbl_Low.Size = new Size(27, 13);
            lbl_Low.TabIndex = 12;
            lbl_Low.Text = "Low";
            // 
            // lbl_OutUnits
            // 
            lbl_OutUnits.AutoSize = true;
            lbl_OutUnits.Location = new Point(336, 64);
            lbl_OutUnits.Name = "lbl_OutUnits";
            lbl_OutUnits.Size = new Size(0, 13);
            lbl_OutUnits.TabIndex = 22;
            // 
            // PFScaleEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lbl_OutUnits);
            Controls.Add(cb_HighEndFunc);
            Controls.Add(cb_LowEndFunc);
            Controls.Add(lbl_Output);
            Controls.Add(lbl_Input);
            Controls.Add(cb_HighOutput);
            Controls.Add(cb_LowOutput);
            Controls.Add(tb_HighValue);
            Controls.Add(tb_LowValue);
            Controls.Add(lbl_High);
            Controls.Add(lbl_Low);
            Name = "PFScaleEdit";
            Size = new Size(360, 115);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
