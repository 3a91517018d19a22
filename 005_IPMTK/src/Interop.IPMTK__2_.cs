/*
 * Declares an imported COM interface that measures widths and heights on a one-dimensional profile
 * of doubles. Each measure exists twice: once taking managed arrays that the runtime marshals in
 * and back, and once, with an x suffix, taking raw addresses as long plus an explicit profile
 * length. Width detectors take one threshold or an upper and lower pair, plus a detect type.
 * Height detectors instead fill peak, bottom and result arrays. Every form reports a result size
 * through an out parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace IPMTK
{
    /// <summary>
    /// As an IUnknown interface, calls bind by declaration order, so the Array methods must stay
    /// ahead of the x methods exactly as listed.
    /// </summary>
    [ComImport, Guid("2A06C207-DBE8-440F-9085-613E454E72F9"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProfileMeasure
    {
        /// <summary>
        /// Only this width detector takes a single threshold; the others take an upper and lower
        /// bound. dStartPoint and dResultArray must be allocated by the caller, since they are not
        /// passed by ref.
        /// </summary>
        void DetectWidthThreshold([In] Array dSrcProfile, [In] double dThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        void DetectWidthPeak([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        void DetectWidthMask([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        void DetectWidthPattern([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        void DetectWidthPatternPitch([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        void DetectWidthMaskEdge([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        void DetectWidthCenter([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        /// <summary>
        /// Height detectors have no detect type and fill three caller arrays: peak points, bottom
        /// points and results.
        /// </summary>
        void DetectHeightAverage([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In, Out] Array dPeakPoint, [In, Out] Array dBottomPoint, [In, Out] Array dResultArray);
        /// <summary>
        /// lAverageCount appears only on the center variant, here and in DetectHeightCenterx.
        /// </summary>
        void DetectHeightCenter([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lAverageCount, out int plResultSize, [In, Out] Array dPeakPoint, [In, Out] Array dBottomPoint, [In, Out] Array dResultArray);
        void DetectHeightPeak([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In, Out] Array dPeakPoint, [In, Out] Array dBottomPoint, [In, Out] Array dResultArray);
        /// <summary>
        /// The x forms pass addresses as plain long values, so the marshaler neither copies nor
        /// tracks the buffers. The caller must keep them pinned or unmanaged and alive until the
        /// call returns, and lSrcProfileSize supplies the length that a bare address lacks.
        /// </summary>
        void DetectWidthThresholdx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        void DetectWidthPeakx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        void DetectWidthMaskx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        void DetectWidthPatternx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        void DetectWidthPatternPitchx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        void DetectWidthMaskEdgex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        void DetectWidthCenterx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        /// <summary>
        /// The three height x forms mirror their Array counterparts, with one address per output
        /// array.
        /// </summary>
        void DetectHeightAveragex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In] long dPeakPointPtr, [In] long dBottomPointPtr, [In] long dResultArrayPtr);
        void DetectHeightCenterx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lAverageCount, out int plResultSize, [In] long dPeakPointPtr, [In] long dBottomPointPtr, [In] long dResultArrayPtr);
        void DetectHeightPeakx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In] long dPeakPointPtr, [In] long dBottomPointPtr, [In] long dResultArrayPtr);
    }
}
