// Meter stand-in: the meter's in-meter logging (a log area in its memory) and the commands of the
// command interface that work on it (DTS305 InMeterLoggingBroker). Logged values are the 32-bit
// values at the Modbus references the "Set Internal Logging Tags" command names.
using System;
using System.Collections.Generic;
using System.Threading;

namespace MeterStandIn
{
    partial class Meter
    {
        // The logging period in seconds: the configuration block's word 45 (Reg32 5345).
        const int LoggingPeriodRef = 10691;
        // Answers a response may hold, and the statuses of "Get Logging Data Events".
        const int MaxResponseWords = 50;
        const long NoLoggingDataAvailable = 8;

        List<long> logTags = new List<long>();
        // Each event: UTC seconds since 1970, then a value per logged tag.
        readonly List<long[]> logEvents = new List<long[]>();
        bool logging;
        Timer logTimer;

        /// <summary>
        /// Carries out a logging command (the caller holds the memory lock) and returns the reply
        /// status; other commands get status 0 and no data.
        /// </summary>
        long LogCommand(long id, int length, List<long> reply)
        {
            switch ((uint)id)
            {
                case 0x21100000:   // Get Number of Log Data Events: count, flags (bit 0 logging), period
                    reply.Add(logEvents.Count);
                    reply.Add(logging ? 1 : 0);
                    reply.Add(Long(LoggingPeriodRef));
                    break;
                case 0x22101000:   // Read Logging Tags: no size in the reserved field, so 0xFFFFFFFF ends the list
                    reply.AddRange(logTags);
                    reply.Add(0xFFFFFFFF);
                    break;
                case 0xA2101000:   // Set Internal Logging Tags: the log starts again for the new tags
                    logTags = new List<long>();
                    for (int i = 0; i < length; i++)
                        logTags.Add(Long(CommandRef + 8 + 2 * i));
                    logEvents.Clear();
                    break;
                case 0xA1000100:   // Turn Logging On: an event now and one every period
                    logging = true;
                    long period = Math.Max(1, Long(LoggingPeriodRef)) * 1000;
                    if (logTimer != null)
                        logTimer.Dispose();
                    logTimer = new Timer(s => { lock (regs) if (logging) LogEvent(); }, null, 0, period);
                    break;
                case 0xA1000000:   // Turn Logging Off
                    logging = false;
                    if (logTimer != null)
                        logTimer.Dispose();
                    logTimer = null;
                    break;
                case 0x21200000:   // Get Logging Data Events: the oldest that fit, taken off the log
                    if (logEvents.Count == 0)
                        return NoLoggingDataAvailable;
                    int count = Math.Min(logEvents.Count, MaxResponseWords / (logTags.Count + 1));
                    for (int i = 0; i < count; i++)
                        reply.AddRange(logEvents[i]);
                    logEvents.RemoveRange(0, count);
                    break;
            }
            return 0;
        }

        void LogEvent()
        {
            long[] e = new long[logTags.Count + 1];
            e[0] = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            for (int i = 0; i < logTags.Count; i++)
                e[i + 1] = Exists((int)logTags[i], 2) ? Long((int)logTags[i]) : 0;
            logEvents.Add(e);
        }
    }
}
