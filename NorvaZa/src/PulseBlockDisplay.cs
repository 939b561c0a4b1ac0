/*
 * Shows a PulseBlk's pulse weight with its units, and its mark value, as read-only labels.
 * Assigning PulseBlock refreshes the labels. The three unit properties forward to the block and
 * then refresh, so they take effect only once a block is assigned. The interval units label keeps
 * its fixed designer text, because updateView never changes it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NorvaZa
{
    public class PulseBlockDisplay : UserControl
    {
        private PulseBlk pulseBlock = null;
        private Label lbl_PulseWeight;
        private Label PulseWidthLabel;
        private Label lbl_PWValue;
        private Label lbl_PWUnits;
        private Label lbl_MIntvl;
        private Label lbl_IUnits;
        /// <summary>
        /// Null is stored, but the labels keep the previous block's values.
        /// </summary>
        public PulseBlk PulseBlock
        {
            get { return pulseBlock; }
            set {
                pulseBlock = value;
                if (pulseBlock != null)
                {
                    updateView();
                }
            }
        }
        /// <summary>
        /// Without a block, the getter returns an empty string and the setter discards the value.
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
            set {
                if (pulseBlock != null)
                {
                    pulseBlock.WeightUnits = value;
                    updateView();
                }  
            }
        }
        public string PulseWeightUnitsMultiplier
        {
            get
            {
                if (pulseBlock != null)
                {
                    return pulseBlock.WeightUnitsMultiplier;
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
                    pulseBlock.WeightUnitsMultiplier = value;
                    updateView();
                }
            }
        }
        /// <summary>
        /// Updates the block's interval units, but the refresh that follows does not touch
        /// lbl_IUnits.
        /// </summary>
        public string IntervalUnits
        {
            get
            {
                if (pulseBlock != null)
                {
                    return pulseBlock.IntervalUnits;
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
                    pulseBlock.IntervalUnits = value;
                    updateView();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        public PulseBlockDisplay()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The units label joins multiplier and units with no space, so multiplier k and units Wh
        /// show as kWh.
        /// </summary>
        private void updateView()
        {
            if (pulseBlock != null)
            {
                lbl_PWValue.Text = pulseBlock.PulseWeightFormatted;
                lbl_MIntvl.Text = pulseBlock.MarkFormatted;
                lbl_PWUnits.Text = pulseBlock.WeightUnitsMultiplier + pulseBlock.WeightUnits;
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
        /// Placeholder texts such as lbl_PWValue stay visible until a block is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            lbl_PulseWeight = new Label();
            PulseWidthLabel = new Label();
            lbl_PWValue = new Label();
            lbl_PWUnits = new Label();
            lbl_MIntvl = new Label();
            lbl_IUnits = new Label();

            SuspendLayout();
            // 
            // lbl_PulseWeight
            // 
            lbl_PulseWeight.AutoSize = true;
            lbl_PulseWeight.Location = new Point(-4, 0);
            lbl_PulseWeight.Name = "lbl_PulseWeight";
            lbl_PulseWeight.Size = new Size(73, 13);
            lbl_PulseWeight.TabIndex = 0;
            lbl_PulseWeight.Text = "Pulse Weight:";
            lbl_PulseWeight.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PulseWidthLabel
            // 
            PulseWidthLabel.AutoSize = true;
            PulseWidthLabel.Location = new Point(-3, 28);
            PulseWidthLabel.Name = "PulseWidthLabel";
            PulseWidthLabel.Size = new Size(67, 13);
            PulseWidthLabel.TabIndex = 1;
            PulseWidthLabel.Text = "Pulse Width:";
            PulseWidthLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbl_PWValue
            // 
            lbl_PWValue.AutoSize = true;
            lbl_PWValue.Location = new Point(75, 1);
            lbl_PWValue.Name = "lbl_PWValue";
            lbl_PWValue.Size = new Size(68, 13);
            lbl_PWValue.TabIndex = 4;
            lbl_PWValue.Text = "lbl_PWValue";
            lbl_PWValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbl_PWUnits
            // 
            lbl_PWUnits.AutoSize = true;
            lbl_PWUnits.Location = new Point(149, 2);
            lbl_PWUnits.Name = "lbl_PWUnits";
            lbl_PWUnits.Size = new Size(65, 13);
            lbl_PWUnits.TabIndex = 5;
            lbl_PWUnits.Text = "lbl_PWUnits";
            lbl_PWUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_MIntvl
            // 
            lbl_MIntvl.AutoSize = true;
            lbl_MIntvl.Location = new Point(75, 28);
            lbl_MIntvl.Name = "lbl_MIntvl";
            lbl_MIntvl.Size = new Size(52, 13);
            lbl_MIntvl.TabIndex = 6;
            lbl_MIntvl.Text = "lbl_MIntvl";
            lbl_MIntvl.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbl_IUnits
            // 
            lbl_IUnits.AutoSize = true;
            lbl_IUnits.Location = new Point(149, 28);
            lbl_IUnits.Name = "lbl_IUnits";
            lbl_IUnits.Size = new Size(22, 13);
            lbl_IUnits.TabIndex = 8;
            lbl_IUnits.Text = "mS";
            lbl_IUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PulseBlockDisplay
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lbl_IUnits);
            Controls.Add(lbl_MIntvl);
            Controls.Add(lbl_PWUnits);
            Controls.Add(lbl_PWValue);
            Controls.Add(PulseWidthLabel);
            Controls.Add(lbl_PulseWeight);
            Name = "PulseBlockDisplay";
            Size = new Size(185, 45);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
