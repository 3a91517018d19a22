/*
 * Connects managed handlers of the control's three events to its COM connection point. The
 * connection point and the sink list are set up on the first add, not in the constructor. Each
 * added handler gets its own sink, advised with its own cookie. Removing a handler unadvises the
 * first sink that holds it, and removing the last sink releases the connection point. Dispose
 * unadvises whatever sinks remain.
 */
namespace AX3DVIEWERLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Joins handlers of _DAx3dViewerEvents_Event to the control: each handler gets its own
    /// _DAx3dViewerEvents_SinkHelper, advised on the control's connection point for
    /// _DAx3dViewerEvents.
    /// </summary>
    internal sealed class _DAx3dViewerEvents_EventProvider : _DAx3dViewerEvents_Event, IDisposable
    {

        /// <summary>
        /// The control passed to the constructor; its connection point is looked up from here.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks in the order they were advised. Null before the first add and again after the last
        /// sink is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not set up yet, or released once the last sink was removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            Guid tmpIID;
            // The Guid is built from these bytes and passed to FindConnectionPoint.
            tmpIID = new Guid(new Byte[] { 0x48, 0x96, 0x83, 0x49, 0x10, 0xC2, 0x72, 0x45, 0x83, 0x25, 0x10, 0x85, 0x07, 0x01, 0xAA, 0xC6 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        public event _DAx3dViewerEvents_UpdateEventHandler Update
        {
            // Each accessor passes a lambda that sets or reads only its own event's delegate
            // field, so one sink serves one event.
            add { Advise(sink => sink.m_UpdateDelegate = value); }
            remove { Unadvise(sink => sink.m_UpdateDelegate, value); }
        }

        public event _DAx3dViewerEvents_NotifyEventHandler Notify
        {
            add { Advise(sink => sink.m_NotifyDelegate = value); }
            remove { Unadvise(sink => sink.m_NotifyDelegate, value); }
        }

        public event _DAx3dViewerEvents_ErrorEventHandler Error
        {
            add { Advise(sink => sink.m_ErrorDelegate = value); }
            remove { Unadvise(sink => sink.m_ErrorDelegate, value); }
        }

        private void Advise(Action<_DAx3dViewerEvents_SinkHelper> setDelegate)
        {
            _DAx3dViewerEvents_SinkHelper tmpSinkHelper;
            Int32 cookie;

            // Adds, removes and Finalize all lock the provider, so the sink list and the
            // connection point change together.
            lock (this)
            {
                // This covers the first add and the first add after the last sink was removed,
                // since both leave the connection point null.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                tmpSinkHelper = new _DAx3dViewerEvents_SinkHelper();
                // The cookie from Advise is kept on the sink so Unadvise can later detach exactly
                // that sink.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                setDelegate(tmpSinkHelper);
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        private void Unadvise(Func<_DAx3dViewerEvents_SinkHelper, Delegate> getDelegate, Delegate handler)
        {
            lock (this)
            {
                // A remove before any add, or after everything was removed, does nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    _DAx3dViewerEvents_SinkHelper tmpSinkHelper = (_DAx3dViewerEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the first sink holding this handler for this event is removed.
                    if ((null != getDelegate(tmpSinkHelper)) && (getDelegate(tmpSinkHelper).Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // cnt was taken before RemoveAt, so 1 means the list is now empty. For
                        // example, with two sinks cnt is 2 and the connection point stays.
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public _DAx3dViewerEvents_EventProvider(Object obj)
        {
            // The cast throws if obj does not expose connection points.
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; failures are ignored, as the
        /// control may already be gone.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_DAx3dViewerEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
