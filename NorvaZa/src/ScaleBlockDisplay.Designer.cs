namespace NorvaZa
{
    partial class ScaleBlockDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Low = new System.Windows.Forms.Label();
            this.lbl_High = new System.Windows.Forms.Label();
            this.lbl_Input = new System.Windows.Forms.Label();
            this.lbl_Output = new System.Windows.Forms.Label();
            this.lbl_InputUnits = new System.Windows.Forms.Label();
            this.lbl_OutputUnits = new System.Windows.Forms.Label();
            this.lbl_InputLow = new System.Windows.Forms.Label();
            this.lbl_InputHigh = new System.Windows.Forms.Label();
            this.lbl_OutputLow = new System.Windows.Forms.Label();
            this.lbl_OutputHigh = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Low
            // 
            this.lbl_Low.AutoSize = true;
            this.lbl_Low.Location = new System.Drawing.Point(60, 0);
            this.lbl_Low.Name = "lbl_Low";
            this.lbl_Low.Size = new System.Drawing.Size(27, 13);
            this.lbl_Low.TabIndex = 0;
            this.lbl_Low.Text = "Low";
            // 
            // lbl_High
            // 
            this.lbl_High.AutoSize = true;
            this.lbl_High.Location = new System.Drawing.Point(116, 0);
            this.lbl_High.Name = "lbl_High";
            this.lbl_High.Size = new System.Drawing.Size(29, 13);
            this.lbl_High.TabIndex = 1;
            this.lbl_High.Text = "High";
            // 
            // lbl_Input
            // 
            this.lbl_Input.AutoSize = true;
            this.lbl_Input.Location = new System.Drawing.Point(3, 12);
            this.lbl_Input.Name = "lbl_Input";
            this.lbl_Input.Size = new System.Drawing.Size(34, 13);
            this.lbl_Input.TabIndex = 2;
            this.lbl_Input.Text = "Input:";
            // 
            // lbl_Output
            // 
            this.lbl_Output.AutoSize = true;
            this.lbl_Output.Location = new System.Drawing.Point(3, 28);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.Size = new System.Drawing.Size(42, 13);
            this.lbl_Output.TabIndex = 3;
            this.lbl_Output.Text = "Output:";
            // 
            // lbl_InputUnits
            // 
            this.lbl_InputUnits.AutoSize = true;
            this.lbl_InputUnits.Location = new System.Drawing.Point(154, 12);
            this.lbl_InputUnits.Name = "lbl_InputUnits";
            this.lbl_InputUnits.Size = new System.Drawing.Size(40, 13);
            this.lbl_InputUnits.TabIndex = 4;
            this.lbl_InputUnits.Text = "InUnits";
            // 
            // lbl_OutputUnits
            // 
            this.lbl_OutputUnits.AutoSize = true;
            this.lbl_OutputUnits.Location = new System.Drawing.Point(155, 28);
            this.lbl_OutputUnits.Name = "lbl_OutputUnits";
            this.lbl_OutputUnits.Size = new System.Drawing.Size(48, 13);
            this.lbl_OutputUnits.TabIndex = 5;
            this.lbl_OutputUnits.Text = "OutUnits";
            // 
            // lbl_InputLow
            // 
            this.lbl_InputLow.Location = new System.Drawing.Point(48, 12);
            this.lbl_InputLow.Name = "lbl_InputLow";
            this.lbl_InputLow.Size = new System.Drawing.Size(50, 15);
            this.lbl_InputLow.TabIndex = 6;
            this.lbl_InputLow.Text = "InLo";
            this.lbl_InputLow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InputHigh
            // 
            this.lbl_InputHigh.Location = new System.Drawing.Point(107, 12);
            this.lbl_InputHigh.Name = "lbl_InputHigh";
            this.lbl_InputHigh.Size = new System.Drawing.Size(46, 13);
            this.lbl_InputHigh.TabIndex = 7;
            this.lbl_InputHigh.Text = "InHi";
            this.lbl_InputHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutputLow
            // 
            this.lbl_OutputLow.Location = new System.Drawing.Point(48, 28);
            this.lbl_OutputLow.Name = "lbl_OutputLow";
            this.lbl_OutputLow.Size = new System.Drawing.Size(50, 15);
            this.lbl_OutputLow.TabIndex = 8;
            this.lbl_OutputLow.Text = "OutLo";
            this.lbl_OutputLow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutputHigh
            // 
            this.lbl_OutputHigh.Location = new System.Drawing.Point(109, 28);
            this.lbl_OutputHigh.Name = "lbl_OutputHigh";
            this.lbl_OutputHigh.Size = new System.Drawing.Size(43, 13);
            this.lbl_OutputHigh.TabIndex = 9;
            this.lbl_OutputHigh.Text = "OutHi";
            this.lbl_OutputHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ScaleBlockDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_OutputHigh);
            this.Controls.Add(this.lbl_OutputLow);
            this.Controls.Add(this.lbl_InputHigh);
            this.Controls.Add(this.lbl_InputLow);
            this.Controls.Add(this.lbl_OutputUnits);
            this.Controls.Add(this.lbl_InputUnits);
            this.Controls.Add(this.lbl_Output);
            this.Controls.Add(this.lbl_Input);
            this.Controls.Add(this.lbl_High);
            this.Controls.Add(this.lbl_Low);
            this.Name = "ScaleBlockDisplay";
            this.Size = new System.Drawing.Size(185, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Low;
        private System.Windows.Forms.Label lbl_High;
        private System.Windows.Forms.Label lbl_Input;
        private System.Windows.Forms.Label lbl_Output;
        private System.Windows.Forms.Label lbl_InputUnits;
        private System.Windows.Forms.Label lbl_OutputUnits;
        private System.Windows.Forms.Label lbl_InputLow;
        private System.Windows.Forms.Label lbl_InputHigh;
        private System.Windows.Forms.Label lbl_OutputLow;
        private System.Windows.Forms.Label lbl_OutputHigh;
    }
}
