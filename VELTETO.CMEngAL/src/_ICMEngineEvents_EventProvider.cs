/*
 * Connects .NET handlers for two COM events, OnBinInpNameChanged and OnBinOutNameChanged, to the
 * source object's connection point. Each add method locates the connection point on first use,
 * advises a new sink helper and keeps it with its cookie in one shared list. Each remove method
 * unadvises the first helper holding an equal delegate, and releases the connection point when
 * that helper was the last one. A lock on the provider instance guards every change to the shared
 * fields.
 */
namespace VELTETO.CMEngAL
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _ICMEngineEvents_EventProvider : VELTETO.CMEngAL._ICMEngineEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so this provider does not keep the COM source alive. Init needs the target
        /// still reachable when it runs.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one helper per added handler, for both events together. It is null until Init
        /// runs, and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods, with the lock held. It also starts a fresh helper
        /// list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            Guid riid = new Guid(new byte[] { 
                0x9a, 0xb6, 0x6d, 0x4c, 0x6a, 0x18, 0xd5, 0x11, 0xa3, 0x71, 0, 1, 2, 0x13, 0x92, 90
             });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnBinInpNameChanged(_ICMEngineEvents_OnBinInpNameChangedEventHandler handler)
        {
            int num;
            bool lockTaken = false;
            try
            {
                // Adds and removes for both events share the list and the connection point, so
                // they all lock the same instance. The lockTaken flag makes the finally block
                // release only a lock that was actually acquired.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Every add advises its own sink. Adding the same handler twice therefore makes
                // two registrations, and each remove takes out only one of them.
                _ICMEngineEvents_SinkHelper helper = new _ICMEngineEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                // The cookie is stored on the helper so the matching remove can pass it to
                // Unadvise.
                helper.m_dwCookie = num;
                helper.m_OnBinInpNameChangedDelegate = handler;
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

        public void remove_OnBinInpNameChanged(_ICMEngineEvents_OnBinInpNameChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is the size before removal. The break after RemoveAt stops the loop
                    // from indexing past the shortened list.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (this.m_aEventSinkHelpers[i] is _ICMEngineEvents_SinkHelper)
                        {
                            _ICMEngineEvents_SinkHelper helper = (_ICMEngineEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Helpers created for the other event have a null delegate in this
                            // field and are skipped.
                            if ((helper.m_OnBinInpNameChangedDelegate != null) && helper.m_OnBinInpNameChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count == 1 means the removed helper was the only one for either
                                // event. The fields are then nulled, so a later add runs Init
                                // again. With one input handler and one output handler, count is 2
                                // here and the connection stays open.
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

        public void add_OnBinOutNameChanged(_ICMEngineEvents_OnBinOutNameChangedEventHandler handler)
        {
            int num;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ICMEngineEvents_SinkHelper helper = new _ICMEngineEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnBinOutNameChangedDelegate = handler;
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

        /// <summary>
        /// The list is shared, so the connection point survives while any input-name helper
        /// remains.
        /// </summary>
        public void remove_OnBinOutNameChanged(_ICMEngineEvents_OnBinOutNameChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (this.m_aEventSinkHelpers[i] is _ICMEngineEvents_SinkHelper)
                        {
                            _ICMEngineEvents_SinkHelper helper = (_ICMEngineEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnBinOutNameChangedDelegate != null) && helper.m_OnBinOutNameChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// The argument must implement IConnectionPointContainer or the cast throws. No connection
        /// point is looked up until the first add.
        /// </summary>
        public _ICMEngineEvents_EventProvider(object cp)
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
