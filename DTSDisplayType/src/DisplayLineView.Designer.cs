namespace DTSDisplayType
{
    partial class DisplayLineView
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
            this.lbl_Pg = new System.Windows.Forms.Label();
            this.lbl_Ln = new System.Windows.Forms.Label();
            this.lbl_Qty = new System.Windows.Forms.Label();
            this.lbl_Units = new System.Windows.Forms.Label();
            this.lbl_Nominal = new System.Windows.Forms.Label();
            this.lbl_LoSet = new System.Windows.Forms.Label();
            this.lbl_HiSet = new System.Windows.Forms.Label();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Pg
            // 
            this.lbl_Pg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Pg.Location = new System.Drawing.Point(0, 1);
            this.lbl_Pg.Name = "lbl_Pg";
            this.lbl_Pg.Size = new System.Drawing.Size(16, 23);
            this.lbl_Pg.TabIndex = 1;
            this.lbl_Pg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Ln
            // 
            this.lbl_Ln.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Ln.Location = new System.Drawing.Point(16, 1);
            this.lbl_Ln.Name = "lbl_Ln";
            this.lbl_Ln.Size = new System.Drawing.Size(16, 23);
            this.lbl_Ln.TabIndex = 2;
            this.lbl_Ln.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Qty
            // 
            this.lbl_Qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Qty.Location = new System.Drawing.Point(32, 1);
            this.lbl_Qty.Name = "lbl_Qty";
            this.lbl_Qty.Size = new System.Drawing.Size(248, 23);
            this.lbl_Qty.TabIndex = 3;
            this.lbl_Qty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Units
            // 
            this.lbl_Units.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Units.Location = new System.Drawing.Point(280, 1);
            this.lbl_Units.Name = "lbl_Units";
            this.lbl_Units.Size = new System.Drawing.Size(40, 23);
            this.lbl_Units.TabIndex = 4;
            this.lbl_Units.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Nominal
            // 
            this.lbl_Nominal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Nominal.Location = new System.Drawing.Point(320, 1);
            this.lbl_Nominal.Name = "lbl_Nominal";
            this.lbl_Nominal.Size = new System.Drawing.Size(48, 23);
            this.lbl_Nominal.TabIndex = 5;
            this.lbl_Nominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_LoSet
            // 
            this.lbl_LoSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_LoSet.Location = new System.Drawing.Point(368, 1);
            this.lbl_LoSet.Name = "lbl_LoSet";
            this.lbl_LoSet.Size = new System.Drawing.Size(48, 23);
            this.lbl_LoSet.TabIndex = 6;
            this.lbl_LoSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_HiSet
            // 
            this.lbl_HiSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_HiSet.Location = new System.Drawing.Point(416, 1);
            this.lbl_HiSet.Name = "lbl_HiSet";
            this.lbl_HiSet.Size = new System.Drawing.Size(48, 23);
            this.lbl_HiSet.TabIndex = 7;
            this.lbl_HiSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Edit
            // 
            this.btn_Edit.Location = new System.Drawing.Point(464, 1);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(48, 23);
            this.btn_Edit.TabIndex = 0;
            this.btn_Edit.Text = "Edit";
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // DisplayLineView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Edit);
            this.Controls.Add(this.lbl_Pg);
            this.Controls.Add(this.lbl_Ln);
            this.Controls.Add(this.lbl_Qty);
            this.Controls.Add(this.lbl_Units);
            this.Controls.Add(this.lbl_Nominal);
            this.Controls.Add(this.lbl_LoSet);
            this.Controls.Add(this.lbl_HiSet);
            this.Name = "DisplayLineView";
            this.Size = new System.Drawing.Size(512, 25);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Pg;
        private System.Windows.Forms.Label lbl_Ln;
        private System.Windows.Forms.Label lbl_Qty;
        private System.Windows.Forms.Label lbl_Units;
        private System.Windows.Forms.Label lbl_Nominal;
        private System.Windows.Forms.Label lbl_LoSet;
        private System.Windows.Forms.Label lbl_HiSet;
        private System.Windows.Forms.Button btn_Edit;
    }
}
