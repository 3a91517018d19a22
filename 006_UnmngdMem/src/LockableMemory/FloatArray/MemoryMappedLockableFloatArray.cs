/*
 * Wraps one Float_Array behind the lockable-array interfaces: Lock hands out the held array and
 * Unlock does nothing. Both Dispose and the finalizer pass disposal on to that array.
 */
using System;

namespace UnmngdMem.LockableMemory.FloatArray
{
	[Serializable]
	internal class MemoryMappedLockableFloatArray : ILockableFloatArray, ILockableArray<Float_Array>, IDisposable
	{

		private Float_Array _floatArray;
		private MemoryMappedLockableFloatArray()
		{
		}
		/// <summary>
		/// Keeps the given array as storage, so this wrapper's Dispose also disposes it.
		/// </summary>
		internal MemoryMappedLockableFloatArray(Float_Array array)
		{
			_floatArray = array;
		}
		internal MemoryMappedLockableFloatArray(int Length)
		{
			_floatArray = new Float_Array(Length);
		}
		internal MemoryMappedLockableFloatArray(Array array)
		{
			_floatArray = new Float_Array(array);
		}
		/// <summary>
		/// Passes the byte buffer and length to Float_Array unchanged.
		/// </summary>
		internal MemoryMappedLockableFloatArray(byte[] array, int Length)
		{
			_floatArray = new Float_Array(array, Length);
		}
		~MemoryMappedLockableFloatArray()
		{
			Dispose();
		}

		/// <summary>
		/// Ignores the mode and returns the held array, with nothing recorded for Unlock to
		/// release.
		/// </summary>
		public Float_Array Lock(LockMode mode)
		{
			// no op :D
			return _floatArray;
		}

		public void Unlock(ref Float_Array array)
		{
			// no op :D
		}

		public int Length
		{
			get
			{
				return _floatArray.Length;
			}
		}

		public void Dispose()
		{
			_floatArray.Dispose();
		}
	}
}
