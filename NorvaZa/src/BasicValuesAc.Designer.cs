#pragma warning disable 1591

namespace NorvaZa
{
    partial class BasicValuesAC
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
            this.components = new System.ComponentModel.Container();
            this.tmr_Basic = new System.Windows.Forms.Timer(this.components);
            this.gb_Values = new System.Windows.Forms.GroupBox();
            this.labelINeutral = new System.Windows.Forms.Label();
            this.lbl_INeutralUnits = new System.Windows.Forms.Label();
            this.lbl_INeutral = new System.Windows.Forms.Label();
            this.chk_ReportSecondaries = new System.Windows.Forms.CheckBox();
            this.lbl_PFa = new System.Windows.Forms.Label();
            this.lbl_Qa = new System.Windows.Forms.Label();
            this.lbl_Sa = new System.Windows.Forms.Label();
            this.lbl_Pa = new System.Windows.Forms.Label();
            this.lbl_Fa = new System.Windows.Forms.Label();
            this.lbl_Ia = new System.Windows.Forms.Label();
            this.lbl_Vlla = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_Vlna = new System.Windows.Forms.Label();
            this.lbl_Pd = new System.Windows.Forms.Label();
            this.lbl_PdUnits = new System.Windows.Forms.Label();
            this.lbl_Pdtot = new System.Windows.Forms.Label();
            this.StartStopDataLoggingButton = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.lbl_PFunits = new System.Windows.Forms.Label();
            this.lbl_Qunits = new System.Windows.Forms.Label();
            this.lbl_Sunits = new System.Windows.Forms.Label();
            this.lbl_Punits = new System.Windows.Forms.Label();
            this.lbl_PF = new System.Windows.Forms.Label();
            this.lbl_PFavg = new System.Windows.Forms.Label();
            this.lbl_PFc = new System.Windows.Forms.Label();
            this.lbl_PFb = new System.Windows.Forms.Label();
            this.lbl_Q = new System.Windows.Forms.Label();
            this.lbl_Qtot = new System.Windows.Forms.Label();
            this.lbl_Qc = new System.Windows.Forms.Label();
            this.lbl_Qb = new System.Windows.Forms.Label();
            this.lbl_S = new System.Windows.Forms.Label();
            this.lbl_Stot = new System.Windows.Forms.Label();
            this.lbl_Sc = new System.Windows.Forms.Label();
            this.lbl_Sb = new System.Windows.Forms.Label();
            this.lbl_P = new System.Windows.Forms.Label();
            this.lbl_Ptot = new System.Windows.Forms.Label();
            this.lbl_Pc = new System.Windows.Forms.Label();
            this.lbl_Pb = new System.Windows.Forms.Label();
            this.lbl_Funits = new System.Windows.Forms.Label();
            this.lbl_Iunits = new System.Windows.Forms.Label();
            this.lbl_Vllunits = new System.Windows.Forms.Label();
            this.lbl_Vlnunits = new System.Windows.Forms.Label();
            this.lbl_F = new System.Windows.Forms.Label();
            this.lbl_Favg = new System.Windows.Forms.Label();
            this.lbl_Fc = new System.Windows.Forms.Label();
            this.lbl_Fb = new System.Windows.Forms.Label();
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_Itot = new System.Windows.Forms.Label();
            this.lbl_Ic = new System.Windows.Forms.Label();
            this.lbl_Ib = new System.Windows.Forms.Label();
            this.lbl_Vll = new System.Windows.Forms.Label();
            this.lbl_Vllavg = new System.Windows.Forms.Label();
            this.lbl_Vllc = new System.Windows.Forms.Label();
            this.lbl_Vllb = new System.Windows.Forms.Label();
            this.lbl_Vln = new System.Windows.Forms.Label();
            this.lbl_3Ph = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_Vlnavg = new System.Windows.Forms.Label();
            this.lbl_Vlnc = new System.Windows.Forms.Label();
            this.lbl_Vlnb = new System.Windows.Forms.Label();
            this.gb_Values.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmr_Basic
            // 
            this.tmr_Basic.Enabled = true;
            this.tmr_Basic.Interval = 1000;
            // 
            // gb_Values
            // 
            this.gb_Values.Controls.Add(this.labelINeutral);
            this.gb_Values.Controls.Add(this.lbl_INeutralUnits);
            this.gb_Values.Controls.Add(this.lbl_INeutral);
            this.gb_Values.Controls.Add(this.chk_ReportSecondaries);
            this.gb_Values.Controls.Add(this.lbl_PFa);
            this.gb_Values.Controls.Add(this.lbl_Qa);
            this.gb_Values.Controls.Add(this.lbl_Sa);
            this.gb_Values.Controls.Add(this.lbl_Pa);
            this.gb_Values.Controls.Add(this.lbl_Fa);
            this.gb_Values.Controls.Add(this.lbl_Ia);
            this.gb_Values.Controls.Add(this.lbl_Vlla);
            this.gb_Values.Controls.Add(this.lbl_A);
            this.gb_Values.Controls.Add(this.lbl_Vlna);
            this.gb_Values.Controls.Add(this.lbl_Pd);
            this.gb_Values.Controls.Add(this.lbl_PdUnits);
            this.gb_Values.Controls.Add(this.lbl_Pdtot);
            this.gb_Values.Controls.Add(this.StartStopDataLoggingButton);
            this.gb_Values.Controls.Add(this.btn_Reset);
            this.gb_Values.Controls.Add(this.lbl_PFunits);
            this.gb_Values.Controls.Add(this.lbl_Qunits);
            this.gb_Values.Controls.Add(this.lbl_Sunits);
            this.gb_Values.Controls.Add(this.lbl_Punits);
            this.gb_Values.Controls.Add(this.lbl_PF);
            this.gb_Values.Controls.Add(this.lbl_PFavg);
            this.gb_Values.Controls.Add(this.lbl_PFc);
            this.gb_Values.Controls.Add(this.lbl_PFb);
            this.gb_Values.Controls.Add(this.lbl_Q);
            this.gb_Values.Controls.Add(this.lbl_Qtot);
            this.gb_Values.Controls.Add(this.lbl_Qc);
            this.gb_Values.Controls.Add(this.lbl_Qb);
            this.gb_Values.Controls.Add(this.lbl_S);
            this.gb_Values.Controls.Add(this.lbl_Stot);
            this.gb_Values.Controls.Add(this.lbl_Sc);
            this.gb_Values.Controls.Add(this.lbl_Sb);
            this.gb_Values.Controls.Add(this.lbl_P);
            this.gb_Values.Controls.Add(this.lbl_Ptot);
            this.gb_Values.Controls.Add(this.lbl_Pc);
            this.gb_Values.Controls.Add(this.lbl_Pb);
            this.gb_Values.Controls.Add(this.lbl_Funits);
            this.gb_Values.Controls.Add(this.lbl_Iunits);
            this.gb_Values.Controls.Add(this.lbl_Vllunits);
            this.gb_Values.Controls.Add(this.lbl_Vlnunits);
            this.gb_Values.Controls.Add(this.lbl_F);
            this.gb_Values.Controls.Add(this.lbl_Favg);
            this.gb_Values.Controls.Add(this.lbl_Fc);
            this.gb_Values.Controls.Add(this.lbl_Fb);
            this.gb_Values.Controls.Add(this.lbl_I);
            this.gb_Values.Controls.Add(this.lbl_Itot);
            this.gb_Values.Controls.Add(this.lbl_Ic);
            this.gb_Values.Controls.Add(this.lbl_Ib);
            this.gb_Values.Controls.Add(this.lbl_Vll);
            this.gb_Values.Controls.Add(this.lbl_Vllavg);
            this.gb_Values.Controls.Add(this.lbl_Vllc);
            this.gb_Values.Controls.Add(this.lbl_Vllb);
            this.gb_Values.Controls.Add(this.lbl_Vln);
            this.gb_Values.Controls.Add(this.lbl_3Ph);
            this.gb_Values.Controls.Add(this.lbl_C);
            this.gb_Values.Controls.Add(this.lbl_B);
            this.gb_Values.Controls.Add(this.lbl_Vlnavg);
            this.gb_Values.Controls.Add(this.lbl_Vlnc);
            this.gb_Values.Controls.Add(this.lbl_Vlnb);
            this.gb_Values.Location = new System.Drawing.Point(0, 0);
            this.gb_Values.Name = "gb_Values";
            this.gb_Values.Size = new System.Drawing.Size(784, 449);
            this.gb_Values.TabIndex = 0;
            this.gb_Values.TabStop = false;
            this.gb_Values.Text = "Values";
            // 
            // labelINeutral
            // 
            this.labelINeutral.AutoSize = true;
            this.labelINeutral.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelINeutral.Location = new System.Drawing.Point(14, 369);
            this.labelINeutral.Name = "labelINeutral";
            this.labelINeutral.Size = new System.Drawing.Size(142, 24);
            this.labelINeutral.TabIndex = 115;
            this.labelINeutral.Text = "Neutral Current:";
            this.labelINeutral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_INeutralUnits
            // 
            this.lbl_INeutralUnits.AutoSize = true;
            this.lbl_INeutralUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_INeutralUnits.Location = new System.Drawing.Point(720, 369);
            this.lbl_INeutralUnits.Name = "lbl_INeutralUnits";
            this.lbl_INeutralUnits.Size = new System.Drawing.Size(59, 24);
            this.lbl_INeutralUnits.TabIndex = 114;
            this.lbl_INeutralUnits.Text = "Amps";
            this.lbl_INeutralUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_INeutral
            // 
            this.lbl_INeutral.BackColor = System.Drawing.Color.Black;
            this.lbl_INeutral.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_INeutral.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_INeutral.ForeColor = System.Drawing.Color.Lime;
            this.lbl_INeutral.Location = new System.Drawing.Point(584, 370);
            this.lbl_INeutral.Name = "lbl_INeutral";
            this.lbl_INeutral.Size = new System.Drawing.Size(130, 23);
            this.lbl_INeutral.TabIndex = 113;
            this.lbl_INeutral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_INeutral.Visible = false;
            // 
            // chk_ReportSecondaries
            // 
            this.chk_ReportSecondaries.AutoSize = true;
            this.chk_ReportSecondaries.Location = new System.Drawing.Point(160, 415);
            this.chk_ReportSecondaries.Name = "chk_ReportSecondaries";
            this.chk_ReportSecondaries.Size = new System.Drawing.Size(125, 17);
            this.chk_ReportSecondaries.TabIndex = 112;
            this.chk_ReportSecondaries.Text = "View as Secondaries";
            this.chk_ReportSecondaries.UseVisualStyleBackColor = true;
            this.chk_ReportSecondaries.CheckedChanged += new System.EventHandler(this.chk_ReportSecondaries_CheckedChanged);
            // 
            // lbl_PFa
            // 
            this.lbl_PFa.BackColor = System.Drawing.Color.Black;
            this.lbl_PFa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_PFa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PFa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_PFa.Location = new System.Drawing.Point(152, 304);
            this.lbl_PFa.Name = "lbl_PFa";
            this.lbl_PFa.Size = new System.Drawing.Size(130, 23);
            this.lbl_PFa.TabIndex = 99;
            this.lbl_PFa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_PFa.Visible = false;
            // 
            // lbl_Qa
            // 
            this.lbl_Qa.BackColor = System.Drawing.Color.Black;
            this.lbl_Qa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Qa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Qa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Qa.Location = new System.Drawing.Point(152, 268);
            this.lbl_Qa.Name = "lbl_Qa";
            this.lbl_Qa.Size = new System.Drawing.Size(130, 23);
            this.lbl_Qa.TabIndex = 94;
            this.lbl_Qa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Qa.Visible = false;
            // 
            // lbl_Sa
            // 
            this.lbl_Sa.BackColor = System.Drawing.Color.Black;
            this.lbl_Sa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Sa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Sa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Sa.Location = new System.Drawing.Point(152, 228);
            this.lbl_Sa.Name = "lbl_Sa";
            this.lbl_Sa.Size = new System.Drawing.Size(130, 23);
            this.lbl_Sa.TabIndex = 89;
            this.lbl_Sa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Sa.Visible = false;
            // 
            // lbl_Pa
            // 
            this.lbl_Pa.BackColor = System.Drawing.Color.Black;
            this.lbl_Pa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Pa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pa.Location = new System.Drawing.Point(152, 192);
            this.lbl_Pa.Name = "lbl_Pa";
            this.lbl_Pa.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pa.TabIndex = 84;
            this.lbl_Pa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pa.Visible = false;
            // 
            // lbl_Fa
            // 
            this.lbl_Fa.BackColor = System.Drawing.Color.Black;
            this.lbl_Fa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Fa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Fa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Fa.Location = new System.Drawing.Point(152, 155);
            this.lbl_Fa.Name = "lbl_Fa";
            this.lbl_Fa.Size = new System.Drawing.Size(130, 23);
            this.lbl_Fa.TabIndex = 75;
            this.lbl_Fa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Fa.Visible = false;
            // 
            // lbl_Ia
            // 
            this.lbl_Ia.BackColor = System.Drawing.Color.Black;
            this.lbl_Ia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ia.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Ia.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ia.Location = new System.Drawing.Point(152, 119);
            this.lbl_Ia.Name = "lbl_Ia";
            this.lbl_Ia.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ia.TabIndex = 70;
            this.lbl_Ia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ia.Visible = false;
            // 
            // lbl_Vlla
            // 
            this.lbl_Vlla.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlla.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlla.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vlla.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlla.Location = new System.Drawing.Point(152, 79);
            this.lbl_Vlla.Name = "lbl_Vlla";
            this.lbl_Vlla.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlla.TabIndex = 65;
            this.lbl_Vlla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlla.Visible = false;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_A.Location = new System.Drawing.Point(206, 9);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(23, 24);
            this.lbl_A.TabIndex = 60;
            this.lbl_A.Text = "A";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Vlna
            // 
            this.lbl_Vlna.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlna.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vlna.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlna.Location = new System.Drawing.Point(152, 43);
            this.lbl_Vlna.Name = "lbl_Vlna";
            this.lbl_Vlna.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlna.TabIndex = 56;
            this.lbl_Vlna.Tag = "";
            this.lbl_Vlna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlna.Visible = false;
            // 
            // lbl_Pd
            // 
            this.lbl_Pd.AutoSize = true;
            this.lbl_Pd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Pd.Location = new System.Drawing.Point(14, 335);
            this.lbl_Pd.Name = "lbl_Pd";
            this.lbl_Pd.Size = new System.Drawing.Size(143, 24);
            this.lbl_Pd.TabIndex = 111;
            this.lbl_Pd.Text = "Active Demand:";
            this.lbl_Pd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_PdUnits
            // 
            this.lbl_PdUnits.AutoSize = true;
            this.lbl_PdUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PdUnits.Location = new System.Drawing.Point(720, 335);
            this.lbl_PdUnits.Name = "lbl_PdUnits";
            this.lbl_PdUnits.Size = new System.Drawing.Size(55, 24);
            this.lbl_PdUnits.TabIndex = 110;
            this.lbl_PdUnits.Text = "Watts";
            this.lbl_PdUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Pdtot
            // 
            this.lbl_Pdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Pdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Pdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pdtot.Location = new System.Drawing.Point(584, 336);
            this.lbl_Pdtot.Name = "lbl_Pdtot";
            this.lbl_Pdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pdtot.TabIndex = 109;
            this.lbl_Pdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pdtot.Visible = false;
            // 
            // StartStopDataLoggingButton
            // 
            this.StartStopDataLoggingButton.Location = new System.Drawing.Point(454, 406);
            this.StartStopDataLoggingButton.Name = "StartStopDataLoggingButton";
            this.StartStopDataLoggingButton.Size = new System.Drawing.Size(105, 23);
            this.StartStopDataLoggingButton.TabIndex = 108;
            this.StartStopDataLoggingButton.Text = "Start Data Logging";
            this.StartStopDataLoggingButton.UseVisualStyleBackColor = true;
            this.StartStopDataLoggingButton.Click += new System.EventHandler(this.StartStopDataLoggingButton_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(616, 406);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(75, 23);
            this.btn_Reset.TabIndex = 108;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // lbl_PFunits
            // 
            this.lbl_PFunits.AutoSize = true;
            this.lbl_PFunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PFunits.Location = new System.Drawing.Point(634, 303);
            this.lbl_PFunits.Name = "lbl_PFunits";
            this.lbl_PFunits.Size = new System.Drawing.Size(0, 24);
            this.lbl_PFunits.TabIndex = 107;
            this.lbl_PFunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_PFunits.Visible = false;
            // 
            // lbl_Qunits
            // 
            this.lbl_Qunits.AutoSize = true;
            this.lbl_Qunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Qunits.Location = new System.Drawing.Point(720, 267);
            this.lbl_Qunits.Name = "lbl_Qunits";
            this.lbl_Qunits.Size = new System.Drawing.Size(58, 24);
            this.lbl_Qunits.TabIndex = 106;
            this.lbl_Qunits.Text = "VARs";
            this.lbl_Qunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Sunits
            // 
            this.lbl_Sunits.AutoSize = true;
            this.lbl_Sunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Sunits.Location = new System.Drawing.Point(720, 227);
            this.lbl_Sunits.Name = "lbl_Sunits";
            this.lbl_Sunits.Size = new System.Drawing.Size(36, 24);
            this.lbl_Sunits.TabIndex = 105;
            this.lbl_Sunits.Text = "VA";
            this.lbl_Sunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Punits
            // 
            this.lbl_Punits.AutoSize = true;
            this.lbl_Punits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Punits.Location = new System.Drawing.Point(720, 191);
            this.lbl_Punits.Name = "lbl_Punits";
            this.lbl_Punits.Size = new System.Drawing.Size(55, 24);
            this.lbl_Punits.TabIndex = 104;
            this.lbl_Punits.Text = "Watts";
            this.lbl_Punits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_PF
            // 
            this.lbl_PF.AutoSize = true;
            this.lbl_PF.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PF.Location = new System.Drawing.Point(30, 303);
            this.lbl_PF.Name = "lbl_PF";
            this.lbl_PF.Size = new System.Drawing.Size(127, 24);
            this.lbl_PF.TabIndex = 103;
            this.lbl_PF.Text = "Power Factor:";
            this.lbl_PF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_PFavg
            // 
            this.lbl_PFavg.BackColor = System.Drawing.Color.Black;
            this.lbl_PFavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_PFavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PFavg.ForeColor = System.Drawing.Color.Lime;
            this.lbl_PFavg.Location = new System.Drawing.Point(584, 304);
            this.lbl_PFavg.Name = "lbl_PFavg";
            this.lbl_PFavg.Size = new System.Drawing.Size(130, 23);
            this.lbl_PFavg.TabIndex = 102;
            this.lbl_PFavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_PFavg.Visible = false;
            // 
            // lbl_PFc
            // 
            this.lbl_PFc.BackColor = System.Drawing.Color.Black;
            this.lbl_PFc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_PFc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PFc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_PFc.Location = new System.Drawing.Point(440, 304);
            this.lbl_PFc.Name = "lbl_PFc";
            this.lbl_PFc.Size = new System.Drawing.Size(130, 23);
            this.lbl_PFc.TabIndex = 101;
            this.lbl_PFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_PFc.Visible = false;
            // 
            // lbl_PFb
            // 
            this.lbl_PFb.BackColor = System.Drawing.Color.Black;
            this.lbl_PFb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_PFb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_PFb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_PFb.Location = new System.Drawing.Point(296, 304);
            this.lbl_PFb.Name = "lbl_PFb";
            this.lbl_PFb.Size = new System.Drawing.Size(130, 23);
            this.lbl_PFb.TabIndex = 100;
            this.lbl_PFb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_PFb.Visible = false;
            // 
            // lbl_Q
            // 
            this.lbl_Q.AutoSize = true;
            this.lbl_Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Q.Location = new System.Drawing.Point(11, 267);
            this.lbl_Q.Name = "lbl_Q";
            this.lbl_Q.Size = new System.Drawing.Size(146, 24);
            this.lbl_Q.TabIndex = 98;
            this.lbl_Q.Text = "Reactive Power:";
            this.lbl_Q.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Qtot
            // 
            this.lbl_Qtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Qtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Qtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Qtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Qtot.Location = new System.Drawing.Point(584, 268);
            this.lbl_Qtot.Name = "lbl_Qtot";
            this.lbl_Qtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Qtot.TabIndex = 97;
            this.lbl_Qtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Qtot.Visible = false;
            // 
            // lbl_Qc
            // 
            this.lbl_Qc.BackColor = System.Drawing.Color.Black;
            this.lbl_Qc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Qc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Qc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Qc.Location = new System.Drawing.Point(440, 268);
            this.lbl_Qc.Name = "lbl_Qc";
            this.lbl_Qc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Qc.TabIndex = 96;
            this.lbl_Qc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Qc.Visible = false;
            // 
            // lbl_Qb
            // 
            this.lbl_Qb.BackColor = System.Drawing.Color.Black;
            this.lbl_Qb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Qb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Qb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Qb.Location = new System.Drawing.Point(296, 268);
            this.lbl_Qb.Name = "lbl_Qb";
            this.lbl_Qb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Qb.TabIndex = 95;
            this.lbl_Qb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Qb.Visible = false;
            // 
            // lbl_S
            // 
            this.lbl_S.AutoSize = true;
            this.lbl_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_S.Location = new System.Drawing.Point(6, 227);
            this.lbl_S.Name = "lbl_S";
            this.lbl_S.Size = new System.Drawing.Size(151, 24);
            this.lbl_S.TabIndex = 93;
            this.lbl_S.Text = "Apparent Power:";
            this.lbl_S.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Stot
            // 
            this.lbl_Stot.BackColor = System.Drawing.Color.Black;
            this.lbl_Stot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Stot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Stot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Stot.Location = new System.Drawing.Point(584, 228);
            this.lbl_Stot.Name = "lbl_Stot";
            this.lbl_Stot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Stot.TabIndex = 92;
            this.lbl_Stot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Stot.Visible = false;
            // 
            // lbl_Sc
            // 
            this.lbl_Sc.BackColor = System.Drawing.Color.Black;
            this.lbl_Sc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Sc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Sc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Sc.Location = new System.Drawing.Point(440, 228);
            this.lbl_Sc.Name = "lbl_Sc";
            this.lbl_Sc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Sc.TabIndex = 91;
            this.lbl_Sc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Sc.Visible = false;
            // 
            // lbl_Sb
            // 
            this.lbl_Sb.BackColor = System.Drawing.Color.Black;
            this.lbl_Sb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Sb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Sb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Sb.Location = new System.Drawing.Point(296, 228);
            this.lbl_Sb.Name = "lbl_Sb";
            this.lbl_Sb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Sb.TabIndex = 90;
            this.lbl_Sb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Sb.Visible = false;
            // 
            // lbl_P
            // 
            this.lbl_P.AutoSize = true;
            this.lbl_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_P.Location = new System.Drawing.Point(32, 191);
            this.lbl_P.Name = "lbl_P";
            this.lbl_P.Size = new System.Drawing.Size(125, 24);
            this.lbl_P.TabIndex = 88;
            this.lbl_P.Text = "Active Power:";
            this.lbl_P.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Ptot
            // 
            this.lbl_Ptot.BackColor = System.Drawing.Color.Black;
            this.lbl_Ptot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ptot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Ptot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ptot.Location = new System.Drawing.Point(584, 192);
            this.lbl_Ptot.Name = "lbl_Ptot";
            this.lbl_Ptot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ptot.TabIndex = 87;
            this.lbl_Ptot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ptot.Visible = false;
            // 
            // lbl_Pc
            // 
            this.lbl_Pc.BackColor = System.Drawing.Color.Black;
            this.lbl_Pc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Pc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pc.Location = new System.Drawing.Point(440, 192);
            this.lbl_Pc.Name = "lbl_Pc";
            this.lbl_Pc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pc.TabIndex = 86;
            this.lbl_Pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pc.Visible = false;
            // 
            // lbl_Pb
            // 
            this.lbl_Pb.BackColor = System.Drawing.Color.Black;
            this.lbl_Pb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Pb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pb.Location = new System.Drawing.Point(296, 192);
            this.lbl_Pb.Name = "lbl_Pb";
            this.lbl_Pb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pb.TabIndex = 85;
            this.lbl_Pb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pb.Visible = false;
            // 
            // lbl_Funits
            // 
            this.lbl_Funits.AutoSize = true;
            this.lbl_Funits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Funits.Location = new System.Drawing.Point(720, 154);
            this.lbl_Funits.Name = "lbl_Funits";
            this.lbl_Funits.Size = new System.Drawing.Size(54, 24);
            this.lbl_Funits.TabIndex = 83;
            this.lbl_Funits.Text = "Hertz";
            this.lbl_Funits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Iunits
            // 
            this.lbl_Iunits.AutoSize = true;
            this.lbl_Iunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Iunits.Location = new System.Drawing.Point(720, 118);
            this.lbl_Iunits.Name = "lbl_Iunits";
            this.lbl_Iunits.Size = new System.Drawing.Size(59, 24);
            this.lbl_Iunits.TabIndex = 82;
            this.lbl_Iunits.Text = "Amps";
            this.lbl_Iunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Vllunits
            // 
            this.lbl_Vllunits.AutoSize = true;
            this.lbl_Vllunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vllunits.Location = new System.Drawing.Point(720, 78);
            this.lbl_Vllunits.Name = "lbl_Vllunits";
            this.lbl_Vllunits.Size = new System.Drawing.Size(51, 24);
            this.lbl_Vllunits.TabIndex = 81;
            this.lbl_Vllunits.Text = "Volts";
            this.lbl_Vllunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Vlnunits
            // 
            this.lbl_Vlnunits.AutoSize = true;
            this.lbl_Vlnunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vlnunits.Location = new System.Drawing.Point(720, 42);
            this.lbl_Vlnunits.Name = "lbl_Vlnunits";
            this.lbl_Vlnunits.Size = new System.Drawing.Size(51, 24);
            this.lbl_Vlnunits.TabIndex = 80;
            this.lbl_Vlnunits.Text = "Volts";
            this.lbl_Vlnunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_F
            // 
            this.lbl_F.AutoSize = true;
            this.lbl_F.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_F.Location = new System.Drawing.Point(50, 154);
            this.lbl_F.Name = "lbl_F";
            this.lbl_F.Size = new System.Drawing.Size(107, 24);
            this.lbl_F.TabIndex = 79;
            this.lbl_F.Text = "Frequency:";
            this.lbl_F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Favg
            // 
            this.lbl_Favg.BackColor = System.Drawing.Color.Black;
            this.lbl_Favg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Favg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Favg.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Favg.Location = new System.Drawing.Point(584, 155);
            this.lbl_Favg.Name = "lbl_Favg";
            this.lbl_Favg.Size = new System.Drawing.Size(130, 23);
            this.lbl_Favg.TabIndex = 78;
            this.lbl_Favg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Favg.Visible = false;
            // 
            // lbl_Fc
            // 
            this.lbl_Fc.BackColor = System.Drawing.Color.Black;
            this.lbl_Fc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Fc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Fc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Fc.Location = new System.Drawing.Point(440, 155);
            this.lbl_Fc.Name = "lbl_Fc";
            this.lbl_Fc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Fc.TabIndex = 77;
            this.lbl_Fc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Fc.Visible = false;
            // 
            // lbl_Fb
            // 
            this.lbl_Fb.BackColor = System.Drawing.Color.Black;
            this.lbl_Fb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Fb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Fb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Fb.Location = new System.Drawing.Point(296, 155);
            this.lbl_Fb.Name = "lbl_Fb";
            this.lbl_Fb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Fb.TabIndex = 76;
            this.lbl_Fb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Fb.Visible = false;
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_I.Location = new System.Drawing.Point(80, 118);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(77, 24);
            this.lbl_I.TabIndex = 74;
            this.lbl_I.Text = "Current:";
            this.lbl_I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Itot
            // 
            this.lbl_Itot.BackColor = System.Drawing.Color.Black;
            this.lbl_Itot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Itot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Itot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Itot.Location = new System.Drawing.Point(584, 119);
            this.lbl_Itot.Name = "lbl_Itot";
            this.lbl_Itot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Itot.TabIndex = 73;
            this.lbl_Itot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Itot.Visible = false;
            // 
            // lbl_Ic
            // 
            this.lbl_Ic.BackColor = System.Drawing.Color.Black;
            this.lbl_Ic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ic.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Ic.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ic.Location = new System.Drawing.Point(440, 119);
            this.lbl_Ic.Name = "lbl_Ic";
            this.lbl_Ic.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ic.TabIndex = 72;
            this.lbl_Ic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ic.Visible = false;
            // 
            // lbl_Ib
            // 
            this.lbl_Ib.BackColor = System.Drawing.Color.Black;
            this.lbl_Ib.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ib.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Ib.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ib.Location = new System.Drawing.Point(296, 119);
            this.lbl_Ib.Name = "lbl_Ib";
            this.lbl_Ib.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ib.TabIndex = 71;
            this.lbl_Ib.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ib.Visible = false;
            // 
            // lbl_Vll
            // 
            this.lbl_Vll.AutoSize = true;
            this.lbl_Vll.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vll.Location = new System.Drawing.Point(47, 78);
            this.lbl_Vll.Name = "lbl_Vll";
            this.lbl_Vll.Size = new System.Drawing.Size(110, 24);
            this.lbl_Vll.TabIndex = 69;
            this.lbl_Vll.Text = "Voltage L-L:";
            this.lbl_Vll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vllavg
            // 
            this.lbl_Vllavg.BackColor = System.Drawing.Color.Black;
            this.lbl_Vllavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vllavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vllavg.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vllavg.Location = new System.Drawing.Point(584, 79);
            this.lbl_Vllavg.Name = "lbl_Vllavg";
            this.lbl_Vllavg.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vllavg.TabIndex = 68;
            this.lbl_Vllavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vllavg.Visible = false;
            // 
            // lbl_Vllc
            // 
            this.lbl_Vllc.BackColor = System.Drawing.Color.Black;
            this.lbl_Vllc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vllc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vllc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vllc.Location = new System.Drawing.Point(440, 79);
            this.lbl_Vllc.Name = "lbl_Vllc";
            this.lbl_Vllc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vllc.TabIndex = 67;
            this.lbl_Vllc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vllc.Visible = false;
            // 
            // lbl_Vllb
            // 
            this.lbl_Vllb.BackColor = System.Drawing.Color.Black;
            this.lbl_Vllb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vllb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vllb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vllb.Location = new System.Drawing.Point(296, 79);
            this.lbl_Vllb.Name = "lbl_Vllb";
            this.lbl_Vllb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vllb.TabIndex = 66;
            this.lbl_Vllb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vllb.Visible = false;
            // 
            // lbl_Vln
            // 
            this.lbl_Vln.AutoSize = true;
            this.lbl_Vln.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vln.Location = new System.Drawing.Point(43, 42);
            this.lbl_Vln.Name = "lbl_Vln";
            this.lbl_Vln.Size = new System.Drawing.Size(114, 24);
            this.lbl_Vln.TabIndex = 64;
            this.lbl_Vln.Text = "Voltage L-N:";
            this.lbl_Vln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_3Ph
            // 
            this.lbl_3Ph.AutoSize = true;
            this.lbl_3Ph.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_3Ph.Location = new System.Drawing.Point(612, 9);
            this.lbl_3Ph.Name = "lbl_3Ph";
            this.lbl_3Ph.Size = new System.Drawing.Size(75, 24);
            this.lbl_3Ph.TabIndex = 63;
            this.lbl_3Ph.Text = "Tot/Avg";
            this.lbl_3Ph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_C.Location = new System.Drawing.Point(494, 9);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(23, 24);
            this.lbl_C.TabIndex = 62;
            this.lbl_C.Text = "C";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_B.Location = new System.Drawing.Point(350, 9);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(22, 24);
            this.lbl_B.TabIndex = 61;
            this.lbl_B.Text = "B";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Vlnavg
            // 
            this.lbl_Vlnavg.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlnavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlnavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vlnavg.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlnavg.Location = new System.Drawing.Point(584, 43);
            this.lbl_Vlnavg.Name = "lbl_Vlnavg";
            this.lbl_Vlnavg.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlnavg.TabIndex = 59;
            this.lbl_Vlnavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlnavg.Visible = false;
            // 
            // lbl_Vlnc
            // 
            this.lbl_Vlnc.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlnc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlnc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vlnc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlnc.Location = new System.Drawing.Point(440, 43);
            this.lbl_Vlnc.Name = "lbl_Vlnc";
            this.lbl_Vlnc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlnc.TabIndex = 58;
            this.lbl_Vlnc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlnc.Visible = false;
            // 
            // lbl_Vlnb
            // 
            this.lbl_Vlnb.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlnb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlnb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Vlnb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlnb.Location = new System.Drawing.Point(296, 43);
            this.lbl_Vlnb.Name = "lbl_Vlnb";
            this.lbl_Vlnb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlnb.TabIndex = 57;
            this.lbl_Vlnb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlnb.Visible = false;
            // 
            // BasicValuesAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gb_Values);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BasicValuesAC";
            this.Size = new System.Drawing.Size(787, 591);
            this.Load += new System.EventHandler(this.BasicValues_Load);
            this.Enter += new System.EventHandler(this.BasicValues_Enter);
            this.gb_Values.ResumeLayout(false);
            this.gb_Values.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmr_Basic;
        private System.Windows.Forms.GroupBox gb_Values;
        private System.Windows.Forms.Label lbl_PFa;
        private System.Windows.Forms.Label lbl_Qa;
        private System.Windows.Forms.Label lbl_Sa;
        private System.Windows.Forms.Label lbl_Pa;
        private System.Windows.Forms.Label lbl_Fa;
        private System.Windows.Forms.Label lbl_Ia;
        private System.Windows.Forms.Label lbl_Vlla;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_Vlna;
        private System.Windows.Forms.Label lbl_Pd;
        private System.Windows.Forms.Label lbl_PdUnits;
        private System.Windows.Forms.Label lbl_Pdtot;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Label lbl_PFunits;
        private System.Windows.Forms.Label lbl_Qunits;
        private System.Windows.Forms.Label lbl_Sunits;
        private System.Windows.Forms.Label lbl_Punits;
        private System.Windows.Forms.Label lbl_PF;
        private System.Windows.Forms.Label lbl_PFavg;
        private System.Windows.Forms.Label lbl_PFc;
        private System.Windows.Forms.Label lbl_PFb;
        private System.Windows.Forms.Label lbl_Q;
        private System.Windows.Forms.Label lbl_Qtot;
        private System.Windows.Forms.Label lbl_Qc;
        private System.Windows.Forms.Label lbl_Qb;
        private System.Windows.Forms.Label lbl_S;
        private System.Windows.Forms.Label lbl_Stot;
        private System.Windows.Forms.Label lbl_Sc;
        private System.Windows.Forms.Label lbl_Sb;
        private System.Windows.Forms.Label lbl_P;
        private System.Windows.Forms.Label lbl_Ptot;
        private System.Windows.Forms.Label lbl_Pc;
        private System.Windows.Forms.Label lbl_Pb;
        private System.Windows.Forms.Label lbl_Funits;
        private System.Windows.Forms.Label lbl_Iunits;
        private System.Windows.Forms.Label lbl_Vllunits;
        private System.Windows.Forms.Label lbl_Vlnunits;
        private System.Windows.Forms.Label lbl_F;
        private System.Windows.Forms.Label lbl_Favg;
        private System.Windows.Forms.Label lbl_Fc;
        private System.Windows.Forms.Label lbl_Fb;
        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_Itot;
        private System.Windows.Forms.Label lbl_Ic;
        private System.Windows.Forms.Label lbl_Ib;
        private System.Windows.Forms.Label lbl_Vll;
        private System.Windows.Forms.Label lbl_Vllavg;
        private System.Windows.Forms.Label lbl_Vllc;
        private System.Windows.Forms.Label lbl_Vllb;
        private System.Windows.Forms.Label lbl_Vln;
        private System.Windows.Forms.Label lbl_3Ph;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_Vlnavg;
        private System.Windows.Forms.Label lbl_Vlnc;
        private System.Windows.Forms.Label lbl_Vlnb;
        private System.Windows.Forms.CheckBox chk_ReportSecondaries;
        private System.Windows.Forms.Label labelINeutral;
        private System.Windows.Forms.Label lbl_INeutralUnits;
        private System.Windows.Forms.Label lbl_INeutral;
        private System.Windows.Forms.Button StartStopDataLoggingButton;
    }
}
#pragma warning restore 1591
