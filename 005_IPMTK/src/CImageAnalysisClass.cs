/*
 * Declares a wrapper for a COM class, identified by its GUID, that offers several kinds of image
 * analysis: histograms with gain and equalization, region masks and ways to combine them, 1D and
 * 2D Fourier transforms, per-label particle measurements and particle separation. Every method is
 * an extern with no managed body, so the runtime forwards each call to the native object and
 * marshals each System.Array as a SAFEARRAY. Most operations come in two forms: one takes arrays,
 * and an X form takes 64-bit integers plus explicit sizes, which the runtime passes through
 * unchanged. The per-label measurements without X take only a label number, so AccessSrcImage must
 * set the label image first, and UnaccessSrcImage is its pair. Separation uses a handle from
 * CreateHandle that goes through Process, then Result, then DeleteHandle, and FFT progress is
 * reported through the FftProgress event.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This GUID is the CLSID the runtime passes to CoCreateInstance on new CImageAnalysisClass().
    /// Changing it binds the wrapper to a different registered class, and construction throws if no
    /// class with this id is registered.
    /// </summary>
    [Guid("AC74A850-8EA2-4C4F-A800-932EB8B42EF3")]
    [TypeLibType((short) 2)]
    [ClassInterface((short) 0)]
    [ComSourceInterfaces("IPMTK._IFourierTransformEvents\0\0")]
    [ComImport]
    public class CImageAnalysisClass : IImageAnalysis, CImageAnalysis, _IFourierTransformEvents_Event, IHistogram, IRegion, IFourier, IParticle, IParticleSeparation
    {
        /// <summary>
        /// The bounds are int, matching the int source data. lHistogram is [In, Out], so the caller
        /// must allocate it and the runtime copies the native contents back after the call. lSrc
        /// and byMask are [In] only, so they are not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramL([In] Array lSrc, [In] int lHistMax, [In] int lHistMin, [In] Array byMask, [In, Out] Array lHistogram);
        /// <summary>
        /// The bounds are short here, so they can only span -32768 to 32767. Data outside that
        /// range needs the unsigned X form further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramS([In] Array sSrc, [In] short sHistMax, [In] short sHistMin, [In] Array byMask, [In, Out] Array lHistogram);
        /// <summary>
        /// Three separate [In, Out] outputs, one per channel, are each copied back after the call,
        /// so all three must be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramRgb([In] Array bySrc, [In] Array byMask, [In, Out] Array lHistR, [In, Out] Array lHistG, [In, Out] Array lHistB);
        /// <summary>
        /// Takes a histogram array as input, so it fits after one of the GetHistogram calls.
        /// dBearingRatio is the only array copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBearingRatio([In] Array lHistogram, [In, Out] Array dBearingRatio);
        /// <summary>
        /// The source array is also [In, Out], so after the call lSrc holds whatever the native
        /// side left in it. Pass a copy if the original values must be kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoGainControlL([In, Out] Array lSrc, [In] int lHistMax, [In] int lHistMin, [In] Array byMask, [In, Out] Array lDst);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoGainControlS([In, Out] Array sSrc, [In] short sHistMax, [In] short sHistMin, [In] Array byMask, [In, Out] Array sDst);
        /// <summary>
        /// Adds lHistDivCnt, which the array histogram methods above do not take. Like the gain
        /// methods, the source is [In, Out] and is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HistogramEqualizationL([In, Out] Array lSrc, [In] int lHistDivCnt, [In] int lHistMax, [In] int lHistMin, [In] Array byMask, [In, Out] Array lDst);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HistogramEqualizationS([In, Out] Array sSrc, [In] int lHistDivCnt, [In] short sHistMax, [In] short sHistMin, [In] Array byMask, [In, Out] Array sDst);
        /// <summary>
        /// In the X forms, each long is passed as a plain 64-bit integer with no marshaling, so the
        /// garbage collector neither pins nor tracks anything behind it. A managed buffer whose
        /// address is passed must stay pinned, through fixed or a GCHandle, for the whole call. The
        /// explicit size arguments stand in for the length a SAFEARRAY would carry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramLX([In] long lSrcPtr, [In] int lSrcSize, [In] int lHistMax, [In] int lHistMin, [In] long byMaskPtr, [In] long lHistogramPtr, [In] int lHistDivCnt);
        /// <summary>
        /// Same layout as GetHistogramLX, but the bounds are short, as in GetHistogramS.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramSX([In] long sSrcPtr, [In] int lSrcSize, [In] short sHistMax, [In] short sHistMin, [In] long byMaskPtr, [In] long lHistogramPtr, [In] int lHistDivCnt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramRgbX([In] long bySrcPtr, [In] int lSrcSize, [In] long byMaskPtr, [In] long lHistRPtr, [In] long lHistGPtr, [In] long lHistBPtr, [In] int lHistDivCnt);
        /// <summary>
        /// The raw integer carries no length, so the histogram count travels with it as
        /// lHistDivCnt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBearingRatioX([In] long lHistogramPtr, [In] int lHistDivCnt, [In] long dBearingRatioPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoGainControlLX([In] long lSrcPtr, [In] int lSrcSize, [In] int lHistMax, [In] int lHistMin, [In] long byMaskPtr, [In] long lDstPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoGainControlSX([In] long sSrcPtr, [In] int lSrcSize, [In] short sHistMax, [In] short sHistMin, [In] long byMaskPtr, [In] long sDstPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HistogramEqualizationLX([In] long lSrcPtr, [In] int lSrcSize, [In] int lHistDivCnt, [In] int lHistMax, [In] int lHistMin, [In] long byMaskPtr, [In] long lDstPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void HistogramEqualizationSX([In] long sSrcPtr, [In] int lSrcSize, [In] int lHistDivCnt, [In] short sHistMax, [In] short sHistMin, [In] long byMaskPtr, [In] long sDstPtr);
        /// <summary>
        /// This is the only method with ushort bounds, and it has no array form. It covers 0 to
        /// 65535, so a bound such as 40000 fits here but cannot be expressed in GetHistogramSX's
        /// short bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHistogramUSX([In] long sSrcPtr, [In] int lSrcSize, [In] ushort sHistMax, [In] ushort sHistMin, [In] long byMaskPtr, [In] long lHistogramPtr, [In] int lHistDivCnt);
        /// <summary>
        /// The rectangle is given as a start point plus width and height, whereas RoiEllipse takes
        /// left, top, right and bottom. Passing one layout to the other method silently yields a
        /// different region, since all the arguments are int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiRectangle([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lRectWidth, [In] int lRectHeight, [In, Out] Array byRoiRect);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiCircle([In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lCircleRadius, [In, Out] Array byRoiCircle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiEllipse([In] int lWidth, [In] int lHeight, [In] int lRectLeft, [In] int lRectTop, [In] int lRectRight, [In] int lRectBottom, [In, Out] Array byRoiEllipse);
        /// <summary>
        /// Vertex X and Y coordinates are two parallel arrays, and no count is passed here, unlike
        /// RoiPolygonX, which takes lVertexCnt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiPolygon([In] int lWidth, [In] int lHeight, [In] Array lVertexX, [In] Array lVertexY, [In, Out] Array byRoiPolygon);
        /// <summary>
        /// The source mask is [In, Out] as well as the destination, so both are copied back after
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReverseRoi([In, Out] Array bySrcRoi, [In] int lWidth, [In] int lHeight, [In, Out] Array byDstRoi);
        /// <summary>
        /// Takes two source masks of lWidth by lHeight and writes to byDstRoi. Only the first
        /// source is [In, Out], and AndRoi, XorRoi and SubRoi share the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddRoi([In, Out] Array bySrcRoi, [In] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In, Out] Array byDstRoi);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AndRoi([In, Out] Array bySrcRoi, [In] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In, Out] Array byDstRoi);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XorRoi([In, Out] Array bySrcRoi, [In] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In, Out] Array byDstRoi);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SubRoi([In, Out] Array bySrcRoi, [In] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In, Out] Array byDstRoi);
        /// <summary>
        /// The X region builders write the mask through an address rather than a copied-back array,
        /// so the target buffer must be pinned and large enough before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiRectangleX([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lRectWidth, [In] int lRectHeight, [In] long byRoiRectPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiCircleX([In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lCircleRadius, [In] long byRoiCirclePtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiEllipseX([In] int lWidth, [In] int lHeight, [In] int lRectLeft, [In] int lRectTop, [In] int lRectRight, [In] int lRectBottom, [In] long byRoiEllipsePtr);
        /// <summary>
        /// Takes the vertex coordinates as two addresses with an explicit lVertexCnt, because raw
        /// integers carry no length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoiPolygonX([In] int lWidth, [In] int lHeight, [In] long lVertexXPtr, [In] long lVertexYPtr, [In] int lVertexCnt, [In] long byRoiPolygonPtr);
        /// <summary>
        /// The X mask combinators take all masks by address with one shared width and height, so
        /// each buffer must cover that size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReverseRoiX([In] long bySrcRoiPtr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AndRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void XorRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SubRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);
        /// <summary>
        /// Takes int samples and fills caller-allocated double arrays for the real and imaginary
        /// parts, both [In, Out]. FftRequireSize reports a size through its out parameter that can
        /// be used to allocate them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftL([In] Array lSrc, [In, Out] Array dReal, [In, Out] Array dImaginary);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftD([In] Array dSrc, [In, Out] Array dReal, [In, Out] Array dImaginary);
        /// <summary>
        /// The output range and offset are int here, while IfftD takes the same three as double to
        /// match its double output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftL([In] Array dReal, [In] Array dImaginary, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In, Out] Array lDst);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftD([In] Array dReal, [In] Array dImaginary, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In, Out] Array dDst);
        /// <summary>
        /// Takes a mask with the real and imaginary arrays marked [In, Out], so from the caller's
        /// side the spectrum arrays are changed in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftMask([In] Array byMask, [In, Out] Array dReal, [In, Out] Array dImaginary);
        /// <summary>
        /// Reads both parts as [In] and writes only dSpectrum, which is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PowerSpectrum([In] Array dReal, [In] Array dImaginary, [In, Out] Array dSpectrum);
        /// <summary>
        /// pUserParam is a VARIANT passed by reference, since Struct on an object means VARIANT.
        /// Because it is ref, the runtime copies it back, so the caller's variable may hold a
        /// different value afterwards. The image size and the matrix size are separate pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftL2d([In] Array lSrc, [In] int Width, [In] int Height, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In, Out] Array dReal, [In, Out] Array dImaginary);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftD2d([In] Array dSrc, [In] int Width, [In] int Height, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In, Out] Array dReal, [In, Out] Array dImaginary);
        /// <summary>
        /// The matrix size comes before the image size here, the reverse of FftL2d. Swapping the
        /// pairs still compiles, because all four are int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftL2d([In] Array dReal, [In] Array dImaginary, [In] int MatrixWidth, [In] int MatrixHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In, Out] Array lDst);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftD2d([In] Array dReal, [In] Array dImaginary, [In] int MatrixWidth, [In] int MatrixHeight, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In, Out] Array dDst);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftMask2d([In] Array byMask, [In] int Width, [In] int Height, [In] int MatrixWidth, [In] int MatrixHeight, [In, Out] Array dReal, [In, Out] Array dImaginary);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PowerSpectrum2d([In] Array dReal, [In] Array dImaginary, [In] int MatrixWidth, [In] int MatrixHeight, [In, Out] Array dSpectrum);
        /// <summary>
        /// The result comes back only through RequireSize. If the native call fails, the runtime
        /// turns the failing HRESULT into an exception and the value is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftRequireSize([In] int Size, out int RequireSize);
        /// <summary>
        /// The bool return is marshaled from a COM VARIANT_BOOL, the default for COM interop.
        /// UserParam is a by-reference VARIANT, as in the 2D transforms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FireFftFilterEvents([In] double dProgress, [In, MarshalAs(UnmanagedType.Struct)] ref object UserParam);
        /// <summary>
        /// Takes both lSrcSize for the source and lSize for the output arrays, because the
        /// addresses carry no lengths.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftLX([In] long lSrcPtr, [In] int lSrcSize, [In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftDX([In] long dSrcPtr, [In] int lSrcSize, [In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize);
        /// <summary>
        /// lSize describes the spectrum buffers and lDstSize the output buffer, so each must match
        /// its own allocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftLX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In] long lDstPtr, [In] int lDstSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftDX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In] long dDstPtr, [In] int lDstSize);
        /// <summary>
        /// The mask and both spectrum parts are all addresses sharing one lSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftMaskX([In] long byMaskPtr, [In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PowerSpectrumX([In] long dRealPtr, [In] long dImaginaryPtr, [In] long dSpectrumPtr, [In] int lSpectrumSize);
        /// <summary>
        /// Same order as FftL2d with addresses for the buffers, and pUserParam is still a marshaled
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftL2dX([In] long lSrcPtr, [In] int Width, [In] int Height, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dRealPtr, [In] long dImaginaryPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftD2dX([In] long dSrcPtr, [In] int Width, [In] int Height, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dRealPtr, [In] long dImaginaryPtr);
        /// <summary>
        /// As in IfftL2d, the matrix size precedes the image size, and the output goes through
        /// lDstPtr with no size argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftL2dX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int MatrixWidth, [In] int MatrixHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In] long lDstPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IfftD2dX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int MatrixWidth, [In] int MatrixHeight, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In] long dDstPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FftMask2dX([In] long byMaskPtr, [In] int Width, [In] int Height, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dRealPtr, [In] long dImaginaryPtr);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PowerSpectrum2dX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dSpectrumPtr);
        /// <summary>
        /// The per-label measurements below take no image of their own, so they depend on this call
        /// having supplied the label array with its width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AccessSrcImage([In] Array lLabeling, [In] int lWidth, [In] int lHeight);
        /// <summary>
        /// Takes no arguments and is paired with AccessSrcImage around a run of per-label queries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnaccessSrcImage();
        /// <summary>
        /// Results arrive through out parameters. If the native side returns a failing HRESULT, the
        /// runtime throws and the outputs are not assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FeretDiameter([In] int lLabelNo, out int plFeretX, out int plFeretY);
        /// <summary>
        /// Area is reported as an int, while the other measurements here return doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Area([In] int lLabelNo, out int plArea);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CircleEquivalentDiameter([In] int lLabelNo, out double pdDiameter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Centroid([In] int lLabelNo, out double pdCentroidX, out double pdCentroidY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Perimeter([In] int lLabelNo, out double pdPerimeter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Circularity([In] int lLabelNo, out double pdCircularity);
        /// <summary>
        /// Returns the maximum diameter, its angle and a width in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MaxDiameterAndWidth([In] int lLabelNo, out double pdMaxDiameter, out double pdMaxDiameterAngle, out double pdWidth);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FstMoment([In] int lLabelNo, out double pdMomentX, out double pdMomentY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SndMoment([In] int lLabelNo, out double pdMomentXX, out double pdMomentYY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InertiaProduct([In] int lLabelNo, out double pdInertiaProduct);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CentroidSndMoment([In] int lLabelNo, out double pdMomentXX, out double pdMomentYY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CentroidInertiaProduct([In] int lLabelNo, out double pdInertiaProduct);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MomentOfInertia([In] int lLabelNo, out double pdInertiaMoment);
        /// <summary>
        /// Returns both diameters and both angles in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MaxMinDiameter([In] int lLabelNo, out double pdMaxDiameter, out double pdMinDiameter, out double pdMaxDiameterAngle, out double pdMinDiameterAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Axis([In] int lLabelNo, out double pdMajorAxis, out double pdMinorAxis, out double pdMajorAxisAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EllipseAxis([In] int lLabelNo, out double pdMajorAxis, out double pdMinorAxis, out double pdMajorAxisAngle);
        /// <summary>
        /// The X measurements pass the label buffer address and its size on every call instead of
        /// relying on AccessSrcImage. That buffer must stay pinned for each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FeretDiameterX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out int plFeretX, out int plFeretY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AreaX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out int plArea);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CircleEquivalentDiameterX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdDiameter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CentroidX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdCentroidX, out double pdCentroidY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PerimeterX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdPerimeter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CircularityX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdCircularity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MaxDiameterAndWidthX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMaxDiameter, out double pdMaxDiameterAngle, out double pdWidth);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FstMomentX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMomentX, out double pdMomentY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SndMomentX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMomentXX, out double pdMomentYY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InertiaProductX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdInertiaProduct);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CentroidSndMomentX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMomentXX, out double pdMomentYY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CentroidInertiaProductX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdInertiaProduct);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MomentOfInertiaX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdInertiaMoment);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MaxMinDiameterX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMaxDiameter, out double pdMinDiameter, out double pdMaxDiameterAngle, out double pdMinDiameterAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AxisX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMajorAxis, out double pdMinorAxis, out double pdMajorAxisAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EllipseAxisX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelNo, out double pdMajorAxis, out double pdMinorAxis, out double pdMajorAxisAngle);
        /// <summary>
        /// Takes the label image as an address, so the buffer behind it must stay in place while it
        /// is in use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AccessSrcImageX([In] long lLabelingPtr, [In] int lWidth, [In] int lHeight);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnaccessSrcImageX();
        /// <summary>
        /// This is an explicit implementation, reached only through an IParticleSeparation
        /// reference. Calls on a CImageAnalysisClass reference go to the public AccessSrcImage
        /// instead, and the cast decides which COM interface the runtime calls through.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IParticleSeparation.AccessSrcImage([In] Array lLabeling, [In] int lWidth, [In] int lHeight);
        /// <summary>
        /// Paired with the explicit AccessSrcImage above and reached the same way, through an
        /// IParticleSeparation reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IParticleSeparation.UnaccessSrcImage();
        /// <summary>
        /// The handle arrives as an IUnknown wrapped in a runtime callable wrapper. The same object
        /// must then be passed to Process, Result and DeleteHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateHandle([MarshalAs(UnmanagedType.IUnknown)] out object pHandle);
        /// <summary>
        /// pParticleCnt is written only if the call succeeds, and this count is what Result expects
        /// as ParticleCnt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Process([In, MarshalAs(UnmanagedType.IUnknown)] object Handle, [In] int LabelNo, [In] double dOverlappedRatio, out int pParticleCnt);
        /// <summary>
        /// Takes the handle and the particle count from Process, and returns the separation result
        /// as another IUnknown wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Result([In, MarshalAs(UnmanagedType.IUnknown)] object Handle, [In] int ParticleCnt, [MarshalAs(UnmanagedType.IUnknown)] out object pSeparationResult);
        /// <summary>
        /// Ends the handle sequence. The managed wrapper object itself is released by the garbage
        /// collector or by Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteHandle([In, MarshalAs(UnmanagedType.IUnknown)] object Handle);
        /// <summary>
        /// Same as Process, but takes the label image by address with its width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessX([In, MarshalAs(UnmanagedType.IUnknown)] object Handle, [In] long lLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int LabelNo, [In] double dOverlappedRatio, out int pParticleCnt);
        /// <summary>
        /// The method target applies MethodImpl to the add and remove accessors. The runtime
        /// implements them by connecting a sink to the native connection point named in
        /// ComSourceInterfaces.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _IFourierTransformEvents_FftProgressEventHandler FftProgress;
    }
}
