/*
 * Declares the COM interface through which managed code calls a native object that rotates,
 * reverses, trims, interpolates and affine-transforms two-dimensional data of lWidth by lHeight
 * elements. Most operations come in Int32, Int16 and Byte forms, where the data bounds and invalid
 * value match the element type, plus an Rgb form. Methods without the x suffix take managed arrays
 * that the runtime marshals: it passes the source in and copies the destination back out. The x
 * forms take raw addresses as Int64 values instead.
 */
using System;
using System.Runtime.InteropServices;

namespace IPMTK
{
#pragma warning disable 1591

	/// <summary>
	/// ComImport with this GUID means that casting a COM object to ITransform performs
	/// QueryInterface for this IID, and the cast throws InvalidCastException if the object does not
	/// expose it. InterfaceIsIUnknown maps the methods to vtable slots after the three IUnknown
	/// slots, in declaration order. Inserting, removing or reordering members therefore sends calls
	/// to the wrong native method.
	/// </summary>
	[ComImport,
	 Guid("2D0526E9-E9DF-4768-853B-CB67B0453C11"),
	 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITransform
	{
		/// <summary>
		/// The source is [In] only, so native changes to it are not copied back. The destination is
		/// [In, Out], so the caller allocates it, and the marshaler copies what the native side
		/// writes back into it on return. The destination size is passed separately from the source
		/// size. lInterpolateFlag is Int32 here, while the Interpolate methods take UInt32.
		/// </summary>
		void RotateL(
			[In] Array lSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Int32 lInvalidValue,
            [In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
            [In, Out] Array lDst
            );
		/// <summary>
		/// Same layout as RotateL, but the data bounds and invalid value are Int16; the
		/// interpolation flag stays Int32.
		/// </summary>
		void RotateS(
			[In] Array sSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Int16 sInvalidValue,
            [In] Int32 lDstWidth,
            [In] Int32 lDstHeight,
            [In, Out] Array sDst
            );
		/// <summary>
		/// Byte counterpart of RotateL. Every array is typed as System.Array, so nothing at compile
		/// time checks that an array holds the element type this method expects.
		/// </summary>
		void RotateB(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Byte byInvalidValue,
            [In] Int32 lDstWidth,
            [In] Int32 lDstHeight,
            [In, Out] Array byDst
            );
		/// <summary>
		/// Takes no data bounds, and the invalid value is an Array rather than a scalar.
		/// </summary>
		void RotateRgb(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
            [In] Array byInvalidValue,
            [In] Int32 lDstWidth,
            [In] Int32 lDstHeight,
            [In, Out] Array byDst
            );
		/// <summary>
		/// lRevDir is passed as an array, and unlike RotateL no destination width or height appears
		/// in the signature.
		/// </summary>
		void ReverseL(
			[In] Array lSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Array lRevDir,
			[In] Int32 lInvalidValue,
            [In, Out] Array lDst
            );
		/// <summary>
		/// The invalid value is Int16 despite its l prefix; the declared types, not the names,
		/// decide what is marshaled.
		/// </summary>
		void ReverseS(
			[In] Array sSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Array lRevDir,
			[In] Int16 lInvalidValue,
            [In, Out] Array sDst
            );
		void ReverseB(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Array lRevDir,
			[In] Byte lInvalidValue,
            [In, Out] Array byDst
            );
		/// <summary>
		/// Rgb form: both the direction and the invalid value are passed as arrays, and no data
		/// bounds are taken.
		/// </summary>
		void ReverseRgb(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Array lRevDir,
			[In] Array byInvalidValue,
            [In, Out] Array byDst
            );
		/// <summary>
		/// Takes no data bounds or invalid value. The region is given by a start point (lStartX,
		/// lStartY) and a size (lTrimWidth, lTrimHeight), next to the source dimensions.
		/// </summary>
		void TrimmingL(
			[In] Array lSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In, Out] Array lTrim
            );
		void TrimmingS(
			[In] Array sSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In, Out] Array sTrim
            );
		void TrimmingB(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In, Out] Array byTrim
            );
		/// <summary>
		/// Has the same parameter list as the three scalar Trimming methods; only the method, and
		/// so the vtable slot, differs.
		/// </summary>
		void TrimmingRgb(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In, Out] Array byTrim
            );
		/// <summary>
		/// The interpolation flag is UInt32 here, unlike the Int32 flag of the Rotate and
		/// AffineTransform methods.
		/// </summary>
		void InterpolateL(
			[In] Array lSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Int32 lInvalidValue,
            [In, Out] Array lDst
            );
		void InterpolateS(
			[In] Array sSrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Int16 sInvalidValue,
            [In, Out] Array sDst
            );
		void InterpolateB(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Byte byInvalidValue,
            [In, Out] Array byDst
            );
		void InterpolateRgb(
			[In] Array bySrc,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Array byInvalidValue,
            [In, Out] Array byDst
            );


		/// <summary>
		/// Address form of RotateL. lSrcPtr and lDstPtr are plain Int64 values, so the runtime
		/// neither marshals, pins nor bounds-checks them. The caller must keep both buffers fixed
		/// in memory, either as pinned managed arrays or as unmanaged allocations, and large enough
		/// for the native reads and writes until the call returns.
		/// </summary>
		void RotateLx(
				[In] Int64 lSrcPtr,
				[In] Int32 lWidth,
				[In] Int32 lHeight,
				[In] Int32 lDataMax,
				[In] Int32 lDataMin,
				[In] Double dDegree,
				[In] Int32 lInterpolateFlag,
				[In] Int32 lInvalidValue,
	            [In] Int32 lDstWidth,
		        [In] Int32 lDstHeight,
	            [In] Int64 lDstPtr
	            );
		void RotateSx(
			[In] Int64 sSrcPtr,
            [In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Int16 sInvalidValue,
            [In] Int32 lDstWidth,
            [In] Int32 lDstHeight,
            [In] Int64 sDstPtr
            );
		void RotateBx(
			[In] Int64 bySrcPtr,
            [In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Byte byInvalidValue,
            [In] Int32 lDstWidth,
            [In] Int32 lDstHeight,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// Unlike RotateRgb, the invalid value is an Int64 rather than an array, and it sits in the
		/// same position that ReverseRgbx and InterpolateRgbx name byInvalidValuePtr.
		/// </summary>
		void RotateRgbx(
			[In] Int64 bySrcPtr,
            [In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
            [In] Int64 byInvalidValue,
            [In] Int32 lDstWidth,
            [In] Int32 lDstHeight,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// lRevDirPtr is also an address, so the direction data must stay fixed for the whole call,
		/// like the source and destination buffers.
		/// </summary>
		void ReverseLx(
			[In] Int64 lSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Int64 lRevDirPtr,
			[In] Int32 lInvalidValue,
            [In] Int64 lDstPtr
            );
		void ReverseSx(
			[In] Int64 sSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Int64 lRevDirPtr,
			[In] Int16 lInvalidValue,
            [In] Int64 sDstPtr
            );
		void ReverseBx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Int64 lRevDirPtr,
			[In] Byte lInvalidValue,
            [In] Int64 byDstPtr
            );
		void ReverseRgbx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int64 lRevDirPtr,
			[In] Int64 byInvalidValuePtr,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// The address-based Trimming methods have the same parameter list as one another, so
		/// choosing the wrong one for a buffer still compiles.
		/// </summary>
		void TrimmingLx(
			[In] Int64 lSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In] Int64 lTrimPtr
            );
		void TrimmingSx(
			[In] Int64 sSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In] Int64 sTrimPtr
            );
		void TrimmingBx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In] Int64 byTrimPtr
            );
		void TrimmingRgbx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lStartX,
			[In] Int32 lStartY,
			[In] Int32 lTrimWidth,
			[In] Int32 lTrimHeight,
            [In] Int64 byTrimPtr
            );
		/// <summary>
		/// Address form of interpolation; lDstWidth and lDstHeight give the destination size
		/// separately from the source size.
		/// </summary>
		void InterpolateLx(
			[In] Int64 lSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Int32 lInvalidValue,
            [In] Int64 lDstPtr
            );
		void InterpolateSx(
			[In] Int64 sSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Int16 sInvalidValue,
            [In] Int64 sDstPtr
            );
		void InterpolateBx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Byte byInvalidValue,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// The invalid value is passed by address, so it must point to memory that stays valid for
		/// the duration of the call.
		/// </summary>
		void InterpolateRgbx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDstWidth,
			[In] Int32 lDstHeight,
			[In] UInt32 dwIPFlag,
			[In] Int64 byInvalidValuePtr,
            [In] Int64 byDstPtr
            );

		/// <summary>
		/// Adds dOffsetX and dOffsetY to the rotation parameters but passes no destination size,
		/// unlike RotateLx. This operation is declared only in address form; there is no
		/// array-based affine method.
		/// </summary>
		void AffineTransformLx(
			[In] Int64 lSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Int32 lInvalidValue,
            [In] Int64 lDstPtr
            );
		void AffineTransformSx(
			[In] Int64 sSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Int16 sInvalidValue,
            [In] Int64 sDstPtr
            );
		void AffineTransformBx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Byte byInvalidValue,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// The invalid value is a single Int32 here, whereas RotateRgbx and InterpolateRgbx take an
		/// Int64 in that role.
		/// </summary>
		void AffineTransformRgbx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Int32 lInterpolateFlag,
			[In] Int32 rgbInvalidValue,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// Same as AffineTransformLx, with dCenterX and dCenterY inserted before the interpolation
		/// flag. Arguments cross the COM boundary by position, so swapping two adjacent Double
		/// arguments compiles without warning.
		/// </summary>
		void AffineTransform2Lx(
			[In] Int64 lSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int32 lDataMax,
			[In] Int32 lDataMin,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Double dCenterX,
			[In] Double dCenterY,
			[In] Int32 lInterpolateFlag,
			[In] Int32 lInvalidValue,
            [In] Int64 lDstPtr
            );
		void AffineTransform2Sx(
			[In] Int64 sSrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Int16 sDataMax,
			[In] Int16 sDataMin,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Double dCenterX,
			[In] Double dCenterY,
			[In] Int32 lInterpolateFlag,
			[In] Int16 sInvalidValue,
            [In] Int64 sDstPtr
            );
		void AffineTransform2Bx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Byte byDataMax,
			[In] Byte byDataMin,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Double dCenterX,
			[In] Double dCenterY,
			[In] Int32 lInterpolateFlag,
			[In] Byte byInvalidValue,
            [In] Int64 byDstPtr
            );
		/// <summary>
		/// Rgb form of AffineTransform2, again with an Int32 invalid value and no destination size.
		/// </summary>
		void AffineTransform2Rgbx(
			[In] Int64 bySrcPtr,
			[In] Int32 lWidth,
			[In] Int32 lHeight,
			[In] Double dOffsetX,
			[In] Double dOffsetY,
			[In] Double dDegree,
			[In] Double dCenterX,
			[In] Double dCenterY,
			[In] Int32 lInterpolateFlag,
			[In] Int32 rgbInvalidValue,
            [In] Int64 byDstPtr
            );
	}

#pragma warning restore 1591
}
