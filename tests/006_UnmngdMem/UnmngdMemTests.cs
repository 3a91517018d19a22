/*
 * Exercises the UnmngdMem native-memory arrays. The tests cover typed arrays built from managed
 * data, with their statistics, cloning, copying and serialization. They also cover conversion from
 * height maps and bitmaps, chunked managed arrays, lockable arrays backed by a temporary file, and
 * allocation through a caller's IMemoryAllocator. Every native array is released with using or an
 * explicit Dispose. ToManagedArray reads contents back for comparison.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using UnmngdMem;
using UnmngdMem.LockableMemory;
using UnmngdMem.LockableMemory.IntArray;
using Xunit;

namespace Tests.UnmngdMemTests
{
    public class UnmngdArrayTests
    {
        [Fact]
        public void IntArrayCopiesClonesAndSkipsTheInvalidValueInMaxMinAverage()
        {
            using (var array = new Int_Array(new[] { 5, int.MinValue, -3, 10 }))
            {
                // int.MinValue is the default invalid value and is skipped. Max and Min therefore
                // come from 5, -3 and 10, and Average is (5 - 3 + 10) / 3 = 4.
                Assert.Equal(10, array.Max);
                Assert.Equal(-3, array.Min);
                Assert.Equal(4.0, array.Average, 6);
                using (var clone = array.Clone())
                {
                    // Writing to the original after cloning shows that the clone holds its own
                    // copy of the data.
                    array[0] = 99;
                    Assert.Equal(new[] { 5, int.MinValue, -3, 10 }, (int[])clone.ToManagedArray());
                }
                array.Clear();
                // Clear zeroes every element but keeps the length of four.
                Assert.Equal(new int[4], (int[])array.ToManagedArray());
            }
        }

        [Fact]
        public void AllInvalidArrayReportsTheInvalidValueAsMaxAndMin()
        {
            // With InvalidData set to -1, every element is invalid. The test expects Max and Min
            // to report the invalid value itself.
            using (var array = new Int_Array(new[] { -1, -1 }) { InvalidData = -1 })
            {
                Assert.Equal(-1, array.Max);
                Assert.Equal(-1, array.Min);
            }
        }

        [Fact]
        public void CopyPastTheEndOfTheDestinationThrows()
        {
            using (var source = new Byte_Array(new byte[] { 1, 2, 3, 4 }))
            using (var target = new Byte_Array(new byte[2]))
            {
                // Copying four bytes into a two-byte target must throw. Any exception type passes.
                Assert.ThrowsAny<Exception>(() => source.Copy(0, target, 0, 4));
                // Bytes 3 and 4, starting at source index 2, are expected at the start of the
                // target.
                source.Copy(2, target, 0, 2);
                Assert.Equal(new byte[] { 3, 4 }, (byte[])target.ToManagedArray());
            }
        }

        [Fact]
        public void ArraySurvivesSerialization()
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                // The array is serialized and disposed before deserializing, so the values read
                // back cannot come from the original native block.
                using (var array = new Double_Array(new[] { 1.5, -2.25 }))
                    formatter.Serialize(stream, array);
                stream.Position = 0;
                using (var back = (Double_Array)formatter.Deserialize(stream))
                    Assert.Equal(new[] { 1.5, -2.25 }, (double[])back.ToManagedArray());
            }
        }
    }

    public class HeightAndBitmapConversionTests
    {
        [Fact]
        public void HeightMapBecomesScaledIntArrayWithNaNAsInvalid()
        {
            var ints = new int[3];
            // Heights are scaled by 1000 into ints and NaN becomes the invalid value -7. For
            // example, 1.237 gives 1237 and -0.5 gives -500.
            using (var array = Int_Array.CreateFromHeightInfo(new[] { 1.237f, float.NaN, -0.5f }, 1000, -7, ref ints))
                Assert.Equal(new[] { 1237, -7, -500 }, (int[])array.ToManagedArray());
        }

        [Fact]
        public void HeightMapIsCentredInTheBaseGrid()
        {
            var chunk = new ChunkArray<float>(new[] { 1f, 2f });
            // With scale 10 and invalid value 0, the expected values put the two heights in the
            // middle column of a 3-wide, 2-high grid. They land at indices 1 and 4, and every
            // other cell is 0.
            using (var array = Int_Array.CreateFromHeightInfo(chunk, 10, 0, 1, 2, 3, 2, 6))
                Assert.Equal(new[] { 0, 10, 0, 0, 20, 0 }, (int[])array.ToManagedArray());
        }

        [Fact]
        public void GrayBitmapBecomesRgbArrayThinnedAndCropped()
        {
            using (var bmp = new Bitmap(4, 2, PixelFormat.Format8bppIndexed))
            {
                // The indexed bitmap is filled row by row through Stride, because rows can be
                // padded. Row y holds 10y+1 to 10y+4.
                var data = bmp.LockBits(new Rectangle(0, 0, 4, 2), ImageLockMode.WriteOnly, bmp.PixelFormat);
                for (int y = 0; y < 2; y++)
                    Marshal.Copy(new byte[] { (byte)(10 * y + 1), (byte)(10 * y + 2), (byte)(10 * y + 3), (byte)(10 * y + 4) }, 0, data.Scan0 + y * data.Stride, 4);
                bmp.UnlockBits(data);

                using (var whole = Rgb_Array.CreateFromBitmap(bmp))
                {
                    Assert.Equal(4, whole.Width);
                    // Each pixel's index value is expected as three equal bytes, so the first two
                    // pixels give 1,1,1,2,2,2.
                    Assert.Equal(new byte[] { 1, 1, 1, 2, 2, 2 }, ((byte[])whole.ToManagedArray()).Take(6).ToArray());
                }
                // Thinning by 2 over the 4x2 size is expected to keep only pixels 1 and 3 of the
                // first row.
                using (var thinned = Rgb_Array.CreateFromBitmap(bmp, new Size(4, 2), 2))
                    Assert.Equal(new byte[] { 1, 1, 1, 3, 3, 3 }, (byte[])thinned.ToManagedArray());
                // A 2x2 crop from (1,0) with step 1 gives pixels 2 and 3 of row 0 and pixels 12
                // and 13 of row 1.
                using (var cropped = Rgb_Array.CreateFromBitmap(bmp, new Point(1, 0), 2, 2, 1))
                    Assert.Equal(new byte[] { 2, 2, 2, 3, 3, 3, 12, 12, 12, 13, 13, 13 }, (byte[])cropped.ToManagedArray());
            }
        }
    }

    public class ChunkAndLockableArrayTests
    {
        [Fact]
        public void ChunkArrayRoundTripsAcrossChunks()
        {
            var values = new int[15000];
            for (int i = 0; i < values.Length; i++) values[i] = i * 3;
            // The array is copied into a second ChunkArray of equal length and read back with
            // GetArray. An inner index and the overwritten last index are checked.
            var chunk = new ChunkArray<int>(values);
            chunk[14999] = -1;
            var copy = new ChunkArray<int>(chunk.Length);
            chunk.CopyTo(copy, 0);
            var back = copy.GetArray();
            Assert.Equal(15000, back.Length);
            Assert.Equal(7000 * 3, back[7000]);
            Assert.Equal(-1, back[14999]);
        }

        [Fact]
        public void LockableArrayHandsOutItsDataBetweenLockAndUnlock()
        {
            using (ILockableIntArray lockable = LockableArrayUtility.CreateIntArray(new[] { 4, 5, 6 }))
            {
                // Writes made through the array from a READWRITE lock must persist after Unlock,
                // as the later READ lock shows 50.
                Int_Array array = lockable.Lock(LockMode.READWRITE);
                Assert.Equal(new[] { 4, 5, 6 }, (int[])array.ToManagedArray());
                array[1] = 50;
                lockable.Unlock(ref array);
                Int_Array again = lockable.Lock(LockMode.READ);
                Assert.Equal(new[] { 4, 50, 6 }, (int[])again.ToManagedArray());
                lockable.Unlock(ref again);
                Assert.Equal(3, lockable.Length);
            }
        }

        [Fact]
        public void LargeLockableArrayKeepsItsValuesInATempFileBetweenLocks()
        {
            string folder = Path.Combine(Path.GetTempPath(), "VK_Analyzer");
            // The folder may not exist yet. Files already in it are recorded so that only the
            // files created for this array are checked.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            // An array of MAX_MEMORY_SIZE elements is expected to be backed by a new file in the
            // temporary VK_Analyzer folder.
            int[] values = Enumerable.Range(0, LockableArrayUtility.MAX_MEMORY_SIZE).Select(i => i * 3 - 5).ToArray();
            ILockableIntArray lockable = LockableArrayUtility.CreateIntArray(values.Length);
            string[] files = Directory.GetFiles(folder).Except(before).ToArray();
            Assert.NotEmpty(files);

            Int_Array array = lockable.Lock(LockMode.READWRITE);
            for (int i = 0; i < values.Length; i++) array[i] = values[i];
            lockable.Unlock(ref array);
            Int_Array again = lockable.Lock(LockMode.READ);
            Assert.Equal(values, (int[])again.ToManagedArray());
            lockable.Unlock(ref again);

            lockable.Dispose();
            // Dispose must delete every backing file found after creation.
            Assert.DoesNotContain(files, File.Exists);
        }

        [Fact]
        public void IntArrayAllocatesThroughTheCallersAllocator()
        {
            var allocator = new CountingAllocator();
            var array = new Int_Array(4, allocator);
            array[3] = 42;
            // Four four-byte ints come to a total of 16 bytes requested from the allocator.
            Assert.Equal(16, allocator.Allocated);
            Assert.Equal(42, array[3]);
            array.Dispose();
            // Dispose returns the block through the same allocator, exactly once.
            Assert.Equal(1, allocator.Freed);
        }

        /// <summary>
        /// Counts the bytes requested and the blocks freed while delegating to Marshal.AllocHGlobal
        /// and FreeHGlobal. The size is cast to int before allocating.
        /// </summary>
        private unsafe class CountingAllocator : IMemoryAllocator
        {
            public long Allocated;
            public int Freed;
            public void* Alloc(long size) { Allocated += size; return (void*)Marshal.AllocHGlobal((int)size); }
            public void Free(void* handle) { Freed++; Marshal.FreeHGlobal((IntPtr)handle); }
        }
    }
}
