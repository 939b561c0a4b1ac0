namespace NorvaZa
{
    partial class ElectricalCalibrationCtrlDC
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
            this.lbl_QaOffset = new System.Windows.Forms.Label();
            this.lbl_QOffset = new System.Windows.Forms.Label();
            this.lbl_QaGain = new System.Windows.Forms.Label();
            this.lbl_QGain = new System.Windows.Forms.Label();
            this.lbl_WaOffset = new System.Windows.Forms.Label();
            this.lbl_WOffset = new System.Windows.Forms.Label();
            this.lbl_WaGain = new System.Windows.Forms.Label();
            this.lbl_WGain = new System.Windows.Forms.Label();
            this.lbl_IaOffset = new System.Windows.Forms.Label();
            this.lbl_IOffset = new System.Windows.Forms.Label();
            this.lbl_IaGain = new System.Windows.Forms.Label();
            this.lbl_IGain = new System.Windows.Forms.Label();
            this.lbl_VaOffset = new System.Windows.Forms.Label();
            this.lbl_VOffset = new System.Windows.Forms.Label();
            this.lbl_VaGain = new System.Windows.Forms.Label();
            this.lbl_VGain = new System.Windows.Forms.Label();
            this.btn_Measure = new System.Windows.Forms.Button();
            this.lbl_TopDescription = new System.Windows.Forms.Label();
            this.lbl_Q = new System.Windows.Forms.Label();
            this.lbl_Qa = new System.Windows.Forms.Label();
            this.lbl_P = new System.Windows.Forms.Label();
            this.lbl_Pa = new System.Windows.Forms.Label();
            this.lbl_F = new System.Windows.Forms.Label();
            this.lbl_Fa = new System.Windows.Forms.Label();
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_Ia = new System.Windows.Forms.Label();
            this.lbl_Vln = new System.Windows.Forms.Label();
            this.lbl_Vlna = new System.Windows.Forms.Label();
            this.btn_Next = new System.Windows.Forms.Button();
            this.lbl_VoltageSetting = new System.Windows.Forms.Label();
            this.lbl_PhCalibA = new System.Windows.Forms.Label();
            this.lbl_PhaseCalibration = new System.Windows.Forms.Label();
            this.lbl_CurrentSetting = new System.Windows.Forms.Label();
            this.lbl_Vset = new System.Windows.Forms.Label();
            this.lbl_ISet = new System.Windows.Forms.Label();
            this.lbl_Set = new System.Windows.Forms.Label();
            this.lbl_MEAType = new System.Windows.Forms.Label();
            this.lbl_MEAType_msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_QaOffset
            // 
            this.lbl_QaOffset.BackColor = System.Drawing.Color.Silver;
            this.lbl_QaOffset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_QaOffset.ForeColor = System.Drawing.Color.Blue;
            this.lbl_QaOffset.Location = new System.Drawing.Point(262, 564);
            this.lbl_QaOffset.Name = "lbl_QaOffset";
            this.lbl_QaOffset.Size = new System.Drawing.Size(100, 23);
            this.lbl_QaOffset.TabIndex = 192;
            this.lbl_QaOffset.Text = "QaOffset";
            this.lbl_QaOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_QOffset
            // 
            this.lbl_QOffset.AutoSize = true;
            this.lbl_QOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_QOffset.Location = new System.Drawing.Point(111, 569);
            this.lbl_QOffset.Name = "lbl_QOffset";
            this.lbl_QOffset.Size = new System.Drawing.Size(143, 13);
            this.lbl_QOffset.TabIndex = 191;
            this.lbl_QOffset.Text = "Reactive Power  Offset:";
            this.lbl_QOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_QaGain
            // 
            this.lbl_QaGain.BackColor = System.Drawing.Color.Silver;
            this.lbl_QaGain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_QaGain.ForeColor = System.Drawing.Color.Blue;
            this.lbl_QaGain.Location = new System.Drawing.Point(262, 531);
            this.lbl_QaGain.Name = "lbl_QaGain";
            this.lbl_QaGain.Size = new System.Drawing.Size(100, 23);
            this.lbl_QaGain.TabIndex = 188;
            this.lbl_QaGain.Text = "QaGain";
            this.lbl_QaGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_QGain
            // 
            this.lbl_QGain.AutoSize = true;
            this.lbl_QGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_QGain.Location = new System.Drawing.Point(123, 536);
            this.lbl_QGain.Name = "lbl_QGain";
            this.lbl_QGain.Size = new System.Drawing.Size(131, 13);
            this.lbl_QGain.TabIndex = 187;
            this.lbl_QGain.Text = "Reactive Power Gain:";
            this.lbl_QGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WaOffset
            // 
            this.lbl_WaOffset.BackColor = System.Drawing.Color.Silver;
            this.lbl_WaOffset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_WaOffset.ForeColor = System.Drawing.Color.Blue;
            this.lbl_WaOffset.Location = new System.Drawing.Point(262, 492);
            this.lbl_WaOffset.Name = "lbl_WaOffset";
            this.lbl_WaOffset.Size = new System.Drawing.Size(100, 23);
            this.lbl_WaOffset.TabIndex = 184;
            this.lbl_WaOffset.Text = "WaOffset";
            this.lbl_WaOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WOffset
            // 
            this.lbl_WOffset.AutoSize = true;
            this.lbl_WOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WOffset.Location = new System.Drawing.Point(130, 497);
            this.lbl_WOffset.Name = "lbl_WOffset";
            this.lbl_WOffset.Size = new System.Drawing.Size(124, 13);
            this.lbl_WOffset.TabIndex = 183;
            this.lbl_WOffset.Text = "Active Power Offset:";
            this.lbl_WOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WaGain
            // 
            this.lbl_WaGain.BackColor = System.Drawing.Color.Silver;
            this.lbl_WaGain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_WaGain.ForeColor = System.Drawing.Color.Blue;
            this.lbl_WaGain.Location = new System.Drawing.Point(262, 459);
            this.lbl_WaGain.Name = "lbl_WaGain";
            this.lbl_WaGain.Size = new System.Drawing.Size(100, 23);
            this.lbl_WaGain.TabIndex = 180;
            this.lbl_WaGain.Text = "WaGain";
            this.lbl_WaGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WGain
            // 
            this.lbl_WGain.AutoSize = true;
            this.lbl_WGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WGain.Location = new System.Drawing.Point(138, 464);
            this.lbl_WGain.Name = "lbl_WGain";
            this.lbl_WGain.Size = new System.Drawing.Size(116, 13);
            this.lbl_WGain.TabIndex = 179;
            this.lbl_WGain.Text = "Active Power Gain:";
            this.lbl_WGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IaOffset
            // 
            this.lbl_IaOffset.BackColor = System.Drawing.Color.Silver;
            this.lbl_IaOffset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IaOffset.ForeColor = System.Drawing.Color.Blue;
            this.lbl_IaOffset.Location = new System.Drawing.Point(262, 422);
            this.lbl_IaOffset.Name = "lbl_IaOffset";
            this.lbl_IaOffset.Size = new System.Drawing.Size(100, 23);
            this.lbl_IaOffset.TabIndex = 176;
            this.lbl_IaOffset.Text = "IaOffset";
            this.lbl_IaOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IOffset
            // 
            this.lbl_IOffset.AutoSize = true;
            this.lbl_IOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IOffset.Location = new System.Drawing.Point(164, 427);
            this.lbl_IOffset.Name = "lbl_IOffset";
            this.lbl_IOffset.Size = new System.Drawing.Size(90, 13);
            this.lbl_IOffset.TabIndex = 175;
            this.lbl_IOffset.Text = "Current Offset:";
            this.lbl_IOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IaGain
            // 
            this.lbl_IaGain.BackColor = System.Drawing.Color.Silver;
            this.lbl_IaGain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IaGain.ForeColor = System.Drawing.Color.Blue;
            this.lbl_IaGain.Location = new System.Drawing.Point(262, 389);
            this.lbl_IaGain.Name = "lbl_IaGain";
            this.lbl_IaGain.Size = new System.Drawing.Size(100, 23);
            this.lbl_IaGain.TabIndex = 172;
            this.lbl_IaGain.Text = "IaGain";
            this.lbl_IaGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IGain
            // 
            this.lbl_IGain.AutoSize = true;
            this.lbl_IGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IGain.Location = new System.Drawing.Point(172, 394);
            this.lbl_IGain.Name = "lbl_IGain";
            this.lbl_IGain.Size = new System.Drawing.Size(82, 13);
            this.lbl_IGain.TabIndex = 171;
            this.lbl_IGain.Text = "Current Gain:";
            this.lbl_IGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VaOffset
            // 
            this.lbl_VaOffset.BackColor = System.Drawing.Color.Silver;
            this.lbl_VaOffset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VaOffset.ForeColor = System.Drawing.Color.Blue;
            this.lbl_VaOffset.Location = new System.Drawing.Point(262, 350);
            this.lbl_VaOffset.Name = "lbl_VaOffset";
            this.lbl_VaOffset.Size = new System.Drawing.Size(100, 23);
            this.lbl_VaOffset.TabIndex = 168;
            this.lbl_VaOffset.Text = "VaOffset";
            this.lbl_VaOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VOffset
            // 
            this.lbl_VOffset.AutoSize = true;
            this.lbl_VOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VOffset.Location = new System.Drawing.Point(162, 355);
            this.lbl_VOffset.Name = "lbl_VOffset";
            this.lbl_VOffset.Size = new System.Drawing.Size(92, 13);
            this.lbl_VOffset.TabIndex = 167;
            this.lbl_VOffset.Text = "Voltage Offset:";
            this.lbl_VOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VaGain
            // 
            this.lbl_VaGain.BackColor = System.Drawing.Color.Silver;
            this.lbl_VaGain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_VaGain.ForeColor = System.Drawing.Color.Blue;
            this.lbl_VaGain.Location = new System.Drawing.Point(262, 317);
            this.lbl_VaGain.Name = "lbl_VaGain";
            this.lbl_VaGain.Size = new System.Drawing.Size(100, 23);
            this.lbl_VaGain.TabIndex = 164;
            this.lbl_VaGain.Text = "VaGain";
            this.lbl_VaGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_VGain
            // 
            this.lbl_VGain.AutoSize = true;
            this.lbl_VGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VGain.Location = new System.Drawing.Point(170, 322);
            this.lbl_VGain.Name = "lbl_VGain";
            this.lbl_VGain.Size = new System.Drawing.Size(84, 13);
            this.lbl_VGain.TabIndex = 163;
            this.lbl_VGain.Text = "Voltage Gain:";
            this.lbl_VGain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Measure
            // 
            this.btn_Measure.Location = new System.Drawing.Point(205, 73);
            this.btn_Measure.Name = "btn_Measure";
            this.btn_Measure.Size = new System.Drawing.Size(100, 23);
            this.btn_Measure.TabIndex = 162;
            this.btn_Measure.Text = "Measure";
            this.btn_Measure.UseVisualStyleBackColor = true;
            this.btn_Measure.Click += new System.EventHandler(this.btn_Measure_Click);
            // 
            // lbl_TopDescription
            // 
            this.lbl_TopDescription.AutoSize = true;
            this.lbl_TopDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TopDescription.Location = new System.Drawing.Point(5, 57);
            this.lbl_TopDescription.Name = "lbl_TopDescription";
            this.lbl_TopDescription.Size = new System.Drawing.Size(175, 39);
            this.lbl_TopDescription.TabIndex = 161;
            this.lbl_TopDescription.Text = "After setting, click Measure.\r\nWait 2-3s, for Next to enable.\r\nClick Next or wait 10s.";
            // 
            // lbl_Q
            // 
            this.lbl_Q.AutoSize = true;
            this.lbl_Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Q.Location = new System.Drawing.Point(153, 275);
            this.lbl_Q.Name = "lbl_Q";
            this.lbl_Q.Size = new System.Drawing.Size(101, 13);
            this.lbl_Q.TabIndex = 160;
            this.lbl_Q.Text = "Reactive Power:";
            this.lbl_Q.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Qa
            // 
            this.lbl_Qa.BackColor = System.Drawing.Color.Black;
            this.lbl_Qa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Qa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Qa.Location = new System.Drawing.Point(262, 270);
            this.lbl_Qa.Name = "lbl_Qa";
            this.lbl_Qa.Size = new System.Drawing.Size(100, 23);
            this.lbl_Qa.TabIndex = 157;
            this.lbl_Qa.Text = "lbl_Qa";
            this.lbl_Qa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_P
            // 
            this.lbl_P.AutoSize = true;
            this.lbl_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P.Location = new System.Drawing.Point(168, 237);
            this.lbl_P.Name = "lbl_P";
            this.lbl_P.Size = new System.Drawing.Size(86, 13);
            this.lbl_P.TabIndex = 156;
            this.lbl_P.Text = "Active Power:";
            this.lbl_P.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Pa
            // 
            this.lbl_Pa.BackColor = System.Drawing.Color.Black;
            this.lbl_Pa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pa.Location = new System.Drawing.Point(262, 232);
            this.lbl_Pa.Name = "lbl_Pa";
            this.lbl_Pa.Size = new System.Drawing.Size(100, 23);
            this.lbl_Pa.TabIndex = 153;
            this.lbl_Pa.Text = "lbl_Pa";
            this.lbl_Pa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_F
            // 
            this.lbl_F.AutoSize = true;
            this.lbl_F.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_F.Location = new System.Drawing.Point(184, 200);
            this.lbl_F.Name = "lbl_F";
            this.lbl_F.Size = new System.Drawing.Size(70, 13);
            this.lbl_F.TabIndex = 152;
            this.lbl_F.Text = "Frequency:";
            this.lbl_F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Fa
            // 
            this.lbl_Fa.BackColor = System.Drawing.Color.Black;
            this.lbl_Fa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Fa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Fa.Location = new System.Drawing.Point(262, 195);
            this.lbl_Fa.Name = "lbl_Fa";
            this.lbl_Fa.Size = new System.Drawing.Size(100, 23);
            this.lbl_Fa.TabIndex = 149;
            this.lbl_Fa.Text = "lbl_Fa";
            this.lbl_Fa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I.Location = new System.Drawing.Point(202, 164);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(52, 13);
            this.lbl_I.TabIndex = 148;
            this.lbl_I.Text = "Current:";
            this.lbl_I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Ia
            // 
            this.lbl_Ia.BackColor = System.Drawing.Color.Black;
            this.lbl_Ia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ia.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ia.Location = new System.Drawing.Point(262, 159);
            this.lbl_Ia.Name = "lbl_Ia";
            this.lbl_Ia.Size = new System.Drawing.Size(100, 23);
            this.lbl_Ia.TabIndex = 145;
            this.lbl_Ia.Text = "lbl_Ia";
            this.lbl_Ia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vln
            // 
            this.lbl_Vln.AutoSize = true;
            this.lbl_Vln.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vln.Location = new System.Drawing.Point(176, 124);
            this.lbl_Vln.Name = "lbl_Vln";
            this.lbl_Vln.Size = new System.Drawing.Size(78, 13);
            this.lbl_Vln.TabIndex = 144;
            this.lbl_Vln.Text = "Voltage L-N:";
            this.lbl_Vln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vlna
            // 
            this.lbl_Vlna.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlna.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlna.Location = new System.Drawing.Point(262, 119);
            this.lbl_Vlna.Name = "lbl_Vlna";
            this.lbl_Vlna.Size = new System.Drawing.Size(100, 23);
            this.lbl_Vlna.TabIndex = 138;
            this.lbl_Vlna.Text = "lbl_Vlna";
            this.lbl_Vlna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(325, 73);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(100, 23);
            this.btn_Next.TabIndex = 195;
            this.btn_Next.Text = "Next";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // lbl_VoltageSetting
            // 
            this.lbl_VoltageSetting.AutoSize = true;
            this.lbl_VoltageSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VoltageSetting.Location = new System.Drawing.Point(225, 10);
            this.lbl_VoltageSetting.Name = "lbl_VoltageSetting";
            this.lbl_VoltageSetting.Size = new System.Drawing.Size(50, 13);
            this.lbl_VoltageSetting.TabIndex = 196;
            this.lbl_VoltageSetting.Text = "Voltage";
            // 
            // lbl_PhCalibA
            // 
            this.lbl_PhCalibA.BackColor = System.Drawing.Color.Silver;
            this.lbl_PhCalibA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_PhCalibA.ForeColor = System.Drawing.Color.Blue;
            this.lbl_PhCalibA.Location = new System.Drawing.Point(262, 600);
            this.lbl_PhCalibA.Name = "lbl_PhCalibA";
            this.lbl_PhCalibA.Size = new System.Drawing.Size(100, 23);
            this.lbl_PhCalibA.TabIndex = 198;
            this.lbl_PhCalibA.Text = "PhCalibA";
            this.lbl_PhCalibA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_PhaseCalibration
            // 
            this.lbl_PhaseCalibration.AutoSize = true;
            this.lbl_PhaseCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PhaseCalibration.Location = new System.Drawing.Point(144, 605);
            this.lbl_PhaseCalibration.Name = "lbl_PhaseCalibration";
            this.lbl_PhaseCalibration.Size = new System.Drawing.Size(110, 13);
            this.lbl_PhaseCalibration.TabIndex = 197;
            this.lbl_PhaseCalibration.Text = "Phase Calibration:";
            this.lbl_PhaseCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CurrentSetting
            // 
            this.lbl_CurrentSetting.AutoSize = true;
            this.lbl_CurrentSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CurrentSetting.Location = new System.Drawing.Point(351, 10);
            this.lbl_CurrentSetting.Name = "lbl_CurrentSetting";
            this.lbl_CurrentSetting.Size = new System.Drawing.Size(48, 13);
            this.lbl_CurrentSetting.TabIndex = 201;
            this.lbl_CurrentSetting.Text = "Current";
            // 
            // lbl_Vset
            // 
            this.lbl_Vset.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbl_Vset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vset.ForeColor = System.Drawing.Color.Coral;
            this.lbl_Vset.Location = new System.Drawing.Point(206, 32);
            this.lbl_Vset.Name = "lbl_Vset";
            this.lbl_Vset.Size = new System.Drawing.Size(100, 23);
            this.lbl_Vset.TabIndex = 203;
            this.lbl_Vset.Text = "lbl_Vset";
            this.lbl_Vset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ISet
            // 
            this.lbl_ISet.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbl_ISet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ISet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ISet.ForeColor = System.Drawing.Color.Coral;
            this.lbl_ISet.Location = new System.Drawing.Point(325, 32);
            this.lbl_ISet.Name = "lbl_ISet";
            this.lbl_ISet.Size = new System.Drawing.Size(100, 23);
            this.lbl_ISet.TabIndex = 204;
            this.lbl_ISet.Text = "lbl_ISet";
            this.lbl_ISet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Set
            // 
            this.lbl_Set.AutoSize = true;
            this.lbl_Set.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Set.ForeColor = System.Drawing.Color.Coral;
            this.lbl_Set.Location = new System.Drawing.Point(5, 37);
            this.lbl_Set.Name = "lbl_Set";
            this.lbl_Set.Size = new System.Drawing.Size(131, 13);
            this.lbl_Set.TabIndex = 206;
            this.lbl_Set.Text = "Set Input Values to ->";
            // 
            // lbl_MEAType
            // 
            this.lbl_MEAType.AutoSize = true;
            this.lbl_MEAType.Location = new System.Drawing.Point(84, 10);
            this.lbl_MEAType.Name = "lbl_MEAType";
            this.lbl_MEAType.Size = new System.Drawing.Size(25, 13);
            this.lbl_MEAType.TabIndex = 207;
            this.lbl_MEAType.Text = "758";
            // 
            // lbl_MEAType_msg
            // 
            this.lbl_MEAType_msg.AutoSize = true;
            this.lbl_MEAType_msg.Location = new System.Drawing.Point(8, 10);
            this.lbl_MEAType_msg.Name = "lbl_MEAType_msg";
            this.lbl_MEAType_msg.Size = new System.Drawing.Size(79, 13);
            this.lbl_MEAType_msg.TabIndex = 208;
            this.lbl_MEAType_msg.Text = "MEA Model ID:";
            // 
            // ElectricalCalibrationCtrlDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_MEAType_msg);
            this.Controls.Add(this.lbl_MEAType);
            this.Controls.Add(this.lbl_Set);
            this.Controls.Add(this.lbl_ISet);
            this.Controls.Add(this.lbl_Vset);
            this.Controls.Add(this.lbl_CurrentSetting);
            this.Controls.Add(this.lbl_PhCalibA);
            this.Controls.Add(this.lbl_PhaseCalibration);
            this.Controls.Add(this.lbl_VoltageSetting);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.lbl_QaOffset);
            this.Controls.Add(this.lbl_QOffset);
            this.Controls.Add(this.lbl_QaGain);
            this.Controls.Add(this.lbl_QGain);
            this.Controls.Add(this.lbl_WaOffset);
            this.Controls.Add(this.lbl_WOffset);
            this.Controls.Add(this.lbl_WaGain);
            this.Controls.Add(this.lbl_WGain);
            this.Controls.Add(this.lbl_IaOffset);
            this.Controls.Add(this.lbl_IOffset);
            this.Controls.Add(this.lbl_IaGain);
            this.Controls.Add(this.lbl_IGain);
            this.Controls.Add(this.lbl_VaOffset);
            this.Controls.Add(this.lbl_VOffset);
            this.Controls.Add(this.lbl_VaGain);
            this.Controls.Add(this.lbl_VGain);
            this.Controls.Add(this.btn_Measure);
            this.Controls.Add(this.lbl_TopDescription);
            this.Controls.Add(this.lbl_Q);
            this.Controls.Add(this.lbl_Qa);
            this.Controls.Add(this.lbl_P);
            this.Controls.Add(this.lbl_Pa);
            this.Controls.Add(this.lbl_F);
            this.Controls.Add(this.lbl_Fa);
            this.Controls.Add(this.lbl_I);
            this.Controls.Add(this.lbl_Ia);
            this.Controls.Add(this.lbl_Vln);
            this.Controls.Add(this.lbl_Vlna);
            this.Name = "ElectricalCalibrationCtrlDC";
            this.Size = new System.Drawing.Size(553, 641);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_QaOffset;
        private System.Windows.Forms.Label lbl_QOffset;
        private System.Windows.Forms.Label lbl_QaGain;
        private System.Windows.Forms.Label lbl_QGain;
        private System.Windows.Forms.Label lbl_WaOffset;
        private System.Windows.Forms.Label lbl_WOffset;
        private System.Windows.Forms.Label lbl_WaGain;
        private System.Windows.Forms.Label lbl_WGain;
        private System.Windows.Forms.Label lbl_IaOffset;
        private System.Windows.Forms.Label lbl_IOffset;
        private System.Windows.Forms.Label lbl_IaGain;
        private System.Windows.Forms.Label lbl_IGain;
        private System.Windows.Forms.Label lbl_VaOffset;
        private System.Windows.Forms.Label lbl_VOffset;
        private System.Windows.Forms.Label lbl_VaGain;
        private System.Windows.Forms.Label lbl_VGain;
        private System.Windows.Forms.Button btn_Measure;
        private System.Windows.Forms.Label lbl_TopDescription;
        private System.Windows.Forms.Label lbl_Q;
        private System.Windows.Forms.Label lbl_Qa;
        private System.Windows.Forms.Label lbl_P;
        private System.Windows.Forms.Label lbl_Pa;
        private System.Windows.Forms.Label lbl_F;
        private System.Windows.Forms.Label lbl_Fa;
        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_Ia;
        private System.Windows.Forms.Label lbl_Vln;
        private System.Windows.Forms.Label lbl_Vlna;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Label lbl_VoltageSetting;
        private System.Windows.Forms.Label lbl_PhCalibA;
        private System.Windows.Forms.Label lbl_PhaseCalibration;
        private System.Windows.Forms.Label lbl_CurrentSetting;
        private System.Windows.Forms.Label lbl_Vset;
        private System.Windows.Forms.Label lbl_ISet;
        private System.Windows.Forms.Label lbl_Set;
        private System.Windows.Forms.Label lbl_MEAType;
        private System.Windows.Forms.Label lbl_MEAType_msg;
    }
}
