/*
 * Lets the user choose measurement registers from a tree selector into an ordered list kept on the
 * meter, start or stop in-meter logging, and retrieve or clear stored log events. Activate
 * supplies the broker used by every meter call and subscribes to its status notifications, which
 * set loggingIsInProgress and storedLogEventsCount. Those two values decide, through
 * RefreshLogListButtons and RefreshLoggingControlPanel, which editing and logging controls are
 * usable. Each list edit rewrites the whole register list to the meter, and Load reads it back;
 * broker exceptions are reported in a message box instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvaZa.Properties;

namespace NorvaZa
{
	public partial class InMeterLoggingUserControl : UserControl
	{
		private DTS305Data dts305Data;
		IInMeterLoggingBroker inMeterLoggingBroker;
		private DTS305TagList tags;
		private DataSet dsTags;
		private DataTable tagTable;
		/// <summary>
		/// Selected tags in logging order; index i here is row i of LogListView, which the move and
		/// remove handlers rely on.
		/// </summary>
		private List<DTS305Tag> logTagsList = new List<DTS305Tag>();
		private bool loggingIsInProgress = false;
		private UInt32 storedLogEventsCount = 0;
		private string hierarchy;

		public DTS305TagList Tags
		{
			get { return tags; }
			set
			{
				tags = value;
			}
		}

		public DataTable TagTable
		{
			get { return tagTable; }
			set
			{
				tagTable = value;
				// Setting either TagTable or Hierarchy pushes both values and the measurement
				// filter to the selector, so the two can be assigned in any order.
				setqtySelector();
			}
		}

		public string Hierarchy
		{
			get { return hierarchy; }
			set
			{
				hierarchy = value;
				setqtySelector();
			}
		}

		public InMeterLoggingUserControl()
		{
			InitializeComponent();
		}

		public void Activate(IInMeterLoggingBroker inMeterLoggingBroker)
		{
			this.inMeterLoggingBroker = inMeterLoggingBroker;
			inMeterLoggingBroker.InMeterLoggingStatusNotificationEvent += InMeterLoggingBroker_InMeterLoggingStatusChangedEvent;
			RequestStatusRefresh();
			RefreshLogListView();
			RefreshLogListButtons();
			RefreshLoggingControlPanel();
		}

		private void RequestStatusRefresh()
		{
			try
			{
				inMeterLoggingBroker.RefreshStatus();
			}
			catch (Exception exception)
			{
				HandleBrokerException(exception);
			}
		}

		private void InMeterLoggingBroker_InMeterLoggingStatusChangedEvent(bool loggingIsInProgress, UInt32 loggingPeriodSeconds, UInt32 logEventsCount)
		{
			// Notifications may arrive off the UI thread; BeginInvoke queues this same handler on
			// the UI thread and returns without waiting.
			if (InvokeRequired)
			{
				InMeterLoggingStatusNotificationDelegate InMeterLoggingStatusNotificationHandler = InMeterLoggingBroker_InMeterLoggingStatusChangedEvent;
				BeginInvoke(InMeterLoggingStatusNotificationHandler, loggingIsInProgress, loggingPeriodSeconds, logEventsCount);
				return;
			}
			this.loggingIsInProgress = loggingIsInProgress;
			// Clamps up to the spinner's minimum of 10, so a reported period of 0 shows as 10.
			LoggingPeriodNumericUpDown.Value = loggingPeriodSeconds < 10 ? 10 : loggingPeriodSeconds;
			this.storedLogEventsCount = logEventsCount;
			NumberOfStoredLogEventsLabel.Text = storedLogEventsCount.ToString();
			RefreshLogListButtons();
			RefreshLoggingControlPanel();
		}


		private void setqtySelector()
		{
			qtySelector.TagTable = tagTable;
			qtySelector.Hierarchy = hierarchy;
			qtySelector.Filter = "Category='Measurement'";
		}

		private void qtySelector_NodeClicked(object sender, QtySelect.NodeClickedEventArgs e)
		{
			RefreshLogListButtons();
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			// Duplicates are detected by register address, so a register already in the list is
			// not added twice.
			if (logTagsList.Any(t => t.address == qtySelector.Reg32) == false)
			{
				logTagsList.Add(tags.First(t => t.Value.address == qtySelector.Reg32).Value);
				// The selected register is now in the list, so adding it again is blocked until
				// the selection changes.
				AddButton.Enabled = false;
				RefreshLogListView();
				RefreshLogListButtons();
				RefreshLoggingControlPanel();
				LogListView.Items[LogListView.Items.Count - 1].EnsureVisible();
				WriteLogTagsToMeter();
			}
		}

		private void RefreshLogListView()
		{
			LogListView.Clear();
			int itemCount = 1;
			foreach (DTS305Tag tag in logTagsList)
			{
				// Numbers each row from 1, padding with four spaces below 10 and two from 10 on,
				// so "9" and "10" start their tag text at the same column.
				LogListView.Items.Add(
					string.Format("{0}{1}{2}                            ",
					itemCount,
					itemCount < 10 ? "    " : "  ",
					tag.ToString()));
				itemCount++;
			}

		}

		private void RefreshLogListButtons()
		{
			MoveUpButton.Visible = true;
			MoveDownButton.Visible = true;
			RemoveButton.Visible = true;
			EnableListEditLabel.Visible = false;
			// Three states: logging running disables all edits; stored events present hides the
			// edit buttons and shows the red hint; otherwise buttons follow the current selection.
			if (loggingIsInProgress)
			{
				AddButton.Enabled = false;
				MoveUpButton.Enabled = false;
				MoveDownButton.Enabled = false;
				RemoveButton.Enabled = false;
			}
			else if(storedLogEventsCount != 0)
			{
				AddButton.Enabled = false;
				MoveUpButton.Visible = false;
				MoveDownButton.Visible = false;
				RemoveButton.Visible = false;
				EnableListEditLabel.Visible = true;
			}
			else
			{
				if (LogListView.SelectedItems.Count > 0)
				{
					// With three rows, selecting row 0 enables only Move Down, row 2 only Move Up,
					// and row 1 both.
					MoveUpButton.Enabled = LogListView.SelectedIndices[0] > 0;
					MoveDownButton.Enabled = LogListView.SelectedIndices[0] < LogListView.Items.Count - 1;
					RemoveButton.Enabled = true;
				}
				else
				{
					MoveUpButton.Enabled = false;
					MoveDownButton.Enabled = false;
					RemoveButton.Enabled = false;
				}
				AddButton.Enabled = logTagsList.Any(t => t.address == qtySelector.Reg32) == false;
			}
			// Retrieve and Clear are usable only while the meter reports stored events.
			if (storedLogEventsCount == 0)
			{
				RetrieveAndSaveLogEventsButton.Enabled = false;
				ClearLogEventsButton.Enabled = false;
			}
			else
			{
				RetrieveAndSaveLogEventsButton.Enabled = true;
				ClearLogEventsButton.Enabled = true;
			}
		}

		private void MoveUpButton_Click(object sender, EventArgs e)
		{
			if (LogListView.SelectedItems.Count > 0 && LogListView.SelectedIndices[0] > 0)
			{
				DTS305Tag tag = logTagsList[LogListView.SelectedIndices[0]];
				// SelectedIndices still reflects the old row here because the view is not rebuilt
				// until RefreshLogListView.
				logTagsList.RemoveAt(LogListView.SelectedIndices[0]);
				int indexOfNewlyMovedItem = LogListView.SelectedIndices[0] - 1;
				// Selected index 2 becomes 1: the tag is removed from 2 and reinserted at 1,
				// swapping it with its upper neighbour.
				logTagsList.Insert(indexOfNewlyMovedItem, tag);
				RefreshLogListView();
				// Selecting the moved row raises SelectedIndexChanged, which refreshes the button
				// states.
				LogListView.Items[indexOfNewlyMovedItem].Selected = true;
				LogListView.Items[indexOfNewlyMovedItem].EnsureVisible();
				WriteLogTagsToMeter();
			}
		}

		private void MoveDownButton_Click(object sender, EventArgs e)
		{
			if (LogListView.SelectedItems.Count > 0 && LogListView.SelectedIndices[0] < LogListView.Items.Count - 1)
			{
				DTS305Tag tag = logTagsList[LogListView.SelectedIndices[0]];
				logTagsList.RemoveAt(LogListView.SelectedIndices[0]);
				int indexOfNewlyMovedItem = LogListView.SelectedIndices[0] + 1;
				// Moving A in [A,B,C]: removal gives [B,C], inserting at 1 gives [B,A,C].
				logTagsList.Insert(indexOfNewlyMovedItem, tag);
				RefreshLogListView();
				LogListView.Items[indexOfNewlyMovedItem].Selected = true;
				LogListView.Items[indexOfNewlyMovedItem].EnsureVisible();
				WriteLogTagsToMeter();
			}
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			if (LogListView.SelectedItems.Count > 0)
			{
				int indexOfRemovedItem = LogListView.SelectedIndices[0];
				logTagsList.RemoveAt(indexOfRemovedItem);
				RefreshLogListView();
				RefreshLogListButtons();
				RefreshLoggingControlPanel();
				if (LogListView.Items.Count > 0)
				{
					// Keeps the selection at the same position, or on the new last row when the
					// last row was removed: removing row 2 of three selects row 1.
					int selectIndex = indexOfRemovedItem > LogListView.Items.Count-1 ? LogListView.Items.Count - 1 : indexOfRemovedItem;
					LogListView.Items[selectIndex].Selected = true;
					LogListView.Items[selectIndex].EnsureVisible();
				}
				// After removing the only tag nothing is sent, because WriteLogTagsToMeter writes
				// only a non-empty list.
				WriteLogTagsToMeter();
			}
		}

		private void LogListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshLogListButtons();
		}

		private void StartLoggingButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The spinner limits the value to 10 through 86400, so the cast to uint is within
				// range.
				inMeterLoggingBroker.StartLogging((uint)LoggingPeriodNumericUpDown.Value);
			}
			catch (Exception exception)
			{
				HandleBrokerException(exception);
			}
		}

		private void StopLoggingButton_Click(object sender, EventArgs e)
		{
			try
			{
				inMeterLoggingBroker.StopLogging();
			}
			catch (Exception exception)
			{
				HandleBrokerException(exception);
			}
		}

		private void RefreshLoggingControlPanel()
		{
			if (logTagsList.Count > 0)
			{
				LoggingControlGroupBox.Visible = true;
				if (loggingIsInProgress)
				{
					LoggingPeriodNumericUpDown.Enabled = false;
					StartLoggingButton.Enabled = false;
					StopLoggingButton.Enabled = true;
				}
				else
				{
					LoggingPeriodNumericUpDown.Enabled = true;
					StartLoggingButton.Enabled = true;
					StopLoggingButton.Enabled = false;
				}
			}
			else
			{
				LoggingControlGroupBox.Visible = false;
			}
		}

		private void StoredLogEventsNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			RefreshLogListButtons();
		}

		private void LoadLogTagsListFromMeter()
		{
			// If the broker call throws, this stays empty and the displayed list is cleared.
			List<uint> loggingTags = new List<uint>();
			try
			{
				loggingTags = inMeterLoggingBroker.GetLoggingTags();
			}
			catch (Exception exception)
			{
				HandleBrokerException(exception);
			}
			logTagsList.Clear();
			foreach (uint regist in loggingTags)
			{
				// Meter registers are odd numbers derived from the tag address; 7 maps to (7-1)/2
				// = 3, the inverse of the encoding in WriteLogTagsToMeter.
				uint reg32 = (regist - 1) / 2;
				var tag = Tags.FirstOrDefault(t => t.Key == reg32);
				// FirstOrDefault on a missing key yields a pair with a null Value, so registers
				// with no known tag are skipped.
				if(tag.Value != null)logTagsList.Add(tag.Value);
			}
			RefreshLogListView();
			RefreshLogListButtons();
			RefreshLoggingControlPanel();
		}

		private void WriteLogTagsToMeter()
		{
			if(logTagsList.Any())
			{
				List<uint> registerList = new List<uint>();
				foreach (var tag in logTagsList)
				{
					// Address 3 is written as 3*2+1 = 7.
					registerList.Add((uint)(tag.address * 2 + 1));
				}
				try
				{
					inMeterLoggingBroker.SetLoggingTags(registerList);
				}
				catch (Exception exception)
				{
					HandleBrokerException(exception);
				}
			}
		}


		/// <summary>
		/// Reads the meter's list on Load, using the broker given to Activate.
		/// </summary>
		private void InMeterLoggingUserControl_Load(object sender, EventArgs e)
		{
			LoadLogTagsListFromMeter();
		}

		private void RetrieveAndSaveLogEventsButton_Click(object sender, EventArgs e)
		{
			string logFileAndPathName;
			DialogResult dlgResult = new DialogResult();
			// Without a saved path this falls back to the personal folder with a trailing
			// separator, so FileInfo gives that folder as DirectoryName and an empty Name.
			if (Settings.Default.DataLoggingFileAndPathName != "")
				logFileAndPathName = Settings.Default.DataLoggingFileAndPathName;
			else
				logFileAndPathName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\";

			var logFileInfo = new FileInfo(logFileAndPathName);
			var logSaveFileDialog = new SaveFileDialog();
			logSaveFileDialog.InitialDirectory = logFileInfo.DirectoryName;
			logSaveFileDialog.FileName = logFileInfo.Name;
			logSaveFileDialog.Filter = "Data log files (*.csv)|*.csv";
			dlgResult = logSaveFileDialog.ShowDialog();
			// Cancelling the dialog or choosing no name leaves the meter and the saved setting
			// untouched.
			if (dlgResult == DialogResult.OK && logSaveFileDialog.FileName != "")
			{
				logFileAndPathName = logSaveFileDialog.FileName;
				// Passes true with the chosen file path, along with the current tag order and
				// event count.
				var retr = new InMeterLoggingRetrieveForm(inMeterLoggingBroker, true, logFileAndPathName, logTagsList, storedLogEventsCount);
				retr.ShowDialog();
				// Asks the broker for fresh status, whose notification updates the stored event
				// count and the enabled controls.
				RequestStatusRefresh();
				// The path is remembered only after a confirmed save, to prefill the next dialog.
				Settings.Default.DataLoggingFileAndPathName = logFileAndPathName;
				Settings.Default.Save();
			}	
		}

		private void ClearLogEventsButton_Click(object sender, EventArgs e)
		{
			// Same form as retrieval but with false and no file path; the status refresh
			// afterwards updates the event count.
			var retr = new InMeterLoggingRetrieveForm(inMeterLoggingBroker, false, null, logTagsList, storedLogEventsCount);
			retr.ShowDialog();
			RequestStatusRefresh();
		}

		private static void HandleBrokerException(Exception e)
		{
			// Formatting the exception includes its ToString output, so the type, message and
			// stack trace appear in the box.
			MessageBox.Show(
				string.Format("An exception occurred while performing an In-Meter Logging function. Details = {0}", e),
				"In-Meter Logging",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}
	}
}
