namespace NorvaZa
{
    partial class IOM100factory
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_1 = new System.Windows.Forms.Label();
            this.lbl_2 = new System.Windows.Forms.Label();
            this.lbl_3 = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_D = new System.Windows.Forms.Label();
            this.lbl_4 = new System.Windows.Forms.Label();
            this.lbl_5 = new System.Windows.Forms.Label();
            this.lbl_6 = new System.Windows.Forms.Label();
            this.aDfactory_C = new NorvaZa.FactoryIO1To6();
            this.aDfactory_D = new NorvaZa.FactoryIO1To6();
            this.aDfactory_4 = new NorvaZa.FactoryIO1To6();
            this.aDfactory_5 = new NorvaZa.FactoryIO1To6();
            this.aDfactory_6 = new NorvaZa.FactoryIO1To6();
            this.aDfactory_B = new NorvaZa.FactoryIO1To6();
            this.aDfactory_A = new NorvaZa.FactoryIO1To6();
            this.aDfactory_3 = new NorvaZa.FactoryIO1To6();
            this.aDfactory_2 = new NorvaZa.FactoryIO1To6();
            this.aDfactory_1 = new NorvaZa.FactoryIO1To6();
            this.SuspendLayout();
            // 
            // lbl_1
            // 
            this.lbl_1.AutoSize = true;
            this.lbl_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_1.Location = new System.Drawing.Point(3, 17);
            this.lbl_1.Name = "lbl_1";
            this.lbl_1.Size = new System.Drawing.Size(21, 24);
            this.lbl_1.TabIndex = 2;
            this.lbl_1.Text = "1";
            // 
            // lbl_2
            // 
            this.lbl_2.AutoSize = true;
            this.lbl_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_2.Location = new System.Drawing.Point(1, 71);
            this.lbl_2.Name = "lbl_2";
            this.lbl_2.Size = new System.Drawing.Size(21, 24);
            this.lbl_2.TabIndex = 3;
            this.lbl_2.Text = "2";
            // 
            // lbl_3
            // 
            this.lbl_3.AutoSize = true;
            this.lbl_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_3.Location = new System.Drawing.Point(2, 136);
            this.lbl_3.Name = "lbl_3";
            this.lbl_3.Size = new System.Drawing.Size(21, 24);
            this.lbl_3.TabIndex = 7;
            this.lbl_3.Text = "3";
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(-1, 194);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(24, 24);
            this.lbl_A.TabIndex = 8;
            this.lbl_A.Text = "A";
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_B.Location = new System.Drawing.Point(2, 252);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(23, 24);
            this.lbl_B.TabIndex = 9;
            this.lbl_B.Text = "B";
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C.Location = new System.Drawing.Point(761, 255);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(24, 24);
            this.lbl_C.TabIndex = 19;
            this.lbl_C.Text = "C";
            // 
            // lbl_D
            // 
            this.lbl_D.AutoSize = true;
            this.lbl_D.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_D.Location = new System.Drawing.Point(760, 197);
            this.lbl_D.Name = "lbl_D";
            this.lbl_D.Size = new System.Drawing.Size(24, 24);
            this.lbl_D.TabIndex = 18;
            this.lbl_D.Text = "D";
            // 
            // lbl_4
            // 
            this.lbl_4.AutoSize = true;
            this.lbl_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_4.Location = new System.Drawing.Point(762, 139);
            this.lbl_4.Name = "lbl_4";
            this.lbl_4.Size = new System.Drawing.Size(21, 24);
            this.lbl_4.TabIndex = 17;
            this.lbl_4.Text = "4";
            // 
            // lbl_5
            // 
            this.lbl_5.AutoSize = true;
            this.lbl_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_5.Location = new System.Drawing.Point(762, 74);
            this.lbl_5.Name = "lbl_5";
            this.lbl_5.Size = new System.Drawing.Size(21, 24);
            this.lbl_5.TabIndex = 13;
            this.lbl_5.Text = "5";
            // 
            // lbl_6
            // 
            this.lbl_6.AutoSize = true;
            this.lbl_6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_6.Location = new System.Drawing.Point(762, 20);
            this.lbl_6.Name = "lbl_6";
            this.lbl_6.Size = new System.Drawing.Size(21, 24);
            this.lbl_6.TabIndex = 12;
            this.lbl_6.Text = "6";
            // 
            // aDfactory_C
            // 
            this.aDfactory_C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_C.Config = ((uint)(0u));
            this.aDfactory_C.Location = new System.Drawing.Point(422, 236);
            this.aDfactory_C.Name = "aDfactory_C";
            this.aDfactory_C.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_C.TabIndex = 16;
            // 
            // aDfactory_D
            // 
            this.aDfactory_D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_D.Config = ((uint)(0u));
            this.aDfactory_D.Location = new System.Drawing.Point(422, 176);
            this.aDfactory_D.Name = "aDfactory_D";
            this.aDfactory_D.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_D.TabIndex = 15;
            // 
            // aDfactory_4
            // 
            this.aDfactory_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_4.Config = ((uint)(0u));
            this.aDfactory_4.Location = new System.Drawing.Point(422, 119);
            this.aDfactory_4.Name = "aDfactory_4";
            this.aDfactory_4.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_4.TabIndex = 14;
            // 
            // aDfactory_5
            // 
            this.aDfactory_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_5.Config = ((uint)(0u));
            this.aDfactory_5.Location = new System.Drawing.Point(422, 60);
            this.aDfactory_5.Name = "aDfactory_5";
            this.aDfactory_5.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_5.TabIndex = 11;
            // 
            // aDfactory_6
            // 
            this.aDfactory_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_6.Config = ((uint)(0u));
            this.aDfactory_6.Location = new System.Drawing.Point(422, 0);
            this.aDfactory_6.Name = "aDfactory_6";
            this.aDfactory_6.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_6.TabIndex = 10;
            // 
            // aDfactory_B
            // 
            this.aDfactory_B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_B.Config = ((uint)(0u));
            this.aDfactory_B.Location = new System.Drawing.Point(37, 236);
            this.aDfactory_B.Name = "aDfactory_B";
            this.aDfactory_B.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_B.TabIndex = 6;
            // 
            // aDfactory_A
            // 
            this.aDfactory_A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_A.Config = ((uint)(0u));
            this.aDfactory_A.Location = new System.Drawing.Point(37, 176);
            this.aDfactory_A.Name = "aDfactory_A";
            this.aDfactory_A.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_A.TabIndex = 5;
            // 
            // aDfactory_3
            // 
            this.aDfactory_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_3.Config = ((uint)(0u));
            this.aDfactory_3.Location = new System.Drawing.Point(37, 119);
            this.aDfactory_3.Name = "aDfactory_3";
            this.aDfactory_3.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_3.TabIndex = 4;
            // 
            // aDfactory_2
            // 
            this.aDfactory_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_2.Config = ((uint)(0u));
            this.aDfactory_2.Location = new System.Drawing.Point(37, 60);
            this.aDfactory_2.Name = "aDfactory_2";
            this.aDfactory_2.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_2.TabIndex = 1;
            // 
            // aDfactory_1
            // 
            this.aDfactory_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aDfactory_1.Config = ((uint)(0u));
            this.aDfactory_1.Location = new System.Drawing.Point(37, 0);
            this.aDfactory_1.Name = "aDfactory_1";
            this.aDfactory_1.Size = new System.Drawing.Size(330, 60);
            this.aDfactory_1.TabIndex = 0;
            // 
            // IOM100factory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_C);
            this.Controls.Add(this.lbl_D);
            this.Controls.Add(this.lbl_4);
            this.Controls.Add(this.aDfactory_C);
            this.Controls.Add(this.aDfactory_D);
            this.Controls.Add(this.aDfactory_4);
            this.Controls.Add(this.lbl_5);
            this.Controls.Add(this.lbl_6);
            this.Controls.Add(this.aDfactory_5);
            this.Controls.Add(this.aDfactory_6);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.lbl_A);
            this.Controls.Add(this.lbl_3);
            this.Controls.Add(this.aDfactory_B);
            this.Controls.Add(this.aDfactory_A);
            this.Controls.Add(this.aDfactory_3);
            this.Controls.Add(this.lbl_2);
            this.Controls.Add(this.lbl_1);
            this.Controls.Add(this.aDfactory_2);
            this.Controls.Add(this.aDfactory_1);
            this.Name = "IOM100factory";
            this.Size = new System.Drawing.Size(786, 299);
            this.Load += new System.EventHandler(this.IOM100factory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FactoryIO1To6 aDfactory_1;
        private FactoryIO1To6 aDfactory_2;
        private System.Windows.Forms.Label lbl_1;
        private System.Windows.Forms.Label lbl_2;
        private FactoryIO1To6 aDfactory_3;
        private FactoryIO1To6 aDfactory_A;
        private FactoryIO1To6 aDfactory_B;
        private System.Windows.Forms.Label lbl_3;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_D;
        private System.Windows.Forms.Label lbl_4;
        private FactoryIO1To6 aDfactory_C;
        private FactoryIO1To6 aDfactory_D;
        private FactoryIO1To6 aDfactory_4;
        private System.Windows.Forms.Label lbl_5;
        private System.Windows.Forms.Label lbl_6;
        private FactoryIO1To6 aDfactory_5;
        private FactoryIO1To6 aDfactory_6;
    }
}
