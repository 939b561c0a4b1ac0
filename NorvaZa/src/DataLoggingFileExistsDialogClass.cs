using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NorvaZa
{
    public class DataLoggingFileExistsDialogClass: Form
    {
        public enum SelectedOptions { Append, Overwrite, Cancel };

        public SelectedOptions SelectedOption { get; private set; }

        public DataLoggingFileExistsDialogClass()
        {
            InitializeComponent();

            SelectedOption = SelectedOptions.Cancel;
        }

        private void AppendButton_Click(object sender, EventArgs e)
        {
            SelectedOption = SelectedOptions.Append;
            Close();
        }

        private void OverwriteButton_Click(object sender, EventArgs e)
        {
            SelectedOption = SelectedOptions.Overwrite;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            SelectedOption = SelectedOptions.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer generated code - do not edit!

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLoggingFileExistsDialogClass));
            this.CancelButton = new System.Windows.Forms.Button();
            this.AppendButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.OverwriteButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(340, 147);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // AppendButton
            // 
            this.AppendButton.Location = new System.Drawing.Point(112, 147);
            this.AppendButton.Name = "AppendButton";
            this.AppendButton.Size = new System.Drawing.Size(75, 23);
            this.AppendButton.TabIndex = 1;
            this.AppendButton.Text = "Append";
            this.AppendButton.UseVisualStyleBackColor = true;
            this.AppendButton.Click += new System.EventHandler(this.AppendButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(382, 91);
            this.label5.TabIndex = 8;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // OverwriteButton
            // 
            this.OverwriteButton.Location = new System.Drawing.Point(226, 147);
            this.OverwriteButton.Name = "OverwriteButton";
            this.OverwriteButton.Size = new System.Drawing.Size(75, 23);
            this.OverwriteButton.TabIndex = 1;
            this.OverwriteButton.Text = "Overwrite";
            this.OverwriteButton.UseVisualStyleBackColor = true;
            this.OverwriteButton.Click += new System.EventHandler(this.OverwriteButton_Click);
            // 
            // DataLoggingFileExistsDialogClass
            // 
            this.AcceptButton = this.CancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 182);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.OverwriteButton);
            this.Controls.Add(this.AppendButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataLoggingFileExistsDialogClass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Start Data Logging";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button CancelButton;
        private Button AppendButton;
        private Label label5;
        
        private Button OverwriteButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
