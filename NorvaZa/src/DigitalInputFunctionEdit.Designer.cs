namespace NorvaZa
{
    partial class DigitalInputFunctionEdit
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.inputTypePulseRadioButton = new System.Windows.Forms.RadioButton();
            this.inputTypeLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dropOutDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pickUpDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DelayUnits2Label = new System.Windows.Forms.Label();
            this.DelayUnits1Label = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pulseMappedGeneralCounterRegisterComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropOutDelayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickUpDelayNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.inputTypePulseRadioButton);
            this.groupBox1.Controls.Add(this.inputTypeLevelRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(76, 83);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Type";
            // 
            // inputTypePulseRadioButton
            // 
            this.inputTypePulseRadioButton.AutoSize = true;
            this.inputTypePulseRadioButton.Location = new System.Drawing.Point(11, 56);
            this.inputTypePulseRadioButton.Name = "inputTypePulseRadioButton";
            this.inputTypePulseRadioButton.Size = new System.Drawing.Size(51, 17);
            this.inputTypePulseRadioButton.TabIndex = 1;
            this.inputTypePulseRadioButton.Text = "Pulse";
            this.inputTypePulseRadioButton.UseVisualStyleBackColor = true;
            this.inputTypePulseRadioButton.CheckedChanged += new System.EventHandler(this.inputTypePulseRadioButton_CheckedChanged);
            // 
            // inputTypeLevelRadioButton
            // 
            this.inputTypeLevelRadioButton.AutoSize = true;
            this.inputTypeLevelRadioButton.Checked = true;
            this.inputTypeLevelRadioButton.Location = new System.Drawing.Point(11, 30);
            this.inputTypeLevelRadioButton.Name = "inputTypeLevelRadioButton";
            this.inputTypeLevelRadioButton.Size = new System.Drawing.Size(51, 17);
            this.inputTypeLevelRadioButton.TabIndex = 0;
            this.inputTypeLevelRadioButton.TabStop = true;
            this.inputTypeLevelRadioButton.Text = "Level";
            this.inputTypeLevelRadioButton.UseVisualStyleBackColor = true;
            this.inputTypeLevelRadioButton.CheckedChanged += new System.EventHandler(this.inputTypeLevelRadioButton_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dropOutDelayNumericUpDown);
            this.groupBox3.Controls.Add(this.pickUpDelayNumericUpDown);
            this.groupBox3.Controls.Add(this.DelayUnits2Label);
            this.groupBox3.Controls.Add(this.DelayUnits1Label);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(85, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(180, 83);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Delays";
            // 
            // dropOutDelayNumericUpDown
            // 
            this.dropOutDelayNumericUpDown.Location = new System.Drawing.Point(62, 53);
            this.dropOutDelayNumericUpDown.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.dropOutDelayNumericUpDown.Name = "dropOutDelayNumericUpDown";
            this.dropOutDelayNumericUpDown.Size = new System.Drawing.Size(85, 20);
            this.dropOutDelayNumericUpDown.TabIndex = 13;
            // 
            // pickUpDelayNumericUpDown
            // 
            this.pickUpDelayNumericUpDown.Location = new System.Drawing.Point(62, 27);
            this.pickUpDelayNumericUpDown.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.pickUpDelayNumericUpDown.Name = "pickUpDelayNumericUpDown";
            this.pickUpDelayNumericUpDown.Size = new System.Drawing.Size(85, 20);
            this.pickUpDelayNumericUpDown.TabIndex = 12;
            // 
            // DelayUnits2Label
            // 
            this.DelayUnits2Label.AutoSize = true;
            this.DelayUnits2Label.Location = new System.Drawing.Point(152, 55);
            this.DelayUnits2Label.Name = "DelayUnits2Label";
            this.DelayUnits2Label.Size = new System.Drawing.Size(22, 13);
            this.DelayUnits2Label.TabIndex = 4;
            this.DelayUnits2Label.Text = "mS";
            // 
            // DelayUnits1Label
            // 
            this.DelayUnits1Label.AutoSize = true;
            this.DelayUnits1Label.Location = new System.Drawing.Point(153, 29);
            this.DelayUnits1Label.Name = "DelayUnits1Label";
            this.DelayUnits1Label.Size = new System.Drawing.Size(22, 13);
            this.DelayUnits1Label.TabIndex = 4;
            this.DelayUnits1Label.Text = "mS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Drop-Out";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Pick-Up";
            // 
            // pulseMappedGeneralCounterRegisterComboBox
            // 
            this.pulseMappedGeneralCounterRegisterComboBox.FormattingEnabled = true;
            this.pulseMappedGeneralCounterRegisterComboBox.Items.AddRange(new object[] {
            "-- None --",
            "General Counter 1",
            "General Counter 2",
            "General Counter 3",
            "General Counter 4"});
            this.pulseMappedGeneralCounterRegisterComboBox.Location = new System.Drawing.Point(126, 92);
            this.pulseMappedGeneralCounterRegisterComboBox.Name = "pulseMappedGeneralCounterRegisterComboBox";
            this.pulseMappedGeneralCounterRegisterComboBox.Size = new System.Drawing.Size(139, 21);
            this.pulseMappedGeneralCounterRegisterComboBox.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Pulse Mapped Register";
            // 
            // DigitalInputFunctionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pulseMappedGeneralCounterRegisterComboBox);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "DigitalInputFunctionEdit";
            this.Size = new System.Drawing.Size(270, 117);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropOutDelayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pickUpDelayNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton inputTypePulseRadioButton;
        private System.Windows.Forms.RadioButton inputTypeLevelRadioButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown dropOutDelayNumericUpDown;
        private System.Windows.Forms.NumericUpDown pickUpDelayNumericUpDown;
        private System.Windows.Forms.Label DelayUnits2Label;
        private System.Windows.Forms.Label DelayUnits1Label;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox pulseMappedGeneralCounterRegisterComboBox;
        private System.Windows.Forms.Label label1;
    }
}
