namespace DradeVik
{
    partial class IOM_Values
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
            this.lbl_13_16 = new System.Windows.Forms.Label();
            this.lbl_diag16 = new System.Windows.Forms.Label();
            this.lbl_diag15 = new System.Windows.Forms.Label();
            this.lbl_diag14 = new System.Windows.Forms.Label();
            this.lbl_diag13 = new System.Windows.Forms.Label();
            this.lbl_9_12 = new System.Windows.Forms.Label();
            this.lbl_diag12 = new System.Windows.Forms.Label();
            this.lbl_diag11 = new System.Windows.Forms.Label();
            this.lbl_diag10 = new System.Windows.Forms.Label();
            this.lbl_diag9 = new System.Windows.Forms.Label();
            this.lbl_5_8 = new System.Windows.Forms.Label();
            this.lbl_diag8 = new System.Windows.Forms.Label();
            this.lbl_diag7 = new System.Windows.Forms.Label();
            this.lbl_diag6 = new System.Windows.Forms.Label();
            this.lbl_diag5 = new System.Windows.Forms.Label();
            this.lbl_1_4 = new System.Windows.Forms.Label();
            this.lbl_diag4 = new System.Windows.Forms.Label();
            this.lbl_diag3 = new System.Windows.Forms.Label();
            this.lbl_diag2 = new System.Windows.Forms.Label();
            this.lbl_diag1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_13_16
            // 
            this.lbl_13_16.AutoSize = true;
            this.lbl_13_16.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_13_16.Location = new System.Drawing.Point(134, 236);
            this.lbl_13_16.Name = "lbl_13_16";
            this.lbl_13_16.Size = new System.Drawing.Size(61, 24);
            this.lbl_13_16.TabIndex = 123;
            this.lbl_13_16.Text = "13-16:";
            this.lbl_13_16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag16
            // 
            this.lbl_diag16.BackColor = System.Drawing.Color.Black;
            this.lbl_diag16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag16.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag16.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag16.Location = new System.Drawing.Point(634, 236);
            this.lbl_diag16.Name = "lbl_diag16";
            this.lbl_diag16.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag16.TabIndex = 122;
            this.lbl_diag16.Text = "lbl_diag16";
            this.lbl_diag16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag15
            // 
            this.lbl_diag15.BackColor = System.Drawing.Color.Black;
            this.lbl_diag15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag15.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag15.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag15.Location = new System.Drawing.Point(502, 236);
            this.lbl_diag15.Name = "lbl_diag15";
            this.lbl_diag15.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag15.TabIndex = 121;
            this.lbl_diag15.Text = "lbl_diag15";
            this.lbl_diag15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag14
            // 
            this.lbl_diag14.BackColor = System.Drawing.Color.Black;
            this.lbl_diag14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag14.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag14.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag14.Location = new System.Drawing.Point(364, 236);
            this.lbl_diag14.Name = "lbl_diag14";
            this.lbl_diag14.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag14.TabIndex = 120;
            this.lbl_diag14.Text = "lbl_diag14";
            this.lbl_diag14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag13
            // 
            this.lbl_diag13.BackColor = System.Drawing.Color.Black;
            this.lbl_diag13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag13.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag13.Location = new System.Drawing.Point(228, 236);
            this.lbl_diag13.Name = "lbl_diag13";
            this.lbl_diag13.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag13.TabIndex = 119;
            this.lbl_diag13.Text = "lbl_diag13";
            this.lbl_diag13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_9_12
            // 
            this.lbl_9_12.AutoSize = true;
            this.lbl_9_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_9_12.Location = new System.Drawing.Point(144, 200);
            this.lbl_9_12.Name = "lbl_9_12";
            this.lbl_9_12.Size = new System.Drawing.Size(51, 24);
            this.lbl_9_12.TabIndex = 118;
            this.lbl_9_12.Text = "9-12:";
            this.lbl_9_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag12
            // 
            this.lbl_diag12.BackColor = System.Drawing.Color.Black;
            this.lbl_diag12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag12.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag12.Location = new System.Drawing.Point(634, 200);
            this.lbl_diag12.Name = "lbl_diag12";
            this.lbl_diag12.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag12.TabIndex = 117;
            this.lbl_diag12.Text = "lbl_diag12";
            this.lbl_diag12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag11
            // 
            this.lbl_diag11.BackColor = System.Drawing.Color.Black;
            this.lbl_diag11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag11.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag11.Location = new System.Drawing.Point(502, 200);
            this.lbl_diag11.Name = "lbl_diag11";
            this.lbl_diag11.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag11.TabIndex = 116;
            this.lbl_diag11.Text = "lbl_diag11";
            this.lbl_diag11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag10
            // 
            this.lbl_diag10.BackColor = System.Drawing.Color.Black;
            this.lbl_diag10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag10.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag10.Location = new System.Drawing.Point(364, 200);
            this.lbl_diag10.Name = "lbl_diag10";
            this.lbl_diag10.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag10.TabIndex = 115;
            this.lbl_diag10.Text = "lbl_diag10";
            this.lbl_diag10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag9
            // 
            this.lbl_diag9.BackColor = System.Drawing.Color.Black;
            this.lbl_diag9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag9.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag9.Location = new System.Drawing.Point(228, 200);
            this.lbl_diag9.Name = "lbl_diag9";
            this.lbl_diag9.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag9.TabIndex = 114;
            this.lbl_diag9.Text = "lbl_diag9";
            this.lbl_diag9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_5_8
            // 
            this.lbl_5_8.AutoSize = true;
            this.lbl_5_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_5_8.Location = new System.Drawing.Point(154, 160);
            this.lbl_5_8.Name = "lbl_5_8";
            this.lbl_5_8.Size = new System.Drawing.Size(41, 24);
            this.lbl_5_8.TabIndex = 113;
            this.lbl_5_8.Text = "5-8:";
            this.lbl_5_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag8
            // 
            this.lbl_diag8.BackColor = System.Drawing.Color.Black;
            this.lbl_diag8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag8.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag8.Location = new System.Drawing.Point(634, 160);
            this.lbl_diag8.Name = "lbl_diag8";
            this.lbl_diag8.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag8.TabIndex = 112;
            this.lbl_diag8.Text = "lbl_diag8";
            this.lbl_diag8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag7
            // 
            this.lbl_diag7.BackColor = System.Drawing.Color.Black;
            this.lbl_diag7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag7.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag7.Location = new System.Drawing.Point(502, 160);
            this.lbl_diag7.Name = "lbl_diag7";
            this.lbl_diag7.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag7.TabIndex = 111;
            this.lbl_diag7.Text = "lbl_diag7";
            this.lbl_diag7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag6
            // 
            this.lbl_diag6.BackColor = System.Drawing.Color.Black;
            this.lbl_diag6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag6.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag6.Location = new System.Drawing.Point(364, 160);
            this.lbl_diag6.Name = "lbl_diag6";
            this.lbl_diag6.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag6.TabIndex = 110;
            this.lbl_diag6.Text = "lbl_diag6";
            this.lbl_diag6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag5
            // 
            this.lbl_diag5.BackColor = System.Drawing.Color.Black;
            this.lbl_diag5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag5.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag5.Location = new System.Drawing.Point(228, 160);
            this.lbl_diag5.Name = "lbl_diag5";
            this.lbl_diag5.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag5.TabIndex = 109;
            this.lbl_diag5.Text = "lbl_diag5";
            this.lbl_diag5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_1_4
            // 
            this.lbl_1_4.AutoSize = true;
            this.lbl_1_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_1_4.Location = new System.Drawing.Point(154, 124);
            this.lbl_1_4.Name = "lbl_1_4";
            this.lbl_1_4.Size = new System.Drawing.Size(41, 24);
            this.lbl_1_4.TabIndex = 108;
            this.lbl_1_4.Text = "1-4:";
            this.lbl_1_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag4
            // 
            this.lbl_diag4.BackColor = System.Drawing.Color.Black;
            this.lbl_diag4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag4.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag4.Location = new System.Drawing.Point(634, 124);
            this.lbl_diag4.Name = "lbl_diag4";
            this.lbl_diag4.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag4.TabIndex = 107;
            this.lbl_diag4.Text = "lbl_diag4";
            this.lbl_diag4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag3
            // 
            this.lbl_diag3.BackColor = System.Drawing.Color.Black;
            this.lbl_diag3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag3.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag3.Location = new System.Drawing.Point(502, 124);
            this.lbl_diag3.Name = "lbl_diag3";
            this.lbl_diag3.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag3.TabIndex = 106;
            this.lbl_diag3.Text = "lbl_diag3";
            this.lbl_diag3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag2
            // 
            this.lbl_diag2.BackColor = System.Drawing.Color.Black;
            this.lbl_diag2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag2.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag2.Location = new System.Drawing.Point(364, 124);
            this.lbl_diag2.Name = "lbl_diag2";
            this.lbl_diag2.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag2.TabIndex = 105;
            this.lbl_diag2.Text = "lbl_diag2";
            this.lbl_diag2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_diag1
            // 
            this.lbl_diag1.BackColor = System.Drawing.Color.Black;
            this.lbl_diag1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_diag1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_diag1.ForeColor = System.Drawing.Color.Lime;
            this.lbl_diag1.Location = new System.Drawing.Point(228, 124);
            this.lbl_diag1.Name = "lbl_diag1";
            this.lbl_diag1.Size = new System.Drawing.Size(100, 23);
            this.lbl_diag1.TabIndex = 104;
            this.lbl_diag1.Tag = "";
            this.lbl_diag1.Text = "lbl_diag1";
            this.lbl_diag1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IOM_Values
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_13_16);
            this.Controls.Add(this.lbl_diag16);
            this.Controls.Add(this.lbl_diag15);
            this.Controls.Add(this.lbl_diag14);
            this.Controls.Add(this.lbl_diag13);
            this.Controls.Add(this.lbl_9_12);
            this.Controls.Add(this.lbl_diag12);
            this.Controls.Add(this.lbl_diag11);
            this.Controls.Add(this.lbl_diag10);
            this.Controls.Add(this.lbl_diag9);
            this.Controls.Add(this.lbl_5_8);
            this.Controls.Add(this.lbl_diag8);
            this.Controls.Add(this.lbl_diag7);
            this.Controls.Add(this.lbl_diag6);
            this.Controls.Add(this.lbl_diag5);
            this.Controls.Add(this.lbl_1_4);
            this.Controls.Add(this.lbl_diag4);
            this.Controls.Add(this.lbl_diag3);
            this.Controls.Add(this.lbl_diag2);
            this.Controls.Add(this.lbl_diag1);
            this.Name = "IOM_Values";
            this.Size = new System.Drawing.Size(864, 538);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_13_16;
        private System.Windows.Forms.Label lbl_diag16;
        private System.Windows.Forms.Label lbl_diag15;
        private System.Windows.Forms.Label lbl_diag14;
        private System.Windows.Forms.Label lbl_diag13;
        private System.Windows.Forms.Label lbl_9_12;
        private System.Windows.Forms.Label lbl_diag12;
        private System.Windows.Forms.Label lbl_diag11;
        private System.Windows.Forms.Label lbl_diag10;
        private System.Windows.Forms.Label lbl_diag9;
        private System.Windows.Forms.Label lbl_5_8;
        private System.Windows.Forms.Label lbl_diag8;
        private System.Windows.Forms.Label lbl_diag7;
        private System.Windows.Forms.Label lbl_diag6;
        private System.Windows.Forms.Label lbl_diag5;
        private System.Windows.Forms.Label lbl_1_4;
        private System.Windows.Forms.Label lbl_diag4;
        private System.Windows.Forms.Label lbl_diag3;
        private System.Windows.Forms.Label lbl_diag2;
        private System.Windows.Forms.Label lbl_diag1;
    }
}
