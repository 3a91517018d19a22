/*
 * Declares a smaller COM interface of the same shape. FilterX filters one caller buffer into
 * another using a single cutoff. AccessSrcImageX and AccessMaskImageX hand an image to the object,
 * so that the argumentless value methods from Ra to RMS can read it before UnaccessSrcData. Its
 * nine methods occupy vtable slots 3 to 11 in declaration order.
 */
namespace IPMTK {
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("853B8D7E-246A-4611-A946-D154BAC76F7E")]
[System.Runtime.InteropServices.ComImport()]
public interface ISurfaceRoughness94
{
	/// <summary>
	/// Both buffers are sized only by lWidth times lHeight and must stay pinned during the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void FilterX([System.Runtime.InteropServices.In()] System.Int64 lSrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] double dCutoff, [System.Runtime.InteropServices.In()] System.Int64 lDstPtr);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	bool AccessSrcImageX([System.Runtime.InteropServices.In()] System.Int64 lSrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	bool AccessMaskImageX([System.Runtime.InteropServices.In()] System.Int64 byMaskPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void UnaccessSrcData();
	
	/// <summary>
	/// Ra, Ry, Rzjis and RMS each return one double from the held image.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Ra(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Ry(out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Rzjis(out double Value);
	
	/// <summary>
	/// Tp alone takes an input value, HeightRate, alongside its result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void Tp([System.Runtime.InteropServices.In()] double HeightRate, out double Value);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void RMS(out double Value);
}
}
