/*
 * Binds managed calls to a native COM object that takes coefficients through SetCoeff, fills
 * profiles at an X or Y position, and writes revised width-by-height data from a source, a mask
 * and a data range. Each array method has an x-suffixed twin that takes raw addresses and explicit
 * element counts instead of arrays.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IPMTK
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ADA3AA03-8F00-41D2-9207-5EECFFC548B4")]
    [ComImport()]
    public class GeometricPlaneClass : IGeometricPlane, GeometricPlane, IGeometric
    {
        /// <summary>
        /// Because dCoeff is passed by ref, the native side receives the address of the caller's
        /// double rather than its value.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCoeff([In] ref double dCoeff);

        /// <summary>
        /// Profile is marked [In, Out], so the marshaler carries it to the native side and back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SectionX([In] int XPos, [In] int Width, [In] int Height, [In, Out] Array Profile);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SectionY([In] int YPos, [In] int Width, [In] int Height, [In, Out] Array Profile);

        /// <summary>
        /// ReviseShapeL takes DataMax and DataMin as int and ReviseShapeD takes them as double;
        /// otherwise their parameters match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReviseShapeL([In] Array Src, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] Array Mask, [In, Out] Array Dst);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReviseShapeD([In] Array Src, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] Array Mask, [In, Out] Array Dst);

        /// <summary>
        /// Each buffer must stay fixed in memory during the call and hold at least as many elements
        /// as its count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SectionXx([In] int XPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SectionYx([In] int YPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReviseShapeLx([In] long lSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long lDstPtr, [In] int lDstSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReviseShapeDx([In] long dSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long dDstPtr, [In] int lDstSize);

        /// <summary>
        /// The object is marshaled as IUnknown, so callers must cast it to an interface it
        /// supports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMeasureObject([MarshalAs(UnmanagedType.IUnknown)][Out] out object pMeasureObject);
    }
}
