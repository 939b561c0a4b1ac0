/*
 * Logs chosen device readings to a comma-separated text file at a fixed interval that is aligned
 * to clock boundaries. Property-change notifications from the device data object keep a table of
 * the latest value strings up to date, and a thread-pool timer writes one row per tick: the date,
 * the time, then those values. Start gets the file, interval and options from a dialog, writes a
 * header block and arms the timer; Stop disarms it and closes the file. Subclasses pick the logged
 * properties, write the heading row and format each value. One lock serialises starting, stopping,
 * value updates and the timer callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace NorvaZa
{
    abstract class DataLoggerClass: IDisposable
    {
        /// <summary>
        /// The timer is created disarmed, because a -1 ms due time and period mean it never fires
        /// until Change is called. AddDictionaryEntries runs last, so subclasses fill the value
        /// table through it.
        /// </summary>
        public DataLoggerClass(DTS305Data DTS305DataObject)
        {
            this.DTS305DataObject = DTS305DataObject;

            LoggingInProgress = false;

            LockObject = new object();

            DTS305DataObject.PropertyChanged += DTS305DataObject_PropertyChanged;

            InfiniteTimeSpan = new TimeSpan(0, 0, 0, 0, -1);

            LogIntervalTimer = new System.Threading.Timer(LogIntervalTimerCallback, null, InfiniteTimeSpan, InfiniteTimeSpan);

            // Set up the dictionary with empty values.
            LogValueDictionary = new OrderedDictionary();

            AddDictionaryEntries();
        }

        ~DataLoggerClass()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // Only an explicit Dispose reaches the timer disposal; the finalizer path passes false
            // and releases nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                LogIntervalTimer.Dispose();
            }
        }

        public void Start()
        {
            lock (LockObject)
            {
                // A second Start while logging does nothing, so an open file is never replaced.
                if (!LoggingInProgress)
                {
                    DataLoggingStartDialogClass DataLoggingStartDialog = new DataLoggingStartDialogClass();

                    DataLoggingStartDialog.ShowDialog();

                    if (DataLoggingStartDialog.DialogResult == DialogResult.OK)
                    {
                        UserSpecifiedFilePathAndName = DataLoggingStartDialog.FilePathAndName;
                        SaveAtMidnight = DataLoggingStartDialog.SaveAtMidnight;

                        try
                        {
                            // An IOException from opening the file leaves LoggingInProgress false
                            // and the timer disarmed.
                            OpenAndInitialiseNewLogFile(DataLoggingStartDialog.AppendToExistingFile);

                            LogInterval = DataLoggingStartDialog.Interval;

                            // Start the timer so that it comes round at the next 'clock' interval
                            DateTime Now = DateTime.Now;
                            // Aligns the first row to a multiple of the interval since midnight.
                            // For example, with a 15-minute interval at 10:07:30, 607.5 minutes
                            // divide down to 40 whole intervals. The next time is 41 × 15 = 615
                            // minutes, which is 10:15:00, so the first tick waits 7:30 and then
                            // repeats every 15 minutes.
                            Int64 NumberOfIntervalsSinceStartOfCurrentDay = (Now.Ticks - Now.Date.Ticks) / LogInterval.Ticks;

                            // Work out the next logging time.
                            DateTime NextLoggingTime = new DateTime(Now.Date.Ticks + ((NumberOfIntervalsSinceStartOfCurrentDay + 1) * LogInterval.Ticks));

                            // Determine the time interval until the next loggin time.
                            TimeSpan TimeUntilNextLoggingAction = NextLoggingTime - Now;

                            // Record the base date; i.e. the date when this period file started.
                            CurrentLoggingDate = Now.Date;

                            // Change the logging interval timer to wait until the next 'clock' interval.
                            LogInterval = DataLoggingStartDialog.Interval;
                            LogIntervalTimer.Change(TimeUntilNextLoggingAction, LogInterval);

                            LoggingInProgress = true;
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("This file is currently opened in another application. Close the other application and try to start the logging again, or use another file name.", "Data Logging", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        public void Stop()
        {
            lock (LockObject)
            {
                // Disarms the timer before closing, so later callbacks find LoggingInProgress
                // false and return.
                LogIntervalTimer.Change(InfiniteTimeSpan, InfiniteTimeSpan);

                LoggingInProgress = false;

                // When SaveAtMidnight is set, closing also renames the file with the current
                // logging date.
                CloseLogFile(SaveAtMidnight);
            }
        }

        public Boolean LoggingInProgress { get; private set; }

        private void OpenAndInitialiseNewLogFile(Boolean AppendToExistingFile)
        {
            if (AppendToExistingFile)
            {
                // Appending separates this session from earlier content with two blank lines
                // before the new header block.
                LogFile = File.AppendText(UserSpecifiedFilePathAndName);

                LogFile.WriteLine("");
                LogFile.WriteLine("");
            }
            else
            {
                LogFile = File.CreateText(UserSpecifiedFilePathAndName);
            }

            LogFile.WriteLine("Lanbelor DradeVik Data Log");
            LogFile.WriteLine("DradeVik Version," + Application.ProductVersion.ToString());
            LogFile.WriteLine("Model,DTS " + DTS305DataObject.T_DTSModel_ID2);
            LogFile.WriteLine("Serial Number," + DTS305DataObject.DTSSerialNumber.ToString());
            LogFile.WriteLine("");

            WriteColumnHeadingsToFile();

            LogFile.WriteLine("");

            LogFile.Flush();
        }

        private void DTS305DataObject_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            lock (LockObject)
            {
                // Only properties with a key in the table are stored, and only while logging;
                // other notifications are ignored.
                if ((LoggingInProgress) && LogValueDictionary.Contains(e.PropertyName))
                {
                    String NewValueString = GetValue(e.PropertyName);

                    // Get rid of any commas
                    NewValueString = Regex.Replace(NewValueString, @",", "");

                    LogValueDictionary[e.PropertyName] = NewValueString;
                }
            }
        }


        private void LogIntervalTimerCallback(Object State)
        {
            lock (LockObject)
            {
                // Guards against a tick that was already queued when Stop ran.
                if (!LoggingInProgress)
                {
                    return;
                }

                DateTime Now = DateTime.Now;

                // See if this file should be closed and a new one opened because
                // the date has rolled over to a new day
                if ((SaveAtMidnight) && (Now.Date > CurrentLoggingDate))
                {
                    try
                    {
                        CloseLogFile(true);
                        OpenAndInitialiseNewLogFile(false);
                    }
                    catch (IOException)
                    {
                        // If the new file cannot be opened, logging stops quietly and the timer is
                        // disarmed.
                        LogIntervalTimer.Change(InfiniteTimeSpan, InfiniteTimeSpan);
                        LoggingInProgress = false;
                        return;
                    }

                    CurrentLoggingDate = Now.Date;
                }

                LogFile.Write(Now.ToShortDateString() + "," + Now.ToLongTimeString() + ",");

                StringBuilder TempStringBuilder = new StringBuilder();

                // OrderedDictionary yields values in the order AddDictionaryEntries added them, so
                // the subclass's heading row must use that same order.
                foreach (String CurrentValueString in LogValueDictionary.Values)
                {
                    TempStringBuilder.Append(CurrentValueString + ",");
                }

                // Get rid of the last comma
                TempStringBuilder.Remove(TempStringBuilder.Length - 1, 1);

                LogFile.WriteLine(TempStringBuilder.ToString());

                // Flushing after each row keeps the file current even if the process ends without
                // Stop.
                LogFile.Flush();
            }
        }

        private void CloseLogFile(Boolean SaveWithDateStamp)
        {
            // The writer must be closed before File.Move, or the rename would fail on the open
            // file.
            LogFile.Close();

            if (SaveWithDateStamp)
            {
                // Builds the name "name - yyyy-MM-dd.ext" in the same folder. If that exists, the
                // loop tries "name - yyyy-MM-dd (1).ext", then (2) and so on until a free name is
                // found.
                String PathAndFileName = Path.GetDirectoryName(UserSpecifiedFilePathAndName)
                                       + '\\'
                                       + Path.GetFileNameWithoutExtension(UserSpecifiedFilePathAndName)
                                       + " - "
                                       + CurrentLoggingDate.Date.ToString("yyyy-MM-dd")
                                       + Path.GetExtension(UserSpecifiedFilePathAndName);

                UInt32 FileCounter = 1;

                // If there's already a file with this name, modify it to create a unique file name.
                while (File.Exists(PathAndFileName))
                {
                    PathAndFileName = Path.GetDirectoryName(UserSpecifiedFilePathAndName)
                                      + '\\'
                                      + Path.GetFileNameWithoutExtension(UserSpecifiedFilePathAndName)
                                      + " - "
                                      + CurrentLoggingDate.Date.ToString("yyyy-MM-dd")
                                      + " ("
                                      + FileCounter++
                                      + ")"
                                      + Path.GetExtension(UserSpecifiedFilePathAndName);
                }

                // The renamed file frees the user's path, so a later open creates a new file
                // there.
                File.Move(UserSpecifiedFilePathAndName, PathAndFileName);
            }
        }

        /// <summary>
        /// Must add one key per logged property name; the initial values become the row cells until
        /// the first change notification arrives.
        /// </summary>
        abstract protected void AddDictionaryEntries();
        abstract protected void WriteColumnHeadingsToFile();
        /// <summary>
        /// Returns the text for a property's current value; commas are stripped afterwards by the
        /// caller.
        /// </summary>
        abstract protected String GetValue(String PropertyName);

        protected DTS305Data DTS305DataObject;

        protected OrderedDictionary LogValueDictionary; // Dictionary of key value pairs that are written to the log file.
        protected StreamWriter LogFile;

        /// <summary>
        /// Also used as the timer period, so rows repeat at this spacing after the first aligned
        /// tick.
        /// </summary>
        private TimeSpan LogInterval;
        private TimeSpan InfiniteTimeSpan;
        private System.Threading.Timer LogIntervalTimer;

        private Object LockObject;

        private String UserSpecifiedFilePathAndName;
        private Boolean SaveAtMidnight;
        /// <summary>
        /// The day the current file started. It sets the date stamp used when renaming and detects
        /// the midnight rollover.
        /// </summary>
        private DateTime CurrentLoggingDate;
    }
}
