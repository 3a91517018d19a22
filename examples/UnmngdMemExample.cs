using System;
using UnmngdMem;

namespace Examples
{
    /// <summary>006: a height map turned into an unmanaged int array.</summary>
    public static class UnmngdMemExample
    {
        public static void Run()
        {
            var ints = new int[4];
            using (var array = Int_Array.CreateFromHeightInfo(new[] { 0.5f, float.NaN, 1.25f, -0.75f }, 1000, int.MinValue, ref ints))
                Console.WriteLine("heights x1000: " + string.Join(" ", (int[])array.ToManagedArray()) + "; max " + array.Max + ", min " + array.Min);
        }
    }
}
