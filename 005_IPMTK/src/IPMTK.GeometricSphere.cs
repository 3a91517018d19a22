/*
 * Declares a COM interface that passes a double by reference to the native object and receives
 * another object back as a bare IUnknown, which the caller must cast to the interface it needs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace IPMTK
{
	[ComImport, Guid("C435013C-9489-4093-BD23-FE04C4931032"), TypeLibType(4160)]
	public interface IGeometricSphere
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void SetCoeff([In] ref double dCoeff);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		void CloneReverse([MarshalAs(UnmanagedType.IUnknown)] out object pIGeometricSphere);
	}
}
