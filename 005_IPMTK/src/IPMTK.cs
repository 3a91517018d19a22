/*
 * Exposes four creatable COM classes to .NET, each made only of extern declarations, so the
 * runtime's COM interop forwards every call to the native object identified by the class Guid. All
 * four share one member set: a coefficient setter, X and Y section extraction into a profile,
 * integer and double shape revision of a Width by Height grid with a mask into a destination,
 * pointer-based variants of these, and retrieval of a measure object. No fields exist on the
 * managed side, so any state, such as coefficients passed to SetCoeff, lives in the native object.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members through IGeometricPlane, GeometricPseudoPlane or IGeometric. ComImport with
    /// FCanCreate makes new create the native object through COM by this Guid, which throws a
    /// COMException if that class is not registered.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1737EA94-0F2E-4628-8A7A-FCE7DAE79805"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class GeometricPseudoPlaneClass : IGeometricPlane, GeometricPseudoPlane, IGeometric
    {
        /// <summary>
        /// DispId 1 gives SetCoeff a fixed dispatch identifier for late-bound callers; ref double
        /// hands the native side the address of the caller's variable rather than a copy of its
        /// value.
        /// </summary>
        [DispId(1)]
        public virtual extern void SetCoeff([In] ref double dCoeff);

        /// <summary>
        /// Profile is marked In and Out, so its contents are marshaled into the native call and
        /// copied back afterwards; the caller must allocate the array before the call.
        /// </summary>
        public virtual extern void SectionX([In] int XPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void SectionY([In] int YPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        /// <summary>
        /// The L and D forms differ only in the type of DataMax and DataMin, int versus double;
        /// Mask is input only, while Dst is copied back to the caller after the call.
        /// </summary>
        public virtual extern void ReviseShapeL([In] Array Src, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void ReviseShapeD([In] Array Src, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        /// <summary>
        /// The x variants take raw memory addresses as long in place of managed arrays, each with a
        /// size argument beside it; the caller must keep that memory pinned or unmanaged and valid
        /// for the whole call, because nothing here tracks it.
        /// </summary>
        public virtual extern void SectionXx([In] int XPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void SectionYx([In] int YPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        /// <summary>
        /// Each pointer is followed by its own size argument, and lSrcPtr, byMaskPtr and lDstPtr
        /// stand in for the Src, Mask and Dst arrays of ReviseShapeL.
        /// </summary>
        public virtual extern void ReviseShapeLx([In] long lSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long lDstPtr, [In] int lDstSize);
        public virtual extern void ReviseShapeDx([In] long dSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long dDstPtr, [In] int lDstSize);
        /// <summary>
        /// The result comes back as a bare IUnknown wrapped in an object; casting it to an
        /// interface triggers a QueryInterface and throws InvalidCastException if the native object
        /// does not support that interface.
        /// </summary>
        public virtual extern void GetMeasureObject([MarshalAs(UnmanagedType.IUnknown)] out object pMeasureObject);
    }

    /// <summary>
    /// Implements the same IGeometricQuadricSurface interface as GeometricQuadricSurfaceClass under
    /// its own Guid, so the two are separate native classes with identical managed signatures.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E4924017-8082-4BAB-8E11-E05B81A8EBD2"), ComImport]
    public class GeometricPseudoQuadricSurfaceClass : IGeometricQuadricSurface, GeometricPseudoQuadricSurface, IGeometric
    {
        [DispId(1)]
        public virtual extern void SetCoeff([In] ref double dCoeff);

        public virtual extern void SectionX([In] int XPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void SectionY([In] int YPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void ReviseShapeL([In] Array Src, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void ReviseShapeD([In] Array Src, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void SectionXx([In] int XPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void SectionYx([In] int YPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void ReviseShapeLx([In] long lSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long lDstPtr, [In] int lDstSize);
        public virtual extern void ReviseShapeDx([In] long dSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long dDstPtr, [In] int lDstSize);
        public virtual extern void GetMeasureObject([MarshalAs(UnmanagedType.IUnknown)] out object pMeasureObject);
    }

    /// <summary>
    /// Only the Guid and the GeometricQuadricSurface interface set it apart from the pseudo
    /// variant, so code holding an IGeometricQuadricSurface can use either class without change.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("80D0C7C0-5D44-4774-A423-9706FFD4F2FB"), ComImport]
    public class GeometricQuadricSurfaceClass : IGeometricQuadricSurface, GeometricQuadricSurface, IGeometric
    {
        [DispId(1)]
        public virtual extern void SetCoeff([In] ref double dCoeff);

        public virtual extern void SectionX([In] int XPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void SectionY([In] int YPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void ReviseShapeL([In] Array Src, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void ReviseShapeD([In] Array Src, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void SectionXx([In] int XPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void SectionYx([In] int YPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void ReviseShapeLx([In] long lSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long lDstPtr, [In] int lDstSize);
        public virtual extern void ReviseShapeDx([In] long dSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long dDstPtr, [In] int lDstSize);
        public virtual extern void GetMeasureObject([MarshalAs(UnmanagedType.IUnknown)] out object pMeasureObject);
    }

    /// <summary>
    /// Unlike the other three classes, it implements IGeometricSphere, which adds CloneReverse at
    /// DispId 2 beside the shared members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("0EE51EFE-DF36-4A0D-9E41-530241646EA6"), ComImport]
    public class GeometricSphereClass : IGeometricSphere, GeometricSphere, IGeometric
    {
        [DispId(1)]
        public virtual extern void SetCoeff([In] ref double dCoeff);

        /// <summary>
        /// The result arrives as IUnknown through an out parameter and must be cast to the
        /// interface needed before use.
        /// </summary>
        [DispId(2)]
        public virtual extern void CloneReverse([MarshalAs(UnmanagedType.IUnknown)] out object pIGeometricSphere);
        public virtual extern void SectionX([In] int XPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void SectionY([In] int YPos, [In] int Width, [In] int Height, [Out, In] Array Profile);
        public virtual extern void ReviseShapeL([In] Array Src, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void ReviseShapeD([In] Array Src, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] Array Mask, [Out, In] Array Dst);
        public virtual extern void SectionXx([In] int XPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void SectionYx([In] int YPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);
        public virtual extern void ReviseShapeLx([In] long lSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long lDstPtr, [In] int lDstSize);
        public virtual extern void ReviseShapeDx([In] long dSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long dDstPtr, [In] int lDstSize);
        /// <summary>
        /// The returned wrapper can be released early with Marshal.ReleaseComObject when
        /// deterministic release is needed; otherwise the garbage collector releases it.
        /// </summary>
        public virtual extern void GetMeasureObject([MarshalAs(UnmanagedType.IUnknown)] out object pMeasureObject);
    }
}
