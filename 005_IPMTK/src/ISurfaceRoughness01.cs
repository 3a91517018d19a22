/*
 * Declares a COM interface to a native component that filters an image between caller buffers and
 * computes values over an image it has been handed. The three filter methods are self-contained:
 * each takes source and destination addresses, the width and height, and one to three cutoff
 * values. The value methods from Za onward take no image. They therefore work on data the same
 * object instance holds after AccessSrcImageX, and possibly AccessMaskImageX, has been called,
 * before UnaccessSrcData.
 */
namespace IPMTK {
/// <summary>
/// The Guid must match the native IID for the cast to succeed. The 19 methods occupy vtable slots 3
/// to 21 in declaration order, so reordering them breaks every call.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("6932F7BB-7AF9-4D4B-A506-47EE9BE2E3A1")]
[System.Runtime.InteropServices.ComImport()]
public interface ISurfaceRoughness01
{
	/// <summary>
	/// The source and destination are raw addresses sized only by lWidth and lHeight. Each buffer
	/// must therefore hold lWidth times lHeight elements (640 by 480 needs 307,200) and stay pinned
	/// until the call returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void PrimaryFilterX([System.Runtime.InteropServices.In()] System.Int64 lSrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] double dCutoffLs, [System.Runtime.InteropServices.In()] System.Int64 lDstPtr);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void RoughnessFilterX([System.Runtime.InteropServices.In()] System.Int64 lSrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] double dCutoffLs, [System.Runtime.InteropServices.In()] double dCutoffLc, [System.Runtime.InteropServices.In()] System.Int64 lDstPtr);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void WavinessFilterX([System.Runtime.InteropServices.In()] System.Int64 lSrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] double dCutoffLs, [System.Runtime.InteropServices.In()] double dCutoffLc, [System.Runtime.InteropServices.In()] double dCutoffLf, [System.Runtime.InteropServices.In()] System.Int64 lDstPtr);
	
	/// <summary>
	/// The bool result reports whether the image was accepted, so check it before reading any
	/// value. Since the value methods use the image later without receiving it again, keep the
	/// buffer pinned until UnaccessSrcData.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	bool AccessSrcImageX([System.Runtime.InteropServices.In()] System.Int64 lSrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	bool AccessMaskImageX([System.Runtime.InteropServices.In()] System.Int64 byMaskPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void UnaccessSrcData();
	
	/// <summary>
	/// Za and the argumentless methods after it return one double each, computed from the image
	/// held by this object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Za(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zz(out double Value);
	
	/// <summary>
	/// Zmrc is the only single-value method that takes an input, a HeightRate.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zmrc([System.Runtime.InteropServices.In()] double HeightRate, out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zq(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zp(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zv(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zsk(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zku(out double Value);
	
	/// <summary>
	/// Zdc takes two values, and Zmr takes a second value named like Zdc's result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zdc([System.Runtime.InteropServices.In()] double Zmr1, [System.Runtime.InteropServices.In()] double Zmr2, out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Zmr([System.Runtime.InteropServices.In()] double dZmr0, [System.Runtime.InteropServices.In()] double dZDc, out double Value);
	
	/// <summary>
	/// BacSize reports an int count. BacX and AdfX return nothing except through the
	/// caller-supplied buffer whose length they receive as Size.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void BacSize(out int BacSize);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void BacX([System.Runtime.InteropServices.In()] System.Int64 pdBacDataPtr, [System.Runtime.InteropServices.In()] int Size);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void AdfX([System.Runtime.InteropServices.In()] System.Int64 pdAdfDataPtr, [System.Runtime.InteropServices.In()] int Size);
}
}
