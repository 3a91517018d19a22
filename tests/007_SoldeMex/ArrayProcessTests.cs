/*
 * Checks the DataProcessor.ArrayProcess routines that work on the raw pointers of UnmngdMem
 * arrays. They normalize int and float ranges to 0..1 and map byte indices through a 256-entry
 * palette. They also paint masked pixels one colour and copy a clip of three-byte or four-byte
 * pixels, with optional per-pixel mask colours. Each test fills native arrays with known bytes,
 * then compares the whole result or its leading part.
 */
using System.Drawing;
using System.Linq;
using DataProcessor;
using UnmngdMem;
using Xunit;

namespace Tests.SoldeMexTests
{
    /// <summary>DataProcessor.ArrayProcess through the native stand-in stubs/ArrayProcess (libArrayProcess.so).</summary>
    public class ArrayProcessTests
    {
        [Fact]
        public void NormalizeMapsTheRangeToZeroToOne()
        {
            using (var ints = new Int_Array(new[] { -100, 0, 150, 300 }))
            using (var floats = new Float_Array(new[] { 2f, 3f, 4f }))
            using (var result = new Float_Array(4))
            {
                // Each value maps to (v - min) / (max - min). For example, 0 gives 100 / 400 =
                // 0.25 and 150 gives 250 / 400 = 0.625.
                ArrayProcess.Normalize(ints.Ptr, ints.Length, -100, 300, result.Ptr);
                Assert.Equal(new[] { 0f, 0.25f, 0.625f, 1f }, (float[])result.ToManagedArray());
                ArrayProcess.NormalizeFloat(floats.Ptr, floats.Length, 2f, 4f, result.Ptr);
                // result still has four slots from the int run, so only the first three are
                // compared.
                Assert.Equal(new[] { 0f, 0.5f, 1f }, ((float[])result.ToManagedArray()).Take(3));
            }
        }

        [Fact]
        public void ColorlizePicksPaletteColoursAndClearArgbPaintsTheMask()
        {
            // Entry i is (255, i, 255 - i, 7), so every index maps to a distinct colour.
            Color[] palette = Enumerable.Range(0, 256).Select(i => Color.FromArgb(255, i, 255 - i, 7)).ToArray();
            using (var indices = new Byte_Array(new byte[] { 0, 1, 128, 255, 3, 4 }))
            using (var mask = new Byte_Array(new byte[] { 0, 1, 0, 0, 0, 1 }))
            using (var result = new Int_Array(6))
            {
                ArrayProcess.Colorlize(indices, new Size(3, 2), palette, result.Ptr);
                Assert.Equal(new[] { 0, 1, 128, 255, 3, 4 }.Select(i => palette[i].ToArgb()), (int[])result.ToManagedArray());

                // Where the mask is 1, at positions 1 and 5, the pixel becomes black. The other
                // pixels keep their palette colour.
                ArrayProcess.ClearArgb(result.Ptr, new Size(3, 2), Color.Black, mask);
                Assert.Equal(new[] { palette[0].ToArgb(), Color.Black.ToArgb(), palette[128].ToArgb(), palette[255].ToArgb(), palette[3].ToArgb(), Color.Black.ToArgb() },
                    (int[])result.ToManagedArray());
            }
        }

        [Fact]
        public unsafe void CopiesTakeTheClipAndMaskedPixelsTakeTheirColour()
        {
            // 3x2 BGR pixels numbered 1..6; the clip is the right two columns.
            byte[] rgb = Enumerable.Range(1, 6).SelectMany(p => new[] { (byte)(p * 10), (byte)(p * 10 + 1), (byte)(p * 10 + 2) }).ToArray();
            var clip = Rectangle.FromLTRB(1, 0, 3, 2);
            using (var source = new Byte_Array(rgb))
            using (var argb = new Byte_Array(16))
            using (var copy = new Byte_Array(12))
            using (var mask = new Byte_Array(new byte[] { 0, 0, 2, 0, 0, 0 }))
            {
                ArrayProcess.RgbToArgb(source.Ptr, new Size(3, 2), clip, argb.Ptr);
                // Only the clip's two columns are converted, row by row. Pixels 2, 3, 5 and 6 each
                // gain a fourth byte of 0.
                Assert.Equal(new byte[] { 20, 21, 22, 0, 30, 31, 32, 0, 50, 51, 52, 0, 60, 61, 62, 0 }, (byte[])argb.ToManagedArray());

                byte[] colors = { 0, 0, 0, 0, 0, 0, 0, 0, 9, 8, 7, 255 };
                fixed (byte* colorPtr = colors)
                {
                    ArrayProcess.RgbToRgb(source.Ptr, new Size(3, 2), clip, copy.Ptr, mask.Ptr, colorPtr);
                    // Mask value 2 at pixel 3 selects the third four-byte entry of colors, at
                    // offset 8. Pixel 3 therefore becomes 9,8,7, while the other clip pixels are
                    // copied unchanged.
                    Assert.Equal(new byte[] { 20, 21, 22, 9, 8, 7, 50, 51, 52, 60, 61, 62 }, (byte[])copy.ToManagedArray());

                    using (var whole = new Byte_Array(24))
                    {
                        // argb is now read as a 2x2 image. The one-pixel clip at (1,1) is its last
                        // pixel, 60,61,62,0.
                        ArrayProcess.ArgbToArgb(argb.Ptr, new Size(2, 2), Rectangle.FromLTRB(1, 1, 2, 2), whole.Ptr);
                        Assert.Equal(new byte[] { 60, 61, 62, 0 }, ((byte[])whole.ToManagedArray()).Take(4));
                        ArrayProcess.ArgbToArgb(argb.Ptr, new Size(2, 2), new Rectangle(0, 0, 2, 2), whole.Ptr, mask.Ptr, colorPtr);
                        // With the whole image as the clip, mask value 2 falls on pixel index 2,
                        // which takes all four colour bytes 9,8,7,255.
                        Assert.Equal(new byte[] { 20, 21, 22, 0, 30, 31, 32, 0, 9, 8, 7, 255, 60, 61, 62, 0 }, ((byte[])whole.ToManagedArray()).Take(16));
                    }
                }
            }
        }
    }
}
