/*
 * Defines lock and unlock access to typed arrays. Lock hands out the array in a chosen LockMode,
 * Unlock takes it back by reference, and IDisposable supplies cleanup. The RGB variant adds the
 * image shape.
 */
using System;
using System.Security.Permissions;
using UnmngdMem.LockableMemory.RgbArray;
using UnmngdMem.LockableMemory;

namespace UnmngdMem.LockableMemory
{
	/// <summary>
	/// NONE is 0, so a default LockMode value means no lock.
	/// </summary>
	public enum LockMode
	{ 
		NONE = 0,
		READ,
		READWRITE
	}

	public interface ILockableArray<Type_Array>: IDisposable
	{
		int Length { get; }
		Type_Array Lock(LockMode mode);
		/// <summary>
		/// The array is passed by ref, so an implementation can change the caller's variable when
		/// the lock ends.
		/// </summary>
		void Unlock(ref Type_Array array);
	}
}

namespace UnmngdMem.LockableMemory.RgbArray
{
	public interface ILockableRgbArray: ILockableArray<Rgb_Array>, IDisposable
	{
		int Width { get; }
		int Height { get; }
		int BitDepth { get; }
	}
}

namespace UnmngdMem.LockableMemory.IntArray
{
	public interface ILockableIntArray: ILockableArray<Int_Array>, IDisposable
	{
	}
}

namespace UnmngdMem.LockableMemory.FloatArray
{
	public interface ILockableFloatArray: ILockableArray<Float_Array>, IDisposable
	{
	}
}

namespace UnmngdMem.LockableMemory.ShortArray
{
	public interface ILockableShortArray: ILockableArray<Short_Array>, IDisposable
	{
	}
}

namespace UnmngdMem.LockableMemory.ByteArray
{
	public interface ILockableByteArray: ILockableArray<Byte_Array>, IDisposable
	{
	}
}

namespace UnmngdMem.LockableMemory.DoubleArray
{
	public interface ILockableDoubleArray: ILockableArray<Double_Array>, IDisposable
	{
	}
}
