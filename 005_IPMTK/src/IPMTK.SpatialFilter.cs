/*
 * Declares a COM interface whose methods are named for spatial image filters, so managed code can
 * call an unmanaged implementation through runtime interop. The methods fall into families: int
 * data with an int data range, Rgb forms with no range, S forms with short data and range, and
 * x-suffixed forms of each that pass buffers as 64-bit integers instead of arrays. Every filter
 * call takes a width, a height, a mask, a degree, a repeat count and a by-reference object
 * marshaled as a VARIANT. FireSpatialFilterEvents takes the same kind of object beside a progress
 * value. The interface holds no state, and each call goes straight to the COM object.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.InteropServices;
    

    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for when it is cast to this
    /// type, so it must match the unmanaged interface exactly. ComImport tells the runtime that the
    /// type is defined in COM, not in managed code. The flags 64 and 4096 are
    /// TypeLibTypeFlags.FDual and FDispatchable, so the interface is both vtable-bound and
    /// reachable through IDispatch. Vtable slots follow declaration order, so inserting, removing
    /// or reordering any method shifts every later slot and sends early-bound calls to the wrong
    /// unmanaged function.
    /// </summary>
    [Guid("21FA5D28-51A8-4663-B684-63FECE4BE59F")]
    [TypeLibType(((short) (64 | 4096)))]
    [ComImport]
    public interface ISpatialFilter
    {
        /// <summary>
        /// This is the general entry point: unlike the fixed filters below, it takes the operator
        /// array itself from the caller, along with lOpSize, lOpNorm and an lOffset that no fixed
        /// int filter accepts. lSrc and lDst are both marked in and out, so changes the callee
        /// makes to either array can be copied back into the caller's arrays. UnmanagedType.Struct
        /// on the object parameter marshals it as a VARIANT, passed here by reference. COM binds
        /// arguments by position, so the order must match the unmanaged signature.
        /// </summary>
        [DispId(1)]
        void SpatialFilter([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] Array lOperator, [In] int lOpSize, [In] int lOpNorm, [In] Array byMask, [In] int lDegree, [In] int lOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        /// <summary>
        /// This is the RGB counterpart of SpatialFilter. The lDataMax and lDataMin pair is dropped,
        /// and the offset becomes a byte, which limits it to 0 through 255. The operator, lOpSize
        /// and lOpNorm stay int, as in the int form.
        /// </summary>
        [DispId(2)]
        void SpatialFilterRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] Array lOperator, [In] int lOpSize, [In] int lOpNorm, [In] Array byMask, [In] int lDegree, [In] byte byOffset, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// This is the first of the fixed filters. It takes no operator array, norm or offset, so
        /// lOpSize is its only size argument, beside the mask, degree and repeat count that every
        /// filter shares.
        /// </summary>
        [DispId(3)]
        void Mean([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In, Out] Array lDst);

        /// <summary>
        /// This form matches Mean but has no lDataMax and lDataMin. All Rgb forms in the interface
        /// drop the data range in the same way.
        /// </summary>
        [DispId(4)]
        void MeanRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// WeightedMean has exactly the same parameter list as Mean, so only the method called,
        /// meaning its dispatch ID and vtable slot, decides which filter the implementation runs.
        /// </summary>
        [DispId(5)]
        void WeightedMean([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In, Out] Array lDst);

        [DispId(6)]
        void WeightedMeanRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// This is the only member that returns a value. Its bool crosses COM as a VARIANT_BOOL by
        /// default. It takes lProgress and a VARIANT user parameter of the same marshaled kind as
        /// the one in every filter call. It has no buffer, size or mask arguments, unlike all the
        /// other methods.
        /// </summary>
        [DispId(7)]
        bool FireSpatialFilterEvents([In] int lProgress, [In, MarshalAs(UnmanagedType.Struct)] ref object UserParam);

        /// <summary>
        /// Gaussian shares Mean's parameter list. A caller can swap one of these fixed filters for
        /// another by changing only the method it calls.
        /// </summary>
        [DispId(8)]
        void Gaussian([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(9)]
        void GaussianRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Laplacian has the same shape as Mean, with the data range ahead of lOpSize and the
        /// destination last.
        /// </summary>
        [DispId(10)]
        void Laplacian([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In, Out] Array lDst);

        [DispId(11)]
        void LaplacianRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Highpass repeats Mean's parameter list. Only the method it names sets it apart.
        /// </summary>
        [DispId(12)]
        void Highpass([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In, Out] Array lDst);

        [DispId(13)]
        void HighpassRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Sharpen also repeats Mean's shape, with int data bounded by lDataMax and lDataMin.
        /// </summary>
        [DispId(14)]
        void Sharpen([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In, Out] Array lDst);

        [DispId(15)]
        void SharpenRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// The int Emboss takes no offset. EmbossSxWithOffset and EmbossLxWithOffset near the end
        /// of the interface add one for the x forms.
        /// </summary>
        [DispId(0x10)]
        void Emboss([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(0x11)]
        void EmbossRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Sobel, Roberts and Prewitt take no lOpSize, so this interface gives no way to choose the
        /// operator size for them. Their other parameters match Mean in the same order.
        /// </summary>
        [DispId(0x12)]
        void Sobel([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(0x13)]
        void SobelRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Dispatch IDs are written partly in decimal and partly in hex, but they form the unbroken
        /// run 1 to 90. This decimal 20 falls between 0x13 and 0x15, and a new member needs an ID
        /// outside that run.
        /// </summary>
        [DispId(20)]
        void Roberts([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(0x15)]
        void RobertsRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Prewitt has the same parameter list as Sobel and Roberts: no size, operator or offset.
        /// </summary>
        [DispId(0x16)]
        void Prewitt([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(0x17)]
        void PrewittRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Median keeps lOpSize like Mean. MedianxAbridged at the end of the interface repeats the
        /// parameter list of Medianx.
        /// </summary>
        [DispId(0x18)]
        void Median([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(0x19)]
        void MedianRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// This form drops lOpSize and takes bOpDirection and lOpIntensity in its place. The bool
        /// crosses COM as a VARIANT_BOOL by default, so the callee receives -1 for true and 0 for
        /// false.
        /// </summary>
        [DispId(0x1a)]
        void EdgeEnhance([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        /// <summary>
        /// This is the Rgb edge-enhance form: it has the same direction and intensity pair, and no
        /// data range.
        /// </summary>
        [DispId(0x1b)]
        void EdgeEnhanceRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] bool bOpDirection, [In] int lOpIntensity, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// Relief takes exactly the same parameters as EdgeEnhance. Only the chosen method tells
        /// the implementation which of the two to apply.
        /// </summary>
        [DispId(0x1c)]
        void Relief([In, Out] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array lDst);

        [DispId(0x1d)]
        void ReliefRgb([In, Out] Array bySrc, [In] int lWidth, [In] int lHeight, [In] bool bOpDirection, [In] int lOpIntensity, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array byDst);

        /// <summary>
        /// This is the short-data form. The data range and the offset narrow to short, which limits
        /// them to -32768 through 32767. The operator stays an int array, and lOpSize, lOpNorm,
        /// lDegree and lRepeatCnt stay int.
        /// </summary>
        [DispId(30)]
        void SpatialFilterS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] Array lOperator, [In] int lOpSize, [In] int lOpNorm, [In] Array byMask, [In] int lDegree, [In] short sOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In, Out] Array sDst);

        /// <summary>
        /// Each S method mirrors its int method one for one, in the same parameter order. Only the
        /// data range, and the offset where there is one, change to short.
        /// </summary>
        [DispId(0x1f)]
        void MeanS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x20)]
        void WeightedMeanS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x21)]
        void GaussianS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x22)]
        void LaplacianS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x23)]
        void HighpassS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x24)]
        void SharpenS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x25)]
        void EmbossS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        /// <summary>
        /// SobelS, like the int Sobel, takes no size argument. Only sDataMax and sDataMin change
        /// type.
        /// </summary>
        [DispId(0x26)]
        void SobelS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x27)]
        void RobertsS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(40)]
        void PrewittS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x29)]
        void MedianS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        /// <summary>
        /// This form combines the short data range with the same VARIANT_BOOL direction flag and
        /// int intensity as EdgeEnhance.
        /// </summary>
        [DispId(0x2a)]
        void EdgeEnhanceS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        [DispId(0x2b)]
        void ReliefS([In, Out] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] Array byMask, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [Out, In] Array sDst);

        /// <summary>
        /// From this method on, each x form repeats an earlier signature but passes the source,
        /// operator, mask and destination as long values. Because these are plain 64-bit integers,
        /// the runtime marshals no array and copies nothing back after the call. Any result reaches
        /// the caller only through whatever those values refer to on the unmanaged side, and this
        /// declaration does not check them.
        /// </summary>
        [DispId(0x2c)]
        void SpatialFilterx([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] long lOperatorPtr, [In] int lOpSize, [In] int lOpNorm, [In] long byMaskPtr, [In] int lDegree, [In] int lOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        /// <summary>
        /// The byte offset of SpatialFilterRgb remains in this x form. Only the buffer arguments
        /// change to long.
        /// </summary>
        [DispId(0x2d)]
        void SpatialFilterRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] long lOperatorPtr, [In] int lOpSize, [In] int lOpNorm, [In] long byMaskPtr, [In] int lDegree, [In] byte byOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        /// <summary>
        /// The source parameter is named lSrc here, not lSrcPtr, but it is a long like lDstPtr.
        /// Calls through this interface bind by position and type, not by parameter name.
        /// </summary>
        [DispId(0x2e)]
        void Meanx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        /// <summary>
        /// The Rgb x forms keep the by prefix on their buffer names, yet pass every buffer as a
        /// long, the same as the int forms.
        /// </summary>
        [DispId(0x2f)]
        void MeanRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x30)]
        void WeightedMeanx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x31)]
        void WeightedMeanRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        /// <summary>
        /// Gaussianx has the same shape as Meanx, with the long source and destination at either
        /// end and the int range between them.
        /// </summary>
        [DispId(50)]
        void Gaussianx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x33)]
        void GaussianRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x34)]
        void Laplacianx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x35)]
        void LaplacianRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x36)]
        void Highpassx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x37)]
        void HighpassRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x38)]
        void Sharpenx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x39)]
        void SharpenRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x3a)]
        void Embossx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x3b)]
        void EmbossRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        /// <summary>
        /// Sobelx still has no lOpSize. Only the source, mask and destination became long values.
        /// </summary>
        [DispId(60)]
        void Sobelx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x3d)]
        void SobelRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x3e)]
        void Robertsx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x3f)]
        void RobertsRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(0x40)]
        void Prewittx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x41)]
        void PrewittRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        /// <summary>
        /// Medianx is the x counterpart of Median. MedianxAbridged at dispatch ID 90 takes this
        /// exact parameter list.
        /// </summary>
        [DispId(0x42)]
        void Medianx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x43)]
        void MedianRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        /// <summary>
        /// The x edge-enhance form keeps the bool direction and int intensity in the same positions
        /// as EdgeEnhance.
        /// </summary>
        [DispId(0x44)]
        void EdgeEnhancex([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x45)]
        void EdgeEnhanceRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        [DispId(70)]
        void Reliefx([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        [DispId(0x47)]
        void ReliefRgbx([In] long bySrcPtr, [In] int lWidth, [In] int lHeight, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long byDstPtr);

        /// <summary>
        /// This is the short x form of the general filter. The data range and offset are short, and
        /// the four buffer arguments, including the operator, are long.
        /// </summary>
        [DispId(0x48)]
        void SpatialFilterSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] long lOperatorPtr, [In] int lOpSize, [In] int lOpNorm, [In] long byMaskPtr, [In] int lDegree, [In] short sOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        /// <summary>
        /// Each Sx method pairs with an S method above, in the same order of dispatch IDs, and the
        /// same parameters become long.
        /// </summary>
        [DispId(0x49)]
        void MeanSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x4a)]
        void WeightedMeanSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x4b)]
        void GaussianSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x4c)]
        void LaplacianSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x4d)]
        void HighpassSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x4e)]
        void SharpenSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x4f)]
        void EmbossSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        /// <summary>
        /// Dispatch ID 80 is written in decimal and continues from 0x4f, which is 79.
        /// </summary>
        [DispId(80)]
        void SobelSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x51)]
        void RobertsSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x52)]
        void PrewittSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x53)]
        void MedianSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x54)]
        void EdgeEnhanceSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        [DispId(0x55)]
        void ReliefSx([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        /// <summary>
        /// This form adds a short sOffset between lDegree and lRepeatCnt, which EmbossSx lacks.
        /// Apart from that argument the two signatures are identical.
        /// </summary>
        [DispId(0x56)]
        void EmbossSxWithOffset([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] short sOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        /// <summary>
        /// This is the int-data counterpart of EmbossSxWithOffset: the range and offset are int,
        /// and the buffers are long.
        /// </summary>
        [DispId(0x57)]
        void EmbossLxWithOffset([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        /// <summary>
        /// ReliefSx with a short sOffset added after lDegree. The direction flag and intensity keep
        /// their places.
        /// </summary>
        [DispId(0x58)]
        void ReliefSxWithOffset([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] short sDataMax, [In] short sDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] short sOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long sDstPtr);

        /// <summary>
        /// This form has int range and offset like EmbossLxWithOffset. The source is passed as a
        /// long under the name it carries.
        /// </summary>
        [DispId(0x59)]
        void ReliefLxWithOffset([In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] bool bOpDirection, [In] int lOpIntensity, [In] long byMaskPtr, [In] int lDegree, [In] int lOffset, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);

        /// <summary>
        /// This method takes exactly the parameters of Medianx. Only dispatch ID 90 and its
        /// position as the last vtable slot set it apart, so the method called alone decides which
        /// median routine runs.
        /// </summary>
        [DispId(90)]
        void MedianxAbridged([In] long lSrc, [In] int lWidth, [In] int lHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOpSize, [In] long byMaskPtr, [In] int lDegree, [In] int lRepeatCnt, [In, MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] long lDstPtr);
    }
}
