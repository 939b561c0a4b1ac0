namespace DradeVik
{
    partial class ADfactory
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cb_IOType = new System.Windows.Forms.ComboBox();
            this.lbl_Range = new System.Windows.Forms.Label();
            this.nud_Range = new System.Windows.Forms.NumericUpDown();
            this.analogTypeSelect = new NorvaZa.AnalogTypeSelect();
            this.digitalTypeSelect = new NorvaZa.DigitalTypeSelect();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Range)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_IOType
            // 
            this.cb_IOType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_IOType.FormattingEnabled = true;
            this.cb_IOType.Items.AddRange(new object[] {
            "Not Fitted",
            "Analog Input",
            "Analog Output",
            "Digital Input",
            "Digital Output"});
            this.cb_IOType.Location = new System.Drawing.Point(3, 3);
            this.cb_IOType.Name = "cb_IOType";
            this.cb_IOType.Size = new System.Drawing.Size(118, 21);
            this.cb_IOType.TabIndex = 0;
            this.cb_IOType.SelectedIndexChanged += new System.EventHandler(this.cb_IOType_SelectedIndexChanged);
            // 
            // lbl_Range
            // 
            this.lbl_Range.AutoSize = true;
            this.lbl_Range.Location = new System.Drawing.Point(3, 33);
            this.lbl_Range.Name = "lbl_Range";
            this.lbl_Range.Size = new System.Drawing.Size(42, 13);
            this.lbl_Range.TabIndex = 1;
            this.lbl_Range.Text = "Range:";
            // 
            // nud_Range
            // 
            this.nud_Range.DecimalPlaces = 1;
            this.nud_Range.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_Range.Location = new System.Drawing.Point(48, 31);
            this.nud_Range.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.nud_Range.Name = "nud_Range";
            this.nud_Range.Size = new System.Drawing.Size(70, 20);
            this.nud_Range.TabIndex = 2;
            this.nud_Range.ValueChanged += new System.EventHandler(this.nud_Range_ValueChanged);
            // 
            // analogTypeSelect
            // 
            this.analogTypeSelect.Location = new System.Drawing.Point(125, -1);
            this.analogTypeSelect.Name = "analogTypeSelect";
            this.analogTypeSelect.Size = new System.Drawing.Size(160, 60);
            this.analogTypeSelect.TabIndex = 3;
            this.analogTypeSelect.Unipolar = false;
            this.analogTypeSelect.Visible = false;
            this.analogTypeSelect.Voltage = false;
            this.analogTypeSelect.Changed += new System.EventHandler<NorvaZa.AnalogTypeSelectEventArgs>(this.analogTypeSelect_Changed);
            // 
            // digitalTypeSelect
            // 
            this.digitalTypeSelect.Location = new System.Drawing.Point(125, -1);
            this.digitalTypeSelect.Name = "digitalTypeSelect";
            this.digitalTypeSelect.OutputType = ((byte)(0));
            this.digitalTypeSelect.Size = new System.Drawing.Size(160, 60);
            this.digitalTypeSelect.TabIndex = 4;
            this.digitalTypeSelect.Visible = false;
            this.digitalTypeSelect.Changed += new System.EventHandler<NorvaZa.DigitalTypeSelectEventArgs>(this.digitalTypeSelect_Changed);
            // 
            // ADfactory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.digitalTypeSelect);
            this.Controls.Add(this.analogTypeSelect);
            this.Controls.Add(this.nud_Range);
            this.Controls.Add(this.lbl_Range);
            this.Controls.Add(this.cb_IOType);
            this.Name = "ADfactory";
            this.Size = new System.Drawing.Size(330, 60);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Range)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cb_IOType;
        private System.Windows.Forms.Label lbl_Range;
        private System.Windows.Forms.NumericUpDown nud_Range;
        private NorvaZa.AnalogTypeSelect analogTypeSelect;
        private NorvaZa.DigitalTypeSelect digitalTypeSelect;
    }
}
