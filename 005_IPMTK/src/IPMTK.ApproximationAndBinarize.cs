/*
 * Declares two COM interfaces that managed code uses to call a native imaging component.
 * IApproximation hands back fitted geometric objects as IUnknown references, and those same
 * references go back in as the Geometric argument of the section and revise calls. IBinarize turns
 * value or colour images into byte masks and label maps. Each call comes in two forms: one takes
 * managed arrays, and one ending in x or X takes raw addresses passed as long, with explicit
 * counts. No logic runs in managed code; every call crosses into the native object.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    /// <summary>
    /// ComImport and the fixed interface identifier bind this declaration to an existing native
    /// interface. InterfaceIsIUnknown means the runtime dispatches calls by vtable slot in
    /// declaration order. Inserting, removing or reordering members therefore calls the wrong
    /// native function, unless the native interface changes in the same way.
    /// </summary>
    [ComImport]
    [GuidAttribute("53067CE6-3B88-4372-8B80-359EA38A5849")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApproximation {
        
        /// <summary>
        /// InternalCall marks the method as having no managed body; the runtime forwards the call
        /// through the COM vtable. The managed-array form passes Src and byMask as input only, so
        /// nothing the native side writes to them is copied back. The fitted result comes back as
        /// an IUnknown runtime callable wrapper that the caller then owns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlane([In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] System.Array byMask, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        /// <summary>
        /// The managed signature is identical to GetApxPlane, so only the native implementation
        /// distinguishes the two. Callers must pick the member that matches the element type their
        /// Src array holds.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlaneD([In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] System.Array byMask, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        /// <summary>
        /// Builds the result from three caller-supplied point objects instead of an image. Each
        /// point crosses as a raw IUnknown, so it must be a COM object the native side can query.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlaneThreePoints([In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint1, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint2, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint3, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        /// <summary>
        /// Takes plain coordinate pairs by value: two X/Z pairs followed by two Y/Z pairs. Argument
        /// order must follow the parameter order exactly, because they are all doubles and a swap
        /// would not be caught.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlaneProfilePoints([In()] double X1, [In()] double Z1, [In()] double X2, [In()] double Z2, [In()] double Y3, [In()] double Z3, [In()] double Y4, [In()] double Z4, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxQuadricSurface([In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] System.Array byMask, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricQuadricSurface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxQuadricSurfaceD([In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] System.Array byMask, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricQuadricSurface);
        
        /// <summary>
        /// Has the same shape as the plane profile call, but with three X/Z pairs and three Y/Z
        /// pairs, giving twelve doubles in fixed order.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxQuadricProfilePoints([In()] double X1, [In()] double Z1, [In()] double X2, [In()] double Z2, [In()] double X3, [In()] double Z3, [In()] double Y4, [In()] double Z4, [In()] double Y5, [In()] double Z5, [In()] double Y6, [In()] double Z6, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricQuadricSurface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxSphere([In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] System.Array byMask, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricSphere);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxSphereD([In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] System.Array byMask, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricSphere);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxSphereFourPoints([In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint0, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint1, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint2, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint3, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricSphere);
        
        /// <summary>
        /// Profile is In and Out, so the native side can fill the caller's preallocated array and
        /// the values are visible after return. Geometric takes the same kind of IUnknown object
        /// that the GetApx methods return.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SectionX([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] int XPos, [In()] int Width, [In()] int Height, [In()] [Out()] System.Array Profile);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SectionY([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] int YPos, [In()] int Width, [In()] int Height, [In()] [Out()] System.Array Profile);
        
        /// <summary>
        /// The L and D forms differ in DataMax and DataMin: int here, double in ReviseShapeD. Dst
        /// is In and Out and must be allocated by the caller before the call. Src and Mask are
        /// input only.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReviseShapeL([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] int DataMax, [In()] int DataMin, [In()] double Offset, [In()] System.Array Mask, [In()] [Out()] System.Array Dst);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReviseShapeD([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] System.Array Src, [In()] int Width, [In()] int Height, [In()] double DataMax, [In()] double DataMin, [In()] double Offset, [In()] System.Array Mask, [In()] [Out()] System.Array Dst);
        
        /// <summary>
        /// Pointer forms pass addresses as 64-bit integers together with a count for each buffer.
        /// The runtime does not pin or track this memory, so the caller must keep every buffer
        /// fixed and alive until the call returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlanex([In()] long lSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] long byMaskPtr, [In()] int lMaskSize, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlaneDx([In()] long dSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] long byMaskPtr, [In()] int lMaskSize, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlaneThreePointsx([In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint1, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint2, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint3, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxPlaneProfilePointsx([In()] double X1, [In()] double Z1, [In()] double X2, [In()] double Z2, [In()] double Y3, [In()] double Z3, [In()] double Y4, [In()] double Z4, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricPlane);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxQuadricSurfacex([In()] long lSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] long byMaskPtr, [In()] int lMaskSize, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricQuadricSurface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxQuadricSurfaceDx([In()] long dSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] long byMaskPtr, [In()] int lMaskSize, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricQuadricSurface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxQuadricProfilePointsx([In()] double X1, [In()] double Z1, [In()] double X2, [In()] double Z2, [In()] double X3, [In()] double Z3, [In()] double Y4, [In()] double Z4, [In()] double Y5, [In()] double Z5, [In()] double Y6, [In()] double Z6, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricQuadricSurface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxSpherex([In()] long lSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] long byMaskPtr, [In()] int lMaskSize, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricSphere);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxSphereDx([In()] long dSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] long byMaskPtr, [In()] int lMaskSize, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricSphere);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetApxSphereFourPointsx([In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint0, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint1, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint2, [In(), MarshalAs(UnmanagedType.IUnknown)] object XPoint3, [MarshalAs(UnmanagedType.IUnknown), Out()] out object pGeometricSphere);
        
        /// <summary>
        /// Writes through dProfilePtr instead of a marshalled array. The caller owns the buffer and
        /// supplies lProfileSize alongside it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SectionXx([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] int XPos, [In()] int Width, [In()] int Height, [In()] long dProfilePtr, [In()] int lProfileSize);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SectionYx([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] int YPos, [In()] int Width, [In()] int Height, [In()] long dProfilePtr, [In()] int lProfileSize);
        
        /// <summary>
        /// Every buffer, including the destination lDstPtr, is caller-owned memory given as an
        /// address and a count. Nothing is copied back by the marshaller; results appear directly
        /// in that memory.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReviseShapeLx([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] long lSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] int DataMax, [In()] int DataMin, [In()] double Offset, [In()] long byMaskPtr, [In()] int lMaskSize, [In()] long lDstPtr, [In()] int lDstSize);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReviseShapeDx([In(), MarshalAs(UnmanagedType.IUnknown)] object Geometric, [In()] long dSrcPtr, [In()] int lSrcSize, [In()] int Width, [In()] int Height, [In()] double DataMax, [In()] double DataMin, [In()] double Offset, [In()] long byMaskPtr, [In()] int lMaskSize, [In()] long dDstPtr, [In()] int lDstSize);
    }
    
    /// <summary>
    /// Like IApproximation, this is bound by its interface identifier and dispatched by slot in
    /// declaration order, so member order must match the native interface.
    /// </summary>
    [ComImport]
    [GuidAttribute("743C21DF-01C8-4657-9AEC-BAE8DC526660")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBinarize {
        
        /// <summary>
        /// No width or height is passed, so the call works on the arrays as flat sequences. byDst
        /// is In and Out, so the caller's array receives the binary output. The threshold bounds
        /// are int here and short in the S form.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ThresholdBinarizeL([In()] System.Array lSrc, [In()] int lMaxThreshold, [In()] int lMinThreshold, [In()] System.Array byMask, [In()] [Out()] System.Array byDst);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ThresholdBinarizeS([In()] System.Array sSrc, [In()] short sMaxThreshold, [In()] short sMinThreshold, [In()] System.Array byMask, [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// lRgbIndex selects which channel of the byte source is compared against the byte
        /// thresholds.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ThresholdBinarizeRgb([In()] System.Array bySrc, [In()] int lRgbIndex, [In()] byte byMaxThreshold, [In()] byte byMinThreshold, [In()] System.Array byMask, [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// The threshold is chosen on the native side from lHistDivCnt and returned through
        /// plThreshold, together with the binarized result in byDst.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AutoBinarizeL([In()] System.Array lSrc, [In()] int lHistDivCnt, [In()] System.Array byMask, out int plThreshold, [In()] [Out()] System.Array byDst);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AutoBinarizeS([In()] System.Array sSrc, [In()] int lHistDivCnt, [In()] System.Array byMask, out short psThreshold, [In()] [Out()] System.Array byDst);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AutoBinarizeRgb([In()] System.Array bySrc, [In()] int lRgbIndex, [In()] int lHistDivCnt, [In()] System.Array byMask, out byte pbyThreshold, [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Compares each source colour against the byStdColor array using the integer lAllowance,
        /// writing the outcome into byDst.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ColorAllowanceBinarize([In()] System.Array bySrc, [In()] System.Array byStdColor, [In()] int lAllowance, [In()] System.Array byMask, [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Unlike the threshold calls, this one needs lWidth and lHeight, because labelling depends
        /// on neighbouring pixels chosen by lNeighborType. The number of labels comes back through
        /// plLabelCnt, and the label image is written into lDst.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Labeling([In()] System.Array bySrc, [In()] int lWidth, [In()] int lHeight, [In()] int lNeighborType, [In()] System.Array byMask, out int plLabelCnt, [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Only the source has a count. The mask and destination pointers carry no length of their
        /// own, so the caller must size them to match what the native side expects for SrcSize.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ThresholdBinarizeLx([In()] long lSrcPtr, [In()] int SrcSize, [In()] int lMaxThreshold, [In()] int lMinThreshold, [In()] long byMaskPtr, [In()] long byDstPtr);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ThresholdBinarizeSx([In()] long sSrcPtr, [In()] int SrcSize, [In()] short sMaxThreshold, [In()] short sMinThreshold, [In()] long byMaskPtr, [In()] long byDstPtr);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ThresholdBinarizeRgbx([In()] long bySrcPtr, [In()] int SrcSize, [In()] int lRgbIndex, [In()] byte byMaxThreshold, [In()] byte byMinThreshold, [In()] long byMaskPtr, [In()] long byDstPtr);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AutoBinarizeLx([In()] long lSrcPtr, [In()] int SrcSize, [In()] int lHistDivCnt, [In()] long byMaskPtr, out int plThreshold, [In()] long byDstPtr);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AutoBinarizeSx([In()] long sSrcPtr, [In()] int SrcSize, [In()] int lHistDivCnt, [In()] long byMaskPtr, out short psThreshold, [In()] long byDstPtr);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AutoBinarizeRgbx([In()] long bySrcPtr, [In()] int SrcSize, [In()] int lRgbIndex, [In()] int lHistDivCnt, [In()] long byMaskPtr, out byte pbyThreshold, [In()] long byDstPtr);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ColorAllowanceBinarizeX([In()] long bySrcPtr, [In()] int SrcSize, [In()] long byStdColorPtr, [In()] int lAllowance, [In()] long byMaskPtr, [In()] long byDstPtr);
        
        /// <summary>
        /// No buffer count is passed at all; the extent of every buffer follows only from lWidth
        /// and lHeight.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LabelingX([In()] long bySrcPtr, [In()] int lWidth, [In()] int lHeight, [In()] int lNeighborType, [In()] long byMaskPtr, out int plLabelCnt, [In()] long lDstPtr);
        
        /// <summary>
        /// Extends LabelingX with two extra integers, lMaxLabelCnt and lIgnoreSize, which are
        /// passed to the native side by value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Labeling2X([In()] long bySrcPtr, [In()] int lWidth, [In()] int lHeight, [In()] int lNeighborType, [In()] long byMaskPtr, [In()] int lMaxLabelCnt, [In()] int lIgnoreSize, out int plLabelCnt, [In()] long lDstPtr);
    }
}
