namespace NorvaZa
{
    partial class DigitalInputChannelMonitor
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.channelNumberLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CurrentStateLabel = new System.Windows.Forms.Label();
            this.GeneralCounterValueLabel = new System.Windows.Forms.Label();
            this.generalCounterRegisterNameLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelNumberLabel
            // 
            this.channelNumberLabel.AutoSize = true;
            this.channelNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelNumberLabel.Location = new System.Drawing.Point(3, 7);
            this.channelNumberLabel.Name = "channelNumberLabel";
            this.channelNumberLabel.Size = new System.Drawing.Size(25, 24);
            this.channelNumberLabel.TabIndex = 13;
            this.channelNumberLabel.Text = "1:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.CurrentStateLabel);
            this.panel1.Location = new System.Drawing.Point(34, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(135, 39);
            this.panel1.TabIndex = 14;
            // 
            // CurrentStateLabel
            // 
            this.CurrentStateLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CurrentStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentStateLabel.Location = new System.Drawing.Point(17, 7);
            this.CurrentStateLabel.Name = "CurrentStateLabel";
            this.CurrentStateLabel.Size = new System.Drawing.Size(100, 23);
            this.CurrentStateLabel.TabIndex = 1;
            this.CurrentStateLabel.Text = "Closed (ON)";
            this.CurrentStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GeneralCounterValueLabel
            // 
            this.GeneralCounterValueLabel.BackColor = System.Drawing.Color.Black;
            this.GeneralCounterValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GeneralCounterValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GeneralCounterValueLabel.ForeColor = System.Drawing.Color.Lime;
            this.GeneralCounterValueLabel.Location = new System.Drawing.Point(137, 7);
            this.GeneralCounterValueLabel.Name = "GeneralCounterValueLabel";
            this.GeneralCounterValueLabel.Size = new System.Drawing.Size(110, 23);
            this.GeneralCounterValueLabel.TabIndex = 123;
            this.GeneralCounterValueLabel.Tag = "";
            this.GeneralCounterValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // generalCounterRegisterNameLabel
            // 
            this.generalCounterRegisterNameLabel.AutoSize = true;
            this.generalCounterRegisterNameLabel.Location = new System.Drawing.Point(6, 13);
            this.generalCounterRegisterNameLabel.Name = "generalCounterRegisterNameLabel";
            this.generalCounterRegisterNameLabel.Size = new System.Drawing.Size(123, 13);
            this.generalCounterRegisterNameLabel.TabIndex = 0;
            this.generalCounterRegisterNameLabel.Text = "General Input Counter 1:";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.GeneralCounterValueLabel);
            this.panel2.Controls.Add(this.generalCounterRegisterNameLabel);
            this.panel2.Location = new System.Drawing.Point(168, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(253, 39);
            this.panel2.TabIndex = 124;
            // 
            // DigitalInputChannelMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.channelNumberLabel);
            this.Name = "DigitalInputChannelMonitor";
            this.Size = new System.Drawing.Size(424, 39);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label channelNumberLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label generalCounterRegisterNameLabel;
        private System.Windows.Forms.Label CurrentStateLabel;
        private System.Windows.Forms.Label GeneralCounterValueLabel;
        private System.Windows.Forms.Panel panel2;
    }
}
