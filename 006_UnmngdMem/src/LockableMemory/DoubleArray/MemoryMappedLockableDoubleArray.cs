/*
 * Wraps one Double_Array behind the lockable-array interfaces: Lock hands out the held array,
 * Unlock does nothing, and both Dispose and the finalizer pass disposal on to that array.
 */
using System;

namespace UnmngdMem.LockableMemory.DoubleArray
{
	[Serializable]
	internal class MemoryMappedLockableDoubleArray : ILockableDoubleArray, ILockableArray<Double_Array>, IDisposable
	{

		private Double_Array _doubleArray;
		private MemoryMappedLockableDoubleArray()
		{
		}
		/// <summary>
		/// Keeps the given array as storage, so this wrapper's Dispose also disposes it.
		/// </summary>
		internal MemoryMappedLockableDoubleArray(Double_Array array)
		{
			_doubleArray = array;
		}
		internal MemoryMappedLockableDoubleArray(int Length)
		{
			_doubleArray = new Double_Array(Length);
		}
		internal MemoryMappedLockableDoubleArray(Array array)
		{
			_doubleArray = new Double_Array(array);
		}
		~MemoryMappedLockableDoubleArray()
		{
			Dispose();
		}

		/// <summary>
		/// Ignores the mode and returns the held array, with nothing recorded for Unlock to
		/// release.
		/// </summary>
		public Double_Array Lock(LockMode mode)
		{
			// no op :D
			return _doubleArray;
		}

		public void Unlock(ref Double_Array array)
		{
			// no op :D
		}

		public int Length
		{
			get
			{
				return _doubleArray.Length;
			}
		}

		public void Dispose()
		{
			_doubleArray.Dispose();
		}
	}
}
