/*
 * Routes FilterProgress events from a COM connection point to .NET delegates. The connection point
 * is found the first time a handler is added. Each handler is wrapped in its own sink helper,
 * which is Advised and recorded with its cookie. Removal Unadvises the first helper whose delegate
 * equals the handler. Once no helpers remain, the connection point is released and both fields are
 * reset to null for a fresh lookup. Both accessors serialize through a lock on the instance.
 */
namespace IPMTK
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _ISpatialFilterEvents_EventProvider : _ISpatialFilterEvents_Event, IDisposable
    {

        /// <summary>
        /// Assigned in the constructor and never cleared, so the lookup in Init can be repeated.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Live sink helpers in the order they were added; null until the first add and again after
        /// the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            Guid tmpIID;
            // Interface ID used to ask the container for the filter event connection point.
            tmpIID = new Guid(new Byte[] { 0x6C, 0x10, 0xB3, 0x8D, 0xA4, 0x02, 0x03, 0x49, 0xAA, 0xD8, 0x53, 0xF1, 0xF7, 0x86, 0x98, 0xB9 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_FilterProgress(_ISpatialFilterEvents_FilterProgressEventHandler handler)
        {
            _ISpatialFilterEvents_SinkHelper tmpSinkHelper;
            Int32 cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                tmpSinkHelper = new _ISpatialFilterEvents_SinkHelper();
                // The cookie exists only after Advise succeeds. The helper joins the list only
                // after that, so a failed Advise leaves the list unchanged.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_FilterProgressDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_FilterProgress(_ISpatialFilterEvents_FilterProgressEventHandler handler)
        {
            lock (this)
            {
                // No handler is registered, so the call does nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                // cnt is captured before removal; cnt == 1 means the list is now empty. Only the
                // first equal delegate is removed per call.
                for (Int32 i = 0; i < cnt; i++)
                {
                    _ISpatialFilterEvents_SinkHelper tmpSinkHelper = (_ISpatialFilterEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_FilterProgressDelegate) && (tmpSinkHelper.m_FilterProgressDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            // Once released and nulled, the connection point is found again by the
                            // next add.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        public _ISpatialFilterEvents_EventProvider(Object obj)
        {
            // Throws InvalidCastException unless the object is a connection point container.
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        public void Dispose()
        {
            // Runs Finalize directly, then tells the garbage collector to skip it, so it is not
            // run twice.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
