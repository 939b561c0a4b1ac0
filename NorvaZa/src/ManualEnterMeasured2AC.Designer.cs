namespace NorvaZa
{
    partial class ManualEnterMeasured2AC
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Q = new System.Windows.Forms.Label();
            this.lbl_P = new System.Windows.Forms.Label();
            this.lbl_F = new System.Windows.Forms.Label();
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_Vln = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.tb_Vlna = new System.Windows.Forms.TextBox();
            this.tb_Vlnb = new System.Windows.Forms.TextBox();
            this.tb_Vlnc = new System.Windows.Forms.TextBox();
            this.tb_Ic = new System.Windows.Forms.TextBox();
            this.tb_Ib = new System.Windows.Forms.TextBox();
            this.tb_Ia = new System.Windows.Forms.TextBox();
            this.tb_Frqc = new System.Windows.Forms.TextBox();
            this.tb_Frqb = new System.Windows.Forms.TextBox();
            this.tb_Frqa = new System.Windows.Forms.TextBox();
            this.tb_Pc = new System.Windows.Forms.TextBox();
            this.tb_Pb = new System.Windows.Forms.TextBox();
            this.tb_Pa = new System.Windows.Forms.TextBox();
            this.tb_Qc = new System.Windows.Forms.TextBox();
            this.tb_Qb = new System.Windows.Forms.TextBox();
            this.tb_Qa = new System.Windows.Forms.TextBox();
            this.tb_zxcounta = new System.Windows.Forms.TextBox();
            this.lbl_zxcount = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tb_Qrawc = new System.Windows.Forms.TextBox();
            this.tb_Qrawb = new System.Windows.Forms.TextBox();
            this.tb_Qrawa = new System.Windows.Forms.TextBox();
            this.tb_Prawc = new System.Windows.Forms.TextBox();
            this.tb_Prawb = new System.Windows.Forms.TextBox();
            this.tb_Prawa = new System.Windows.Forms.TextBox();
            this.tb_Irawc = new System.Windows.Forms.TextBox();
            this.tb_Irawb = new System.Windows.Forms.TextBox();
            this.tb_Irawa = new System.Windows.Forms.TextBox();
            this.tb_Vrawc = new System.Windows.Forms.TextBox();
            this.tb_Vrawb = new System.Windows.Forms.TextBox();
            this.tb_Vrawa = new System.Windows.Forms.TextBox();
            this.lbl_Qraw = new System.Windows.Forms.Label();
            this.lbl_Praw = new System.Windows.Forms.Label();
            this.lbl_Iraw = new System.Windows.Forms.Label();
            this.lbl_Vraw = new System.Windows.Forms.Label();
            this.tb_zxcountb = new System.Windows.Forms.TextBox();
            this.tb_zxcountc = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_Q
            // 
            this.lbl_Q.AutoSize = true;
            this.lbl_Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Q.Location = new System.Drawing.Point(34, 200);
            this.lbl_Q.Name = "lbl_Q";
            this.lbl_Q.Size = new System.Drawing.Size(101, 13);
            this.lbl_Q.TabIndex = 183;
            this.lbl_Q.Text = "Reactive Power:";
            this.lbl_Q.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_P
            // 
            this.lbl_P.AutoSize = true;
            this.lbl_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P.Location = new System.Drawing.Point(49, 162);
            this.lbl_P.Name = "lbl_P";
            this.lbl_P.Size = new System.Drawing.Size(86, 13);
            this.lbl_P.TabIndex = 179;
            this.lbl_P.Text = "Active Power:";
            this.lbl_P.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_F
            // 
            this.lbl_F.AutoSize = true;
            this.lbl_F.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_F.Location = new System.Drawing.Point(65, 125);
            this.lbl_F.Name = "lbl_F";
            this.lbl_F.Size = new System.Drawing.Size(70, 13);
            this.lbl_F.TabIndex = 175;
            this.lbl_F.Text = "Frequency:";
            this.lbl_F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I.Location = new System.Drawing.Point(83, 89);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(52, 13);
            this.lbl_I.TabIndex = 171;
            this.lbl_I.Text = "Current:";
            this.lbl_I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vln
            // 
            this.lbl_Vln.AutoSize = true;
            this.lbl_Vln.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vln.Location = new System.Drawing.Point(57, 49);
            this.lbl_Vln.Name = "lbl_Vln";
            this.lbl_Vln.Size = new System.Drawing.Size(78, 13);
            this.lbl_Vln.TabIndex = 167;
            this.lbl_Vln.Text = "Voltage L-N:";
            this.lbl_Vln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C.Location = new System.Drawing.Point(432, 16);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(15, 13);
            this.lbl_C.TabIndex = 166;
            this.lbl_C.Text = "C";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_B.Location = new System.Drawing.Point(308, 16);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(15, 13);
            this.lbl_B.TabIndex = 165;
            this.lbl_B.Text = "B";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(182, 16);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(15, 13);
            this.lbl_A.TabIndex = 164;
            this.lbl_A.Text = "A";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_Vlna
            // 
            this.tb_Vlna.Location = new System.Drawing.Point(141, 42);
            this.tb_Vlna.Name = "tb_Vlna";
            this.tb_Vlna.Size = new System.Drawing.Size(100, 20);
            this.tb_Vlna.TabIndex = 184;
            // 
            // tb_Vlnb
            // 
            this.tb_Vlnb.Location = new System.Drawing.Point(265, 42);
            this.tb_Vlnb.Name = "tb_Vlnb";
            this.tb_Vlnb.Size = new System.Drawing.Size(100, 20);
            this.tb_Vlnb.TabIndex = 185;
            // 
            // tb_Vlnc
            // 
            this.tb_Vlnc.Location = new System.Drawing.Point(389, 42);
            this.tb_Vlnc.Name = "tb_Vlnc";
            this.tb_Vlnc.Size = new System.Drawing.Size(100, 20);
            this.tb_Vlnc.TabIndex = 186;
            // 
            // tb_Ic
            // 
            this.tb_Ic.Location = new System.Drawing.Point(389, 86);
            this.tb_Ic.Name = "tb_Ic";
            this.tb_Ic.Size = new System.Drawing.Size(100, 20);
            this.tb_Ic.TabIndex = 189;
            // 
            // tb_Ib
            // 
            this.tb_Ib.Location = new System.Drawing.Point(265, 86);
            this.tb_Ib.Name = "tb_Ib";
            this.tb_Ib.Size = new System.Drawing.Size(100, 20);
            this.tb_Ib.TabIndex = 188;
            // 
            // tb_Ia
            // 
            this.tb_Ia.Location = new System.Drawing.Point(141, 86);
            this.tb_Ia.Name = "tb_Ia";
            this.tb_Ia.Size = new System.Drawing.Size(100, 20);
            this.tb_Ia.TabIndex = 187;
            // 
            // tb_Frqc
            // 
            this.tb_Frqc.Location = new System.Drawing.Point(389, 122);
            this.tb_Frqc.Name = "tb_Frqc";
            this.tb_Frqc.Size = new System.Drawing.Size(100, 20);
            this.tb_Frqc.TabIndex = 192;
            // 
            // tb_Frqb
            // 
            this.tb_Frqb.Location = new System.Drawing.Point(265, 122);
            this.tb_Frqb.Name = "tb_Frqb";
            this.tb_Frqb.Size = new System.Drawing.Size(100, 20);
            this.tb_Frqb.TabIndex = 191;
            // 
            // tb_Frqa
            // 
            this.tb_Frqa.Location = new System.Drawing.Point(141, 122);
            this.tb_Frqa.Name = "tb_Frqa";
            this.tb_Frqa.Size = new System.Drawing.Size(100, 20);
            this.tb_Frqa.TabIndex = 190;
            // 
            // tb_Pc
            // 
            this.tb_Pc.Location = new System.Drawing.Point(389, 159);
            this.tb_Pc.Name = "tb_Pc";
            this.tb_Pc.Size = new System.Drawing.Size(100, 20);
            this.tb_Pc.TabIndex = 195;
            // 
            // tb_Pb
            // 
            this.tb_Pb.Location = new System.Drawing.Point(265, 159);
            this.tb_Pb.Name = "tb_Pb";
            this.tb_Pb.Size = new System.Drawing.Size(100, 20);
            this.tb_Pb.TabIndex = 194;
            // 
            // tb_Pa
            // 
            this.tb_Pa.Location = new System.Drawing.Point(141, 159);
            this.tb_Pa.Name = "tb_Pa";
            this.tb_Pa.Size = new System.Drawing.Size(100, 20);
            this.tb_Pa.TabIndex = 193;
            // 
            // tb_Qc
            // 
            this.tb_Qc.Location = new System.Drawing.Point(389, 197);
            this.tb_Qc.Name = "tb_Qc";
            this.tb_Qc.Size = new System.Drawing.Size(100, 20);
            this.tb_Qc.TabIndex = 198;
            // 
            // tb_Qb
            // 
            this.tb_Qb.Location = new System.Drawing.Point(265, 197);
            this.tb_Qb.Name = "tb_Qb";
            this.tb_Qb.Size = new System.Drawing.Size(100, 20);
            this.tb_Qb.TabIndex = 197;
            // 
            // tb_Qa
            // 
            this.tb_Qa.Location = new System.Drawing.Point(141, 197);
            this.tb_Qa.Name = "tb_Qa";
            this.tb_Qa.Size = new System.Drawing.Size(100, 20);
            this.tb_Qa.TabIndex = 196;
            // 
            // tb_zxcounta
            // 
            this.tb_zxcounta.Location = new System.Drawing.Point(141, 398);
            this.tb_zxcounta.Name = "tb_zxcounta";
            this.tb_zxcounta.Size = new System.Drawing.Size(100, 20);
            this.tb_zxcounta.TabIndex = 199;
            // 
            // lbl_zxcount
            // 
            this.lbl_zxcount.AutoSize = true;
            this.lbl_zxcount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_zxcount.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_zxcount.Location = new System.Drawing.Point(40, 401);
            this.lbl_zxcount.Name = "lbl_zxcount";
            this.lbl_zxcount.Size = new System.Drawing.Size(95, 13);
            this.lbl_zxcount.TabIndex = 200;
            this.lbl_zxcount.Text = "Zero Crossings:";
            this.lbl_zxcount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(389, 440);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 201;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(267, 440);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 202;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // tb_Qrawc
            // 
            this.tb_Qrawc.Location = new System.Drawing.Point(389, 356);
            this.tb_Qrawc.Name = "tb_Qrawc";
            this.tb_Qrawc.Size = new System.Drawing.Size(100, 20);
            this.tb_Qrawc.TabIndex = 222;
            // 
            // tb_Qrawb
            // 
            this.tb_Qrawb.Location = new System.Drawing.Point(265, 356);
            this.tb_Qrawb.Name = "tb_Qrawb";
            this.tb_Qrawb.Size = new System.Drawing.Size(100, 20);
            this.tb_Qrawb.TabIndex = 221;
            // 
            // tb_Qrawa
            // 
            this.tb_Qrawa.Location = new System.Drawing.Point(141, 356);
            this.tb_Qrawa.Name = "tb_Qrawa";
            this.tb_Qrawa.Size = new System.Drawing.Size(100, 20);
            this.tb_Qrawa.TabIndex = 220;
            // 
            // tb_Prawc
            // 
            this.tb_Prawc.Location = new System.Drawing.Point(389, 318);
            this.tb_Prawc.Name = "tb_Prawc";
            this.tb_Prawc.Size = new System.Drawing.Size(100, 20);
            this.tb_Prawc.TabIndex = 219;
            // 
            // tb_Prawb
            // 
            this.tb_Prawb.Location = new System.Drawing.Point(265, 318);
            this.tb_Prawb.Name = "tb_Prawb";
            this.tb_Prawb.Size = new System.Drawing.Size(100, 20);
            this.tb_Prawb.TabIndex = 218;
            // 
            // tb_Prawa
            // 
            this.tb_Prawa.Location = new System.Drawing.Point(141, 318);
            this.tb_Prawa.Name = "tb_Prawa";
            this.tb_Prawa.Size = new System.Drawing.Size(100, 20);
            this.tb_Prawa.TabIndex = 217;
            // 
            // tb_Irawc
            // 
            this.tb_Irawc.Location = new System.Drawing.Point(389, 280);
            this.tb_Irawc.Name = "tb_Irawc";
            this.tb_Irawc.Size = new System.Drawing.Size(100, 20);
            this.tb_Irawc.TabIndex = 213;
            // 
            // tb_Irawb
            // 
            this.tb_Irawb.Location = new System.Drawing.Point(265, 280);
            this.tb_Irawb.Name = "tb_Irawb";
            this.tb_Irawb.Size = new System.Drawing.Size(100, 20);
            this.tb_Irawb.TabIndex = 212;
            // 
            // tb_Irawa
            // 
            this.tb_Irawa.Location = new System.Drawing.Point(141, 280);
            this.tb_Irawa.Name = "tb_Irawa";
            this.tb_Irawa.Size = new System.Drawing.Size(100, 20);
            this.tb_Irawa.TabIndex = 211;
            // 
            // tb_Vrawc
            // 
            this.tb_Vrawc.Location = new System.Drawing.Point(389, 236);
            this.tb_Vrawc.Name = "tb_Vrawc";
            this.tb_Vrawc.Size = new System.Drawing.Size(100, 20);
            this.tb_Vrawc.TabIndex = 210;
            // 
            // tb_Vrawb
            // 
            this.tb_Vrawb.Location = new System.Drawing.Point(265, 236);
            this.tb_Vrawb.Name = "tb_Vrawb";
            this.tb_Vrawb.Size = new System.Drawing.Size(100, 20);
            this.tb_Vrawb.TabIndex = 209;
            // 
            // tb_Vrawa
            // 
            this.tb_Vrawa.Location = new System.Drawing.Point(141, 236);
            this.tb_Vrawa.Name = "tb_Vrawa";
            this.tb_Vrawa.Size = new System.Drawing.Size(100, 20);
            this.tb_Vrawa.TabIndex = 208;
            // 
            // lbl_Qraw
            // 
            this.lbl_Qraw.AutoSize = true;
            this.lbl_Qraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Qraw.Location = new System.Drawing.Point(5, 359);
            this.lbl_Qraw.Name = "lbl_Qraw";
            this.lbl_Qraw.Size = new System.Drawing.Size(130, 13);
            this.lbl_Qraw.TabIndex = 207;
            this.lbl_Qraw.Text = "Reactive Power Raw:";
            this.lbl_Qraw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Praw
            // 
            this.lbl_Praw.AutoSize = true;
            this.lbl_Praw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Praw.Location = new System.Drawing.Point(20, 321);
            this.lbl_Praw.Name = "lbl_Praw";
            this.lbl_Praw.Size = new System.Drawing.Size(115, 13);
            this.lbl_Praw.TabIndex = 206;
            this.lbl_Praw.Text = "Active Power Raw:";
            this.lbl_Praw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Iraw
            // 
            this.lbl_Iraw.AutoSize = true;
            this.lbl_Iraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Iraw.Location = new System.Drawing.Point(54, 283);
            this.lbl_Iraw.Name = "lbl_Iraw";
            this.lbl_Iraw.Size = new System.Drawing.Size(81, 13);
            this.lbl_Iraw.TabIndex = 204;
            this.lbl_Iraw.Text = "Current Raw:";
            this.lbl_Iraw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vraw
            // 
            this.lbl_Vraw.AutoSize = true;
            this.lbl_Vraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vraw.Location = new System.Drawing.Point(57, 243);
            this.lbl_Vraw.Name = "lbl_Vraw";
            this.lbl_Vraw.Size = new System.Drawing.Size(83, 13);
            this.lbl_Vraw.TabIndex = 203;
            this.lbl_Vraw.Text = "Voltage Raw:";
            this.lbl_Vraw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_zxcountb
            // 
            this.tb_zxcountb.Location = new System.Drawing.Point(265, 398);
            this.tb_zxcountb.Name = "tb_zxcountb";
            this.tb_zxcountb.Size = new System.Drawing.Size(100, 20);
            this.tb_zxcountb.TabIndex = 223;
            // 
            // tb_zxcountc
            // 
            this.tb_zxcountc.Location = new System.Drawing.Point(389, 398);
            this.tb_zxcountc.Name = "tb_zxcountc";
            this.tb_zxcountc.Size = new System.Drawing.Size(100, 20);
            this.tb_zxcountc.TabIndex = 224;
            // 
            // 
            // 
            // 
            // 
            // ManualEnterMeasuredDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 480);
            this.Controls.Add(this.tb_zxcountc);
            this.Controls.Add(this.tb_zxcountb);
            this.Controls.Add(this.tb_Qrawc);
            this.Controls.Add(this.tb_Qrawb);
            this.Controls.Add(this.tb_Qrawa);
            this.Controls.Add(this.tb_Prawc);
            this.Controls.Add(this.tb_Prawb);
            this.Controls.Add(this.tb_Prawa);
            this.Controls.Add(this.tb_Irawc);
            this.Controls.Add(this.tb_Irawb);
            this.Controls.Add(this.tb_Irawa);
            this.Controls.Add(this.tb_Vrawc);
            this.Controls.Add(this.tb_Vrawb);
            this.Controls.Add(this.tb_Vrawa);
            this.Controls.Add(this.lbl_Qraw);
            this.Controls.Add(this.lbl_Praw);
            this.Controls.Add(this.lbl_Iraw);
            this.Controls.Add(this.lbl_Vraw);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_zxcount);
            this.Controls.Add(this.tb_zxcounta);
            this.Controls.Add(this.tb_Qc);
            this.Controls.Add(this.tb_Qb);
            this.Controls.Add(this.tb_Qa);
            this.Controls.Add(this.tb_Pc);
            this.Controls.Add(this.tb_Pb);
            this.Controls.Add(this.tb_Pa);
            this.Controls.Add(this.tb_Frqc);
            this.Controls.Add(this.tb_Frqb);
            this.Controls.Add(this.tb_Frqa);
            this.Controls.Add(this.tb_Ic);
            this.Controls.Add(this.tb_Ib);
            this.Controls.Add(this.tb_Ia);
            this.Controls.Add(this.tb_Vlnc);
            this.Controls.Add(this.tb_Vlnb);
            this.Controls.Add(this.tb_Vlna);
            this.Controls.Add(this.lbl_Q);
            this.Controls.Add(this.lbl_P);
            this.Controls.Add(this.lbl_F);
            this.Controls.Add(this.lbl_I);
            this.Controls.Add(this.lbl_Vln);
            this.Controls.Add(this.lbl_C);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.lbl_A);
            this.Name = "ManualEnterMeasured2AC";
            this.Text = "Enter Measured Values";
            this.Load += new System.EventHandler(this.ManualEnterMeasured_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Q;
        private System.Windows.Forms.Label lbl_P;
        private System.Windows.Forms.Label lbl_F;
        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_Vln;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.TextBox tb_Vlna;
        private System.Windows.Forms.TextBox tb_Vlnb;
        private System.Windows.Forms.TextBox tb_Vlnc;
        private System.Windows.Forms.TextBox tb_Ic;
        private System.Windows.Forms.TextBox tb_Ib;
        private System.Windows.Forms.TextBox tb_Ia;
        private System.Windows.Forms.TextBox tb_Frqc;
        private System.Windows.Forms.TextBox tb_Frqb;
        private System.Windows.Forms.TextBox tb_Frqa;
        private System.Windows.Forms.TextBox tb_Pc;
        private System.Windows.Forms.TextBox tb_Pb;
        private System.Windows.Forms.TextBox tb_Pa;
        private System.Windows.Forms.TextBox tb_Qc;
        private System.Windows.Forms.TextBox tb_Qb;
        private System.Windows.Forms.TextBox tb_Qa;
        private System.Windows.Forms.TextBox tb_zxcounta;
        private System.Windows.Forms.Label lbl_zxcount;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TextBox tb_Qrawc;
        private System.Windows.Forms.TextBox tb_Qrawb;
        private System.Windows.Forms.TextBox tb_Qrawa;
        private System.Windows.Forms.TextBox tb_Prawc;
        private System.Windows.Forms.TextBox tb_Prawb;
        private System.Windows.Forms.TextBox tb_Prawa;
        private System.Windows.Forms.TextBox tb_Irawc;
        private System.Windows.Forms.TextBox tb_Irawb;
        private System.Windows.Forms.TextBox tb_Irawa;
        private System.Windows.Forms.TextBox tb_Vrawc;
        private System.Windows.Forms.TextBox tb_Vrawb;
        private System.Windows.Forms.TextBox tb_Vrawa;
        private System.Windows.Forms.Label lbl_Qraw;
        private System.Windows.Forms.Label lbl_Praw;
        private System.Windows.Forms.Label lbl_Iraw;
        private System.Windows.Forms.Label lbl_Vraw;
        private System.Windows.Forms.TextBox tb_zxcountb;
        private System.Windows.Forms.TextBox tb_zxcountc;
    }
}
