using System;
using System.Drawing;
using UnmngdMem;
using UnmngdMem.LockableMemory;
using UnmngdMem.LockableMemory.IntArray;

namespace Examples
{
    /// <summary>006: a height map turned into an unmanaged int array, drawn through a palette, and kept in a lockable array.</summary>
    public static class UnmngdMemExample
    {
        public static void Run()
        {
            var ints = new int[4];
            using (var array = Int_Array.CreateFromHeightInfo(new[] { 0.5f, float.NaN, 1.25f, -0.75f }, 1000, int.MinValue, ref ints))
                Console.WriteLine("heights x1000: " + string.Join(" ", (int[])array.ToManagedArray()) + "; max " + array.Max + ", min " + array.Min);

            // XtoBitmap: a 32x8 ramp of 0..255 drawn through a four-colour palette.
            var palette = new[] { Color.Navy, Color.Teal, Color.Gold, Color.White };
            var ramp = new int[32 * 8];
            for (int i = 0; i < ramp.Length; i++)
                ramp[i] = i % 32 * 8;
            using (var values = new Int_Array(ramp))
            using (Bitmap bitmap = XtoBitmap.IntArrayToBitmap(values, 32, 8, palette, 255, 0))
            {
                bitmap.Save("xtobitmap.png");
                Console.WriteLine("ramp through palette at x=0, 10, 20, 31: " + bitmap.GetPixel(0, 0).Name + " " + bitmap.GetPixel(10, 0).Name
                    + " " + bitmap.GetPixel(20, 0).Name + " " + bitmap.GetPixel(31, 0).Name + "; wrote xtobitmap.png");
            }

            // Lockable array: the data is handed out between Lock and Unlock; AutoLock locks on first use.
            using (ILockableIntArray lockable = LockableArrayUtility.CreateIntArray(new[] { 7, 8, 9 }))
            {
                Int_Array locked = lockable.Lock(LockMode.READWRITE);
                locked[0] = 70;
                lockable.Unlock(ref locked);
                using (var auto = new AutoLock_IntArray(lockable, LockMode.READ))
                    Console.WriteLine("lockable array after an edit: " + string.Join(" ", (int[])auto.ToManagedArray()) + "; max " + auto.Max);
            }
        }
    }
}
