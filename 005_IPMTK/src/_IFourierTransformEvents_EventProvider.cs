/*
 * Connects .NET delegates to a COM connection point so that they receive FftProgress events. The
 * first add looks up the connection point. Each added handler then gets its own sink helper,
 * registered through Advise and stored with its cookie. Removing a handler Unadvises the first
 * helper that holds it. When the last helper goes, the connection point is released and the list
 * is dropped, so the next add looks it up again. Both accessors lock on the instance.
 */
namespace IPMTK
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IFourierTransformEvents_EventProvider : _IFourierTransformEvents_Event, IDisposable
    {

        /// <summary>
        /// Set only by the constructor and kept for the provider's lifetime, so Init can run again
        /// after every handler has been removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in add order; null before the first add and after the
        /// last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            Guid tmpIID;
            // Interface ID of the event interface, built from its raw bytes; the container returns
            // the connection point registered for this ID.
            tmpIID = new Guid(new Byte[] { 0xAD, 0xCC, 0x44, 0xD2, 0x9C, 0xA9, 0x49, 0x45, 0x8F, 0x4E, 0x36, 0x84, 0x95, 0x38, 0xA6, 0x76 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_FftProgress(_IFourierTransformEvents_FftProgressEventHandler handler)
        {
            _IFourierTransformEvents_SinkHelper tmpSinkHelper;
            Int32 cookie;

            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                tmpSinkHelper = new _IFourierTransformEvents_SinkHelper();
                // Advise runs before the helper is stored. If it throws, nothing is added, and the
                // cookie it returns is what Unadvise needs later.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_FftProgressDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_FftProgress(_IFourierTransformEvents_FftProgressEventHandler handler)
        {
            lock (this)
            {
                // Nothing has been added yet, or every handler is already gone, so there is
                // nothing to undo.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                // cnt is read before RemoveAt, so cnt == 1 below means this was the only helper.
                // The break stops after the first match, so a handler added twice needs two
                // removals.
                for (Int32 i = 0; i < cnt; i++)
                {
                    _IFourierTransformEvents_SinkHelper tmpSinkHelper = (_IFourierTransformEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((null != tmpSinkHelper.m_FftProgressDelegate) && (tmpSinkHelper.m_FftProgressDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            // Nulling the connection point makes the next add call Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        public _IFourierTransformEvents_EventProvider(Object obj)
        {
            // The cast throws InvalidCastException if the source object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        public void Dispose()
        {
            // Finalize is called directly, and the suppression then stops the garbage collector
            // from running it a second time.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
