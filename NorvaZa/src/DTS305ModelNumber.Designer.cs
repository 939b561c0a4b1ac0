namespace NorvaZa
{
    partial class DTS305ModelNumber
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

        private void InitializeComponent()
        {
            this.lbl_305 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lbl_305a = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lbl_ana = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_305
            // 
            this.lbl_305.AutoSize = true;
            this.lbl_305.Location = new System.Drawing.Point(2, 59);
            this.lbl_305.Name = "lbl_305";
            this.lbl_305.Size = new System.Drawing.Size(28, 13);
            this.lbl_305.TabIndex = 0;
            this.lbl_305.Text = "305-";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "11",
            "14",
            "51",
            "54",
            "91",
            "94"});
            this.comboBox1.Location = new System.Drawing.Point(27, 56);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(48, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // lbl_305a
            // 
            this.lbl_305a.AutoSize = true;
            this.lbl_305a.Location = new System.Drawing.Point(3, 13);
            this.lbl_305a.Name = "lbl_305a";
            this.lbl_305a.Size = new System.Drawing.Size(28, 13);
            this.lbl_305a.TabIndex = 2;
            this.lbl_305a.Text = "305-";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(27, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(33, 20);
            this.textBox1.TabIndex = 3;
            // 
            // lbl_ana
            // 
            this.lbl_ana.AutoSize = true;
            this.lbl_ana.Location = new System.Drawing.Point(58, 13);
            this.lbl_ana.Name = "lbl_ana";
            this.lbl_ana.Size = new System.Drawing.Size(17, 13);
            this.lbl_ana.TabIndex = 4;
            this.lbl_ana.Text = "-A";
            // 
            // DTS305ModelNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lbl_ana);
            this.Controls.Add(this.lbl_305a);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lbl_305);
            this.Name = "DTS305ModelNumber";
            this.Size = new System.Drawing.Size(233, 149);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_305;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lbl_305a;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lbl_ana;
    }
}
