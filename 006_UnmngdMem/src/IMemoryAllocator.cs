/*
 * Declares a contract for allocating and freeing raw unmanaged memory blocks through pointers.
 */
using System.Security.Permissions;

namespace UnmngdMem
{
	public interface IMemoryAllocator
	{
		unsafe void* Alloc(long size);
		unsafe void Free(void* handle);
	}
}
