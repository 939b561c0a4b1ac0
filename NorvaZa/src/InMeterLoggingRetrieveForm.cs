using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvaZa
{
	/// <summary>
	/// Moves the events logged in the meter in batches, either saving them to a file or only
	/// clearing them, and shows the progress against the count the meter reported. Each batch read
	/// is removed from the meter. Cancel stops after the batch in hand.
	/// </summary>
	public partial class InMeterLoggingRetrieveForm : Form
	{
		private IInMeterLoggingBroker inMeterLoggingBroker;
		private bool saveLogEvents;
		private string logFileAndPathName;
		private List<DTS305Tag> logTagsList;
		private uint storedLogEventsCount;
		private bool finished;

		public InMeterLoggingRetrieveForm(IInMeterLoggingBroker inMeterLoggingBroker, bool saveLogEvents, string logFileAndPathName, List<DTS305Tag> logTagsList, uint storedLogEventsCount)
		{
			InitializeComponent();
			this.inMeterLoggingBroker = inMeterLoggingBroker;
			this.saveLogEvents = saveLogEvents;
			this.logFileAndPathName = logFileAndPathName;
			this.logTagsList = logTagsList;
			this.storedLogEventsCount = storedLogEventsCount;

			Text = saveLogEvents ? "Retrieve and Save Log Events" : "Clear Log Events";
			ProgressBar.Maximum = (int)Math.Max(1, Math.Min(storedLogEventsCount, int.MaxValue));
			showProgress(0);
		}

		private void InMeterLoggingRetrieveForm_Shown(object sender, EventArgs e)
		{
			Worker.RunWorkerAsync();
		}

		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (saveLogEvents)
				inMeterLoggingBroker.InitiateRetrieveAndSaveOfLogEvents(logFileAndPathName, logTagsList);
			else
				inMeterLoggingBroker.InitiateClearOfLogEvents();

			// A batch of none means the meter holds no more events.
			uint done = 0;
			uint batch;
			do
			{
				batch = saveLogEvents ? inMeterLoggingBroker.RetrieveAndSaveNextSetOfLogEvents() : inMeterLoggingBroker.ClearNextSetOfLogEvents();
				done += batch;
				Worker.ReportProgress(0, done);
			}
			while (batch != 0 && !Worker.CancellationPending);
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			showProgress((uint)e.UserState);
		}

		private void showProgress(uint done)
		{
			ProgressBar.Value = (int)Math.Min(done, (uint)ProgressBar.Maximum);
			ProgressLabel.Text = string.Format("{0} of {1} events {2}", done, storedLogEventsCount, saveLogEvents ? "saved" : "cleared");
		}

		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(
					string.Format("An exception occurred while performing an In-Meter Logging function. Details = {0}", e.Error),
					"In-Meter Logging",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			finished = true;
			Close();
		}

		private void CancelRetrieveButton_Click(object sender, EventArgs e)
		{
			CancelRetrieveButton.Enabled = false;
			Worker.CancelAsync();
		}

		private void InMeterLoggingRetrieveForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The form stays until the batch in hand is finished.
			if (!finished)
			{
				Worker.CancelAsync();
				e.Cancel = true;
			}
		}
	}
}
