namespace IPMTK
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed event of the source interface _IFourierTransformEvents; handlers are joined to the
    /// server by _IFourierTransformEvents_EventProvider over its connection point.
    /// </summary>
    [ComEventInterface(typeof(_IFourierTransformEvents), typeof(_IFourierTransformEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IFourierTransformEvents_Event
    {
        event _IFourierTransformEvents_FftProgressEventHandler FftProgress;
    }

    [ComEventInterface(typeof(_ISpatialFilterEvents), typeof(_ISpatialFilterEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ISpatialFilterEvents_Event
    {
        event _ISpatialFilterEvents_FilterProgressEventHandler FilterProgress;
    }

    internal sealed partial class _IFourierTransformEvents_EventProvider
    {
        /// <summary>
        /// A method named add_FftProgress can't implement the interface event, so the event
        /// forwards to it.
        /// </summary>
        event _IFourierTransformEvents_FftProgressEventHandler _IFourierTransformEvents_Event.FftProgress
        {
            add { add_FftProgress(value); }
            remove { remove_FftProgress(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink and releases the connection point; failures are
        /// ignored, as the server may already be gone.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_IFourierTransformEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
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
    }

    internal sealed partial class _ISpatialFilterEvents_EventProvider
    {
        event _ISpatialFilterEvents_FilterProgressEventHandler _ISpatialFilterEvents_Event.FilterProgress
        {
            add { add_FilterProgress(value); }
            remove { remove_FilterProgress(value); }
        }

        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_ISpatialFilterEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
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
    }
}
