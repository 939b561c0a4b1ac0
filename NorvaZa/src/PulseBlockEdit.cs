/*
 * Shows a PulseBlk's pulse weight, mark and units in two text boxes and keeps the block in step
 * with what is typed. Assigning PulseBlock fills the boxes from the block's formatted values.
 * After that, every TextChanged on either box writes that box's text to the block at once, with no
 * check of its own. The weight units label is built from the block, while the interval units label
 * comes from a string the control holds itself. The block is the only shared state; while it is
 * null, the handlers and the weight units setter do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NorvaZa
{
    /// <summary>
    /// Edits a PulseBlk's pulse weight and mark (pulse width). Each change to a box is written
    /// straight back to the block as text, so the block holds the edit when Set stores it.
    /// </summary>
    public class PulseBlockEdit : UserControl
    {
        /// <summary>
        /// Null until a block is assigned, and every handler checks it, so text typed before then
        /// changes nothing.
        /// </summary>
        private PulseBlk pulseBlock = null;
        private string intervalUnits = "";
        private Label lbl_PulseWeight;
        private Label PulseWidthLabel;
        private TextBox tb_PulseWeight;
        private Label lbl_PWUnits;
        private TextBox tb_PulseWidth;
        private Label lbl_IUnits;
        public PulseBlk PulseBlock
        {
            get { return pulseBlock; }
            set
            {
                // The block is stored before updateView runs. The TextChanged events raised while
                // the boxes are filled therefore write the formatted values straight back into
                // this block.
                pulseBlock = value;
                if (pulseBlock != null)
                {
                    updateView();
                }
            }
        }
        /// <summary>
        /// Ignored while no block is assigned; otherwise it changes the block's units.
        /// </summary>
        public string PulseWeightUnits
        {
            get
            {
                if (pulseBlock != null)
                {
                    return pulseBlock.WeightUnits;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (pulseBlock != null)
                {
                    pulseBlock.WeightUnits = value;
                    updateView();
                }
            }
        }
        /// <summary>
        /// Units shown beside the pulse width. They are kept by this control, so they may be set
        /// before the block.
        /// </summary>
        public string IntervalUnits
        {
            get { return intervalUnits; }
            set
            {
                intervalUnits = value;
                lbl_IUnits.Text = intervalUnits;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public PulseBlockEdit()
        {
            InitializeComponent();
        }

        private void updateView()
        {
            if (pulseBlock != null)
            {
                tb_PulseWeight.Text = pulseBlock.PulseWeightFormatted;
                tb_PulseWidth.Text = pulseBlock.MarkFormatted;
                // The multiplier and units are joined with no space, so a multiplier "k" and units
                // "V" show "kV".
                lbl_PWUnits.Text = pulseBlock.WeightUnitsMultiplier + pulseBlock.WeightUnits;
                lbl_IUnits.Text = intervalUnits;
            }
        }

        /// <summary>
        /// Partly typed entries reach the block as they stand.
        /// </summary>
        private void tb_PulseWeight_TextChanged(object sender, EventArgs e)
        {
            if (pulseBlock != null)
            {
                pulseBlock.PulseWeightFormatted = tb_PulseWeight.Text;
            }
        }

        private void tb_PulseWidth_TextChanged(object sender, EventArgs e)
        {
            if (pulseBlock != null)
            {
                pulseBlock.MarkFormatted = tb_PulseWidth.Text;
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
        private void InitializeComponent()
        {
            lbl_PulseWeight = new Label();
            PulseWidthLabel = new Label();
            tb_PulseWeight = new TextBox();
            lbl_PWUnits = new Label();
            tb_PulseWidth = new TextBox();
            lbl_IUnits = new Label();

            SuspendLayout();
            // 
            // lbl_PulseWeight
            // 
            lbl_PulseWeight.AutoSize = true;
            lbl_PulseWeight.Location = new Point(3, 6);
            lbl_PulseWeight.Name = "lbl_PulseWeight";
            lbl_PulseWeight.Size = new Size(73, 13);
            lbl_PulseWeight.TabIndex = 0;
            lbl_PulseWeight.Text = "Pulse Weight:";
            lbl_PulseWeight.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PulseWidthLabel
            // 
            PulseWidthLabel.AutoSize = true;
            PulseWidthLabel.Location = new Point(9, 41);
            PulseWidthLabel.Name = "PulseWidthLabel";
            PulseWidthLabel.Size = new Size(67, 13);
            PulseWidthLabel.TabIndex = 2;
            PulseWidthLabel.Text = "Pulse Width:";
            PulseWidthLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tb_PulseWeight
            // 
            tb_PulseWeight.Location = new Point(82, 3);
            tb_PulseWeight.Name = "tb_PulseWeight";
            tb_PulseWeight.Size = new Size(100, 20);
            tb_PulseWeight.TabIndex = 1;
            tb_PulseWeight.TextChanged += new EventHandler(tb_PulseWeight_TextChanged);
            // 
            // lbl_PWUnits
            // 
            lbl_PWUnits.AutoSize = true;
            lbl_PWUnits.Location = new Point(188, 6);
            lbl_PWUnits.Name = "lbl_PWUnits";
            lbl_PWUnits.Size = new Size(65, 13);
            lbl_PWUnits.TabIndex = 4;
            lbl_PWUnits.Text = "lbl_PWUnits";
            lbl_PWUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tb_PulseWidth
            // 
            tb_PulseWidth.Location = new Point(82, 38);
            tb_PulseWidth.Name = "tb_PulseWidth";
            tb_PulseWidth.Size = new Size(100, 20);
            tb_PulseWidth.TabIndex = 3;
            tb_PulseWidth.TextChanged += new EventHandler(tb_PulseWidth_TextChanged);
            // 
            // lbl_IUnits
            // 
            lbl_IUnits.AutoSize = true;
            lbl_IUnits.Location = new Point(188, 41);
            lbl_IUnits.Name = "lbl_IUnits";
            lbl_IUnits.Size = new Size(22, 13);
            lbl_IUnits.TabIndex = 5;
            lbl_IUnits.Text = "mS";
            lbl_IUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PulseBlockEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lbl_IUnits);
            Controls.Add(tb_PulseWidth);
            Controls.Add(lbl_PWUnits);
            Controls.Add(tb_PulseWeight);
            Controls.Add(PulseWidthLabel);
            Controls.Add(lbl_PulseWeight);
            Name = "PulseBlockEdit";
            Size = new Size(360, 115);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
