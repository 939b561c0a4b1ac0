namespace NorvaZa
{
    partial class LinearScale
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbl_Low = new System.Windows.Forms.Label();
            this.lbl_High = new System.Windows.Forms.Label();
            this.tb_LowValue = new System.Windows.Forms.TextBox();
            this.tb_HighValue = new System.Windows.Forms.TextBox();
            this.lbl_InputUnits = new System.Windows.Forms.Label();
            this.cb_LowOutput = new System.Windows.Forms.ComboBox();
            this.cb_HighOutput = new System.Windows.Forms.ComboBox();
            this.lbl_OutputUnits = new System.Windows.Forms.Label();
            this.lbl_Input = new System.Windows.Forms.Label();
            this.lbl_Output = new System.Windows.Forms.Label();
            this.cb_LowEndFunc = new System.Windows.Forms.ComboBox();
            this.cb_HighEndFunc = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbl_Low
            // 
            this.lbl_Low.AutoSize = true;
            this.lbl_Low.Location = new System.Drawing.Point(96, 2);
            this.lbl_Low.Name = "lbl_Low";
            this.lbl_Low.Size = new System.Drawing.Size(27, 13);
            this.lbl_Low.TabIndex = 0;
            this.lbl_Low.Text = "Low";
            // 
            // lbl_High
            // 
            this.lbl_High.AutoSize = true;
            this.lbl_High.Location = new System.Drawing.Point(212, 2);
            this.lbl_High.Name = "lbl_High";
            this.lbl_High.Size = new System.Drawing.Size(29, 13);
            this.lbl_High.TabIndex = 1;
            this.lbl_High.Text = "High";
            // 
            // tb_LowValue
            // 
            this.tb_LowValue.Location = new System.Drawing.Point(44, 26);
            this.tb_LowValue.Name = "tb_LowValue";
            this.tb_LowValue.Size = new System.Drawing.Size(106, 20);
            this.tb_LowValue.TabIndex = 2;
            this.tb_LowValue.TextChanged += new System.EventHandler(this.tb_LowValue_TextChanged);
            // 
            // tb_HighValue
            // 
            this.tb_HighValue.Location = new System.Drawing.Point(175, 25);
            this.tb_HighValue.Name = "tb_HighValue";
            this.tb_HighValue.Size = new System.Drawing.Size(109, 20);
            this.tb_HighValue.TabIndex = 3;
            this.tb_HighValue.TextChanged += new System.EventHandler(this.tb_HighValue_TextChanged);
            // 
            // lbl_InputUnits
            // 
            this.lbl_InputUnits.AutoSize = true;
            this.lbl_InputUnits.Location = new System.Drawing.Point(313, 29);
            this.lbl_InputUnits.Name = "lbl_InputUnits";
            this.lbl_InputUnits.Size = new System.Drawing.Size(71, 13);
            this.lbl_InputUnits.TabIndex = 4;
            this.lbl_InputUnits.Text = "lbl_InputUnits";
            // 
            // cb_LowOutput
            // 
            this.cb_LowOutput.FormattingEnabled = true;
            this.cb_LowOutput.Location = new System.Drawing.Point(43, 57);
            this.cb_LowOutput.Name = "cb_LowOutput";
            this.cb_LowOutput.Size = new System.Drawing.Size(121, 21);
            this.cb_LowOutput.TabIndex = 5;
            this.cb_LowOutput.SelectedIndexChanged += new System.EventHandler(this.cb_LowOutput_SelectedIndexChanged);
            this.cb_LowOutput.TextChanged += new System.EventHandler(this.cb_LowOutput_TextChanged);
            // 
            // cb_HighOutput
            // 
            this.cb_HighOutput.FormattingEnabled = true;
            this.cb_HighOutput.Location = new System.Drawing.Point(175, 56);
            this.cb_HighOutput.Name = "cb_HighOutput";
            this.cb_HighOutput.Size = new System.Drawing.Size(121, 21);
            this.cb_HighOutput.TabIndex = 6;
            this.cb_HighOutput.SelectedIndexChanged += new System.EventHandler(this.cb_HighOutput_SelectedIndexChanged);
            this.cb_HighOutput.TextChanged += new System.EventHandler(this.cb_HighOutput_TextChanged);
            // 
            // lbl_OutputUnits
            // 
            this.lbl_OutputUnits.AutoSize = true;
            this.lbl_OutputUnits.Location = new System.Drawing.Point(313, 61);
            this.lbl_OutputUnits.Name = "lbl_OutputUnits";
            this.lbl_OutputUnits.Size = new System.Drawing.Size(79, 13);
            this.lbl_OutputUnits.TabIndex = 7;
            this.lbl_OutputUnits.Text = "lbl_OutputUnits";
            // 
            // lbl_Input
            // 
            this.lbl_Input.AutoSize = true;
            this.lbl_Input.Location = new System.Drawing.Point(7, 29);
            this.lbl_Input.Name = "lbl_Input";
            this.lbl_Input.Size = new System.Drawing.Size(34, 13);
            this.lbl_Input.TabIndex = 8;
            this.lbl_Input.Text = "Input:";
            // 
            // lbl_Output
            // 
            this.lbl_Output.AutoSize = true;
            this.lbl_Output.Location = new System.Drawing.Point(1, 61);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.Size = new System.Drawing.Size(42, 13);
            this.lbl_Output.TabIndex = 9;
            this.lbl_Output.Text = "Output:";
            // 
            // cb_LowEndFunc
            // 
            this.cb_LowEndFunc.FormattingEnabled = true;
            this.cb_LowEndFunc.Items.AddRange(new object[] {
            "Extend",
            "Limit"});
            this.cb_LowEndFunc.Location = new System.Drawing.Point(44, 85);
            this.cb_LowEndFunc.Name = "cb_LowEndFunc";
            this.cb_LowEndFunc.Size = new System.Drawing.Size(121, 21);
            this.cb_LowEndFunc.TabIndex = 10;
            this.cb_LowEndFunc.SelectedIndexChanged += new System.EventHandler(this.cb_LowEndFunc_SelectedIndexChanged);
            // 
            // cb_HighEndFunc
            // 
            this.cb_HighEndFunc.FormattingEnabled = true;
            this.cb_HighEndFunc.Items.AddRange(new object[] {
            "Extend",
            "Limit"});
            this.cb_HighEndFunc.Location = new System.Drawing.Point(175, 86);
            this.cb_HighEndFunc.Name = "cb_HighEndFunc";
            this.cb_HighEndFunc.Size = new System.Drawing.Size(121, 21);
            this.cb_HighEndFunc.TabIndex = 11;
            this.cb_HighEndFunc.SelectedIndexChanged += new System.EventHandler(this.cb_HighEndFunc_SelectedIndexChanged);
            // 
            // LinearScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb_HighEndFunc);
            this.Controls.Add(this.cb_LowEndFunc);
            this.Controls.Add(this.lbl_Output);
            this.Controls.Add(this.lbl_Input);
            this.Controls.Add(this.lbl_OutputUnits);
            this.Controls.Add(this.cb_HighOutput);
            this.Controls.Add(this.cb_LowOutput);
            this.Controls.Add(this.lbl_InputUnits);
            this.Controls.Add(this.tb_HighValue);
            this.Controls.Add(this.tb_LowValue);
            this.Controls.Add(this.lbl_High);
            this.Controls.Add(this.lbl_Low);
            this.Name = "LinearScale";
            this.Size = new System.Drawing.Size(360, 115);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Low;
        private System.Windows.Forms.Label lbl_High;
        private System.Windows.Forms.TextBox tb_LowValue;
        private System.Windows.Forms.TextBox tb_HighValue;
        private System.Windows.Forms.Label lbl_InputUnits;
        private System.Windows.Forms.ComboBox cb_LowOutput;
        private System.Windows.Forms.ComboBox cb_HighOutput;
        private System.Windows.Forms.Label lbl_OutputUnits;
        private System.Windows.Forms.Label lbl_Input;
        private System.Windows.Forms.Label lbl_Output;
        private System.Windows.Forms.ComboBox cb_LowEndFunc;
        private System.Windows.Forms.ComboBox cb_HighEndFunc;
    }
}
