namespace DTSTesting
{
    partial class TestEditSet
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
            this.mnu_TestSets = new System.Windows.Forms.MenuStrip();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgv_TestSets = new System.Windows.Forms.DataGridView();
            this.mnu_TestSets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_TestSets)).BeginInit();
            this.SuspendLayout();
            // 
            // mnu_TestSets
            // 
            this.mnu_TestSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.mnu_TestSets.Location = new System.Drawing.Point(0, 0);
            this.mnu_TestSets.Name = "mnu_TestSets";
            this.mnu_TestSets.Size = new System.Drawing.Size(642, 24);
            this.mnu_TestSets.TabIndex = 0;
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // dgv_TestSets
            // 
            this.dgv_TestSets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_TestSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_TestSets.Location = new System.Drawing.Point(0, 24);
            this.dgv_TestSets.Name = "dgv_TestSets";
            this.dgv_TestSets.Size = new System.Drawing.Size(642, 530);
            this.dgv_TestSets.TabIndex = 1;
            // 
            // TestEditSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_TestSets);
            this.Controls.Add(this.mnu_TestSets);
            this.Name = "TestEditSet";
            this.Size = new System.Drawing.Size(642, 554);
            this.mnu_TestSets.ResumeLayout(false);
            this.mnu_TestSets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_TestSets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnu_TestSets;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgv_TestSets;
    }
}
