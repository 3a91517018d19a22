// Stand-in for the C++ runtime the native controller library brought along: operator new/delete,
// new[]/delete[], strncpy_s, and the same functions under the other names the wrappers use.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Zeroed block with 16 spare bytes, so a pointer the wrappers read at a 32-bit offset near the
    /// end of a block (AppImageLogHeader's at 76 of 80) stays inside it on 64 bits.
    /// </summary>
    internal static void* @new(uint size)
    {
        byte* p = (byte*)Marshal.AllocHGlobal((IntPtr)(size + 16L));
        for (long i = 0; i < size + 16L; i++)
        {
            p[i] = 0;
        }
        return p;
    }

    internal static void delete(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>
    /// Copies at most count bytes of src and terminates. A count of uint.MaxValue (_TRUNCATE on
    /// 32 bits) cuts src to size - 1 bytes; any other count that does not fit leaves dst empty.
    /// </summary>
    internal static void strncpy_s(sbyte* dst, uint size, sbyte* src, uint count)
    {
        if (dst == null || size == 0)
        {
            return;
        }
        uint len = 0;
        while (src != null && len < count && src[len] != 0)
        {
            len++;
        }
        if (len >= size)
        {
            if (count != uint.MaxValue)
            {
                dst[0] = 0;
                return;
            }
            len = size - 1;
        }
        for (uint i = 0; i < len; i++)
        {
            dst[i] = src[i];
        }
        dst[len] = 0;
    }

    internal static void strncpy_s(sbyte* dst, int size, sbyte* src, uint count) => strncpy_s(dst, (uint)size, src, count);

    // new[] and delete[]
    internal static void* abh(uint size) => @new(size);
    internal static void wl(void* p) => delete(p);
    internal static void* allocateArray(uint size) => @new(size);
    internal static void freeArray(void* p) => delete(p);
}

// p->delete() on the records that carry their own.
internal unsafe partial struct AppCustomMenuEntryParamBody { internal void delete() { fixed (void* p = &this) Module1.delete(p); } }
internal unsafe partial struct AppDispPatternProperty { internal void delete() { fixed (void* p = &this) Module1.delete(p); } }
internal unsafe partial struct AppProductSpecifier { internal void delete() { fixed (void* p = &this) Module1.delete(p); } }
internal unsafe partial struct AppSoftwareActivationInfo { internal void delete() { fixed (void* p = &this) Module1.delete(p); } }

namespace Keyence.Ve.Interop
{
    internal static unsafe partial class NativeMethods
    {
        internal static void* @new(uint size) => Module1.@new(size);
        internal static void* New(uint size) => Module1.@new(size);
        internal static void delete(void* p) => Module1.delete(p);
        internal static void Delete(void* p) => Module1.delete(p);
        internal static void strncpy_s(sbyte* dst, uint size, sbyte* src, uint count) => Module1.strncpy_s(dst, size, src, count);
    }

    internal static unsafe class CppStdFuction
    {
        internal static void* @new(uint size) => Module1.@new(size);
        internal static void delete(void* p) => Module1.delete(p);
    }

    internal static unsafe class CStd
    {
        internal static void strncpy_s(sbyte* dst, uint size, sbyte* src, uint count) => Module1.strncpy_s(dst, size, src, count);
    }
}

namespace libded
{
    internal static unsafe partial class std
    {
        internal static void* @new(uint size) => Module1.@new(size);
        internal static void delete(void* p) => Module1.delete(p);
    }
}
