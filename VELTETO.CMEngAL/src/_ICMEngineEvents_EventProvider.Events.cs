namespace VELTETO.CMEngAL
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The event accessors and finalizer of the provider, which C# cannot write as plain
    /// add_/remove_ methods or a Finalize call.
    /// </summary>
    internal sealed partial class _ICMEngineEvents_EventProvider
    {
        event _ICMEngineEvents_OnBinInpNameChangedEventHandler _ICMEngineEvents_Event.OnBinInpNameChanged
        {
            add { this.add_OnBinInpNameChanged(value); }
            remove { this.remove_OnBinInpNameChanged(value); }
        }

        event _ICMEngineEvents_OnBinOutNameChangedEventHandler _ICMEngineEvents_Event.OnBinOutNameChanged
        {
            add { this.add_OnBinOutNameChanged(value); }
            remove { this.remove_OnBinOutNameChanged(value); }
        }

        ~_ICMEngineEvents_EventProvider()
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
                    foreach (_ICMEngineEvents_SinkHelper helper in this.m_aEventSinkHelpers)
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
