namespace NorvaZa
{
	partial class InMeterLoggingRetrieveForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.ProgressLabel = new System.Windows.Forms.Label();
			this.CancelRetrieveButton = new System.Windows.Forms.Button();
			this.Worker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// ProgressBar
			// 
			this.ProgressBar.Location = new System.Drawing.Point(12, 12);
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(360, 23);
			this.ProgressBar.TabIndex = 0;
			// 
			// ProgressLabel
			// 
			this.ProgressLabel.AutoSize = true;
			this.ProgressLabel.Location = new System.Drawing.Point(12, 45);
			this.ProgressLabel.Name = "ProgressLabel";
			this.ProgressLabel.Size = new System.Drawing.Size(0, 13);
			this.ProgressLabel.TabIndex = 1;
			// 
			// CancelRetrieveButton
			// 
			this.CancelRetrieveButton.Location = new System.Drawing.Point(297, 70);
			this.CancelRetrieveButton.Name = "CancelRetrieveButton";
			this.CancelRetrieveButton.Size = new System.Drawing.Size(75, 23);
			this.CancelRetrieveButton.TabIndex = 2;
			this.CancelRetrieveButton.Text = "Cancel";
			this.CancelRetrieveButton.UseVisualStyleBackColor = true;
			this.CancelRetrieveButton.Click += new System.EventHandler(this.CancelRetrieveButton_Click);
			// 
			// Worker
			// 
			this.Worker.WorkerReportsProgress = true;
			this.Worker.WorkerSupportsCancellation = true;
			this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
			this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
			this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
			// 
			// InMeterLoggingRetrieveForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 105);
			this.ControlBox = false;
			this.Controls.Add(this.CancelRetrieveButton);
			this.Controls.Add(this.ProgressLabel);
			this.Controls.Add(this.ProgressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "InMeterLoggingRetrieveForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "In-Meter Logging";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InMeterLoggingRetrieveForm_FormClosing);
			this.Shown += new System.EventHandler(this.InMeterLoggingRetrieveForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.ProgressBar ProgressBar;
		private System.Windows.Forms.Label ProgressLabel;
		private System.Windows.Forms.Button CancelRetrieveButton;
		private System.ComponentModel.BackgroundWorker Worker;
	}
}
