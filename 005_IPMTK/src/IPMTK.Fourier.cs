/*
 * Declares a COM interface over an unmanaged Fourier implementation. It runs forward transforms
 * from int (L) or double (D) samples into separate real and imaginary arrays, inverse transforms
 * into a destination, masking of the transformed data, and power spectra built from the real and
 * imaginary parts. The 2d forms take an image Width and Height alongside a MatrixWidth and
 * MatrixHeight for the transformed arrays, and pass a caller-supplied value by reference. Each
 * transform, mask and spectrum operation also has an X form that uses raw addresses and sizes
 * instead of marshaled arrays.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace IPMTK
{
	/// <summary>
	/// Members are bound by vtable position, so this order must mirror the native interface. Moving
	/// or inserting one redirects every later call.
	/// </summary>
	[ComImport, Guid("478E1261-716D-4E37-9A15-59B95320BEF7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFourier
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftL([In] Array lSrc, [In][Out] Array dReal, [In][Out] Array dImaginary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftD([In] Array dSrc, [In][Out] Array dReal, [In][Out] Array dImaginary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftL([In] Array dReal, [In] Array dImaginary, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In][Out] Array lDst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftD([In] Array dReal, [In] Array dImaginary, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In][Out] Array dDst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftMask([In] Array byMask, [In][Out] Array dReal, [In][Out] Array dImaginary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PowerSpectrum([In] Array dReal, [In] Array dImaginary, [In][Out] Array dSpectrum);

		/// <summary>
		/// A ref object marked UnmanagedType.Struct travels as a VARIANT by reference, so the
		/// native side can read it and also replace it. The caller's variable may hold a different
		/// value after the call. FireFftFilterEvents takes its UserParam as the same
		/// VARIANT-by-reference type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftL2d([In] Array lSrc, [In] int Width, [In] int Height, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In][Out] Array dReal, [In][Out] Array dImaginary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftD2d([In] Array dSrc, [In] int Width, [In] int Height, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In][Out] Array dReal, [In][Out] Array dImaginary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftL2d([In] Array dReal, [In] Array dImaginary, [In] int MatrixWidth, [In] int MatrixHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In][Out] Array lDst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftD2d([In] Array dReal, [In] Array dImaginary, [In] int MatrixWidth, [In] int MatrixHeight, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In][Out] Array dDst);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftMask2d([In] Array byMask, [In] int Width, [In] int Height, [In] int MatrixWidth, [In] int MatrixHeight, [In][Out] Array dReal, [In][Out] Array dImaginary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PowerSpectrum2d([In] Array dReal, [In] Array dImaginary, [In] int MatrixWidth, [In] int MatrixHeight, [In][Out] Array dSpectrum);

		/// <summary>
		/// RequireSize is an out pointer on the native side, so the value read after the call is
		/// whatever the native code wrote. A failing HRESULT raises an exception instead, so the
		/// value is never reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftRequireSize([In] int Size, out int RequireSize);

		/// <summary>
		/// Without PreserveSig, the native method returns an HRESULT and writes this bool through a
		/// trailing pointer, which the runtime turns into the return value. A failing HRESULT
		/// becomes an exception, not false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool FireFftFilterEvents([In] double dProgress, [In][MarshalAs(UnmanagedType.Struct)] ref object UserParam);

		/// <summary>
		/// The X forms hand over addresses as long integers with separate counts, so the marshaler
		/// neither copies nor bounds-checks anything. Each buffer must stay allocated and unmoved
		/// for the whole call and be at least as large as the sizes passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftLX([In] long lSrcPtr, [In] int lSrcSize, [In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftDX([In] long dSrcPtr, [In] int lSrcSize, [In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftLX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In] long lDstPtr, [In] int lDstSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftDX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In] long dDstPtr, [In] int lDstSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftMaskX([In] long byMaskPtr, [In] long dRealPtr, [In] long dImaginaryPtr, [In] int lSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PowerSpectrumX([In] long dRealPtr, [In] long dImaginaryPtr, [In] long dSpectrumPtr, [In] int lSpectrumSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftL2dX([In] long lSrcPtr, [In] int Width, [In] int Height, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dRealPtr, [In] long dImaginaryPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftD2dX([In] long dSrcPtr, [In] int Width, [In] int Height, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dRealPtr, [In] long dImaginaryPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftL2dX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int MatrixWidth, [In] int MatrixHeight, [In] int lDataMax, [In] int lDataMin, [In] int lOffset, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In] long lDstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IfftD2dX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int MatrixWidth, [In] int MatrixHeight, [In] double dDataMax, [In] double dDataMin, [In] double dOffset, [In][MarshalAs(UnmanagedType.Struct)] ref object pUserParam, [In] int Width, [In] int Height, [In] long dDstPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void FftMask2dX([In] long byMaskPtr, [In] int Width, [In] int Height, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dRealPtr, [In] long dImaginaryPtr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PowerSpectrum2dX([In] long dRealPtr, [In] long dImaginaryPtr, [In] int MatrixWidth, [In] int MatrixHeight, [In] long dSpectrumPtr);
	}
}
