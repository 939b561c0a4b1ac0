// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (not served by any registry): the
// static Logger.Write overloads the program calls. Each call writes one real entry through
// System.Diagnostics.Trace, so it reaches every trace listener the program's .config names
// (e.g. a TextWriterTraceListener writing the log file) and the default debug output.
using System;
using System.Diagnostics;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static readonly object sync = new object();

        public static void Write(object message)
        {
            Write(message, "General", -1, 1, TraceEventType.Information);
        }

        public static void Write(object message, string category, int priority, int eventId)
        {
            Write(message, category, priority, eventId, TraceEventType.Information);
        }

        /// <summary>
        /// One line per entry: time stamp, severity, category, priority, event id and message.
        /// </summary>
        public static void Write(object message, string category, int priority, int eventId, TraceEventType severity)
        {
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] priority {3} event {4}: {5}",
                DateTime.Now, severity, category, priority, eventId, message);
            lock (sync)
            {
                Trace.WriteLine(line);
                Trace.Flush();
            }
        }
    }
}
