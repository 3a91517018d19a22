/*
 * Two sink classes implement event interfaces by forwarding each progress callback to a public
 * delegate field, which code in the same assembly sets after construction. With no delegate set, a
 * callback reports false.
 */
namespace IPMTK
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISpatialFilterEvents_SinkHelper : _ISpatialFilterEvents
    {
        public bool FilterProgress(int progress, ref object argument)
        {
            // The && short-circuits, so a null delegate gives false and the handler is not called.
            // Otherwise the handler's own result is returned, and any change it makes to argument
            // reaches the caller through ref.
            return m_FilterProgressDelegate != null && m_FilterProgressDelegate(progress, ref argument);
        }

        /// <summary>
        /// Being internal, only this assembly can create the sink, which starts with no handler and
        /// a zero cookie.
        /// </summary>
        internal _ISpatialFilterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_FilterProgressDelegate = null;
        }

        public _ISpatialFilterEvents_FilterProgressEventHandler m_FilterProgressDelegate;
        public int m_dwCookie;
    }
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IFourierTransformEvents_SinkHelper : IPMTK._IFourierTransformEvents
    {
        public bool FftProgress(double progress, ref object argument)
        {
            // This works like FilterProgress, except that progress arrives as a double rather than
            // an int.
            return m_FftProgressDelegate != null && m_FftProgressDelegate(progress, ref argument);
        }

        internal _IFourierTransformEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_FftProgressDelegate = null;
        }

        public _IFourierTransformEvents_FftProgressEventHandler m_FftProgressDelegate;
        public int m_dwCookie;
    }
}
