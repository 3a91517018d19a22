/*
 * Declares an imported COM interface for peak search over a buffer passed by address and size,
 * with smoothing, a mask address and an in-out peak count.
 */
using System.Runtime.InteropServices;

namespace IPMTK
{
    [ComImport, InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown), Guid("DBD8F4CC-E466-4AE9-8365-C0650168D31A")]
    public interface IProfilePeakSearch
    {
        void PeakSearchLx([In] long lSrcPtr, [In] int lSrcSize, [In] int lSmoothingParam, [In] long byMaskPtr, [In, Out] ref int DetectPeakCnt, [In] long lDetectPeakPtr);
        void PeakSearchSx([In] long sSrcPtr, [In] int lSrcSize, [In] int lSmoothingParam, [In] long byMaskPtr, [In, Out] ref int DetectPeakCnt, [In] long lDetectPeakPtr);
    }
}
