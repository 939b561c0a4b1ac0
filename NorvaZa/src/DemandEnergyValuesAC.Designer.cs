namespace NorvaZa
{
    partial class DemandEnergyValuesAC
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
            this.btn_ResetEnergies = new System.Windows.Forms.Button();
            this.btn_AdvancedEnergy = new System.Windows.Forms.Button();
            this.gb_AdvancedEnergy = new System.Windows.Forms.GroupBox();
            this.lbl_TotalVARh = new System.Windows.Forms.Label();
            this.lbl_TotalWh = new System.Windows.Forms.Label();
            this.lbl_VARQ2 = new System.Windows.Forms.Label();
            this.lbl_VARQ3 = new System.Windows.Forms.Label();
            this.lbl_VARQ4 = new System.Windows.Forms.Label();
            this.lbl_VARQ1 = new System.Windows.Forms.Label();
            this.lbl_Capacitivee = new System.Windows.Forms.Label();
            this.lbl_Inductivee = new System.Windows.Forms.Label();
            this.lbl_Capacitivei = new System.Windows.Forms.Label();
            this.lbl_Inductivei = new System.Windows.Forms.Label();
            this.lbl_Export = new System.Windows.Forms.Label();
            this.lbl_Import = new System.Windows.Forms.Label();
            this.lbl_VARhicunits = new System.Windows.Forms.Label();
            this.lbl_Whieunits = new System.Windows.Forms.Label();
            this.lbl_VARhic = new System.Windows.Forms.Label();
            this.lbl_WhQ2 = new System.Windows.Forms.Label();
            this.lbl_WhQ3 = new System.Windows.Forms.Label();
            this.lbl_WhQ4 = new System.Windows.Forms.Label();
            this.lbl_WhQ1 = new System.Windows.Forms.Label();
            this.lbl_Whie = new System.Windows.Forms.Label();
            this.lbl_VARhcap = new System.Windows.Forms.Label();
            this.lbl_VARhind = new System.Windows.Forms.Label();
            this.lbl_Whetot = new System.Windows.Forms.Label();
            this.lbl_Whitot = new System.Windows.Forms.Label();
            this.lbl_line = new System.Windows.Forms.Label();
            this.gb_BasicDemandEnergy = new System.Windows.Forms.GroupBox();
            this.lbl_VARdunits = new System.Windows.Forms.Label();
            this.lbl_VAdunits = new System.Windows.Forms.Label();
            this.lbl_Wdunits = new System.Windows.Forms.Label();
            this.lbl_VARdtot = new System.Windows.Forms.Label();
            this.lbl_VAdtot = new System.Windows.Forms.Label();
            this.lbl_Wdtot = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Wd = new System.Windows.Forms.Label();
            this.lbl_VARhunits = new System.Windows.Forms.Label();
            this.lbl_VAhunits = new System.Windows.Forms.Label();
            this.lbl_Whunits = new System.Windows.Forms.Label();
            this.lbl_IdmdUnits = new System.Windows.Forms.Label();
            this.lbl_VARh = new System.Windows.Forms.Label();
            this.lbl_VARhtot = new System.Windows.Forms.Label();
            this.lbl_VARhc = new System.Windows.Forms.Label();
            this.lbl_VARhb = new System.Windows.Forms.Label();
            this.lbl_VARha = new System.Windows.Forms.Label();
            this.lbl_VAh = new System.Windows.Forms.Label();
            this.lbl_VAhtot = new System.Windows.Forms.Label();
            this.lbl_VAhc = new System.Windows.Forms.Label();
            this.lbl_VAhb = new System.Windows.Forms.Label();
            this.lbl_VAha = new System.Windows.Forms.Label();
            this.lbl_Wh = new System.Windows.Forms.Label();
            this.lbl_Whtot = new System.Windows.Forms.Label();
            this.lbl_Whc = new System.Windows.Forms.Label();
            this.lbl_Whb = new System.Windows.Forms.Label();
            this.lbl_Wha = new System.Windows.Forms.Label();
            this.lbl_Idmd = new System.Windows.Forms.Label();
            this.lbl_3Ph = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_Idmdtot = new System.Windows.Forms.Label();
            this.lbl_Idmdc = new System.Windows.Forms.Label();
            this.lbl_Idmdb = new System.Windows.Forms.Label();
            this.lbl_Idmda = new System.Windows.Forms.Label();
            this.chk_ReportSecondaries = new System.Windows.Forms.CheckBox();
            this.StartStopDataLoggingButton = new System.Windows.Forms.Button();
            this.gb_AdvancedEnergy.SuspendLayout();
            this.gb_BasicDemandEnergy.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmr_Basic
            // 
            this.tmr_Basic.Enabled = true;
            this.tmr_Basic.Interval = 1000;
            // 
            // btn_ResetEnergies
            // 
            this.btn_ResetEnergies.Location = new System.Drawing.Point(592, 312);
            this.btn_ResetEnergies.Name = "btn_ResetEnergies";
            this.btn_ResetEnergies.Size = new System.Drawing.Size(93, 24);
            this.btn_ResetEnergies.TabIndex = 123;
            this.btn_ResetEnergies.Text = "Reset Energies";
            this.btn_ResetEnergies.UseVisualStyleBackColor = true;
            this.btn_ResetEnergies.Click += new System.EventHandler(this.btn_ResetEnergies_Click);
            // 
            // btn_AdvancedEnergy
            // 
            this.btn_AdvancedEnergy.Location = new System.Drawing.Point(16, 348);
            this.btn_AdvancedEnergy.Name = "btn_AdvancedEnergy";
            this.btn_AdvancedEnergy.Size = new System.Drawing.Size(152, 24);
            this.btn_AdvancedEnergy.TabIndex = 127;
            this.btn_AdvancedEnergy.Text = "Show Advanced Energy";
            this.btn_AdvancedEnergy.UseVisualStyleBackColor = true;
            this.btn_AdvancedEnergy.Click += new System.EventHandler(this.btn_AdvancedEnergy_Click);
            // 
            // gb_AdvancedEnergy
            // 
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_TotalVARh);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_TotalWh);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARQ2);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARQ3);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARQ4);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARQ1);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Capacitivee);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Inductivee);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Capacitivei);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Inductivei);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Export);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Import);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARhicunits);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Whieunits);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARhic);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_WhQ2);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_WhQ3);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_WhQ4);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_WhQ1);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Whie);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARhcap);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_VARhind);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Whetot);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_Whitot);
            this.gb_AdvancedEnergy.Controls.Add(this.lbl_line);
            this.gb_AdvancedEnergy.Location = new System.Drawing.Point(0, 384);
            this.gb_AdvancedEnergy.Name = "gb_AdvancedEnergy";
            this.gb_AdvancedEnergy.Size = new System.Drawing.Size(784, 192);
            this.gb_AdvancedEnergy.TabIndex = 128;
            this.gb_AdvancedEnergy.TabStop = false;
            this.gb_AdvancedEnergy.Text = "Advanced Energy";
            // 
            // lbl_TotalVARh
            // 
            this.lbl_TotalVARh.AutoSize = true;
            this.lbl_TotalVARh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalVARh.Location = new System.Drawing.Point(328, 160);
            this.lbl_TotalVARh.Name = "lbl_TotalVARh";
            this.lbl_TotalVARh.Size = new System.Drawing.Size(143, 24);
            this.lbl_TotalVARh.TabIndex = 151;
            this.lbl_TotalVARh.Text = "<----- Total ----->";
            this.lbl_TotalVARh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TotalWh
            // 
            this.lbl_TotalWh.AutoSize = true;
            this.lbl_TotalWh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalWh.Location = new System.Drawing.Point(328, 35);
            this.lbl_TotalWh.Name = "lbl_TotalWh";
            this.lbl_TotalWh.Size = new System.Drawing.Size(143, 24);
            this.lbl_TotalWh.TabIndex = 150;
            this.lbl_TotalWh.Text = "<----- Total ----->";
            this.lbl_TotalWh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARQ2
            // 
            this.lbl_VARQ2.BackColor = System.Drawing.Color.Black;
            this.lbl_VARQ2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARQ2.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARQ2.Location = new System.Drawing.Point(558, 128);
            this.lbl_VARQ2.Name = "lbl_VARQ2";
            this.lbl_VARQ2.Size = new System.Drawing.Size(125, 23);
            this.lbl_VARQ2.TabIndex = 148;
            this.lbl_VARQ2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARQ3
            // 
            this.lbl_VARQ3.BackColor = System.Drawing.Color.Black;
            this.lbl_VARQ3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARQ3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARQ3.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARQ3.Location = new System.Drawing.Point(416, 128);
            this.lbl_VARQ3.Name = "lbl_VARQ3";
            this.lbl_VARQ3.Size = new System.Drawing.Size(125, 23);
            this.lbl_VARQ3.TabIndex = 147;
            this.lbl_VARQ3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARQ4
            // 
            this.lbl_VARQ4.BackColor = System.Drawing.Color.Black;
            this.lbl_VARQ4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARQ4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARQ4.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARQ4.Location = new System.Drawing.Point(238, 128);
            this.lbl_VARQ4.Name = "lbl_VARQ4";
            this.lbl_VARQ4.Size = new System.Drawing.Size(125, 23);
            this.lbl_VARQ4.TabIndex = 146;
            this.lbl_VARQ4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARQ1
            // 
            this.lbl_VARQ1.BackColor = System.Drawing.Color.Black;
            this.lbl_VARQ1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARQ1.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARQ1.Location = new System.Drawing.Point(102, 128);
            this.lbl_VARQ1.Name = "lbl_VARQ1";
            this.lbl_VARQ1.Size = new System.Drawing.Size(125, 23);
            this.lbl_VARQ1.TabIndex = 145;
            this.lbl_VARQ1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Capacitivee
            // 
            this.lbl_Capacitivee.AutoSize = true;
            this.lbl_Capacitivee.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Capacitivee.Location = new System.Drawing.Point(560, 96);
            this.lbl_Capacitivee.Name = "lbl_Capacitivee";
            this.lbl_Capacitivee.Size = new System.Drawing.Size(126, 24);
            this.lbl_Capacitivee.TabIndex = 144;
            this.lbl_Capacitivee.Text = "Q2/Capacitive";
            this.lbl_Capacitivee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Inductivee
            // 
            this.lbl_Inductivee.AutoSize = true;
            this.lbl_Inductivee.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Inductivee.Location = new System.Drawing.Point(420, 96);
            this.lbl_Inductivee.Name = "lbl_Inductivee";
            this.lbl_Inductivee.Size = new System.Drawing.Size(115, 24);
            this.lbl_Inductivee.TabIndex = 143;
            this.lbl_Inductivee.Text = "Q3/Inductive";
            this.lbl_Inductivee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Capacitivei
            // 
            this.lbl_Capacitivei.AutoSize = true;
            this.lbl_Capacitivei.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Capacitivei.Location = new System.Drawing.Point(240, 96);
            this.lbl_Capacitivei.Name = "lbl_Capacitivei";
            this.lbl_Capacitivei.Size = new System.Drawing.Size(126, 24);
            this.lbl_Capacitivei.TabIndex = 142;
            this.lbl_Capacitivei.Text = "Q4/Capacitive";
            this.lbl_Capacitivei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Inductivei
            // 
            this.lbl_Inductivei.AutoSize = true;
            this.lbl_Inductivei.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Inductivei.Location = new System.Drawing.Point(104, 96);
            this.lbl_Inductivei.Name = "lbl_Inductivei";
            this.lbl_Inductivei.Size = new System.Drawing.Size(115, 24);
            this.lbl_Inductivei.TabIndex = 141;
            this.lbl_Inductivei.Text = "Q1/Inductive";
            this.lbl_Inductivei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Export
            // 
            this.lbl_Export.AutoSize = true;
            this.lbl_Export.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Export.Location = new System.Drawing.Point(494, 8);
            this.lbl_Export.Name = "lbl_Export";
            this.lbl_Export.Size = new System.Drawing.Size(65, 24);
            this.lbl_Export.TabIndex = 140;
            this.lbl_Export.Text = "Export";
            this.lbl_Export.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Import
            // 
            this.lbl_Import.AutoSize = true;
            this.lbl_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Import.Location = new System.Drawing.Point(249, 8);
            this.lbl_Import.Name = "lbl_Import";
            this.lbl_Import.Size = new System.Drawing.Size(62, 24);
            this.lbl_Import.TabIndex = 139;
            this.lbl_Import.Text = "Import";
            this.lbl_Import.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhicunits
            // 
            this.lbl_VARhicunits.AutoSize = true;
            this.lbl_VARhicunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhicunits.Location = new System.Drawing.Point(673, 160);
            this.lbl_VARhicunits.Name = "lbl_VARhicunits";
            this.lbl_VARhicunits.Size = new System.Drawing.Size(60, 24);
            this.lbl_VARhicunits.TabIndex = 138;
            this.lbl_VARhicunits.Text = "VARh";
            this.lbl_VARhicunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Whieunits
            // 
            this.lbl_Whieunits.AutoSize = true;
            this.lbl_Whieunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whieunits.Location = new System.Drawing.Point(674, 32);
            this.lbl_Whieunits.Name = "lbl_Whieunits";
            this.lbl_Whieunits.Size = new System.Drawing.Size(39, 24);
            this.lbl_Whieunits.TabIndex = 137;
            this.lbl_Whieunits.Text = "Wh";
            this.lbl_Whieunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_VARhic
            // 
            this.lbl_VARhic.AutoSize = true;
            this.lbl_VARhic.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhic.Location = new System.Drawing.Point(32, 160);
            this.lbl_VARhic.Name = "lbl_VARhic";
            this.lbl_VARhic.Size = new System.Drawing.Size(153, 24);
            this.lbl_VARhic.TabIndex = 136;
            this.lbl_VARhic.Text = "Reactive Energy:";
            this.lbl_VARhic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhQ2
            // 
            this.lbl_WhQ2.BackColor = System.Drawing.Color.Black;
            this.lbl_WhQ2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_WhQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhQ2.ForeColor = System.Drawing.Color.Lime;
            this.lbl_WhQ2.Location = new System.Drawing.Point(558, 67);
            this.lbl_WhQ2.Name = "lbl_WhQ2";
            this.lbl_WhQ2.Size = new System.Drawing.Size(125, 23);
            this.lbl_WhQ2.TabIndex = 135;
            this.lbl_WhQ2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhQ3
            // 
            this.lbl_WhQ3.BackColor = System.Drawing.Color.Black;
            this.lbl_WhQ3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_WhQ3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhQ3.ForeColor = System.Drawing.Color.Lime;
            this.lbl_WhQ3.Location = new System.Drawing.Point(417, 67);
            this.lbl_WhQ3.Name = "lbl_WhQ3";
            this.lbl_WhQ3.Size = new System.Drawing.Size(125, 23);
            this.lbl_WhQ3.TabIndex = 134;
            this.lbl_WhQ3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhQ4
            // 
            this.lbl_WhQ4.BackColor = System.Drawing.Color.Black;
            this.lbl_WhQ4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_WhQ4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhQ4.ForeColor = System.Drawing.Color.Lime;
            this.lbl_WhQ4.Location = new System.Drawing.Point(238, 67);
            this.lbl_WhQ4.Name = "lbl_WhQ4";
            this.lbl_WhQ4.Size = new System.Drawing.Size(125, 23);
            this.lbl_WhQ4.TabIndex = 133;
            this.lbl_WhQ4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhQ1
            // 
            this.lbl_WhQ1.BackColor = System.Drawing.Color.Black;
            this.lbl_WhQ1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_WhQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhQ1.ForeColor = System.Drawing.Color.Lime;
            this.lbl_WhQ1.Location = new System.Drawing.Point(102, 67);
            this.lbl_WhQ1.Name = "lbl_WhQ1";
            this.lbl_WhQ1.Size = new System.Drawing.Size(125, 23);
            this.lbl_WhQ1.TabIndex = 132;
            this.lbl_WhQ1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whie
            // 
            this.lbl_Whie.AutoSize = true;
            this.lbl_Whie.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whie.Location = new System.Drawing.Point(48, 32);
            this.lbl_Whie.Name = "lbl_Whie";
            this.lbl_Whie.Size = new System.Drawing.Size(132, 24);
            this.lbl_Whie.TabIndex = 131;
            this.lbl_Whie.Text = "Active Energy:";
            this.lbl_Whie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhcap
            // 
            this.lbl_VARhcap.BackColor = System.Drawing.Color.Black;
            this.lbl_VARhcap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARhcap.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhcap.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARhcap.Location = new System.Drawing.Point(470, 160);
            this.lbl_VARhcap.Name = "lbl_VARhcap";
            this.lbl_VARhcap.Size = new System.Drawing.Size(125, 23);
            this.lbl_VARhcap.TabIndex = 130;
            this.lbl_VARhcap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhind
            // 
            this.lbl_VARhind.BackColor = System.Drawing.Color.Black;
            this.lbl_VARhind.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARhind.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhind.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARhind.Location = new System.Drawing.Point(206, 159);
            this.lbl_VARhind.Name = "lbl_VARhind";
            this.lbl_VARhind.Size = new System.Drawing.Size(125, 23);
            this.lbl_VARhind.TabIndex = 129;
            this.lbl_VARhind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whetot
            // 
            this.lbl_Whetot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whetot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whetot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whetot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whetot.Location = new System.Drawing.Point(470, 38);
            this.lbl_Whetot.Name = "lbl_Whetot";
            this.lbl_Whetot.Size = new System.Drawing.Size(125, 23);
            this.lbl_Whetot.TabIndex = 128;
            this.lbl_Whetot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whitot
            // 
            this.lbl_Whitot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whitot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whitot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whitot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whitot.Location = new System.Drawing.Point(206, 38);
            this.lbl_Whitot.Name = "lbl_Whitot";
            this.lbl_Whitot.Size = new System.Drawing.Size(125, 23);
            this.lbl_Whitot.TabIndex = 127;
            this.lbl_Whitot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_line
            // 
            this.lbl_line.BackColor = System.Drawing.Color.Black;
            this.lbl_line.Location = new System.Drawing.Point(40, 107);
            this.lbl_line.Name = "lbl_line";
            this.lbl_line.Size = new System.Drawing.Size(680, 2);
            this.lbl_line.TabIndex = 149;
            this.lbl_line.Text = "label3";
            // 
            // gb_BasicDemandEnergy
            // 
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARdunits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAdunits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Wdunits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARdtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAdtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Wdtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.label1);
            this.gb_BasicDemandEnergy.Controls.Add(this.label2);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Wd);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARhunits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAhunits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Whunits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_IdmdUnits);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARh);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARhtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARhc);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARhb);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VARha);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAh);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAhtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAhc);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAhb);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_VAha);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Wh);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Whtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Whc);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Whb);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Wha);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Idmd);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_3Ph);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_C);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_B);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_A);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Idmdtot);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Idmdc);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Idmdb);
            this.gb_BasicDemandEnergy.Controls.Add(this.lbl_Idmda);
            this.gb_BasicDemandEnergy.Location = new System.Drawing.Point(0, 0);
            this.gb_BasicDemandEnergy.Name = "gb_BasicDemandEnergy";
            this.gb_BasicDemandEnergy.Size = new System.Drawing.Size(784, 296);
            this.gb_BasicDemandEnergy.TabIndex = 129;
            this.gb_BasicDemandEnergy.TabStop = false;
            this.gb_BasicDemandEnergy.Text = "Basic Demand / Energy";
            // 
            // lbl_VARdunits
            // 
            this.lbl_VARdunits.AutoSize = true;
            this.lbl_VARdunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARdunits.Location = new System.Drawing.Point(704, 152);
            this.lbl_VARdunits.Name = "lbl_VARdunits";
            this.lbl_VARdunits.Size = new System.Drawing.Size(49, 24);
            this.lbl_VARdunits.TabIndex = 149;
            this.lbl_VARdunits.Text = "VAR";
            this.lbl_VARdunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_VAdunits
            // 
            this.lbl_VAdunits.AutoSize = true;
            this.lbl_VAdunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAdunits.Location = new System.Drawing.Point(704, 116);
            this.lbl_VAdunits.Name = "lbl_VAdunits";
            this.lbl_VAdunits.Size = new System.Drawing.Size(36, 24);
            this.lbl_VAdunits.TabIndex = 148;
            this.lbl_VAdunits.Text = "VA";
            this.lbl_VAdunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Wdunits
            // 
            this.lbl_Wdunits.AutoSize = true;
            this.lbl_Wdunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wdunits.Location = new System.Drawing.Point(704, 76);
            this.lbl_Wdunits.Name = "lbl_Wdunits";
            this.lbl_Wdunits.Size = new System.Drawing.Size(28, 24);
            this.lbl_Wdunits.TabIndex = 147;
            this.lbl_Wdunits.Text = "W";
            this.lbl_Wdunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_VARdtot
            // 
            this.lbl_VARdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_VARdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARdtot.Location = new System.Drawing.Point(568, 152);
            this.lbl_VARdtot.Name = "lbl_VARdtot";
            this.lbl_VARdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_VARdtot.TabIndex = 146;
            this.lbl_VARdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VAdtot
            // 
            this.lbl_VAdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_VAdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VAdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VAdtot.Location = new System.Drawing.Point(568, 116);
            this.lbl_VAdtot.Name = "lbl_VAdtot";
            this.lbl_VAdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_VAdtot.TabIndex = 145;
            this.lbl_VAdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Wdtot
            // 
            this.lbl_Wdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Wdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Wdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Wdtot.Location = new System.Drawing.Point(568, 76);
            this.lbl_Wdtot.Name = "lbl_Wdtot";
            this.lbl_Wdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Wdtot.TabIndex = 144;
            this.lbl_Wdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 24);
            this.label1.TabIndex = 143;
            this.label1.Text = "Reactive Pwr Dmd:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-3, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 24);
            this.label2.TabIndex = 142;
            this.label2.Text = "Apparent Pwr Dmd:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Wd
            // 
            this.lbl_Wd.AutoSize = true;
            this.lbl_Wd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wd.Location = new System.Drawing.Point(23, 75);
            this.lbl_Wd.Name = "lbl_Wd";
            this.lbl_Wd.Size = new System.Drawing.Size(148, 24);
            this.lbl_Wd.TabIndex = 141;
            this.lbl_Wd.Text = "Active Pwr Dmd:";
            this.lbl_Wd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhunits
            // 
            this.lbl_VARhunits.AutoSize = true;
            this.lbl_VARhunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhunits.Location = new System.Drawing.Point(704, 266);
            this.lbl_VARhunits.Name = "lbl_VARhunits";
            this.lbl_VARhunits.Size = new System.Drawing.Size(60, 24);
            this.lbl_VARhunits.TabIndex = 140;
            this.lbl_VARhunits.Text = "VARh";
            this.lbl_VARhunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_VAhunits
            // 
            this.lbl_VAhunits.AutoSize = true;
            this.lbl_VAhunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAhunits.Location = new System.Drawing.Point(704, 230);
            this.lbl_VAhunits.Name = "lbl_VAhunits";
            this.lbl_VAhunits.Size = new System.Drawing.Size(47, 24);
            this.lbl_VAhunits.TabIndex = 139;
            this.lbl_VAhunits.Text = "VAh";
            this.lbl_VAhunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Whunits
            // 
            this.lbl_Whunits.AutoSize = true;
            this.lbl_Whunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whunits.Location = new System.Drawing.Point(704, 190);
            this.lbl_Whunits.Name = "lbl_Whunits";
            this.lbl_Whunits.Size = new System.Drawing.Size(39, 24);
            this.lbl_Whunits.TabIndex = 138;
            this.lbl_Whunits.Text = "Wh";
            this.lbl_Whunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_IdmdUnits
            // 
            this.lbl_IdmdUnits.AutoSize = true;
            this.lbl_IdmdUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IdmdUnits.Location = new System.Drawing.Point(704, 42);
            this.lbl_IdmdUnits.Name = "lbl_IdmdUnits";
            this.lbl_IdmdUnits.Size = new System.Drawing.Size(23, 24);
            this.lbl_IdmdUnits.TabIndex = 137;
            this.lbl_IdmdUnits.Text = "A";
            this.lbl_IdmdUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_IdmdUnits.Visible = false;
            // 
            // lbl_VARh
            // 
            this.lbl_VARh.AutoSize = true;
            this.lbl_VARh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARh.Location = new System.Drawing.Point(16, 265);
            this.lbl_VARh.Name = "lbl_VARh";
            this.lbl_VARh.Size = new System.Drawing.Size(153, 24);
            this.lbl_VARh.TabIndex = 136;
            this.lbl_VARh.Text = "Reactive Energy:";
            this.lbl_VARh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhtot
            // 
            this.lbl_VARhtot.BackColor = System.Drawing.Color.Black;
            this.lbl_VARhtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARhtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARhtot.Location = new System.Drawing.Point(568, 266);
            this.lbl_VARhtot.Name = "lbl_VARhtot";
            this.lbl_VARhtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_VARhtot.TabIndex = 135;
            this.lbl_VARhtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhc
            // 
            this.lbl_VARhc.BackColor = System.Drawing.Color.Black;
            this.lbl_VARhc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARhc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARhc.Location = new System.Drawing.Point(432, 266);
            this.lbl_VARhc.Name = "lbl_VARhc";
            this.lbl_VARhc.Size = new System.Drawing.Size(130, 23);
            this.lbl_VARhc.TabIndex = 134;
            this.lbl_VARhc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARhb
            // 
            this.lbl_VARhb.BackColor = System.Drawing.Color.Black;
            this.lbl_VARhb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARhb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARhb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARhb.Location = new System.Drawing.Point(297, 266);
            this.lbl_VARhb.Name = "lbl_VARhb";
            this.lbl_VARhb.Size = new System.Drawing.Size(130, 23);
            this.lbl_VARhb.TabIndex = 133;
            this.lbl_VARhb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VARha
            // 
            this.lbl_VARha.BackColor = System.Drawing.Color.Black;
            this.lbl_VARha.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VARha.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VARha.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VARha.Location = new System.Drawing.Point(162, 266);
            this.lbl_VARha.Name = "lbl_VARha";
            this.lbl_VARha.Size = new System.Drawing.Size(130, 23);
            this.lbl_VARha.TabIndex = 132;
            this.lbl_VARha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VAh
            // 
            this.lbl_VAh.AutoSize = true;
            this.lbl_VAh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAh.Location = new System.Drawing.Point(11, 229);
            this.lbl_VAh.Name = "lbl_VAh";
            this.lbl_VAh.Size = new System.Drawing.Size(158, 24);
            this.lbl_VAh.TabIndex = 131;
            this.lbl_VAh.Text = "Apparent Energy:";
            this.lbl_VAh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VAhtot
            // 
            this.lbl_VAhtot.BackColor = System.Drawing.Color.Black;
            this.lbl_VAhtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VAhtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAhtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VAhtot.Location = new System.Drawing.Point(568, 230);
            this.lbl_VAhtot.Name = "lbl_VAhtot";
            this.lbl_VAhtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_VAhtot.TabIndex = 130;
            this.lbl_VAhtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VAhc
            // 
            this.lbl_VAhc.BackColor = System.Drawing.Color.Black;
            this.lbl_VAhc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VAhc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAhc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VAhc.Location = new System.Drawing.Point(432, 230);
            this.lbl_VAhc.Name = "lbl_VAhc";
            this.lbl_VAhc.Size = new System.Drawing.Size(130, 23);
            this.lbl_VAhc.TabIndex = 129;
            this.lbl_VAhc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VAhb
            // 
            this.lbl_VAhb.BackColor = System.Drawing.Color.Black;
            this.lbl_VAhb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VAhb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAhb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VAhb.Location = new System.Drawing.Point(297, 230);
            this.lbl_VAhb.Name = "lbl_VAhb";
            this.lbl_VAhb.Size = new System.Drawing.Size(130, 23);
            this.lbl_VAhb.TabIndex = 128;
            this.lbl_VAhb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VAha
            // 
            this.lbl_VAha.BackColor = System.Drawing.Color.Black;
            this.lbl_VAha.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VAha.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VAha.ForeColor = System.Drawing.Color.Lime;
            this.lbl_VAha.Location = new System.Drawing.Point(162, 230);
            this.lbl_VAha.Name = "lbl_VAha";
            this.lbl_VAha.Size = new System.Drawing.Size(130, 23);
            this.lbl_VAha.TabIndex = 127;
            this.lbl_VAha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Wh
            // 
            this.lbl_Wh.AutoSize = true;
            this.lbl_Wh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wh.Location = new System.Drawing.Point(37, 189);
            this.lbl_Wh.Name = "lbl_Wh";
            this.lbl_Wh.Size = new System.Drawing.Size(132, 24);
            this.lbl_Wh.TabIndex = 126;
            this.lbl_Wh.Text = "Active Energy:";
            this.lbl_Wh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whtot
            // 
            this.lbl_Whtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whtot.Location = new System.Drawing.Point(568, 190);
            this.lbl_Whtot.Name = "lbl_Whtot";
            this.lbl_Whtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whtot.TabIndex = 125;
            this.lbl_Whtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whc
            // 
            this.lbl_Whc.BackColor = System.Drawing.Color.Black;
            this.lbl_Whc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whc.Location = new System.Drawing.Point(432, 190);
            this.lbl_Whc.Name = "lbl_Whc";
            this.lbl_Whc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whc.TabIndex = 124;
            this.lbl_Whc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whb
            // 
            this.lbl_Whb.BackColor = System.Drawing.Color.Black;
            this.lbl_Whb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whb.Location = new System.Drawing.Point(297, 190);
            this.lbl_Whb.Name = "lbl_Whb";
            this.lbl_Whb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whb.TabIndex = 123;
            this.lbl_Whb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Wha
            // 
            this.lbl_Wha.BackColor = System.Drawing.Color.Black;
            this.lbl_Wha.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Wha.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wha.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Wha.Location = new System.Drawing.Point(162, 190);
            this.lbl_Wha.Name = "lbl_Wha";
            this.lbl_Wha.Size = new System.Drawing.Size(130, 23);
            this.lbl_Wha.TabIndex = 122;
            this.lbl_Wha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Idmd
            // 
            this.lbl_Idmd.AutoSize = true;
            this.lbl_Idmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Idmd.Location = new System.Drawing.Point(15, 41);
            this.lbl_Idmd.Name = "lbl_Idmd";
            this.lbl_Idmd.Size = new System.Drawing.Size(154, 24);
            this.lbl_Idmd.TabIndex = 121;
            this.lbl_Idmd.Text = "Current Demand:";
            this.lbl_Idmd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Idmd.Visible = false;
            // 
            // lbl_3Ph
            // 
            this.lbl_3Ph.AutoSize = true;
            this.lbl_3Ph.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_3Ph.Location = new System.Drawing.Point(592, 9);
            this.lbl_3Ph.Name = "lbl_3Ph";
            this.lbl_3Ph.Size = new System.Drawing.Size(75, 24);
            this.lbl_3Ph.TabIndex = 120;
            this.lbl_3Ph.Text = "Tot/Avg";
            this.lbl_3Ph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C.Location = new System.Drawing.Point(472, 9);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(23, 24);
            this.lbl_C.TabIndex = 119;
            this.lbl_C.Text = "C";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_B.Location = new System.Drawing.Point(344, 9);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(22, 24);
            this.lbl_B.TabIndex = 118;
            this.lbl_B.Text = "B";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(216, 9);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(23, 24);
            this.lbl_A.TabIndex = 117;
            this.lbl_A.Text = "A";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Idmdtot
            // 
            this.lbl_Idmdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Idmdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Idmdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Idmdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Idmdtot.Location = new System.Drawing.Point(568, 42);
            this.lbl_Idmdtot.Name = "lbl_Idmdtot";
            this.lbl_Idmdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Idmdtot.TabIndex = 116;
            this.lbl_Idmdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Idmdc
            // 
            this.lbl_Idmdc.BackColor = System.Drawing.Color.Black;
            this.lbl_Idmdc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Idmdc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Idmdc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Idmdc.Location = new System.Drawing.Point(432, 42);
            this.lbl_Idmdc.Name = "lbl_Idmdc";
            this.lbl_Idmdc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Idmdc.TabIndex = 115;
            this.lbl_Idmdc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Idmdb
            // 
            this.lbl_Idmdb.BackColor = System.Drawing.Color.Black;
            this.lbl_Idmdb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Idmdb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Idmdb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Idmdb.Location = new System.Drawing.Point(297, 42);
            this.lbl_Idmdb.Name = "lbl_Idmdb";
            this.lbl_Idmdb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Idmdb.TabIndex = 114;
            this.lbl_Idmdb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Idmda
            // 
            this.lbl_Idmda.BackColor = System.Drawing.Color.Black;
            this.lbl_Idmda.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Idmda.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Idmda.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Idmda.Location = new System.Drawing.Point(162, 42);
            this.lbl_Idmda.Name = "lbl_Idmda";
            this.lbl_Idmda.Size = new System.Drawing.Size(130, 23);
            this.lbl_Idmda.TabIndex = 113;
            this.lbl_Idmda.Tag = "";
            this.lbl_Idmda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chk_ReportSecondaries
            // 
            this.chk_ReportSecondaries.AutoSize = true;
            this.chk_ReportSecondaries.Location = new System.Drawing.Point(176, 320);
            this.chk_ReportSecondaries.Name = "chk_ReportSecondaries";
            this.chk_ReportSecondaries.Size = new System.Drawing.Size(125, 17);
            this.chk_ReportSecondaries.TabIndex = 130;
            this.chk_ReportSecondaries.Text = "View as Secondaries";
            this.chk_ReportSecondaries.UseVisualStyleBackColor = true;
            this.chk_ReportSecondaries.CheckedChanged += new System.EventHandler(this.chk_ReportSecondaries_CheckedChanged);
            // 
            // StartStopDataLoggingButton
            // 
            this.StartStopDataLoggingButton.Location = new System.Drawing.Point(442, 312);
            this.StartStopDataLoggingButton.Name = "StartStopDataLoggingButton";
            this.StartStopDataLoggingButton.Size = new System.Drawing.Size(109, 23);
            this.StartStopDataLoggingButton.TabIndex = 131;
            this.StartStopDataLoggingButton.Text = "Start Data Logging";
            this.StartStopDataLoggingButton.UseVisualStyleBackColor = true;
            this.StartStopDataLoggingButton.Click += new System.EventHandler(this.StartStopDataLogginButton_Click);
            // 
            // DemandEnergyValuesAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.StartStopDataLoggingButton);
            this.Controls.Add(this.chk_ReportSecondaries);
            this.Controls.Add(this.gb_BasicDemandEnergy);
            this.Controls.Add(this.gb_AdvancedEnergy);
            this.Controls.Add(this.btn_AdvancedEnergy);
            this.Controls.Add(this.btn_ResetEnergies);
            this.Name = "DemandEnergyValuesAC";
            this.Size = new System.Drawing.Size(787, 591);
            this.Load += new System.EventHandler(this.DemandEnergyValues_Load);
            this.Enter += new System.EventHandler(this.DemandEnergyValues_Enter);
            this.gb_AdvancedEnergy.ResumeLayout(false);
            this.gb_AdvancedEnergy.PerformLayout();
            this.gb_BasicDemandEnergy.ResumeLayout(false);
            this.gb_BasicDemandEnergy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer tmr_Basic;
        private System.Windows.Forms.Button btn_ResetEnergies;
        private System.Windows.Forms.Button btn_AdvancedEnergy;
        private System.Windows.Forms.GroupBox gb_AdvancedEnergy;
        private System.Windows.Forms.Label lbl_TotalVARh;
        private System.Windows.Forms.Label lbl_TotalWh;
        private System.Windows.Forms.Label lbl_VARQ2;
        private System.Windows.Forms.Label lbl_VARQ3;
        private System.Windows.Forms.Label lbl_VARQ4;
        private System.Windows.Forms.Label lbl_VARQ1;
        private System.Windows.Forms.Label lbl_Capacitivee;
        private System.Windows.Forms.Label lbl_Inductivee;
        private System.Windows.Forms.Label lbl_Capacitivei;
        private System.Windows.Forms.Label lbl_Inductivei;
        private System.Windows.Forms.Label lbl_Export;
        private System.Windows.Forms.Label lbl_Import;
        private System.Windows.Forms.Label lbl_VARhicunits;
        private System.Windows.Forms.Label lbl_Whieunits;
        private System.Windows.Forms.Label lbl_VARhic;
        private System.Windows.Forms.Label lbl_WhQ2;
        private System.Windows.Forms.Label lbl_WhQ3;
        private System.Windows.Forms.Label lbl_WhQ4;
        private System.Windows.Forms.Label lbl_WhQ1;
        private System.Windows.Forms.Label lbl_Whie;
        private System.Windows.Forms.Label lbl_VARhcap;
        private System.Windows.Forms.Label lbl_VARhind;
        private System.Windows.Forms.Label lbl_Whetot;
        private System.Windows.Forms.Label lbl_Whitot;
        private System.Windows.Forms.Label lbl_line;
        private System.Windows.Forms.GroupBox gb_BasicDemandEnergy;
        private System.Windows.Forms.Label lbl_VARdunits;
        private System.Windows.Forms.Label lbl_VAdunits;
        private System.Windows.Forms.Label lbl_Wdunits;
        private System.Windows.Forms.Label lbl_VARdtot;
        private System.Windows.Forms.Label lbl_VAdtot;
        private System.Windows.Forms.Label lbl_Wdtot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_Wd;
        private System.Windows.Forms.Label lbl_VARhunits;
        private System.Windows.Forms.Label lbl_VAhunits;
        private System.Windows.Forms.Label lbl_Whunits;
        private System.Windows.Forms.Label lbl_IdmdUnits;
        private System.Windows.Forms.Label lbl_VARh;
        private System.Windows.Forms.Label lbl_VARhtot;
        private System.Windows.Forms.Label lbl_VARhc;
        private System.Windows.Forms.Label lbl_VARhb;
        private System.Windows.Forms.Label lbl_VARha;
        private System.Windows.Forms.Label lbl_VAh;
        private System.Windows.Forms.Label lbl_VAhtot;
        private System.Windows.Forms.Label lbl_VAhc;
        private System.Windows.Forms.Label lbl_VAhb;
        private System.Windows.Forms.Label lbl_VAha;
        private System.Windows.Forms.Label lbl_Wh;
        private System.Windows.Forms.Label lbl_Whtot;
        private System.Windows.Forms.Label lbl_Whc;
        private System.Windows.Forms.Label lbl_Whb;
        private System.Windows.Forms.Label lbl_Wha;
        private System.Windows.Forms.Label lbl_Idmd;
        private System.Windows.Forms.Label lbl_3Ph;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_Idmdtot;
        private System.Windows.Forms.Label lbl_Idmdc;
        private System.Windows.Forms.Label lbl_Idmdb;
        private System.Windows.Forms.Label lbl_Idmda;
        private System.Windows.Forms.CheckBox chk_ReportSecondaries;
        private System.Windows.Forms.Button StartStopDataLoggingButton;
    }
}
