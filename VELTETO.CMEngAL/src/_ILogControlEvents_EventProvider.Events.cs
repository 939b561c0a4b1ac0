namespace VELTETO.CMEngAL
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The event accessor and finalizer of the provider, which C# cannot write as plain
    /// add_/remove_ methods or a Finalize call.
    /// </summary>
    internal sealed partial class _ILogControlEvents_EventProvider
    {
        event _ILogControlEvents_OnNewLogEntryEventHandler _ILogControlEvents_Event.OnNewLogEntry
        {
            add { this.add_OnNewLogEntry(value); }
            remove { this.remove_OnNewLogEntry(value); }
        }

        ~_ILogControlEvents_EventProvider()
        {
            this.Disconnect();
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void Disconnect()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_ILogControlEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
