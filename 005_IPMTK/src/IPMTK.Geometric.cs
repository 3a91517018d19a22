/*
 * Declares a COM interface that fills a profile at a given X or Y position of a Width by Height
 * grid, and writes an output grid from int or double source data using a data range, an offset and
 * a mask. It also hands out a further object. SectionX and SectionY take no source data, so they
 * draw on data already held by the native object. The x forms swap marshaled arrays for addresses
 * with sizes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace IPMTK
{
	[ComImport, Guid("A13488FC-060D-4C87-AFD6-4DAB678A089A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeometric
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SectionX([In] int XPos, [In] int Width, [In] int Height, [In][Out] Array Profile);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SectionY([In] int YPos, [In] int Width, [In] int Height, [In][Out] Array Profile);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReviseShapeL([In] Array Src, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] Array Mask, [In][Out] Array Dst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReviseShapeD([In] Array Src, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] Array Mask, [In][Out] Array Dst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SectionXx([In] int XPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SectionYx([In] int YPos, [In] int Width, [In] int Height, [In] long dProfilePtr, [In] int lProfileSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReviseShapeLx([In] long lSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] int DataMax, [In] int DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long lDstPtr, [In] int lDstSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReviseShapeDx([In] long dSrcPtr, [In] int lSrcSize, [In] int Width, [In] int Height, [In] double DataMax, [In] double DataMin, [In] double Offset, [In] long byMaskPtr, [In] int lMaskSize, [In] long dDstPtr, [In] int lDstSize);

		/// <summary>
		/// The object comes back as a bare IUnknown wrapped by the runtime. Casting it to a COM
		/// interface type makes the runtime query the native object for that interface, and the
		/// cast fails if the interface is not supported.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetMeasureObject([MarshalAs(UnmanagedType.IUnknown)] out object pMeasureObject);
	}
}
