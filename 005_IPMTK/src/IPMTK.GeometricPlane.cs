/*
 * Declares a COM interface whose single method passes a double by reference, so the native code
 * receives a pointer to the caller's value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace IPMTK
{
	[ComImport, Guid("CC60BDCE-02EC-4D51-8CBB-E2CE59734053"), TypeLibType(4160)]
	public interface IGeometricPlane
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void SetCoeff([In] ref double dCoeff);
	}
}
