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
	[ComImport, Guid("CA60C2AD-34F7-40AC-9000-A385D08B864B"), TypeLibType(4160)]
	public interface IGeometricQuadricSurface
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void SetCoeff([In] ref double dCoeff);
	}
}
