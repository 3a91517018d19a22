/*
 * Wraps a native COM component that builds and processes profiles, so managed code can call it.
 * Every member is an extern InternalCall stub: no logic runs in C#, and the runtime forwards each
 * call to the COM object created from the class GUID. Most operations come in two shapes. One
 * takes managed Array arguments that the interop marshaler converts. Its x-suffixed twin takes raw
 * addresses typed as long plus an explicit element count, and the caller provides and keeps those
 * buffers alive. Sampling calls that take only coordinates read an image the object already holds,
 * which AccessSrcDataL or AccessSrcDataS supply, while the Lx and Sx forms pass the image with
 * every call. Count-query members take the same geometric arguments as the matching plot or
 * profile call and report only a count, and results come back through out counts and
 * caller-allocated buffers.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID. Because the class carries ComImport, new CProfileAnalysisClass()
    /// makes the runtime create the COM object registered under it, so construction throws a
    /// COMException when the component is not registered. ClassInterfaceType.None means no class
    /// interface is generated, so COM callers reach the members only through the listed interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2), Guid("0B561E2E-312A-4D9D-972B-AF9C28AD1F97")]
    public class CProfileAnalysisClass : IProfileAnalysis, CProfileAnalysis, IProfileLine, IProfileLineEx, IProfileCorrection, IProfileMeasure, IProfilePeakSearch
    {
        /// <summary>
        /// Hands a 32-bit integer image to the object, with its width, its height and the value
        /// marking invalid pixels. AccessSrcDataL and AccessSrcDataS are the only members here that
        /// give the object an image without asking for a result. LineProfile, CircleProfile,
        /// EllipseProfile and ZigzagProfile take no image of their own, so what they sample comes
        /// from the object's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AccessSrcDataL([In] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lInvalidData);
        /// <summary>
        /// Short-typed counterpart of AccessSrcDataL with the same width and height arguments. The
        /// array holds 16-bit values and the invalid marker is a short, so a marker outside -32768
        /// to 32767 cannot be expressed through this entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AccessSrcDataS([In] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sInvalidData);
        /// <summary>
        /// Array form: the source is marshaled In, Out, so changes made on the native side are
        /// copied back, while the mask goes in only and the result lands in dDstProfile. The two
        /// out doubles are computed natively. ManualLinearLeveling2x accepts a dCoeff0 and dCoeff1
        /// pair of the same shape as input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoLinearLeveling([In, Out] Array dSrcProfile, [In] double dMaxData, [In] double dMinData, [In] Array byMask, [In, Out] Array dDstProfile, out double pCoeff0, out double pCoeff1);
        /// <summary>
        /// Pointer form: each buffer is an address in a long, and lSrcProfileSize is the only
        /// length, so the marshaler copies nothing and checks no bounds. If an address points into
        /// a managed array, that array has to stay pinned, for example with fixed or a pinned
        /// GCHandle, until the call returns. A long holds a 64-bit address, and IntPtr.ToInt64
        /// yields it on either bitness.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoLinearLeveling2x([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] long byMaskPtr, [In] long dDstProfilePtr, out double pCoeff0, out double pCoeff1);
        /// <summary>
        /// Has exactly the same signature as AutoLinearLeveling2x, and the two are separate
        /// entries, so replacing one name with the other still compiles and silently calls a
        /// different native routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoLinearLevelingx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] long byMaskPtr, [In] long dDstProfilePtr, out double pCoeff0, out double pCoeff1);
        /// <summary>
        /// Quadratic counterpart of AutoLinearLeveling with a third out value, pCoeff2.
        /// ManualQuadricLeveling2x accepts a matching dCoeff0, dCoeff1 and dCoeff2 triple, while
        /// ManualQuadricLeveling and ManualQuadricLevelingx take only dCoeff1 and dCoeff2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoQuadricLeveling([In, Out] Array dSrcProfile, [In] double dMaxData, [In] double dMinData, [In] Array byMask, [In, Out] Array dDstProfile, out double pCoeff0, out double pCoeff1, out double pCoeff2);
        /// <summary>
        /// Follows the same addressing and sizing rules as AutoLinearLeveling2x, with three out
        /// doubles. AutoQuadricLevelingx below has an identical signature, so only the name selects
        /// the native entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoQuadricLeveling2x([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] long byMaskPtr, [In] long dDstProfilePtr, out double pCoeff0, out double pCoeff1, out double pCoeff2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoQuadricLevelingx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] long byMaskPtr, [In] long dDstProfilePtr, out double pCoeff0, out double pCoeff1, out double pCoeff2);
        /// <summary>
        /// The source is input only here, unlike the leveling and filter calls that mark their
        /// source In, Out. Only byDst is copied back after the call, so it has to be allocated by
        /// the caller beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Binarization([In] Array dSrcProfile, [In] double dThreshold, [In] Array byMask, [In, Out] Array byDst);
        /// <summary>
        /// lSrcProfileSize is the one length passed, so byMaskPtr and byDstPtr have to point at
        /// buffers holding at least that many elements of whatever type the native side reads and
        /// writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Binarizationx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dThreshold, [In] long byMaskPtr, [In] long byDstPtr);
        /// <summary>
        /// Takes a centre point and a start point but no image, so it samples the image held by the
        /// object. plCircleProfileCnt reports how many values were written into pdCircleProfile.
        /// GetCircleProfileCnt takes the same four coordinates and returns just that count, which
        /// lets the caller allocate pdCircleProfile before this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CircleProfile([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCircleProfileCnt, [In, Out] Array pdCircleProfile);
        /// <summary>
        /// Passes the image address, its width and height and an int invalid marker with each call
        /// instead of using the AccessSrcData members. The output address carries no length, so
        /// pdCircleProfilePtr has to be sized beforehand, for instance from GetCircleProfileCnt
        /// with the same four coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CircleProfileLx([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, [In] int lInvalidData, out int plCircleProfileCnt, [In] long pdCircleProfilePtr);
        /// <summary>
        /// Same as CircleProfileLx for a 16-bit image, with the invalid marker typed as short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CircleProfileSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, [In] short sInvalidData, out int plCircleProfileCnt, [In] long pdCircleProfilePtr);
        /// <summary>
        /// Both arrays are In, Out, so the source is copied back after the call as well as in.
        /// dDstProfile has to be allocated by the caller, because the marshaler passes the existing
        /// array rather than creating one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Differential([In, Out] Array dSrcProfile, [In, Out] Array dDstProfile);
        /// <summary>
        /// Only one size is passed, and it belongs to the source, so dDstProfilePtr has no length
        /// of its own and the caller decides its capacity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Differentialx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] long dDstProfilePtr);
        /// <summary>
        /// After the call, plResultSize is the number of entries the native side filled in
        /// dPeakPoint, dBottomPoint and dResultArray. The marshaled arrays keep the length the
        /// caller allocated, so entries past that count hold whatever was there before.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectHeightAverage([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In, Out] Array dPeakPoint, [In, Out] Array dBottomPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectHeightAveragex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In] long dPeakPointPtr, [In] long dBottomPointPtr, [In] long dResultArrayPtr);
        /// <summary>
        /// Same outputs as DetectHeightAverage plus lAverageCount, an integer passed straight
        /// through to the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectHeightCenter([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lAverageCount, out int plResultSize, [In, Out] Array dPeakPoint, [In, Out] Array dBottomPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectHeightCenterx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lAverageCount, out int plResultSize, [In] long dPeakPointPtr, [In] long dBottomPointPtr, [In] long dResultArrayPtr);
        /// <summary>
        /// Has the same argument list as DetectHeightAverage, so the two differ only in which
        /// native entry is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectHeightPeak([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In, Out] Array dPeakPoint, [In, Out] Array dBottomPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectHeightPeakx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, out int plResultSize, [In] long dPeakPointPtr, [In] long dBottomPointPtr, [In] long dResultArrayPtr);
        /// <summary>
        /// The width detectors share one shape: upper and lower thresholds, an lDetectType integer
        /// passed through unchanged, a result count, a start-point array and a result array.
        /// DetectWidthMask, DetectWidthMaskEdge, DetectWidthPattern, DetectWidthPatternPitch and
        /// DetectWidthPeak differ from this one only by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthCenter([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        /// <summary>
        /// plResultSize is the only report of how much was written to dStartPointPtr and
        /// dResultArrayPtr. Those addresses have no length argument, so the caller must pick their
        /// capacity before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthCenterx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthMask([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthMaskEdge([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthMaskEdgex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthMaskx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthPattern([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthPatternPitch([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthPatternPitchx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthPatternx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthPeak([In] Array dSrcProfile, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthPeakx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dUpperThreshold, [In] double dLowerThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        /// <summary>
        /// Takes a single dThreshold where the other width detectors take an upper and lower pair.
        /// The detect type, count and output arrays match theirs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthThreshold([In] Array dSrcProfile, [In] double dThreshold, [In] int lDetectType, out int plResultSize, [In, Out] Array dStartPoint, [In, Out] Array dResultArray);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DetectWidthThresholdx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dThreshold, [In] int lDetectType, out int plResultSize, [In] long dStartPointPtr, [In] long dResultArrayPtr);
        /// <summary>
        /// Takes a top-left point plus a rectangle width and height rather than a centre, and reads
        /// the held image. GetEllipseProfileCnt takes the same four values and returns only the
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EllipseProfile([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipseProfileCnt, [In, Out] Array pdEllipseProfile);
        /// <summary>
        /// Image-carrying pointer form in the pattern of CircleProfileLx. EllipseProfileSx below
        /// differs only in taking a short image and a short invalid marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EllipseProfileLx([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, [In] int lInvalidData, out int plEllipseProfileCnt, [In] long pdEllipseProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EllipseProfileSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, [In] short sInvalidData, out int plEllipseProfileCnt, [In] long pdEllipseProfilePtr);
        /// <summary>
        /// Implemented twice: here as a public virtual method, and below as an explicit
        /// IProfileLineEx member. A call through an IProfileLineEx reference binds to the explicit
        /// stub, and a call through the class binds to this one, each tied to its own interface
        /// slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCircleProfileCnt([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCircleProfileCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProfileLineEx.GetCircleProfileCnt([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCircleProfileCnt);
        /// <summary>
        /// Fills lPointX and lPointY as two parallel arrays, with plCirclePlotCnt entries used.
        /// Both arrays are In, Out and caller-allocated, and GetCirclePlotF has the same shape with
        /// fPointX and fPointY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCirclePlot([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProfileLineEx.GetCirclePlot([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCirclePlotF([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProfileLineEx.GetCirclePlotF([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        /// <summary>
        /// Both coordinate buffers are bare addresses, and plCirclePlotCnt is known only after the
        /// call returns, so their capacity has to be chosen before it. Unlike the Array forms, this
        /// and GetCirclePlotx have no explicit IProfileLineEx twin here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCirclePlotFx([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In] long fPointXPtr, [In] long fPointYPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCirclePlotx([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In] long lPointXPtr, [In] long lPointYPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEllipseProfileCnt([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipseProfileCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProfileLineEx.GetEllipseProfileCnt([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipseProfileCnt);
        /// <summary>
        /// Mirrors GetCirclePlot for the rectangle-described ellipse, again with a public method
        /// plus an explicit IProfileLineEx implementation, each bound to its own slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEllipsePlot([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProfileLineEx.GetEllipsePlot([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEllipsePlotF([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProfileLineEx.GetEllipsePlotF([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEllipsePlotFx([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In] long fPointXPtr, [In] long fPointYPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEllipsePlotx([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In] long lPointXPtr, [In] long lPointYPtr);
        /// <summary>
        /// C# chooses between these overloads by argument count. Seven arguments pick this one,
        /// which takes lWidth and lHeight, and five pick the end-points-only overload.
        /// GetLineProfileCnt_Ex takes double end points together with the dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfileCnt([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfileCnt([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfileCnt_Ex([In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, out int plLineProfileCnt);
        /// <summary>
        /// Overloads mirror GetLineProfileCnt: nine arguments select the version with image
        /// dimensions, and seven select the one without.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlot([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlot([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlotF([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlotF([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        /// <summary>
        /// Only the F plot has an _Ex variant with double end points here. There is no
        /// integer-array _Ex plot, so callers with non-integer end points get the F outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlotF_Ex([In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, out int plLineProfileCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlotFx([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In] long fPointXPtr, [In] long fPointYPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineProfilePlotx([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In] long lPointXPtr, [In] long lPointYPtr);
        /// <summary>
        /// Works on a profile already in memory rather than on the image: dProfilePtr points at
        /// lProfileCnt values, and the result comes back in pdProfileAverage. StartPos and EndPos
        /// are doubles, so positions need not be whole indices at the managed boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProfileAverageRangex([In] long dProfilePtr, [In] int lProfileCnt, [In] double StartPos, [In] double EndPos, out double pdProfileAverage);
        /// <summary>
        /// Both length calls take dZScaleRatio. This Range form adds StartPos and EndPos, while
        /// GetProfileLengthx takes only the pointer, count and ratio.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProfileLengthRangex([In] long dProfilePtr, [In] int lProfileCnt, [In] double dZScaleRatio, [In] double StartPos, [In] double EndPos, out double pdTotalLength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProfileLengthx([In] long dProfilePtr, [In] int lProfileCnt, [In] double dZScaleRatio, out double pdTotalLength);
        /// <summary>
        /// Takes a raw address like the x members despite having no x suffix. Its signature is
        /// identical to GetProfileWearArea, so only the name picks the native routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProfileSectionArea([In] long dProfilePtr, [In] int lProfileCnt, [In] double StartPos, [In] double EndPos, [In] double HigherLevel, [In] double LowerLevel, out double pdArea);
        /// <summary>
        /// Position is a double, so the call accepts positions between sample indices, and the
        /// value comes back through pdProfileValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProfileValuex([In] long dProfilePtr, [In] int lProfileCnt, [In] double Position, out double pdProfileValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProfileWearArea([In] long dProfilePtr, [In] int lProfileCnt, [In] double StartPos, [In] double EndPos, [In] double HigherLevel, [In] double LowerLevel, out double pdArea);
        /// <summary>
        /// Fills lPointIndex, which the caller allocates, from the point arrays lPointX and
        /// lPointY. GetZigzagPointIndexx carries lPointCnt explicitly, because a raw address has no
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagPointIndex([In] int lWidth, [In] int lHeight, [In] Array lPointX, [In] Array lPointY, [In, Out] Array lPointIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagPointIndex([In] Array lPointX, [In] Array lPointY, [In, Out] Array lPointIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagPointIndexx([In] int lWidth, [In] int lHeight, [In] long lPointXPtr, [In] long lPointYPtr, [In] int lPointCnt, [In] long lPointIndexPtr);
        /// <summary>
        /// The Array overloads get their point count from the marshaled arrays, and nothing at the
        /// managed boundary checks that lPointX and lPointY have the same length. The x form takes
        /// lPointCnt instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfileCnt([In] int lWidth, [In] int lHeight, [In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfileCnt([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfileCntx([In] int lWidth, [In] int lHeight, [In] long lPointXPtr, [In] long lPointYPtr, [In] int lPointCnt, out int plZigzagProfileCnt);
        /// <summary>
        /// Overloads resolve by count: seven arguments select the version with lWidth and lHeight,
        /// and five select the one without.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfilePlot([In] int lWidth, [In] int lHeight, [In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array lPlotX, [In, Out] Array lPlotY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfilePlot([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array lPlotX, [In, Out] Array lPlotY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfilePlotF([In] int lWidth, [In] int lHeight, [In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array fPlotX, [In, Out] Array fPlotY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfilePlotF([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array fPlotX, [In, Out] Array fPlotY);
        /// <summary>
        /// Pointer form of GetZigzagProfilePlotF: lPointCnt sizes the input point buffers, while
        /// fPlotXPtr and fPlotYPtr have no length and must already hold as many entries as
        /// plZigzagProfileCnt will report.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfilePlotFx([In] int lWidth, [In] int lHeight, [In] long lPointXPtr, [In] long lPointYPtr, [In] int lPointCnt, out int plZigzagProfileCnt, [In] long fPlotXPtr, [In] long fPlotYPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetZigzagProfilePlotx([In] int lWidth, [In] int lHeight, [In] long lPointXPtr, [In] long lPointYPtr, [In] int lPointCnt, out int plZigzagProfileCnt, [In] long lPlotXPtr, [In] long lPlotYPtr);
        /// <summary>
        /// Source and destination are both marshaled In, Out, with a single dCutoff double.
        /// LowpassFilter has the same argument list, so only the entry point differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HighpassFilter([In, Out] Array dSrcProfile, [In] double dCutoff, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HighpassFilterx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dCutoff, [In] long dDstProfilePtr);
        /// <summary>
        /// dInvalidData is a double, while the image-level calls take int or short markers. Those
        /// types widen to double exactly, so a short marker of -32768 arrives here as -32768.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InvalidateProfile([In, Out] Array dSrcProfile, [In] double dInvalidData, [In] Array byMask, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InvalidateProfilex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dInvalidData, [In] long byMaskPtr, [In] long dDstProfilePtr);
        /// <summary>
        /// Coordinate-only line sampling with no image argument, so it reads the object's held
        /// image. LineProfileLx and LineProfileSx instead pass the image, its dimensions and the
        /// invalid marker with every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LineProfile([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array pdLineProfile);
        /// <summary>
        /// The 2 forms take double end points, and LineProfileLx and LineProfileSx take int end
        /// points. Otherwise the argument lists match, ending with the invalid marker, the out
        /// count and the output address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LineProfile2Lx([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, [In] int lInvalidData, out int plLineProfileCnt, [In] long pdLineProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LineProfile2Sx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, [In] short sInvalidData, out int plLineProfileCnt, [In] long pdLineProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LineProfileLx([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, [In] int lInvalidData, out int plLineProfileCnt, [In] long pdLineProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LineProfileSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, [In] short sInvalidData, out int plLineProfileCnt, [In] long pdLineProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LowpassFilter([In, Out] Array dSrcProfile, [In] double dCutoff, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LowpassFilterx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dCutoff, [In] long dDstProfilePtr);
        /// <summary>
        /// Manual leveling takes its values as inputs. This form and ManualLinearLevelingx take a
        /// single dGradient, while ManualLinearLeveling2x takes dCoeff0 and dCoeff1, the same shape
        /// as the pair AutoLinearLeveling2x returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualLinearLeveling([In, Out] Array dSrcProfile, [In] double dMaxData, [In] double dMinData, [In] double dGradient, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualLinearLeveling2x([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] double dCoeff0, [In] double dCoeff1, [In] long dDstProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualLinearLevelingx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] double dGradient, [In] long dDstProfilePtr);
        /// <summary>
        /// Takes dCoeff1 and dCoeff2 but no dCoeff0. Only ManualQuadricLeveling2x accepts all three
        /// values of the shape AutoQuadricLeveling returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualQuadricLeveling([In, Out] Array dSrcProfile, [In] double dMaxData, [In] double dMinData, [In] double dCoeff1, [In] double dCoeff2, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualQuadricLeveling2x([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] double dCoeff0, [In] double dCoeff1, [In] double dCoeff2, [In] long dDstProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ManualQuadricLevelingx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] double dCoeff1, [In] double dCoeff2, [In] long dDstProfilePtr);
        /// <summary>
        /// Passes dMaxData, dMinData and an integer lRange together with an input-only mask.
        /// MovingAverageLx and MovingAverageSx take int or short limits to match their element
        /// type, while MovingAveragex uses doubles. All three take a bare long address, so passing
        /// a buffer of the wrong element type cannot be caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MovingAverage([In, Out] Array dSrcProfile, [In] double dMaxData, [In] double dMinData, [In] int lRange, [In] Array byMask, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MovingAverageLx([In] long lSrcProfilePtr, [In] int lSrcProfileSize, [In] int lMaxData, [In] int lMinData, [In] int lRange, [In] long byMaskPtr, [In] long lDstProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MovingAveragex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] int lRange, [In] long byMaskPtr, [In] long dDstProfilePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MovingAverageSx([In] long sSrcProfilePtr, [In] int lSrcProfileSize, [In] short sMaxData, [In] short sMinData, [In] int lRange, [In] long byMaskPtr, [In] long sDstProfilePtr);
        /// <summary>
        /// DetectPeakCnt is ref, not out, unlike every other count in this class. Its value on
        /// entry reaches the native side, and C# requires it to be definitely assigned before the
        /// call. lDetectPeakPtr has no length argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PeakSearchLx([In] long lSrcPtr, [In] int lSrcSize, [In] int lSmoothingParam, [In] long byMaskPtr, ref int DetectPeakCnt, [In] long lDetectPeakPtr);
        /// <summary>
        /// Short-element counterpart of PeakSearchLx with the same ref count and the same bare
        /// output address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PeakSearchSx([In] long sSrcPtr, [In] int lSrcSize, [In] int lSmoothingParam, [In] long byMaskPtr, ref int DetectPeakCnt, [In] long lDetectPeakPtr);
        /// <summary>
        /// Takes only a mask besides source and destination, with no threshold, limit or range. The
        /// source is In, Out, so native changes to it are copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SplineInterpolation([In, Out] Array dSrcProfile, [In] Array byMask, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SplineInterpolationx([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] long byMaskPtr, [In] long dDstProfilePtr);
        /// <summary>
        /// Takes no arguments and is the only member here that neither receives nor returns data.
        /// Its name pairs it with AccessSrcDataL and AccessSrcDataS, which hand the object an
        /// image.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnaccessSrcData();
        /// <summary>
        /// Has the same argument shape as MovingAverage, and WeightedAveragex matches
        /// MovingAveragex, so only the entry point distinguishes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WeightedAverage([In, Out] Array dSrcProfile, [In] double dMaxData, [In] double dMinData, [In] int lRange, [In] Array byMask, [In, Out] Array dDstProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WeightedAveragex([In] long dSrcProfilePtr, [In] int lSrcProfileSize, [In] double dMaxData, [In] double dMinData, [In] int lRange, [In] long byMaskPtr, [In] long dDstProfilePtr);
        /// <summary>
        /// Like LineProfile, this takes no image, only the point arrays, so it samples the object's
        /// held image. ZigzagProfileLx and ZigzagProfileSx pass the image, its size, the point
        /// count and the invalid marker explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZigzagProfile([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array pdZigzagProfile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZigzagProfileLx([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lPointXPtr, [In] long lPointYPtr, [In] int lPointCnt, [In] int lInvalidData, out int plZigzagProfileCnt, [In] long pdZigzagProfilePtr);
        /// <summary>
        /// Short-image counterpart of ZigzagProfileLx: sInvalidData is a short, lPointCnt sizes
        /// both point buffers, and pdZigzagProfilePtr must already hold as many values as
        /// plZigzagProfileCnt will report.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZigzagProfileSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lPointXPtr, [In] long lPointYPtr, [In] int lPointCnt, [In] short sInvalidData, out int plZigzagProfileCnt, [In] long pdZigzagProfilePtr);
    }
}
