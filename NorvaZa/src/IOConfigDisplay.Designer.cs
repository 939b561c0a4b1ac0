namespace NorvaZa
{
    partial class IOConfigDisplay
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
            this.lbl_IOType = new System.Windows.Forms.Label();
            this.lbl_FuncType = new System.Windows.Forms.Label();
            this.lbl_FullyQualifiedQuantity = new System.Windows.Forms.Label();
            this.lbl_FunctionSettings = new System.Windows.Forms.Label();
            this.pfBlockDisp = new PFBlockDisplay();
            this.pbbldsp = new PulseBlockDisplay();
            this.thrbldsp = new ThresholdBlockDisplay();
            this.sclbldsp = new ScaleBlockDisplay();
            this.ThresholdFunctionDisplayUserControl = new ThresholdFunctionDisplay();
            this.SuspendLayout();
            // 
            // lbl_IOType
            // 
            this.lbl_IOType.AutoSize = true;
            this.lbl_IOType.Location = new System.Drawing.Point(0, 1);
            this.lbl_IOType.Name = "lbl_IOType";
            this.lbl_IOType.Size = new System.Drawing.Size(58, 13);
            this.lbl_IOType.TabIndex = 0;
            this.lbl_IOType.Text = "lbl_IOType";
            // 
            // lbl_FuncType
            // 
            this.lbl_FuncType.AutoSize = true;
            this.lbl_FuncType.Location = new System.Drawing.Point(0, 15);
            this.lbl_FuncType.Name = "lbl_FuncType";
            this.lbl_FuncType.Size = new System.Drawing.Size(71, 13);
            this.lbl_FuncType.TabIndex = 1;
            this.lbl_FuncType.Text = "lbl_FuncType";
            // 
            // lbl_FullyQualifiedQuantity
            // 
            this.lbl_FullyQualifiedQuantity.AutoSize = true;
            this.lbl_FullyQualifiedQuantity.Location = new System.Drawing.Point(-1, 30);
            this.lbl_FullyQualifiedQuantity.Name = "lbl_FullyQualifiedQuantity";
            this.lbl_FullyQualifiedQuantity.Size = new System.Drawing.Size(124, 13);
            this.lbl_FullyQualifiedQuantity.TabIndex = 2;
            this.lbl_FullyQualifiedQuantity.Text = "lbl_FullyQualifiedQuantity";
            // 
            // lbl_FunctionSettings
            // 
            this.lbl_FunctionSettings.AutoSize = true;
            this.lbl_FunctionSettings.Location = new System.Drawing.Point(100, 15);
            this.lbl_FunctionSettings.Name = "lbl_FunctionSettings";
            this.lbl_FunctionSettings.Size = new System.Drawing.Size(102, 13);
            this.lbl_FunctionSettings.TabIndex = 3;
            this.lbl_FunctionSettings.Text = "lbl_FunctionSettings";
            this.lbl_FunctionSettings.Visible = false;
            // 
            // pfBlockDisp
            // 
            this.pfBlockDisp.Location = new System.Drawing.Point(200, 1);
            this.pfBlockDisp.Name = "pfBlockDisp";
            this.pfBlockDisp.PFBlock = null;
            this.pfBlockDisp.Size = new System.Drawing.Size(185, 45);
            this.pfBlockDisp.TabIndex = 7;
            this.pfBlockDisp.Visible = false;
            // 
            // pbbldsp
            // 
            this.pbbldsp.IntervalUnits = "";
            this.pbbldsp.Location = new System.Drawing.Point(200, 1);
            this.pbbldsp.Name = "pbbldsp";
            this.pbbldsp.PulseBlock = null;
            this.pbbldsp.PulseWeightUnits = "";
            this.pbbldsp.PulseWeightUnitsMultiplier = "";
            this.pbbldsp.Size = new System.Drawing.Size(185, 45);
            this.pbbldsp.TabIndex = 6;
            this.pbbldsp.Visible = false;
            // 
            // thrbldsp
            // 
            this.thrbldsp.DelayUnits = "";
            this.thrbldsp.Location = new System.Drawing.Point(200, 1);
            this.thrbldsp.Name = "thrbldsp";
            this.thrbldsp.Size = new System.Drawing.Size(185, 45);
            this.thrbldsp.TabIndex = 5;
            this.thrbldsp.Thresholdblock = null;
            this.thrbldsp.ValueUnits = "";
            this.thrbldsp.ValueUnitsMultiplier = "";
            this.thrbldsp.Visible = false;
            // 
            // sclbldsp
            // 
            this.sclbldsp.InputFormatStr = "";
            this.sclbldsp.InputUnits = "";
            this.sclbldsp.Location = new System.Drawing.Point(200, 1);
            this.sclbldsp.Name = "sclbldsp";
            this.sclbldsp.OutputUnits = null;
            this.sclbldsp.ScaleBlock = null;
            this.sclbldsp.Size = new System.Drawing.Size(185, 45);
            this.sclbldsp.TabIndex = 4;
            this.sclbldsp.Visible = false;
            // 
            // ThresholdFunctionDisplayUserControl
            // 
            this.ThresholdFunctionDisplayUserControl.DelayUnits = "";
            this.ThresholdFunctionDisplayUserControl.Location = new System.Drawing.Point(200, 3);
            this.ThresholdFunctionDisplayUserControl.Name = "ThresholdFunctionDisplayUserControl";
            this.ThresholdFunctionDisplayUserControl.Size = new System.Drawing.Size(185, 45);
            this.ThresholdFunctionDisplayUserControl.TabIndex = 8;
            this.ThresholdFunctionDisplayUserControl.ThresholdBlock = null;
            this.ThresholdFunctionDisplayUserControl.ValueUnits = "";
            this.ThresholdFunctionDisplayUserControl.ValueUnitsMultiplier = "";
            // 
            // IOConfigDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ThresholdFunctionDisplayUserControl);
            this.Controls.Add(this.pfBlockDisp);
            this.Controls.Add(this.pbbldsp);
            this.Controls.Add(this.thrbldsp);
            this.Controls.Add(this.lbl_FuncType);
            this.Controls.Add(this.sclbldsp);
            this.Controls.Add(this.lbl_FunctionSettings);
            this.Controls.Add(this.lbl_FullyQualifiedQuantity);
            this.Controls.Add(this.lbl_IOType);
            this.Name = "IOConfigDisplay";
            this.Size = new System.Drawing.Size(388, 53);
            this.Load += new System.EventHandler(this.IOConfigDisplay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_IOType;
        private System.Windows.Forms.Label lbl_FuncType;
        private System.Windows.Forms.Label lbl_FullyQualifiedQuantity;
        private System.Windows.Forms.Label lbl_FunctionSettings;
        private ScaleBlockDisplay sclbldsp;
        private ThresholdBlockDisplay thrbldsp;
        private PulseBlockDisplay pbbldsp;
        private PFBlockDisplay pfBlockDisp;
        private ThresholdFunctionDisplay ThresholdFunctionDisplayUserControl;
    }
}
