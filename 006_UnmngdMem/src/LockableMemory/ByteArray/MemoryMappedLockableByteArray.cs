/*
 * Wraps one Byte_Array behind the lockable-array interfaces: Lock hands out the held array, Unlock
 * does nothing, and both Dispose and the finalizer pass disposal on to that array.
 */
using System;

namespace UnmngdMem.LockableMemory.ByteArray
{
	[Serializable]
	internal class MemoryMappedLockableByteArray : ILockableByteArray, ILockableArray<Byte_Array>, IDisposable
	{

		private Byte_Array _byteArray;
		private MemoryMappedLockableByteArray()
		{
		}
		/// <summary>
		/// Keeps the given array as storage, so disposing this wrapper later disposes it too.
		/// </summary>
		internal MemoryMappedLockableByteArray(Byte_Array array)
		{
			_byteArray = array;
		}
		internal MemoryMappedLockableByteArray(int Length)
		{
			_byteArray = new Byte_Array(Length);
		}
		internal MemoryMappedLockableByteArray(Array array)
		{
			_byteArray = new Byte_Array(array);
		}
		~MemoryMappedLockableByteArray()
		{
			Dispose();
		}

		/// <summary>
		/// Returns the held array whatever the mode, with no bookkeeping, so Unlock has nothing to
		/// undo.
		/// </summary>
		public Byte_Array Lock(LockMode mode)
		{
			// noop :)
			return _byteArray;
		}

		public void Unlock(ref Byte_Array array)
		{
			// noop :)
		}

		public int Length
		{
			get
			{
				return _byteArray.Length;
			}
		}

		public void Dispose()
		{
			_byteArray.Dispose();
		}
	}
}
