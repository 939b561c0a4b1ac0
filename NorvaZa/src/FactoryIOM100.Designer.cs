namespace NorvaZa
{
    partial class FactoryIOM100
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
            this.factoryIO1To6_1 = new NorvaZa.FactoryIO1To6();
            this.lbl_Out1 = new System.Windows.Forms.Label();
            this.lbl_Ch2 = new System.Windows.Forms.Label();
            this.factoryIO1To6_2 = new NorvaZa.FactoryIO1To6();
            this.lbl_Ch3 = new System.Windows.Forms.Label();
            this.factoryIO1To6_3 = new NorvaZa.FactoryIO1To6();
            this.lbl_Ch4 = new System.Windows.Forms.Label();
            this.factoryIO1To6_4 = new NorvaZa.FactoryIO1To6();
            this.lbl_Ch5 = new System.Windows.Forms.Label();
            this.factoryIO1To6_5 = new NorvaZa.FactoryIO1To6();
            this.lbl_Ch6 = new System.Windows.Forms.Label();
            this.factoryIO1To6_6 = new NorvaZa.FactoryIO1To6();
            this.btn_Set = new System.Windows.Forms.Button();
            this.lbl_A = new System.Windows.Forms.Label();
            this.factoryIO1To6_A = new NorvaZa.FactoryIO1To6();
            this.lbl_B = new System.Windows.Forms.Label();
            this.factoryIO1To6_B = new NorvaZa.FactoryIO1To6();
            this.lbl_C = new System.Windows.Forms.Label();
            this.factoryIO1To6_C = new NorvaZa.FactoryIO1To6();
            this.lbl_D = new System.Windows.Forms.Label();
            this.factoryIO1To6_D = new NorvaZa.FactoryIO1To6();
            this.SuspendLayout();
            // 
            // factoryIO1To6_1
            // 
            this.factoryIO1To6_1.Config = ((uint)(0u));
            this.factoryIO1To6_1.Location = new System.Drawing.Point(34, 42);
            this.factoryIO1To6_1.Name = "factoryIO1To6_1";
            this.factoryIO1To6_1.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_1.TabIndex = 0;
            // 
            // lbl_Out1
            // 
            this.lbl_Out1.AutoSize = true;
            this.lbl_Out1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Out1.Location = new System.Drawing.Point(2, 39);
            this.lbl_Out1.Name = "lbl_Out1";
            this.lbl_Out1.Size = new System.Drawing.Size(25, 24);
            this.lbl_Out1.TabIndex = 1;
            this.lbl_Out1.Text = "1:";
            // 
            // lbl_Ch2
            // 
            this.lbl_Ch2.AutoSize = true;
            this.lbl_Ch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch2.Location = new System.Drawing.Point(2, 74);
            this.lbl_Ch2.Name = "lbl_Ch2";
            this.lbl_Ch2.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch2.TabIndex = 3;
            this.lbl_Ch2.Text = "2:";
            // 
            // factoryIO1To6_2
            // 
            this.factoryIO1To6_2.Config = ((uint)(0u));
            this.factoryIO1To6_2.Location = new System.Drawing.Point(34, 77);
            this.factoryIO1To6_2.Name = "factoryIO1To6_2";
            this.factoryIO1To6_2.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_2.TabIndex = 2;
            // 
            // lbl_Ch3
            // 
            this.lbl_Ch3.AutoSize = true;
            this.lbl_Ch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch3.Location = new System.Drawing.Point(2, 109);
            this.lbl_Ch3.Name = "lbl_Ch3";
            this.lbl_Ch3.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch3.TabIndex = 5;
            this.lbl_Ch3.Text = "3:";
            // 
            // factoryIO1To6_3
            // 
            this.factoryIO1To6_3.Config = ((uint)(0u));
            this.factoryIO1To6_3.Location = new System.Drawing.Point(34, 112);
            this.factoryIO1To6_3.Name = "factoryIO1To6_3";
            this.factoryIO1To6_3.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_3.TabIndex = 4;
            // 
            // lbl_Ch4
            // 
            this.lbl_Ch4.AutoSize = true;
            this.lbl_Ch4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch4.Location = new System.Drawing.Point(2, 144);
            this.lbl_Ch4.Name = "lbl_Ch4";
            this.lbl_Ch4.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch4.TabIndex = 7;
            this.lbl_Ch4.Text = "4:";
            // 
            // factoryIO1To6_4
            // 
            this.factoryIO1To6_4.Config = ((uint)(0u));
            this.factoryIO1To6_4.Location = new System.Drawing.Point(34, 147);
            this.factoryIO1To6_4.Name = "factoryIO1To6_4";
            this.factoryIO1To6_4.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_4.TabIndex = 6;
            // 
            // lbl_Ch5
            // 
            this.lbl_Ch5.AutoSize = true;
            this.lbl_Ch5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch5.Location = new System.Drawing.Point(2, 179);
            this.lbl_Ch5.Name = "lbl_Ch5";
            this.lbl_Ch5.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch5.TabIndex = 9;
            this.lbl_Ch5.Text = "5:";
            // 
            // factoryIO1To6_5
            // 
            this.factoryIO1To6_5.Config = ((uint)(0u));
            this.factoryIO1To6_5.Location = new System.Drawing.Point(34, 182);
            this.factoryIO1To6_5.Name = "factoryIO1To6_5";
            this.factoryIO1To6_5.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_5.TabIndex = 8;
            // 
            // lbl_Ch6
            // 
            this.lbl_Ch6.AutoSize = true;
            this.lbl_Ch6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch6.Location = new System.Drawing.Point(2, 214);
            this.lbl_Ch6.Name = "lbl_Ch6";
            this.lbl_Ch6.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch6.TabIndex = 11;
            this.lbl_Ch6.Text = "6:";
            // 
            // factoryIO1To6_6
            // 
            this.factoryIO1To6_6.Config = ((uint)(0u));
            this.factoryIO1To6_6.Location = new System.Drawing.Point(34, 217);
            this.factoryIO1To6_6.Name = "factoryIO1To6_6";
            this.factoryIO1To6_6.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_6.TabIndex = 10;
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(117, 10);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Set.TabIndex = 12;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(2, 249);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(28, 24);
            this.lbl_A.TabIndex = 14;
            this.lbl_A.Text = "A:";
            // 
            // factoryIO1To6_A
            // 
            this.factoryIO1To6_A.Config = ((uint)(0u));
            this.factoryIO1To6_A.Location = new System.Drawing.Point(34, 252);
            this.factoryIO1To6_A.Name = "factoryIO1To6_A";
            this.factoryIO1To6_A.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_A.TabIndex = 13;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_B.Location = new System.Drawing.Point(2, 284);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(27, 24);
            this.lbl_B.TabIndex = 16;
            this.lbl_B.Text = "B:";
            // 
            // factoryIO1To6_B
            // 
            this.factoryIO1To6_B.Config = ((uint)(0u));
            this.factoryIO1To6_B.Location = new System.Drawing.Point(34, 287);
            this.factoryIO1To6_B.Name = "factoryIO1To6_B";
            this.factoryIO1To6_B.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_B.TabIndex = 15;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C.Location = new System.Drawing.Point(3, 319);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(28, 24);
            this.lbl_C.TabIndex = 18;
            this.lbl_C.Text = "C:";
            // 
            // factoryIO1To6_C
            // 
            this.factoryIO1To6_C.Config = ((uint)(0u));
            this.factoryIO1To6_C.Location = new System.Drawing.Point(35, 322);
            this.factoryIO1To6_C.Name = "factoryIO1To6_C";
            this.factoryIO1To6_C.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_C.TabIndex = 17;
            // 
            // lbl_D
            // 
            this.lbl_D.AutoSize = true;
            this.lbl_D.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_D.Location = new System.Drawing.Point(4, 354);
            this.lbl_D.Name = "lbl_D";
            this.lbl_D.Size = new System.Drawing.Size(28, 24);
            this.lbl_D.TabIndex = 20;
            this.lbl_D.Text = "D:";
            // 
            // factoryIO1To6_D
            // 
            this.factoryIO1To6_D.Config = ((uint)(0u));
            this.factoryIO1To6_D.Location = new System.Drawing.Point(36, 357);
            this.factoryIO1To6_D.Name = "factoryIO1To6_D";
            this.factoryIO1To6_D.Size = new System.Drawing.Size(296, 18);
            this.factoryIO1To6_D.TabIndex = 19;
            // 
            // FactoryIOM100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_D);
            this.Controls.Add(this.factoryIO1To6_D);
            this.Controls.Add(this.lbl_C);
            this.Controls.Add(this.factoryIO1To6_C);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.factoryIO1To6_B);
            this.Controls.Add(this.lbl_A);
            this.Controls.Add(this.factoryIO1To6_A);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.lbl_Ch6);
            this.Controls.Add(this.factoryIO1To6_6);
            this.Controls.Add(this.lbl_Ch5);
            this.Controls.Add(this.factoryIO1To6_5);
            this.Controls.Add(this.lbl_Ch4);
            this.Controls.Add(this.factoryIO1To6_4);
            this.Controls.Add(this.lbl_Ch3);
            this.Controls.Add(this.factoryIO1To6_3);
            this.Controls.Add(this.lbl_Ch2);
            this.Controls.Add(this.factoryIO1To6_2);
            this.Controls.Add(this.lbl_Out1);
            this.Controls.Add(this.factoryIO1To6_1);
            this.Name = "FactoryIOM100";
            this.Size = new System.Drawing.Size(458, 402);
            this.Load += new System.EventHandler(this.FactoryIOM100_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FactoryIO1To6 factoryIO1To6_1;
        private System.Windows.Forms.Label lbl_Out1;
        private System.Windows.Forms.Label lbl_Ch2;
        private FactoryIO1To6 factoryIO1To6_2;
        private System.Windows.Forms.Label lbl_Ch3;
        private FactoryIO1To6 factoryIO1To6_3;
        private System.Windows.Forms.Label lbl_Ch4;
        private FactoryIO1To6 factoryIO1To6_4;
        private System.Windows.Forms.Label lbl_Ch5;
        private FactoryIO1To6 factoryIO1To6_5;
        private System.Windows.Forms.Label lbl_Ch6;
        private FactoryIO1To6 factoryIO1To6_6;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Label lbl_A;
        private FactoryIO1To6 factoryIO1To6_A;
        private System.Windows.Forms.Label lbl_B;
        private FactoryIO1To6 factoryIO1To6_B;
        private System.Windows.Forms.Label lbl_C;
        private FactoryIO1To6 factoryIO1To6_C;
        private System.Windows.Forms.Label lbl_D;
        private FactoryIO1To6 factoryIO1To6_D;
    }
}
