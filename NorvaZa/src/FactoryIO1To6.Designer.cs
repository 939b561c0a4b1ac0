namespace NorvaZa
{
    partial class FactoryIO1To6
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
            this.cb_IOType = new System.Windows.Forms.ComboBox();
            this.cb_DigitalType = new System.Windows.Forms.ComboBox();
            this.cb_AnalogRange = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cb_IOType
            // 
            this.cb_IOType.FormattingEnabled = true;
            this.cb_IOType.Items.AddRange(new object[] {
            "Not Fitted",
            "Analog Input",
            "Analog Output",
            "Digital Input",
            "Digital Output"});
            this.cb_IOType.Location = new System.Drawing.Point(-1, -1);
            this.cb_IOType.Name = "cb_IOType";
            this.cb_IOType.Size = new System.Drawing.Size(121, 21);
            this.cb_IOType.TabIndex = 0;
            this.cb_IOType.SelectedIndexChanged += new System.EventHandler(this.cb_IOType_SelectedIndexChanged);
            // 
            // cb_DigitalType
            // 
            this.cb_DigitalType.FormattingEnabled = true;
            this.cb_DigitalType.Items.AddRange(new object[] {
            "Opto",
            "HV Opto",
            "PhotoMOS",
            "Relay"});
            this.cb_DigitalType.Location = new System.Drawing.Point(161, -1);
            this.cb_DigitalType.Name = "cb_DigitalType";
            this.cb_DigitalType.Size = new System.Drawing.Size(121, 21);
            this.cb_DigitalType.TabIndex = 1;
            this.cb_DigitalType.SelectedIndexChanged += new System.EventHandler(this.cb_DigitalType_SelectedIndexChanged);
            // 
            // cb_AnalogRange
            // 
            this.cb_AnalogRange.FormattingEnabled = true;
            this.cb_AnalogRange.Items.AddRange(new object[] {
            "1 mA",
            "7.5 mA",
            "10 mA",
            "20 mA",
            "5 V",
            "10 V"});
            this.cb_AnalogRange.Location = new System.Drawing.Point(163, 0);
            this.cb_AnalogRange.Name = "cb_AnalogRange";
            this.cb_AnalogRange.Size = new System.Drawing.Size(118, 21);
            this.cb_AnalogRange.TabIndex = 2;
            this.cb_AnalogRange.SelectedIndexChanged += new System.EventHandler(this.cb_AnalogRange_SelectedIndexChanged);
            // 
            // FactoryIO1To6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb_DigitalType);
            this.Controls.Add(this.cb_IOType);
            this.Controls.Add(this.cb_AnalogRange);
            this.Name = "FactoryIO1To6";
            this.Size = new System.Drawing.Size(296, 20);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cb_IOType;
        private System.Windows.Forms.ComboBox cb_DigitalType;
        private System.Windows.Forms.ComboBox cb_AnalogRange;
    }
}
