using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace NorvaZa
{
    public class InMeterLoggingBroker : IInMeterLoggingBroker
    {
        private const int responseWaitTimeMs = 50;

        public event InMeterLoggingStatusNotificationDelegate InMeterLoggingStatusNotificationEvent;

        private readonly DTS305Data dts305Data;

        private uint assumedNumberOfLoggingTagsInMeter;

        private bool loggingIsInProgress = false;  
        private uint loggingPeriodSeconds;
        private uint logEventsCount;

        private System.Threading.Timer statusRefreshTimer;
        private bool statusRefreshTimerIsRunning;

        private string retrieveAndSaveFilePathAndName;
        private List<DTS305Tag> logTagsList;

        private class LogEvent
        {
            public DateTime TimeStamp;
            public List<double> TagValues;
        }

        #region Constructors

        public InMeterLoggingBroker(DTS305Data dts305Data)
		{
            this.dts305Data = dts305Data;

            statusRefreshTimer = new System.Threading.Timer(StatusRefreshTimerCallback); 
            statusRefreshTimerIsRunning = false;
		}

        #endregion

        #region Properties

        public bool InMeterLoggingIsAvailable
        {
            get
            {
                bool isAvailable;
                try
                {
                    const string commandName = "Get Number of Log Data Events";
                    uint responseStatus;
                    List<uint> responseData;

                    dts305Data.ExecuteDTSCommand(commandName, 0x21100000, 0, 0, null, true, 5, InMeterLoggingBroker.responseWaitTimeMs, out responseStatus, out responseData);

                    isAvailable = (responseStatus == 0);
                }
                catch
                {
                    isAvailable = false;
                }

                return isAvailable;
            }
        }
    
        #endregion


        #region General In-Meter Logging Methods

        public void RefreshStatus()
        {
            string exceptionReport = "InMeterLoggingBroker::RefreshStatus - Details=";
            try
            {
                const string commandName = "Get Number of Log Data Events";
                uint responseStatus;
                List<uint> responseData;

                dts305Data.ExecuteDTSCommand(commandName, 0x21100000, 0, 0, null, true, 5, InMeterLoggingBroker.responseWaitTimeMs, out responseStatus, out responseData);

                if (responseStatus != 0) ThrowNonZeroResponseStatusException(commandName, responseStatus);

                // Only the event count is required; a shorter response leaves the in-progress flag
                // and period at their previous values.
                if (responseData != null && responseData.Count >= 1) //let's be flexible here - responseData[0] is the only really signficant data
                {
                    logEventsCount = responseData[0];      
                }

                if (responseData != null && responseData.Count >= 3) //let's be flexible here
                {
                    uint flags = responseData[1];
                    // Bit 0 of the flags word indicates that logging is in progress.
                    loggingIsInProgress = ((flags & 1) != 0);
                    loggingPeriodSeconds = responseData[2];
                }

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }

            // The notification is raised on whichever thread called RefreshStatus, and that can be
            // the timer thread.
            if (InMeterLoggingStatusNotificationEvent != null)
            {
                InMeterLoggingStatusNotificationEvent(loggingIsInProgress, loggingPeriodSeconds, logEventsCount);
            }
            
            if (loggingIsInProgress)
            {
                if (!statusRefreshTimerIsRunning)
                {
                    // The timer polls at half the logging period, but never more often than every
                    // 10 s; a 60 s period gives 30000 ms, and a 10 s period gives 5000 ms, which
                    // is raised to 10000 ms.
                    int msToRefreshStatus = (int)loggingPeriodSeconds / 2 * 1000;
                    msToRefreshStatus = msToRefreshStatus < 10000 ? 10000 : msToRefreshStatus;

                    // The timer is started only when logging is seen running and is not already
                    // running, so repeated refreshes do not restart its schedule.
                    statusRefreshTimer.Change(msToRefreshStatus, msToRefreshStatus);
                    statusRefreshTimerIsRunning = true;
                }
            }
            else // Logging is not in progress - stop the refresh timer if necessary
            {
                if (statusRefreshTimerIsRunning)
                {
                    // When logging is seen to have stopped, polling stops until a later refresh
                    // finds logging running again.
                    statusRefreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    statusRefreshTimerIsRunning = false;
                }
            }
        }

        private void StatusRefreshTimerCallback(object state)
        {
            // This runs on a thread-pool thread, so any exception thrown by RefreshStatus here is
            // caught by this callback; the next tick tries again.
            try
            {
                RefreshStatus();
            }
            catch (Exception)
            {
            }
        }

        public List<uint> GetLoggingTags()
        {
            string exceptionReport = "InMeterLoggingBroker::GetLoggingTags - Details=";
            List<uint> loggingTags = new List<uint>();

            try
            {
                const string commandName = "Read Logging Tags";
                uint responseStatus;
                List<uint> responseData;

                dts305Data.ExecuteDTSCommand(commandName, 0x22101000, 0, 0, null, true, 50, InMeterLoggingBroker.responseWaitTimeMs, out responseStatus, out responseData);
                if (responseStatus != 0) ThrowNonZeroResponseStatusException(commandName, responseStatus);

                // The returned List can contain Tag ID data and Reserved data
                // As per the spec:
                // "It is expected that the number of Logging Tags becomes very large in the near future. In order to
                // support this, the command response will begin indicating the size of the response data using the
                // reserved field. If the value of reserved is less than 1, the response shall be terminated with a
                // 0xFFFFFFFF so that the caller may determine where the list ends."          
 
                if (responseData != null && responseData.Any())
                {
                    // The list ends at the 0xFFFFFFFF terminator, which is no tag and does not
                    // count toward the tag total below.
                    loggingTags = responseData.TakeWhile(tag => tag != 0xFFFFFFFF).ToList();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }

            // The returned count is recorded so that RetrieveNextSetOfLogEvents can split event
            // data into segments of the right size.
            assumedNumberOfLoggingTagsInMeter = (uint)loggingTags.Count;
            return loggingTags;
        }

        public void SetLoggingTags(List<uint> loggingTags)
        {
            string exceptionReport = "InMeterLoggingBroker::SetLoggingTags - Details=";

            try
            {
                const string commandName = "Set Internal Logging Tags";
                uint responseStatus;
                List<uint> responseData;

                dts305Data.ExecuteDTSCommand(commandName, 0xA2101000, 50, 0, loggingTags, false, 0, 0, out responseStatus, out responseData);
                if (responseStatus != 0) ThrowNonZeroResponseStatusException(commandName, responseStatus); 

 
                // This is only reached after the meter accepts the tags, so a failed set leaves
                // the previous count in place.
                assumedNumberOfLoggingTagsInMeter = (uint)loggingTags.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }
        }

        public void StartLogging(uint loggingPeriodSeconds)
        {
            string exceptionReport = "InMeterLoggingBroker::StartLogging - Details=";

            try
            {
                // Write configuration to meter (assumes Set Logging Tags was done earlier)
                dts305Data.LoggingPeriodSeconds = loggingPeriodSeconds;
                // The logging period is written through the device configuration before logging is
                // turned on, so the meter starts with the new period.
                dts305Data.writeDradeVikuration();

                const string commandName = "Turn Logging On";
                uint responseStatus;
                List<uint> responseData;

                dts305Data.ExecuteDTSCommand(commandName, 0xA1000100, 0, 0, null, false, 0, 0, out responseStatus, out responseData);
                if (responseStatus != 0) ThrowNonZeroResponseStatusException(commandName, responseStatus); 
             }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }

            // Refreshing after the start reads the new state back and starts the status polling
            // timer.
            RefreshStatus();
        }

        public void StopLogging()
        {
            string exceptionReport = "InMeterLoggingBroker::StopLogging - Details=";

            try
            {
                const string commandName = "Turn Logging Off";
                uint responseStatus;
                List<uint> responseData;

                dts305Data.ExecuteDTSCommand(commandName, 0xA1000000, 0, 0, null, false, 0, 0, out responseStatus, out responseData);
                if (responseStatus != 0) ThrowNonZeroResponseStatusException(commandName, responseStatus);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }

            RefreshStatus();
        }
        #endregion

        #region Log Event Retrieval and Clear Methods
        
        public void InitiateRetrieveAndSaveOfLogEvents(string filePathAndName, List<DTS305Tag> logTagsList)
        {
            retrieveAndSaveFilePathAndName = filePathAndName;
            this.logTagsList = logTagsList;

            // The file is created or truncated and a header is written, so every retrieval run
            // begins a new CSV.
            StreamWriter streamWriter = File.CreateText(filePathAndName);
            streamWriter.WriteLine("Lanbelor In-Meter Data Log");
            streamWriter.WriteLine("DradeVik Version," + Application.ProductVersion.ToString());
            streamWriter.WriteLine("Model,DTS " + dts305Data.T_DTSModel_ID2);
            streamWriter.WriteLine("Serial Number," + dts305Data.DTSSerialNumber.ToString());
            streamWriter.WriteLine("");
            streamWriter.Write("DATE (UTC),");
            streamWriter.Write("TIME (UTC),");

            StringBuilder strings = new StringBuilder();
            foreach (DTS305Tag tag in logTagsList)
            {
                strings.Append(tag.ToString() + ",");
            }
            // This drops the trailing comma; it throws if logTagsList is empty, because the
            // builder is then empty too.
            strings.Remove(strings.Length - 1, 1);
            
            streamWriter.WriteLine(strings);
            streamWriter.Close();

            // This is sent last, after the header is written, so the event batches that follow are
            // cleared from the meter once they are read.
            SetAutomateAcknowledgeDataOn();
        }

        public uint RetrieveAndSaveNextSetOfLogEvents()
        {
            return RetrieveNextSetOfLogEvents(true);
        }

        /// <summary>
        /// Please note that these methods will clear all Captured Logging Events in the meter.
        /// </summary>
        public void InitiateClearOfLogEvents()
        {
            // With automatic acknowledge on, each read removes the events that were returned, and
            // ClearNextSetOfLogEvents discards them without saving.
            SetAutomateAcknowledgeDataOn();
        }

        public uint ClearNextSetOfLogEvents() // returns number of events cleared
        {
            return RetrieveNextSetOfLogEvents(false);
        }

        private void SetAutomateAcknowledgeDataOn()
        {
            string exceptionReport = "InMeterLoggingBroker::SetAutomateAcknowledgeDataOn - Details=";
            // In-Meter Logging takes up a large amount of space in the meter's off-line memory
            // so all retriving of logged data immediately clears that data event though this specific
            // command is 'Get Logging Data Events'. This is why this command is called 'Automated'.

            try
            {
                const string commandName = "Automate Acknowledge Data ON";
                uint responseStatus;
                List<uint> responseData;

                dts305Data.ExecuteDTSCommand(commandName, 0xA1010100, 0, 0, null, false, 0, 0, out responseStatus, out responseData);
                if (responseStatus != 0) ThrowNonZeroResponseStatusException(commandName, responseStatus);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }
        }

        private uint RetrieveNextSetOfLogEvents(bool saveLoggedEvents)
        {
            string exceptionReport = "InMeterLoggingBroker::RetrieveNextSetOfLogEvents - Details=";

            // As per the spec section "10.7.2 Get Logging Data Events" the events are retrieved
            // over a period of time in segments. If there are more Logging Events to be retrieved
            // then "the Command Response Status field provides the ability to indicate that
            // additional Logging Data Events are available (Status code 7)."

            List<LogEvent> localLogEvents = new List<LogEvent>();
            try
            {
                const string commandName = "Get Logging Data Events";
                uint responseStatus;
                List<uint> responseData;

                // let's handle 3 retries when the response status is 7 -> "Could Not Access Logging Data (Due to an Erase)"

                bool retry = true;
                const uint maxRetryAttemptCount = 3;
                const int retryDelayMs = 500;
                uint retryAttemptCount = maxRetryAttemptCount;

                // Each pass through the loop clears retry, and only status 7 with attempts
                // remaining sets it again.
                while (retry) //should only be two times through here but this while(){} control makes it easier to handle multiple read chunks in the future
                {
                    dts305Data.ExecuteDTSCommand(commandName, 0x21200000, 0, 0, null, true, 50, InMeterLoggingBroker.responseWaitTimeMs, out responseStatus, out responseData);
                    retry = false;

                    switch (responseStatus)
                    {
                        case 0: // No error
                            //Parse the data
                            if (responseData != null && responseData.Any())
                            {
                                // Each event is one timestamp word followed by one value per
                                // logging tag, so with 4 tags in the meter a segment is 5 words
                                // and a 15-word response holds 3 events. The tag count comes from
                                // the last Get or Set of logging tags; if neither has run it is 0
                                // and every word is read as a timestamp.
                                int eventSegmentSize = (int)assumedNumberOfLoggingTagsInMeter + 1; // number of data parameters, including one spot for Time Stamp
                                // A response that does not divide evenly means the tag count here
                                // no longer matches what the meter is logging, so the whole batch
                                // is rejected rather than misaligned.
                                if (responseData.Count % eventSegmentSize != 0) throw new Exception(string.Format("The size of the response message of {0} was not a multiple of the expected event segment size of {1}.", responseData.Count, eventSegmentSize)); 
                                int eventsCount = responseData.Count / eventSegmentSize;
                                for (int i = 0; i < eventsCount; i++)
                                {
                                    LogEvent logEvent = new LogEvent();
                                    // The timestamp word is seconds since the Unix epoch in UTC;
                                    // for example 86400 gives 2 January 1970 00:00:00 UTC.
                                    logEvent.TimeStamp = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(responseData[i * eventSegmentSize]);
                                    logEvent.TagValues = new List<double>();
                                    for (int j = 1; j < eventSegmentSize; j++)
                                    {
                                        // Each word is cast to int before widening to double, so
                                        // raw values at or above 0x80000000 come through as
                                        // negative numbers.
                                        logEvent.TagValues.Add((int)responseData[i * eventSegmentSize + j]);
                                    }

                                    localLogEvents.Add(logEvent); //may be none!
                                }
 
                                // Only events from a status 0 response are written. Status 8 and
                                // status 9 write no events, and the events read here are gone from
                                // the meter whether or not they are saved.
                                if (saveLoggedEvents) SaveLogEvents(localLogEvents);

                            }

                            break;

                        case 7: // Could Not Access Logging Data (Due to an Erase)

                            // The first read plus up to three retries gives at most four attempts,
                            // with 500 ms between them, before the operation is aborted.
                            if (retryAttemptCount > 0)
                            {
                                Thread.Sleep(retryDelayMs);
                                retryAttemptCount--;
                                retry = true;
                            }
                            else throw new Exception(string.Format("While attempting to retrieve Log Event data the meter reported a Command response status of {0} (\"Could Not Access Logging Data (Due to an Erase)\") {1} times in succession with a delay of {2}ms between each attempt. The operation was aborted.", responseStatus, maxRetryAttemptCount, retryDelayMs));
                            break;

                       case 8: // No Logging Data Available

                            // This may be okay under normal circumstances.  The data could not be read yet - possibly because the
                            // logging period has not yet expired.

                            break;

                       case 9:// Logging Data is Corrupted

                            // Not seen in testing. The memory-erase operation may have been interrupted.  Data
                            // may have been lost. The affected data sectors have been cleared.

                           if (saveLoggedEvents) SaveErrorMessage("A Status Error code of 9 (\"Logging Data is Corrupted\") occurred while retrieving Log Events. Some events may have been lost.");
                           break;

                        default:
                            ThrowNonZeroResponseStatusException(commandName, responseStatus);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}{1}", exceptionReport, ex));
            }

            // Refreshing after each batch lets listeners see the event count fall as retrieval
            // removes events from the meter.
            RefreshStatus();

            // Statuses 8 and 9 return 0, so callers that loop until nothing more is returned stop
            // there as well.
            return (uint)localLogEvents.Count;
        }

        private void SaveErrorMessage(string message)
        {
            if (!string.IsNullOrEmpty(this.retrieveAndSaveFilePathAndName))
            {
                 StreamWriter streamWriter = File.AppendText(retrieveAndSaveFilePathAndName);
                streamWriter.WriteLine(message);
                streamWriter.Flush();
                streamWriter.Close();
            }
        }
        
        private void SaveLogEvents(List<LogEvent> localLogEvents)
        {          
            // Saving does nothing if InitiateRetrieveAndSaveOfLogEvents has not supplied a file
            // and tag list.
            if (!string.IsNullOrEmpty(this.retrieveAndSaveFilePathAndName) && this.logTagsList != null)
            {
                StreamWriter streamWriter = File.AppendText(this.retrieveAndSaveFilePathAndName);
                foreach (LogEvent logEvent in localLogEvents)
                {
                    StringBuilder strings = new StringBuilder();
                    // The short date and long time formats follow the current culture, so the
                    // separators in these cells can vary between machines.
                    strings.Append(logEvent.TimeStamp.ToShortDateString() + "," + logEvent.TimeStamp.ToLongTimeString() + ",");

                    int eventIndex = 0;
                    foreach (DTS305Tag tag in this.logTagsList)
                    {
                        // If the meter returns fewer values than there are tag columns, the extra
                        // columns are filled with "?" so the row stays aligned with the header.
                        if (eventIndex < logEvent.TagValues.Count)
                        {
                            double eventValue = logEvent.TagValues[eventIndex++];
                            
                            if (tag.IsDtsPowerFactor) // Power Factors are signed integers
                            { 
                                // The raw value is scaled to the range -1..1 by dividing by 32767,
                                // so 16384 becomes 0.5000.
                                eventValue = eventValue / short.MaxValue;
                                strings.Append(eventValue.ToString("F4") + ",");
                            }
                            else if (tag.IsEnerPow)
                            {
                                // The raw value is multiplied by the meter's divider and then
                                // divided by one million; for example, with a divider of 10, a raw
                                // value of 2500000 gives 25.
                                eventValue = (eventValue * dts305Data.PDivider) / 1000 / 1000;
                                strings.Append(eventValue.ToString() + ",");
                            }
                            else if (tag.resolution > 0)
                            {
                                eventValue *= tag.resolution;
                                strings.Append(eventValue.ToString() + ",");
                            }
                            else
                            {
                                strings.Append(eventValue.ToString() + ",");
                            }
                        }
                        else
                        {
                            strings.Append("?,");
                        }
                    }

                    // This drops the trailing comma, which is present whenever there is at least
                    // one tag column.
                    strings.Remove(strings.Length - 1, 1);

                    streamWriter.WriteLine(strings);
                }
                streamWriter.Flush();
                streamWriter.Close();
            }
        }

        private static void ThrowNonZeroResponseStatusException(string commandName, uint responseStatus)
        {
            throw new Exception(string.Format("After submitting Command \"{0}\" the meter reported a non-zero Command response status of {1}.", commandName, responseStatus));    
        }

        #endregion

    }
}
