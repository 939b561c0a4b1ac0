/*
 * Shows a PFBlk's input and output low/high values and its output units as read-only labels, laid
 * out as a grid with Low and High columns and Input and Output rows. Assigning PFBlock copies the
 * block's formatted strings into the labels once. Later changes to the block appear only when the
 * property is assigned again.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NorvaZa
{
    public class PFBlockDisplay : UserControl
    {
        private PFBlk pFBlock = null;
        private Label lbl_OutputHigh;
        private Label lbl_OutputLow;
        private Label lbl_InputHigh;
        private Label lbl_InputLow;
        private Label lbl_Output;
        private Label lbl_Input;
        private Label lbl_High;
        private Label lbl_Low;
        private Label lbl_OutUnits;
        /// <summary>
        /// A null assignment stores null but leaves the labels showing the previous block's text.
        /// </summary>
        public PFBlk PFBlock
        {
            get { return pFBlock; }
            set 
            {
                pFBlock = value;
                if (pFBlock != null)
                {
                    updateView();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        public PFBlockDisplay()
        {
            InitializeComponent();
        }
        private void updateView()
        {
            lbl_InputLow.Text = pFBlock.InputLowFormatted;
            lbl_InputHigh.Text = pFBlock.InputHighFormatted;
            lbl_OutputLow.Text = pFBlock.OutputLowFormatted;
            lbl_OutputHigh.Text = pFBlock.OutputHighFormatted;
            lbl_OutUnits.Text = pFBlock.OutputUnits;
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
        /// Sets layout only; placeholder texts such as InLo stay until updateView replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            lbl_Low = new Label();
            lbl_OutputHigh = new Label();
            lbl_OutputLow = new Label();
            lbl_InputHigh = new Label();
            lbl_InputLow = new Label();
            lbl_Output = new Label();
            lbl_Input = new Label();
            lbl_High = new Label();
            lbl_OutUnits = new Label();

            SuspendLayout();
            // 
            // lbl_OutputHigh
            // 
            lbl_OutputHigh.Location = new Point(107, 31);
            lbl_OutputHigh.Name = "lbl_OutputHigh";
            lbl_OutputHigh.Size = new Size(60, 15);
            lbl_OutputHigh.TabIndex = 17;
            lbl_OutputHigh.Text = "OutHi";
            lbl_OutputHigh.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_OutputLow
            // 
            lbl_OutputLow.Location = new Point(47, 31);
            lbl_OutputLow.Name = "lbl_OutputLow";
            lbl_OutputLow.Size = new Size(60, 15);
            lbl_OutputLow.TabIndex = 16;
            lbl_OutputLow.Text = "OutLo";
            lbl_OutputLow.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_InputHigh
            // 
            lbl_InputHigh.Location = new Point(107, 13);
            lbl_InputHigh.Name = "lbl_InputHigh";
            lbl_InputHigh.Size = new Size(60, 15);
            lbl_InputHigh.TabIndex = 15;
            lbl_InputHigh.Text = "InHi";
            lbl_InputHigh.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_InputLow
            // 
            lbl_InputLow.Location = new Point(47, 13);
            lbl_InputLow.Name = "lbl_InputLow";
            lbl_InputLow.Size = new Size(60, 15);
            lbl_InputLow.TabIndex = 14;
            lbl_InputLow.Text = "InLo";
            lbl_InputLow.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_Output
            // 
            lbl_Output.AutoSize = true;
            lbl_Output.Location = new Point(0, 32);
            lbl_Output.Name = "lbl_Output";
            lbl_Output.Size = new Size(42, 13);
            lbl_Output.TabIndex = 13;
            lbl_Output.Text = "Output:";
            // 
            // lbl_Input
            // 
            lbl_Input.AutoSize = true;
            lbl_Input.Location = new Point(0, 13);
            lbl_Input.Name = "lbl_Input";
            lbl_Input.Size = new Size(34, 13);
            lbl_Input.TabIndex = 12;
            lbl_Input.Text = "Input:";
            // 
            // lbl_High
            // 
            lbl_High.AutoSize = true;
            lbl_High.Location = new Point(120, 1);
            lbl_High.Name = "lbl_High";
            lbl_High.Size = new Size(29, 13);
            lbl_High.TabIndex = 11;
            lbl_High.Text = "High";
            // 
            // lbl_Low
            // 
            lbl_Low.AutoSize = true;
            lbl_Low.Location = new Point(60, 1);
            lbl_Low.Name = "lbl_Low";
            lbl_Low.Size = new Size(27, 13);
            lbl_Low.TabIndex = 10;
            lbl_Low.Text = "Low";
            // 
            // lbl_OutUnits
            // 
            lbl_OutUnits.AutoSize = true;
            lbl_OutUnits.Location = new Point(168, 32);
            lbl_OutUnits.Name = "lbl_OutUnits";
            lbl_OutUnits.Size = new Size(0, 13);
            lbl_OutUnits.TabIndex = 18;
            // 
            // PFBlockDisplay
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lbl_OutUnits);
            Controls.Add(lbl_High);
            Controls.Add(lbl_OutputHigh);
            Controls.Add(lbl_OutputLow);
            Controls.Add(lbl_InputHigh);
            Controls.Add(lbl_InputLow);
            Controls.Add(lbl_Output);
            Controls.Add(lbl_Input);
            Controls.Add(lbl_Low);
            Name = "PFBlockDisplay";
            Size = new Size(185, 45);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
