namespace DTSDisplayType
{
    partial class DisplayConfig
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
            this.gb_EditLine = new System.Windows.Forms.GroupBox();
            this.cb_Decimals = new System.Windows.Forms.ComboBox();
            this.lbl_Decimals = new System.Windows.Forms.Label();
            this.cb_UnitMultiplier = new System.Windows.Forms.ComboBox();
            this.lbl_Units = new System.Windows.Forms.Label();
            this.tb_Units = new System.Windows.Forms.TextBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.lbl_Nominal = new System.Windows.Forms.Label();
            this.lbl_HiSetPoint = new System.Windows.Forms.Label();
            this.lbl_LoSetPoint = new System.Windows.Forms.Label();
            this.tb_HiSetPoint = new System.Windows.Forms.TextBox();
            this.tb_LoSetPoint = new System.Windows.Forms.TextBox();
            this.tb_Nominal = new System.Windows.Forms.TextBox();
            this.lbl_Qty = new System.Windows.Forms.Label();
            this.qtySel = new NorvaZa.QtySelect();
            this.gb_ShowLines = new System.Windows.Forms.GroupBox();
            this.lbl_hisetcol = new System.Windows.Forms.Label();
            this.lbl_losetcol = new System.Windows.Forms.Label();
            this.lbl_nomcol = new System.Windows.Forms.Label();
            this.lbl_unitscol = new System.Windows.Forms.Label();
            this.lbl_QtyCol = new System.Windows.Forms.Label();
            this.lbl_Ln = new System.Windows.Forms.Label();
            this.lbl_Pg = new System.Windows.Forms.Label();
            this.gb_EditLine.SuspendLayout();
            this.gb_ShowLines.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_EditLine
            // 
            this.gb_EditLine.Controls.Add(this.cb_Decimals);
            this.gb_EditLine.Controls.Add(this.lbl_Decimals);
            this.gb_EditLine.Controls.Add(this.cb_UnitMultiplier);
            this.gb_EditLine.Controls.Add(this.lbl_Units);
            this.gb_EditLine.Controls.Add(this.tb_Units);
            this.gb_EditLine.Controls.Add(this.btn_Cancel);
            this.gb_EditLine.Controls.Add(this.btn_Clear);
            this.gb_EditLine.Controls.Add(this.btn_Set);
            this.gb_EditLine.Controls.Add(this.lbl_Nominal);
            this.gb_EditLine.Controls.Add(this.lbl_HiSetPoint);
            this.gb_EditLine.Controls.Add(this.lbl_LoSetPoint);
            this.gb_EditLine.Controls.Add(this.tb_HiSetPoint);
            this.gb_EditLine.Controls.Add(this.tb_LoSetPoint);
            this.gb_EditLine.Controls.Add(this.tb_Nominal);
            this.gb_EditLine.Controls.Add(this.lbl_Qty);
            this.gb_EditLine.Controls.Add(this.qtySel);
            this.gb_EditLine.Location = new System.Drawing.Point(544, 8);
            this.gb_EditLine.Name = "gb_EditLine";
            this.gb_EditLine.Size = new System.Drawing.Size(192, 648);
            this.gb_EditLine.TabIndex = 1;
            this.gb_EditLine.TabStop = false;
            this.gb_EditLine.Text = "Edit Line";
            this.gb_EditLine.Visible = false;
            // 
            // cb_Decimals
            // 
            this.cb_Decimals.FormattingEnabled = true;
            this.cb_Decimals.Items.AddRange(new object[] {
            "0.",
            "0.0",
            "0.00",
            "0.000",
            "0.0000",
            "0.00000"});
            this.cb_Decimals.Location = new System.Drawing.Point(88, 356);
            this.cb_Decimals.Name = "cb_Decimals";
            this.cb_Decimals.Size = new System.Drawing.Size(97, 21);
            this.cb_Decimals.TabIndex = 15;
            // 
            // lbl_Decimals
            // 
            this.lbl_Decimals.AutoSize = true;
            this.lbl_Decimals.Location = new System.Drawing.Point(8, 360);
            this.lbl_Decimals.Name = "lbl_Decimals";
            this.lbl_Decimals.Size = new System.Drawing.Size(53, 13);
            this.lbl_Decimals.TabIndex = 14;
            this.lbl_Decimals.Text = "Decimals:";
            // 
            // cb_UnitMultiplier
            // 
            this.cb_UnitMultiplier.FormattingEnabled = true;
            this.cb_UnitMultiplier.Items.AddRange(new object[] {
            "m",
            "",
            "k",
            "M",
            "G"});
            this.cb_UnitMultiplier.Location = new System.Drawing.Point(40, 328);
            this.cb_UnitMultiplier.Name = "cb_UnitMultiplier";
            this.cb_UnitMultiplier.Size = new System.Drawing.Size(40, 21);
            this.cb_UnitMultiplier.TabIndex = 13;
            // 
            // lbl_Units
            // 
            this.lbl_Units.AutoSize = true;
            this.lbl_Units.Location = new System.Drawing.Point(8, 332);
            this.lbl_Units.Name = "lbl_Units";
            this.lbl_Units.Size = new System.Drawing.Size(34, 13);
            this.lbl_Units.TabIndex = 12;
            this.lbl_Units.Text = "Units:";
            // 
            // tb_Units
            // 
            this.tb_Units.Location = new System.Drawing.Point(88, 328);
            this.tb_Units.Name = "tb_Units";
            this.tb_Units.Size = new System.Drawing.Size(100, 20);
            this.tb_Units.TabIndex = 11;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(72, 496);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(48, 23);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(8, 496);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(48, 23);
            this.btn_Clear.TabIndex = 9;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(136, 496);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(51, 23);
            this.btn_Set.TabIndex = 8;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // lbl_Nominal
            // 
            this.lbl_Nominal.AutoSize = true;
            this.lbl_Nominal.Location = new System.Drawing.Point(8, 432);
            this.lbl_Nominal.Name = "lbl_Nominal";
            this.lbl_Nominal.Size = new System.Drawing.Size(78, 13);
            this.lbl_Nominal.TabIndex = 7;
            this.lbl_Nominal.Text = "Nominal Value:";
            // 
            // lbl_HiSetPoint
            // 
            this.lbl_HiSetPoint.AutoSize = true;
            this.lbl_HiSetPoint.Location = new System.Drawing.Point(8, 468);
            this.lbl_HiSetPoint.Name = "lbl_HiSetPoint";
            this.lbl_HiSetPoint.Size = new System.Drawing.Size(78, 13);
            this.lbl_HiSetPoint.TabIndex = 6;
            this.lbl_HiSetPoint.Text = "High Set Point:";
            // 
            // lbl_LoSetPoint
            // 
            this.lbl_LoSetPoint.AutoSize = true;
            this.lbl_LoSetPoint.Location = new System.Drawing.Point(8, 400);
            this.lbl_LoSetPoint.Name = "lbl_LoSetPoint";
            this.lbl_LoSetPoint.Size = new System.Drawing.Size(76, 13);
            this.lbl_LoSetPoint.TabIndex = 5;
            this.lbl_LoSetPoint.Text = "Low Set Point:";
            // 
            // tb_HiSetPoint
            // 
            this.tb_HiSetPoint.Location = new System.Drawing.Point(88, 464);
            this.tb_HiSetPoint.Name = "tb_HiSetPoint";
            this.tb_HiSetPoint.Size = new System.Drawing.Size(100, 20);
            this.tb_HiSetPoint.TabIndex = 4;
            // 
            // tb_LoSetPoint
            // 
            this.tb_LoSetPoint.Location = new System.Drawing.Point(88, 396);
            this.tb_LoSetPoint.Name = "tb_LoSetPoint";
            this.tb_LoSetPoint.Size = new System.Drawing.Size(100, 20);
            this.tb_LoSetPoint.TabIndex = 3;
            // 
            // tb_Nominal
            // 
            this.tb_Nominal.Location = new System.Drawing.Point(88, 428);
            this.tb_Nominal.Name = "tb_Nominal";
            this.tb_Nominal.Size = new System.Drawing.Size(100, 20);
            this.tb_Nominal.TabIndex = 2;
            // 
            // lbl_Qty
            // 
            this.lbl_Qty.AutoSize = true;
            this.lbl_Qty.Location = new System.Drawing.Point(8, 24);
            this.lbl_Qty.Name = "lbl_Qty";
            this.lbl_Qty.Size = new System.Drawing.Size(134, 13);
            this.lbl_Qty.TabIndex = 1;
            this.lbl_Qty.Text = "Choose Quantity to Display";
            // 
            // qtySel
            // 
            this.qtySel.Filter = null;
            this.qtySel.Hierarchy = null;
            this.qtySel.Location = new System.Drawing.Point(8, 48);
            this.qtySel.Name = "qtySel";
            this.qtySel.Reg32 = 0;
            this.qtySel.Size = new System.Drawing.Size(176, 272);
            this.qtySel.TabIndex = 0;
            this.qtySel.TagTable = null;
            // 
            // gb_ShowLines
            // 
            this.gb_ShowLines.Controls.Add(this.lbl_hisetcol);
            this.gb_ShowLines.Controls.Add(this.lbl_losetcol);
            this.gb_ShowLines.Controls.Add(this.lbl_nomcol);
            this.gb_ShowLines.Controls.Add(this.lbl_unitscol);
            this.gb_ShowLines.Controls.Add(this.lbl_QtyCol);
            this.gb_ShowLines.Controls.Add(this.lbl_Ln);
            this.gb_ShowLines.Controls.Add(this.lbl_Pg);
            this.gb_ShowLines.Location = new System.Drawing.Point(8, 8);
            this.gb_ShowLines.Name = "gb_ShowLines";
            this.gb_ShowLines.Size = new System.Drawing.Size(528, 648);
            this.gb_ShowLines.TabIndex = 2;
            this.gb_ShowLines.TabStop = false;
            this.gb_ShowLines.Text = "Existing Line Setup";
            // 
            // lbl_hisetcol
            // 
            this.lbl_hisetcol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_hisetcol.Location = new System.Drawing.Point(426, 16);
            this.lbl_hisetcol.Name = "lbl_hisetcol";
            this.lbl_hisetcol.Size = new System.Drawing.Size(48, 15);
            this.lbl_hisetcol.TabIndex = 6;
            this.lbl_hisetcol.Text = "Hi Set";
            // 
            // lbl_losetcol
            // 
            this.lbl_losetcol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_losetcol.Location = new System.Drawing.Point(378, 16);
            this.lbl_losetcol.Name = "lbl_losetcol";
            this.lbl_losetcol.Size = new System.Drawing.Size(48, 15);
            this.lbl_losetcol.TabIndex = 5;
            this.lbl_losetcol.Text = "Low Set";
            // 
            // lbl_nomcol
            // 
            this.lbl_nomcol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_nomcol.Location = new System.Drawing.Point(330, 16);
            this.lbl_nomcol.Name = "lbl_nomcol";
            this.lbl_nomcol.Size = new System.Drawing.Size(48, 15);
            this.lbl_nomcol.TabIndex = 4;
            this.lbl_nomcol.Text = "Nominal";
            // 
            // lbl_unitscol
            // 
            this.lbl_unitscol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_unitscol.Location = new System.Drawing.Point(290, 16);
            this.lbl_unitscol.Name = "lbl_unitscol";
            this.lbl_unitscol.Size = new System.Drawing.Size(40, 15);
            this.lbl_unitscol.TabIndex = 3;
            this.lbl_unitscol.Text = "Units";
            // 
            // lbl_QtyCol
            // 
            this.lbl_QtyCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_QtyCol.Location = new System.Drawing.Point(42, 16);
            this.lbl_QtyCol.Name = "lbl_QtyCol";
            this.lbl_QtyCol.Size = new System.Drawing.Size(248, 15);
            this.lbl_QtyCol.TabIndex = 2;
            this.lbl_QtyCol.Text = "Quantity";
            // 
            // lbl_Ln
            // 
            this.lbl_Ln.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Ln.Location = new System.Drawing.Point(26, 16);
            this.lbl_Ln.Name = "lbl_Ln";
            this.lbl_Ln.Size = new System.Drawing.Size(16, 15);
            this.lbl_Ln.TabIndex = 1;
            this.lbl_Ln.Text = "Ln";
            // 
            // lbl_Pg
            // 
            this.lbl_Pg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Pg.Location = new System.Drawing.Point(10, 16);
            this.lbl_Pg.Name = "lbl_Pg";
            this.lbl_Pg.Size = new System.Drawing.Size(16, 15);
            this.lbl_Pg.TabIndex = 0;
            this.lbl_Pg.Text = "Pg";
            // 
            // DisplayConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gb_ShowLines);
            this.Controls.Add(this.gb_EditLine);
            this.Name = "DisplayConfig";
            this.Size = new System.Drawing.Size(741, 663);
            this.Load += new System.EventHandler(this.DisplayConfig_Load);
            this.gb_EditLine.ResumeLayout(false);
            this.gb_EditLine.PerformLayout();
            this.gb_ShowLines.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_EditLine;
        private System.Windows.Forms.GroupBox gb_ShowLines;
        private System.Windows.Forms.Label lbl_Qty;
        private System.Windows.Forms.Label lbl_HiSetPoint;
        private System.Windows.Forms.Label lbl_LoSetPoint;
        private System.Windows.Forms.TextBox tb_HiSetPoint;
        private System.Windows.Forms.TextBox tb_LoSetPoint;
        private System.Windows.Forms.TextBox tb_Nominal;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Label lbl_Nominal;
        private System.Windows.Forms.Label lbl_Units;
        private System.Windows.Forms.TextBox tb_Units;
        private System.Windows.Forms.ComboBox cb_UnitMultiplier;
        private System.Windows.Forms.ComboBox cb_Decimals;
        private System.Windows.Forms.Label lbl_Decimals;
        private System.Windows.Forms.Label lbl_Ln;
        private System.Windows.Forms.Label lbl_Pg;
        private System.Windows.Forms.Label lbl_QtyCol;
        private System.Windows.Forms.Label lbl_nomcol;
        private System.Windows.Forms.Label lbl_unitscol;
        private System.Windows.Forms.Label lbl_losetcol;
        private System.Windows.Forms.Label lbl_hisetcol;

    }
}
