namespace NorvaZa
{
    partial class IOM100_Factory_Configuration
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ioM100factory1 = new NorvaZa.IOM100factory();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ioM100factory1
            // 
            this.ioM100factory1.IOM100config = null;
            this.ioM100factory1.Location = new System.Drawing.Point(-1, 1);
            this.ioM100factory1.Name = "ioM100factory1";
            this.ioM100factory1.Size = new System.Drawing.Size(795, 299);
            this.ioM100factory1.TabIndex = 0;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(530, 313);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(623, 313);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Set.TabIndex = 2;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // IOM100_Factory_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 489);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.ioM100factory1);
            this.Name = "IOM100_Factory_Configuration";
            this.Text = "IOM100_Factory_Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IOM100_Factory_Configuration_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private IOM100factory ioM100factory1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Set;
    }
}
