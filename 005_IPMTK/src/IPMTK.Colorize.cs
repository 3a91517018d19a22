/*
 * Declares a COM interface, implemented by an unmanaged object, that colors a Width by Height
 * source grid through a palette, draws contour lines with a palette, builds a palette and converts
 * RGB data to gray scale. Most operations come twice: once with managed arrays converted by the
 * interop marshaler, and once with an x suffix taking 64-bit addresses plus explicit sizes. The L
 * and S forms differ only in whether the palette bounds PltMax and PltMin are int or short.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace IPMTK
{
	/// <summary>
	/// The interface derives only from IUnknown, so calls are bound by vtable position, and this
	/// declaration order must match the native interface. Inserting, removing or reordering a
	/// member sends every later call to the wrong native method.
	/// </summary>
	[ComImport, Guid("179E3B39-723E-4F81-8226-2F4E85B9C456"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IColorize
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetContourLineL([In] Array Src, [In] int Width, [In] int Height, [In] int PltMax, [In] int PltMin, [In] Array ColorPlt, [In][Out] Array Dst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetContourLineS([In] Array Src, [In] int Width, [In] int Height, [In] short PltMax, [In] short PltMin, [In] Array ColorPlt, [In][Out] Array Dst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ColorizeByPltL([In] Array Src, [In] int Width, [In] int Height, [In] int PltMax, [In] int PltMin, [In] Array ColorPlt, [In][Out] Array Dst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ColorizeByPltS([In] Array Src, [In] int Width, [In] int Height, [In] short PltMax, [In] short PltMin, [In] Array ColorPlt, [In][Out] Array Dst);

		/// <summary>
		/// Among the array forms, only GradateColorPlt marks ColorPlt as [In][Out]. It fills a
		/// palette the caller allocated, and the colorize and contour methods take that palette as
		/// read-only input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GradateColorPlt([In] Array SrcColor, [In] Array lCtrlPoint, [In][Out] Array ColorPlt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RgbToGrayScale([In][Out] Array Src, [In] Array byMask, [In][Out] Array Dst);

		/// <summary>
		/// The x forms pass addresses as long values, so the marshaler copies only the integer.
		/// Each buffer must stay allocated and unmoved for the whole call and hold at least the
		/// size passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetContourLineLx([In] long SrcPtr, [In] int Width, [In] int Height, [In] int PltMax, [In] int PltMin, [In] long ColorPltPtr, [In] int lPltSize, [In] long DstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetContourLineSx([In] long SrcPtr, [In] int Width, [In] int Height, [In] short PltMax, [In] short PltMin, [In] long ColorPltPtr, [In] int lPltSize, [In] long DstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ColorizeByPltLx([In] long SrcPtr, [In] int Width, [In] int Height, [In] int PltMax, [In] int PltMin, [In] long ColorPltPtr, [In] int lPltSize, [In] long DstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ColorizeByPltSx([In] long SrcPtr, [In] int Width, [In] int Height, [In] short PltMax, [In] short PltMin, [In] long ColorPltPtr, [In] int lPltSize, [In] long DstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GradateColorPltx([In] long SrcPtrColor, [In] int lSrcColorSize, [In] long lCtrlPointPtr, [In] long ColorPltPtr, [In] int lPltSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RgbToGrayScalex([In] long SrcPtr, [In] int lSrcSize, [In] long byMaskPtr, [In] long DstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ColorizeWithInvalidColorByPltLx([In] long SrcPtr, [In] int Width, [In] int Height, [In] int PltMax, [In] int PltMin, [In] long ColorPltPtr, [In] int lPltSize, [In] long DstPtr, [In] int InvalidValue, [In] long InvalidColorPltPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ColorizeWithInvalidColorAndMaskByPltLx([In] long SrcPtr, [In] int Width, [In] int Height, [In] int PltMax, [In] int PltMin, [In] long ColorPltPtr, [In] int lPltSize, [In] long DstPtr, [In] int InvalidValue, [In] long InvalidColorPltPtr, [In] long colorizeMaskPtr, [In] long colorArrayPtr);
	}
}
