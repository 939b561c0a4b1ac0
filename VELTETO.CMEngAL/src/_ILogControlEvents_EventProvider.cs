/*
 * Connects .NET handlers for the COM OnNewLogEntry event to the source object's connection point.
 * Each add locates the connection point on first use and advises a new sink helper, keeping it
 * with its cookie in a list. Each remove unadvises the first helper holding an equal delegate, and
 * releases the connection point once the list would be empty. Every change happens under a lock on
 * the provider instance.
 */
namespace VELTETO.CMEngAL
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _ILogControlEvents_EventProvider : VELTETO.CMEngAL._ILogControlEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak reference, so the COM source is not kept alive by this provider.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only inside an add, with the lock held. It depends on the container still being
        /// alive.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            Guid riid = new Guid(new byte[] { 
                0x43, 0xf9, 0x6d, 0xbf, 0x41, 180, 210, 0x48, 0x89, 3, 0xf8, 0xee, 130, 0xa7, 0xa3, 0x65
             });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnNewLogEntry(_ILogControlEvents_OnNewLogEntryEventHandler handler)
        {
            int num;
            bool lockTaken = false;
            try
            {
                // lockTaken lets the finally block exit the monitor only if Enter actually took
                // it.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // One sink and one Advise call per add, so a handler added twice is registered
                // twice.
                _ILogControlEvents_SinkHelper helper = new _ILogControlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnNewLogEntryDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        public void remove_OnNewLogEntry(_ILogControlEvents_OnNewLogEntryEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is taken before RemoveAt. The break right after the removal keeps the
                    // index in range.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (this.m_aEventSinkHelpers[i] is _ILogControlEvents_SinkHelper)
                        {
                            _ILogControlEvents_SinkHelper helper = (_ILogControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnNewLogEntryDelegate != null) && helper.m_OnNewLogEntryDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // When the list held a single helper before removal, releasing the
                                // connection point and nulling both fields makes the next add call
                                // Init again.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws unless the argument implements IConnectionPointContainer. The lookup is
        /// deferred to the first add.
        /// </summary>
        public _ILogControlEvents_EventProvider(object cp)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) cp, false);
        }

        public void Dispose()
        {
            this.Disconnect();
            GC.SuppressFinalize(this);
        }
    }
}
