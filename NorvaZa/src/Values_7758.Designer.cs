namespace NorvaZa
{
    public class Values_7758 : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public Values_7758()
        {
            InitializeComponent();
        }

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
            this.lbl_Interrupt_count = new System.Windows.Forms.Label();
            this.lbl_Interrupt_CountC = new System.Windows.Forms.Label();
            this.lbl_Interrupt_CountA = new System.Windows.Forms.Label();
            this.lbl_Et_Delta_time = new System.Windows.Forms.Label();
            this.lbl_Et_Delta_TimeC = new System.Windows.Forms.Label();
            this.lbl_Et_Delta_TimeB = new System.Windows.Forms.Label();
            this.lbl_Et_Delta_TimeA = new System.Windows.Forms.Label();
            this.lbl_ZxDelta_Time = new System.Windows.Forms.Label();
            this.lbl_ZxDelta_TimeC = new System.Windows.Forms.Label();
            this.lbl_ZxDelta_TimeB = new System.Windows.Forms.Label();
            this.lbl_Zx_Delta_TimeA = new System.Windows.Forms.Label();
            this.lbl_ZxCNT = new System.Windows.Forms.Label();
            this.lbl_ZxCNTC = new System.Windows.Forms.Label();
            this.lbl_ZxCNTB = new System.Windows.Forms.Label();
            this.lbl_ZxCNTA = new System.Windows.Forms.Label();
            this.lbl_Q7758 = new System.Windows.Forms.Label();
            this.lbl_Q7758C = new System.Windows.Forms.Label();
            this.lbl_Q7758B = new System.Windows.Forms.Label();
            this.lbl_Q7758A = new System.Windows.Forms.Label();
            this.lbl_P7758 = new System.Windows.Forms.Label();
            this.lbl_P7758C = new System.Windows.Forms.Label();
            this.lbl_P7758B = new System.Windows.Forms.Label();
            this.lbl_P7758A = new System.Windows.Forms.Label();
            this.lbl_I7758 = new System.Windows.Forms.Label();
            this.lbl_I7758C = new System.Windows.Forms.Label();
            this.lbl_I7758B = new System.Windows.Forms.Label();
            this.lbl_I7758A = new System.Windows.Forms.Label();
            this.lbl_V7758 = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_V7758C = new System.Windows.Forms.Label();
            this.lbl_V7758B = new System.Windows.Forms.Label();
            this.lbl_V7758A = new System.Windows.Forms.Label();
            this.lbl_Internal_Status = new System.Windows.Forms.Label();
            this.lbl_Internal_StatusA = new System.Windows.Forms.Label();
            this.lbl_Die_Version = new System.Windows.Forms.Label();
            this.lbl_Die_VersionC = new System.Windows.Forms.Label();
            this.lbl_Die_VersionA = new System.Windows.Forms.Label();
            this.lbl_Measurement_Cycle_Count = new System.Windows.Forms.Label();
            this.lbl_Temp_7758 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Interrupt_count
            // 
            this.lbl_Interrupt_count.AutoSize = true;
            this.lbl_Interrupt_count.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Interrupt_count.Location = new System.Drawing.Point(30, 327);
            this.lbl_Interrupt_count.Name = "lbl_Interrupt_count";
            this.lbl_Interrupt_count.Size = new System.Drawing.Size(138, 24);
            this.lbl_Interrupt_count.TabIndex = 99;
            this.lbl_Interrupt_count.Text = "Interrupt Count:";
            this.lbl_Interrupt_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Interrupt_CountC
            // 
            this.lbl_Interrupt_CountC.BackColor = System.Drawing.Color.Black;
            this.lbl_Interrupt_CountC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Interrupt_CountC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Interrupt_CountC.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Interrupt_CountC.Location = new System.Drawing.Point(581, 332);
            this.lbl_Interrupt_CountC.Name = "lbl_Interrupt_CountC";
            this.lbl_Interrupt_CountC.Size = new System.Drawing.Size(100, 23);
            this.lbl_Interrupt_CountC.TabIndex = 97;
            this.lbl_Interrupt_CountC.Text = "lbl_Interrupt CountC";
            this.lbl_Interrupt_CountC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Interrupt_CountA
            // 
            this.lbl_Interrupt_CountA.BackColor = System.Drawing.Color.Black;
            this.lbl_Interrupt_CountA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Interrupt_CountA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Interrupt_CountA.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Interrupt_CountA.Location = new System.Drawing.Point(173, 332);
            this.lbl_Interrupt_CountA.Name = "lbl_Interrupt_CountA";
            this.lbl_Interrupt_CountA.Size = new System.Drawing.Size(100, 23);
            this.lbl_Interrupt_CountA.TabIndex = 95;
            this.lbl_Interrupt_CountA.Text = "lbl_Interrupt CountA";
            this.lbl_Interrupt_CountA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Et_Delta_time
            // 
            this.lbl_Et_Delta_time.AutoSize = true;
            this.lbl_Et_Delta_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Et_Delta_time.Location = new System.Drawing.Point(41, 291);
            this.lbl_Et_Delta_time.Name = "lbl_Et_Delta_time";
            this.lbl_Et_Delta_time.Size = new System.Drawing.Size(127, 24);
            this.lbl_Et_Delta_time.TabIndex = 94;
            this.lbl_Et_Delta_time.Text = "Et Delta Time:";
            this.lbl_Et_Delta_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Et_Delta_TimeC
            // 
            this.lbl_Et_Delta_TimeC.BackColor = System.Drawing.Color.Black;
            this.lbl_Et_Delta_TimeC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Et_Delta_TimeC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Et_Delta_TimeC.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Et_Delta_TimeC.Location = new System.Drawing.Point(581, 296);
            this.lbl_Et_Delta_TimeC.Name = "lbl_Et_Delta_TimeC";
            this.lbl_Et_Delta_TimeC.Size = new System.Drawing.Size(100, 23);
            this.lbl_Et_Delta_TimeC.TabIndex = 92;
            this.lbl_Et_Delta_TimeC.Text = "lbl_Et Delta TimeC";
            this.lbl_Et_Delta_TimeC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Et_Delta_TimeB
            // 
            this.lbl_Et_Delta_TimeB.BackColor = System.Drawing.Color.Black;
            this.lbl_Et_Delta_TimeB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Et_Delta_TimeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Et_Delta_TimeB.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Et_Delta_TimeB.Location = new System.Drawing.Point(369, 296);
            this.lbl_Et_Delta_TimeB.Name = "lbl_Et_Delta_TimeB";
            this.lbl_Et_Delta_TimeB.Size = new System.Drawing.Size(100, 23);
            this.lbl_Et_Delta_TimeB.TabIndex = 91;
            this.lbl_Et_Delta_TimeB.Text = "lbl_Et Delta TimeB";
            this.lbl_Et_Delta_TimeB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Et_Delta_TimeA
            // 
            this.lbl_Et_Delta_TimeA.BackColor = System.Drawing.Color.Black;
            this.lbl_Et_Delta_TimeA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Et_Delta_TimeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Et_Delta_TimeA.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Et_Delta_TimeA.Location = new System.Drawing.Point(173, 296);
            this.lbl_Et_Delta_TimeA.Name = "lbl_Et_Delta_TimeA";
            this.lbl_Et_Delta_TimeA.Size = new System.Drawing.Size(100, 23);
            this.lbl_Et_Delta_TimeA.TabIndex = 90;
            this.lbl_Et_Delta_TimeA.Text = "lbl_Et Delta TimeA";
            this.lbl_Et_Delta_TimeA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxDelta_Time
            // 
            this.lbl_ZxDelta_Time.AutoSize = true;
            this.lbl_ZxDelta_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxDelta_Time.Location = new System.Drawing.Point(36, 251);
            this.lbl_ZxDelta_Time.Name = "lbl_ZxDelta_Time";
            this.lbl_ZxDelta_Time.Size = new System.Drawing.Size(132, 24);
            this.lbl_ZxDelta_Time.TabIndex = 89;
            this.lbl_ZxDelta_Time.Text = "Zx Delta Time:";
            this.lbl_ZxDelta_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxDelta_TimeC
            // 
            this.lbl_ZxDelta_TimeC.BackColor = System.Drawing.Color.Black;
            this.lbl_ZxDelta_TimeC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ZxDelta_TimeC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxDelta_TimeC.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ZxDelta_TimeC.Location = new System.Drawing.Point(581, 256);
            this.lbl_ZxDelta_TimeC.Name = "lbl_ZxDelta_TimeC";
            this.lbl_ZxDelta_TimeC.Size = new System.Drawing.Size(100, 23);
            this.lbl_ZxDelta_TimeC.TabIndex = 87;
            this.lbl_ZxDelta_TimeC.Text = "lbl_ZxDelta TimeC";
            this.lbl_ZxDelta_TimeC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxDelta_TimeB
            // 
            this.lbl_ZxDelta_TimeB.BackColor = System.Drawing.Color.Black;
            this.lbl_ZxDelta_TimeB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ZxDelta_TimeB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxDelta_TimeB.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ZxDelta_TimeB.Location = new System.Drawing.Point(369, 256);
            this.lbl_ZxDelta_TimeB.Name = "lbl_ZxDelta_TimeB";
            this.lbl_ZxDelta_TimeB.Size = new System.Drawing.Size(100, 23);
            this.lbl_ZxDelta_TimeB.TabIndex = 86;
            this.lbl_ZxDelta_TimeB.Text = "lbl_Zx Delta TimeB";
            this.lbl_ZxDelta_TimeB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Zx_Delta_TimeA
            // 
            this.lbl_Zx_Delta_TimeA.BackColor = System.Drawing.Color.Black;
            this.lbl_Zx_Delta_TimeA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Zx_Delta_TimeA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Zx_Delta_TimeA.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Zx_Delta_TimeA.Location = new System.Drawing.Point(173, 256);
            this.lbl_Zx_Delta_TimeA.Name = "lbl_Zx_Delta_TimeA";
            this.lbl_Zx_Delta_TimeA.Size = new System.Drawing.Size(100, 23);
            this.lbl_Zx_Delta_TimeA.TabIndex = 85;
            this.lbl_Zx_Delta_TimeA.Text = "lbl_Zx Delta TimeA";
            this.lbl_Zx_Delta_TimeA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxCNT
            // 
            this.lbl_ZxCNT.AutoSize = true;
            this.lbl_ZxCNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxCNT.Location = new System.Drawing.Point(92, 215);
            this.lbl_ZxCNT.Name = "lbl_ZxCNT";
            this.lbl_ZxCNT.Size = new System.Drawing.Size(76, 24);
            this.lbl_ZxCNT.TabIndex = 84;
            this.lbl_ZxCNT.Text = "ZxCNT:";
            this.lbl_ZxCNT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxCNTC
            // 
            this.lbl_ZxCNTC.BackColor = System.Drawing.Color.Black;
            this.lbl_ZxCNTC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ZxCNTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxCNTC.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ZxCNTC.Location = new System.Drawing.Point(581, 220);
            this.lbl_ZxCNTC.Name = "lbl_ZxCNTC";
            this.lbl_ZxCNTC.Size = new System.Drawing.Size(100, 23);
            this.lbl_ZxCNTC.TabIndex = 82;
            this.lbl_ZxCNTC.Text = "lbl_ZxCNTC";
            this.lbl_ZxCNTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxCNTB
            // 
            this.lbl_ZxCNTB.BackColor = System.Drawing.Color.Black;
            this.lbl_ZxCNTB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ZxCNTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxCNTB.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ZxCNTB.Location = new System.Drawing.Point(369, 220);
            this.lbl_ZxCNTB.Name = "lbl_ZxCNTB";
            this.lbl_ZxCNTB.Size = new System.Drawing.Size(100, 23);
            this.lbl_ZxCNTB.TabIndex = 81;
            this.lbl_ZxCNTB.Text = "lbl_ZxCNTB";
            this.lbl_ZxCNTB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ZxCNTA
            // 
            this.lbl_ZxCNTA.BackColor = System.Drawing.Color.Black;
            this.lbl_ZxCNTA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ZxCNTA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ZxCNTA.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ZxCNTA.Location = new System.Drawing.Point(173, 220);
            this.lbl_ZxCNTA.Name = "lbl_ZxCNTA";
            this.lbl_ZxCNTA.Size = new System.Drawing.Size(100, 23);
            this.lbl_ZxCNTA.TabIndex = 80;
            this.lbl_ZxCNTA.Text = "lbl_ZxCNTA";
            this.lbl_ZxCNTA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Q7758
            // 
            this.lbl_Q7758.AutoSize = true;
            this.lbl_Q7758.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Q7758.Location = new System.Drawing.Point(98, 178);
            this.lbl_Q7758.Name = "lbl_Q7758";
            this.lbl_Q7758.Size = new System.Drawing.Size(70, 24);
            this.lbl_Q7758.TabIndex = 75;
            this.lbl_Q7758.Text = "Q7758:";
            this.lbl_Q7758.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Q7758C
            // 
            this.lbl_Q7758C.BackColor = System.Drawing.Color.Black;
            this.lbl_Q7758C.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Q7758C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Q7758C.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Q7758C.Location = new System.Drawing.Point(581, 183);
            this.lbl_Q7758C.Name = "lbl_Q7758C";
            this.lbl_Q7758C.Size = new System.Drawing.Size(100, 23);
            this.lbl_Q7758C.TabIndex = 73;
            this.lbl_Q7758C.Text = "lbl_Q7758C";
            this.lbl_Q7758C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Q7758B
            // 
            this.lbl_Q7758B.BackColor = System.Drawing.Color.Black;
            this.lbl_Q7758B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Q7758B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Q7758B.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Q7758B.Location = new System.Drawing.Point(369, 183);
            this.lbl_Q7758B.Name = "lbl_Q7758B";
            this.lbl_Q7758B.Size = new System.Drawing.Size(100, 23);
            this.lbl_Q7758B.TabIndex = 72;
            this.lbl_Q7758B.Text = "lbl_Q7758B";
            this.lbl_Q7758B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Q7758A
            // 
            this.lbl_Q7758A.BackColor = System.Drawing.Color.Black;
            this.lbl_Q7758A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Q7758A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Q7758A.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Q7758A.Location = new System.Drawing.Point(173, 183);
            this.lbl_Q7758A.Name = "lbl_Q7758A";
            this.lbl_Q7758A.Size = new System.Drawing.Size(100, 23);
            this.lbl_Q7758A.TabIndex = 71;
            this.lbl_Q7758A.Text = "lbl_Q7758A";
            this.lbl_Q7758A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_P7758
            // 
            this.lbl_P7758.AutoSize = true;
            this.lbl_P7758.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P7758.Location = new System.Drawing.Point(101, 142);
            this.lbl_P7758.Name = "lbl_P7758";
            this.lbl_P7758.Size = new System.Drawing.Size(67, 24);
            this.lbl_P7758.TabIndex = 70;
            this.lbl_P7758.Text = "P7758:";
            this.lbl_P7758.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_P7758C
            // 
            this.lbl_P7758C.BackColor = System.Drawing.Color.Black;
            this.lbl_P7758C.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_P7758C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P7758C.ForeColor = System.Drawing.Color.Lime;
            this.lbl_P7758C.Location = new System.Drawing.Point(581, 147);
            this.lbl_P7758C.Name = "lbl_P7758C";
            this.lbl_P7758C.Size = new System.Drawing.Size(100, 23);
            this.lbl_P7758C.TabIndex = 68;
            this.lbl_P7758C.Text = "lbl_P7758C";
            this.lbl_P7758C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_P7758B
            // 
            this.lbl_P7758B.BackColor = System.Drawing.Color.Black;
            this.lbl_P7758B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_P7758B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P7758B.ForeColor = System.Drawing.Color.Lime;
            this.lbl_P7758B.Location = new System.Drawing.Point(369, 147);
            this.lbl_P7758B.Name = "lbl_P7758B";
            this.lbl_P7758B.Size = new System.Drawing.Size(100, 23);
            this.lbl_P7758B.TabIndex = 67;
            this.lbl_P7758B.Text = "lbl_P7758B";
            this.lbl_P7758B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_P7758A
            // 
            this.lbl_P7758A.BackColor = System.Drawing.Color.Black;
            this.lbl_P7758A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_P7758A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P7758A.ForeColor = System.Drawing.Color.Lime;
            this.lbl_P7758A.Location = new System.Drawing.Point(173, 147);
            this.lbl_P7758A.Name = "lbl_P7758A";
            this.lbl_P7758A.Size = new System.Drawing.Size(100, 23);
            this.lbl_P7758A.TabIndex = 66;
            this.lbl_P7758A.Text = "lbl_P7758A";
            this.lbl_P7758A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_I7758
            // 
            this.lbl_I7758.AutoSize = true;
            this.lbl_I7758.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I7758.Location = new System.Drawing.Point(109, 102);
            this.lbl_I7758.Name = "lbl_I7758";
            this.lbl_I7758.Size = new System.Drawing.Size(59, 24);
            this.lbl_I7758.TabIndex = 65;
            this.lbl_I7758.Text = "I7758:";
            this.lbl_I7758.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_I7758C
            // 
            this.lbl_I7758C.BackColor = System.Drawing.Color.Black;
            this.lbl_I7758C.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_I7758C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I7758C.ForeColor = System.Drawing.Color.Lime;
            this.lbl_I7758C.Location = new System.Drawing.Point(581, 107);
            this.lbl_I7758C.Name = "lbl_I7758C";
            this.lbl_I7758C.Size = new System.Drawing.Size(100, 23);
            this.lbl_I7758C.TabIndex = 63;
            this.lbl_I7758C.Text = "lbl_I7758C";
            this.lbl_I7758C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_I7758B
            // 
            this.lbl_I7758B.BackColor = System.Drawing.Color.Black;
            this.lbl_I7758B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_I7758B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I7758B.ForeColor = System.Drawing.Color.Lime;
            this.lbl_I7758B.Location = new System.Drawing.Point(369, 107);
            this.lbl_I7758B.Name = "lbl_I7758B";
            this.lbl_I7758B.Size = new System.Drawing.Size(100, 23);
            this.lbl_I7758B.TabIndex = 62;
            this.lbl_I7758B.Text = "lbl_I7758B";
            this.lbl_I7758B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_I7758A
            // 
            this.lbl_I7758A.BackColor = System.Drawing.Color.Black;
            this.lbl_I7758A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_I7758A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I7758A.ForeColor = System.Drawing.Color.Lime;
            this.lbl_I7758A.Location = new System.Drawing.Point(173, 107);
            this.lbl_I7758A.Name = "lbl_I7758A";
            this.lbl_I7758A.Size = new System.Drawing.Size(100, 23);
            this.lbl_I7758A.TabIndex = 61;
            this.lbl_I7758A.Text = "lbl_I7758A";
            this.lbl_I7758A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_V7758
            // 
            this.lbl_V7758.AutoSize = true;
            this.lbl_V7758.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_V7758.Location = new System.Drawing.Point(100, 66);
            this.lbl_V7758.Name = "lbl_V7758";
            this.lbl_V7758.Size = new System.Drawing.Size(68, 24);
            this.lbl_V7758.TabIndex = 60;
            this.lbl_V7758.Text = "V7758:";
            this.lbl_V7758.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C.Location = new System.Drawing.Point(620, 38);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(23, 24);
            this.lbl_C.TabIndex = 58;
            this.lbl_C.Text = "C";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_B.Location = new System.Drawing.Point(408, 38);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(22, 24);
            this.lbl_B.TabIndex = 57;
            this.lbl_B.Text = "B";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(212, 38);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(23, 24);
            this.lbl_A.TabIndex = 56;
            this.lbl_A.Text = "A";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_V7758C
            // 
            this.lbl_V7758C.BackColor = System.Drawing.Color.Black;
            this.lbl_V7758C.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_V7758C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_V7758C.ForeColor = System.Drawing.Color.Lime;
            this.lbl_V7758C.Location = new System.Drawing.Point(581, 71);
            this.lbl_V7758C.Name = "lbl_V7758C";
            this.lbl_V7758C.Size = new System.Drawing.Size(100, 23);
            this.lbl_V7758C.TabIndex = 54;
            this.lbl_V7758C.Text = "lbl_V7758C";
            this.lbl_V7758C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_V7758B
            // 
            this.lbl_V7758B.BackColor = System.Drawing.Color.Black;
            this.lbl_V7758B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_V7758B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_V7758B.ForeColor = System.Drawing.Color.Lime;
            this.lbl_V7758B.Location = new System.Drawing.Point(369, 71);
            this.lbl_V7758B.Name = "lbl_V7758B";
            this.lbl_V7758B.Size = new System.Drawing.Size(100, 23);
            this.lbl_V7758B.TabIndex = 53;
            this.lbl_V7758B.Text = "lbl_V7758B";
            this.lbl_V7758B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_V7758A
            // 
            this.lbl_V7758A.BackColor = System.Drawing.Color.Black;
            this.lbl_V7758A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_V7758A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_V7758A.ForeColor = System.Drawing.Color.Lime;
            this.lbl_V7758A.Location = new System.Drawing.Point(173, 71);
            this.lbl_V7758A.Name = "lbl_V7758A";
            this.lbl_V7758A.Size = new System.Drawing.Size(100, 23);
            this.lbl_V7758A.TabIndex = 52;
            this.lbl_V7758A.Tag = "";
            this.lbl_V7758A.Text = "lbl_V7758A";
            this.lbl_V7758A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Internal_Status
            // 
            this.lbl_Internal_Status.AutoSize = true;
            this.lbl_Internal_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Internal_Status.Location = new System.Drawing.Point(37, 400);
            this.lbl_Internal_Status.Name = "lbl_Internal_Status";
            this.lbl_Internal_Status.Size = new System.Drawing.Size(131, 24);
            this.lbl_Internal_Status.TabIndex = 107;
            this.lbl_Internal_Status.Text = "Internal Status:";
            this.lbl_Internal_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Internal_StatusA
            // 
            this.lbl_Internal_StatusA.BackColor = System.Drawing.Color.Black;
            this.lbl_Internal_StatusA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Internal_StatusA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Internal_StatusA.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Internal_StatusA.Location = new System.Drawing.Point(173, 405);
            this.lbl_Internal_StatusA.Name = "lbl_Internal_StatusA";
            this.lbl_Internal_StatusA.Size = new System.Drawing.Size(100, 23);
            this.lbl_Internal_StatusA.TabIndex = 104;
            this.lbl_Internal_StatusA.Text = "lbl_Internal StatusA";
            this.lbl_Internal_StatusA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Die_Version
            // 
            this.lbl_Die_Version.AutoSize = true;
            this.lbl_Die_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Die_Version.Location = new System.Drawing.Point(55, 364);
            this.lbl_Die_Version.Name = "lbl_Die_Version";
            this.lbl_Die_Version.Size = new System.Drawing.Size(113, 24);
            this.lbl_Die_Version.TabIndex = 103;
            this.lbl_Die_Version.Text = "Die Version:";
            this.lbl_Die_Version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Die_VersionC
            // 
            this.lbl_Die_VersionC.BackColor = System.Drawing.Color.Black;
            this.lbl_Die_VersionC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Die_VersionC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Die_VersionC.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Die_VersionC.Location = new System.Drawing.Point(581, 369);
            this.lbl_Die_VersionC.Name = "lbl_Die_VersionC";
            this.lbl_Die_VersionC.Size = new System.Drawing.Size(100, 23);
            this.lbl_Die_VersionC.TabIndex = 102;
            this.lbl_Die_VersionC.Text = "lbl_Die VersionC";
            this.lbl_Die_VersionC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Die_VersionA
            // 
            this.lbl_Die_VersionA.BackColor = System.Drawing.Color.Black;
            this.lbl_Die_VersionA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Die_VersionA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Die_VersionA.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Die_VersionA.Location = new System.Drawing.Point(173, 369);
            this.lbl_Die_VersionA.Name = "lbl_Die_VersionA";
            this.lbl_Die_VersionA.Size = new System.Drawing.Size(100, 23);
            this.lbl_Die_VersionA.TabIndex = 100;
            this.lbl_Die_VersionA.Text = "lbl_Die VersionA";
            this.lbl_Die_VersionA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Measurement_Cycle_Count
            // 
            this.lbl_Measurement_Cycle_Count.AutoSize = true;
            this.lbl_Measurement_Cycle_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Measurement_Cycle_Count.Location = new System.Drawing.Point(319, 332);
            this.lbl_Measurement_Cycle_Count.Name = "lbl_Measurement_Cycle_Count";
            this.lbl_Measurement_Cycle_Count.Size = new System.Drawing.Size(196, 24);
            this.lbl_Measurement_Cycle_Count.TabIndex = 108;
            this.lbl_Measurement_Cycle_Count.Text = "Measure Cycle Count:";
            this.lbl_Measurement_Cycle_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Temp_7758
            // 
            this.lbl_Temp_7758.AutoSize = true;
            this.lbl_Temp_7758.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Temp_7758.Location = new System.Drawing.Point(330, 369);
            this.lbl_Temp_7758.Name = "lbl_Temp_7758";
            this.lbl_Temp_7758.Size = new System.Drawing.Size(169, 24);
            this.lbl_Temp_7758.TabIndex = 109;
            this.lbl_Temp_7758.Text = "Temperature 7758:";
            this.lbl_Temp_7758.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Values_7758
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Temp_7758);
            this.Controls.Add(this.lbl_Measurement_Cycle_Count);
            this.Controls.Add(this.lbl_Internal_Status);
            this.Controls.Add(this.lbl_Internal_StatusA);
            this.Controls.Add(this.lbl_Die_Version);
            this.Controls.Add(this.lbl_Die_VersionC);
            this.Controls.Add(this.lbl_Die_VersionA);
            this.Controls.Add(this.lbl_Interrupt_count);
            this.Controls.Add(this.lbl_Interrupt_CountC);
            this.Controls.Add(this.lbl_Interrupt_CountA);
            this.Controls.Add(this.lbl_Et_Delta_time);
            this.Controls.Add(this.lbl_Et_Delta_TimeC);
            this.Controls.Add(this.lbl_Et_Delta_TimeB);
            this.Controls.Add(this.lbl_Et_Delta_TimeA);
            this.Controls.Add(this.lbl_ZxDelta_Time);
            this.Controls.Add(this.lbl_ZxDelta_TimeC);
            this.Controls.Add(this.lbl_ZxDelta_TimeB);
            this.Controls.Add(this.lbl_Zx_Delta_TimeA);
            this.Controls.Add(this.lbl_ZxCNT);
            this.Controls.Add(this.lbl_ZxCNTC);
            this.Controls.Add(this.lbl_ZxCNTB);
            this.Controls.Add(this.lbl_ZxCNTA);
            this.Controls.Add(this.lbl_Q7758);
            this.Controls.Add(this.lbl_Q7758C);
            this.Controls.Add(this.lbl_Q7758B);
            this.Controls.Add(this.lbl_Q7758A);
            this.Controls.Add(this.lbl_P7758);
            this.Controls.Add(this.lbl_P7758C);
            this.Controls.Add(this.lbl_P7758B);
            this.Controls.Add(this.lbl_P7758A);
            this.Controls.Add(this.lbl_I7758);
            this.Controls.Add(this.lbl_I7758C);
            this.Controls.Add(this.lbl_I7758B);
            this.Controls.Add(this.lbl_I7758A);
            this.Controls.Add(this.lbl_V7758);
            this.Controls.Add(this.lbl_C);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.lbl_A);
            this.Controls.Add(this.lbl_V7758C);
            this.Controls.Add(this.lbl_V7758B);
            this.Controls.Add(this.lbl_V7758A);
            this.Name = "Values_7758";
            this.Size = new System.Drawing.Size(767, 486);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Interrupt_count;
        private System.Windows.Forms.Label lbl_Interrupt_CountC;
        private System.Windows.Forms.Label lbl_Interrupt_CountA;
        private System.Windows.Forms.Label lbl_Et_Delta_time;
        private System.Windows.Forms.Label lbl_Et_Delta_TimeC;
        private System.Windows.Forms.Label lbl_Et_Delta_TimeB;
        private System.Windows.Forms.Label lbl_Et_Delta_TimeA;
        private System.Windows.Forms.Label lbl_ZxDelta_Time;
        private System.Windows.Forms.Label lbl_ZxDelta_TimeC;
        private System.Windows.Forms.Label lbl_ZxDelta_TimeB;
        private System.Windows.Forms.Label lbl_Zx_Delta_TimeA;
        private System.Windows.Forms.Label lbl_ZxCNT;
        private System.Windows.Forms.Label lbl_ZxCNTC;
        private System.Windows.Forms.Label lbl_ZxCNTB;
        private System.Windows.Forms.Label lbl_ZxCNTA;
        private System.Windows.Forms.Label lbl_Q7758;
        private System.Windows.Forms.Label lbl_Q7758C;
        private System.Windows.Forms.Label lbl_Q7758B;
        private System.Windows.Forms.Label lbl_Q7758A;
        private System.Windows.Forms.Label lbl_P7758;
        private System.Windows.Forms.Label lbl_P7758C;
        private System.Windows.Forms.Label lbl_P7758B;
        private System.Windows.Forms.Label lbl_P7758A;
        private System.Windows.Forms.Label lbl_I7758;
        private System.Windows.Forms.Label lbl_I7758C;
        private System.Windows.Forms.Label lbl_I7758B;
        private System.Windows.Forms.Label lbl_I7758A;
        private System.Windows.Forms.Label lbl_V7758;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_V7758C;
        private System.Windows.Forms.Label lbl_V7758B;
        private System.Windows.Forms.Label lbl_V7758A;
        private System.Windows.Forms.Label lbl_Internal_Status;
        private System.Windows.Forms.Label lbl_Internal_StatusA;
        private System.Windows.Forms.Label lbl_Die_Version;
        private System.Windows.Forms.Label lbl_Die_VersionC;
        private System.Windows.Forms.Label lbl_Die_VersionA;
        private System.Windows.Forms.Label lbl_Measurement_Cycle_Count;
        private System.Windows.Forms.Label lbl_Temp_7758;
    }
}
