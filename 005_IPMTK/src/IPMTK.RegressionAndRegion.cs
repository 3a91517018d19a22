/*
 * Declares managed views of four native COM interfaces: regression fitting, measurement over an
 * int height buffer, a separation result list, and byte region-of-interest masks. Most methods
 * come in two forms. The array form marshals its arguments as SAFEARRAYs of double, int or byte.
 * The X form takes raw addresses as 64-bit integers plus explicit sizes. Results come back through
 * out parameters or caller-allocated arrays. Since each method returns void, a failing HRESULT
 * from the native side is raised as an exception, not returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IPMTK
{
	/// <summary>
	/// Bound to the native object by this GUID and derived directly from IUnknown, so calls go
	/// through vtable slots in declaration order. Reordering, inserting or removing members breaks
	/// every later call unless the native layout changes to match.
	/// </summary>
	[ComImport]
	[Guid("80F3020E-03D9-4C10-920C-F9A4B50167D5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRegression
	{
		/// <summary>
		/// Both arrays must be double[] to match VT_R8, and a differently typed array fails
		/// marshaling. The fit reports exactly two coefficients.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SimpleLinearRegression([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] Array dRegressor, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] Array dRegressand, out double pdCoeff0, out double pdCoeff1);

		/// <summary>
		/// Regressors and regressand here are int arrays (VT_I4), unlike the double arrays of the
		/// simple fit. The fit reports three coefficients, one more than the simple fit.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MultipleLinearRegression([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lRegressor1, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lRegressor2, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lRegressand, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);

		/// <summary>
		/// Takes the same double arrays as SimpleLinearRegression, but the fit reports three
		/// coefficients instead of two.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolynomialRegression1([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] Array dRegressor, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] Array dRegressand, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);

		/// <summary>
		/// Takes the same three int arrays as MultipleLinearRegression, but the fit reports six
		/// coefficients through pdC0 to pdC5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolynomialRegression2([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lRegressor1, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lRegressor2, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lRegressand, out double pdC0, out double pdC1, out double pdC2, out double pdC3, out double pdC4, out double pdC5);

		/// <summary>
		/// Pointer form of SimpleLinearRegression. A raw address carries no length, so lSize
		/// supplies the element count. The buffers must stay fixed in memory for the whole call,
		/// for example by pinning managed arrays.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SimpleLinearRegressionX(long dRegressorPtr, long dRegressandPtr, int lSize, out double pdCoeff0, out double pdCoeff1);

		/// <summary>
		/// All three buffers share the one lSize count, so each must hold at least that many
		/// elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MultipleLinearRegressionX(long lRegressor1Ptr, long lRegressor2Ptr, long lRegressandPtr, int lSize, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);

		/// <summary>
		/// Pointer counterpart of PolynomialRegression1, with the same single shared lSize.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolynomialRegression1X(long dRegressorPtr, long dRegressandPtr, int lSize, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);

		/// <summary>
		/// Pointer counterpart of PolynomialRegression2. Three buffers share lSize, and the six
		/// coefficients return as in the array form.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PolynomialRegression2X(long lRegressor1Ptr, long lRegressor2Ptr, long lRegressandPtr, int lSize, out double pdC0, out double pdC1, out double pdC2, out double pdC3, out double pdC4, out double pdC5);
	}

	/// <summary>
	/// Derives from IUnknown like IRegression, so the same rule holds: declaration order must match
	/// the native vtable.
	/// </summary>
	[ComImport]
	[Guid("B653A187-9F19-4C6C-8EAF-06E4E0D6F853")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISolidMeasure
	{
		/// <summary>
		/// The only measurement that takes just a byte mask and no int source buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetArea([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcMask, int lWidth, int lHeight, out double pdArea);

		/// <summary>
		/// dZRatio is the only floating-point input among these measurements. The int source and
		/// byte mask share the single lWidth and lHeight pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSurfaceArea([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lSrc, int lWidth, int lHeight, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcMask, int lHighLevel, int lLowLevel, double dZRatio, out double pdSurfaceArea);

		/// <summary>
		/// Same inputs as GetSurfaceArea except dZRatio.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetVolume([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lSrc, int lWidth, int lHeight, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcMask, int lHighLevel, int lLowLevel, out double pdVolume);

		/// <summary>
		/// Its parameter list matches GetVolume exactly, so only the method called tells the two
		/// apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCapacity([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lSrc, int lWidth, int lHeight, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcMask, int lHighLevel, int lLowLevel, out double pdCapacity);

		/// <summary>
		/// Takes a single lSectionLevel, where the other height-based measurements take a high and
		/// low level pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCrossSectionArea([In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lSrc, int lWidth, int lHeight, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcMask, int lSectionLevel, out double pdArea);

		/// <summary>
		/// X forms mirror the array forms one to one, with each SAFEARRAY replaced by an address
		/// passed as long.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetAreaX(long bySrcMaskPtr, int lWidth, int lHeight, out double pdArea);

		/// <summary>
		/// Source and mask addresses are separate, so both buffers must stay fixed in memory for
		/// the whole call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSurfaceAreaX(long lSrcPtr, int lWidth, int lHeight, long bySrcMaskPtr, int lHighLevel, int lLowLevel, double dZRatio, out double pdSurfaceArea);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetVolumeX(long lSrcPtr, int lWidth, int lHeight, long bySrcMaskPtr, int lHighLevel, int lLowLevel, out double pdVolume);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCapacityX(long lSrcPtr, int lWidth, int lHeight, long bySrcMaskPtr, int lHighLevel, int lLowLevel, out double pdCapacity);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCrossSectionAreaX(long lSrcPtr, int lWidth, int lHeight, long bySrcMaskPtr, int lSectionLevel, out double pdArea);

		/// <summary>
		/// The 2X forms take a labeling buffer address and lLabelIndex in place of a mask address.
		/// Each call therefore measures one label of that buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetArea2X(long lSrcLabelingPtr, int lWidth, int lHeight, int lLabelIndex, out double pdArea);

		/// <summary>
		/// The argument order follows GetSurfaceAreaX, with the mask address replaced by the
		/// labeling address and label index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSurfaceArea2X(long lSrcPtr, int lWidth, int lHeight, long lSrcLabelingPtr, int lLabelIndex, int lHighLevel, int lLowLevel, double dZRatio, out double pdSurfaceArea);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetVolume2X(long lSrcPtr, int lWidth, int lHeight, long lSrcLabelingPtr, int lLabelIndex, int lHighLevel, int lLowLevel, out double pdVolume);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCapacity2X(long lSrcPtr, int lWidth, int lHeight, long lSrcLabelingPtr, int lLabelIndex, int lHighLevel, int lLowLevel, out double pdCapacity);

		/// <summary>
		/// Like GetCrossSectionAreaX, it takes one section level rather than a level pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCrossSectionArea2X(long lSrcPtr, int lWidth, int lHeight, long lSrcLabelingPtr, int lLabelIndex, int lSectionLevel, out double pdArea);

		/// <summary>
		/// Only a 2X form exists for this measurement. It reports integer maximum and minimum plus
		/// a double average.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetHeightRange2X(long lSrcPtr, int lWidth, int lHeight, long lSrcLabelingPtr, int lLabelIndex, out int plHeightMax, out int plHeightMin, out double pdHeightAve);
	}

	/// <summary>
	/// Declared without InterfaceIsIUnknown and carries type-library flags and a DispId on every
	/// member. These DispIds must match the native type library for late-bound calls to reach the
	/// right member.
	/// </summary>
	[ComImport]
	[Guid("7DA532EB-2306-4AC9-9E9C-4F7309D44F47")]
	[TypeLibType(4160)]
	public interface ISeparationResult
	{
		/// <summary>
		/// GetCenterPos and GetRadius take an index, and GetCount reports how many entries there
		/// are.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void GetCount(out int plCount);

		/// <summary>
		/// The center comes back as a pair of doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void GetCenterPos([In] int lIndex, out double pdCenterX, out double pdCenterY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void GetRadius([In] int lIndex, out double pdRadius);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void DeleteResult();
	}

	/// <summary>
	/// Derives from IUnknown like the other two vtable interfaces, so the declaration-order rule
	/// applies. In array forms, the output mask is marked In,Out, so the caller allocates it and
	/// the native writes are copied back into it.
	/// </summary>
	[ComImport]
	[Guid("BFB0AEE9-13B0-4EC8-9C25-EADDB3595969")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRegion
	{
		// === Create ROI for byte-array ROI image

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiRectangle([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lRectWidth, [In] int lRectHeight, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byRoiRect);

		/// <summary>
		/// The output byte array must be allocated by the caller beforehand, as for RoiRectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiCircle([In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lCircleRadius, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byRoiCircle);

		/// <summary>
		/// The ellipse is given by four bounds rather than a center and radii.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiEllipse([In] int lWidth, [In] int lHeight, [In] int lRectLeft, [In] int lRectTop, [In] int lRectRight, [In] int lRectBottom, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byRoiEllipse);

		/// <summary>
		/// Vertex X and Y coordinates arrive as separate int arrays, and no vertex count is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiPolygon([In] int lWidth, [In] int lHeight, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lVertexX, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] Array lVertexY, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byRoiPolygon);

		// === Operate ROI region for byte-array ROI image

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReverseRoi([In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi, [In] int lWidth, [In] int lHeight, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byDstRoi);

		/// <summary>
		/// bySrcRoi is marshaled In,Out while bySrcRoi2 is In only. So any change the native side
		/// makes to the first source is copied back into the caller's array, but changes to the
		/// second are not.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddRoi([In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byDstRoi);

		/// <summary>
		/// Same marshaling as AddRoi, including the In,Out first source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AndRoi([In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byDstRoi);

		/// <summary>
		/// Same marshaling as AddRoi.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void XorRoi([In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byDstRoi);

		/// <summary>
		/// Same marshaling as AddRoi, so argument order decides which mask is the first source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SubRoi([In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi, [In,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bySrcRoi2, [In] int lWidth, [In] int lHeight, [In,Out,MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array byDstRoi);

		// === Create ROI for pointer ROI image

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiRectangleX([In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lRectWidth, [In] int lRectHeight, [In] long byRoiRectPtr);

		/// <summary>
		/// Pointer creators take the destination address last, and that buffer must already exist
		/// and stay fixed during the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiCircleX([In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lCircleRadius, [In] long byRoiCirclePtr);

		/// <summary>
		/// Pointer counterpart of RoiEllipse, with the same four bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiEllipseX([In] int lWidth, [In] int lHeight, [In] int lRectLeft, [In] int lRectTop, [In] int lRectRight, [In] int lRectBottom, [In] long byRoiEllipsePtr);

		/// <summary>
		/// The count of vertices must be passed explicitly here, since raw vertex addresses carry
		/// no length.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RoiPolygonX([In] int lWidth, [In] int lHeight, [In] long lVertexXPtr, [In] long lVertexYPtr, [In] int lVertexCnt, [In] long byRoiPolygonPtr);

		// === Operate ROI region for pointer ROI image

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReverseRoiX([In] long bySrcRoiPtr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);

		/// <summary>
		/// Pointer form of AddRoi. Both source addresses and the destination address are passed as
		/// long with one shared lWidth and lHeight.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);

		/// <summary>
		/// Same argument layout as AddRoiX.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AndRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);

		/// <summary>
		/// Same argument layout as AddRoiX.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void XorRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);

		/// <summary>
		/// Same argument layout as AddRoiX, so the order of the two source addresses decides which
		/// is the first source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SubRoiX([In] long bySrcRoiPtr, [In] long bySrcRoi2Ptr, [In] int lWidth, [In] int lHeight, [In] long byDstRoiPtr);
	}
}
