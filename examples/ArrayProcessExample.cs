/*
 * Normalises a 64x16 height grid and colours it through a 256-entry blue-green-red palette, saving
 * the result as arrayprocess.png. Each row of heights is the same ramp, from -500 at x=0 to
 * -500+30*63=1390 at x=63. Those heights are normalised into a float buffer and scaled to byte
 * palette indices. The indices and palette then fill an RGB buffer that is converted to a bitmap.
 */
using System;
using System.Drawing;
using System.Linq;
using DataProcessor;
using UnmngdMem;

namespace Examples
{
    /// <summary>007: heights normalised to 0..1 and colourised through a 256-colour palette (native ArrayProcess stand-in).</summary>
    public static class ArrayProcessExample
    {
        public static void Run()
        {
            const int width = 64, height = 16;
            // Heights in micrometres rising from -500 to 1390 along each row.
            using (var heights = new Int_Array(Enumerable.Range(0, width * height).Select(i => -500 + 30 * (i % width)).ToArray()))
            using (var normalized = new Float_Array(width * height))
            using (var indices = new Byte_Array(width * height))
            using (var image = new Rgb_Array(4, width, height))
            {
                ArrayProcess.Normalize(heights.Ptr, heights.Length, heights.Min, heights.Max, normalized.Ptr);
                // The float-to-byte cast truncates toward zero, so 0.5 gives index 127 and only
                // 1.0 reaches 255.
                for (int i = 0; i < indices.Length; i++)
                    indices[i] = (byte)(normalized[i] * 255);
                // Blue through green to red.
                Color[] palette = Enumerable.Range(0, 256).Select(i => Color.FromArgb(Math.Max(0, 2 * i - 255), 255 - Math.Abs(2 * i - 255), Math.Max(0, 255 - 2 * i))).ToArray();
                // With this palette, index 0 is (0,0,255), index 127 is (0,254,1), index 128 is
                // (1,254,0) and index 255 is (255,0,0).
                ArrayProcess.Colorlize(indices, new Size(width, height), palette, image.Ptr);

                // Prints every ninth value of the first row, at x = 0, 9, ..., 63, which is eight
                // values.
                Console.WriteLine("normalised row: " + string.Join(" ", Enumerable.Range(0, width).Where(x => x % 9 == 0).Select(x => normalized[x].ToString("0.00"))));
                using (Bitmap bitmap = XtoBitmap.RgbArrayToBitmap(image))
                {
                    bitmap.Save("arrayprocess.png");
                    Console.WriteLine("colours at x=0, 32, 63: " + bitmap.GetPixel(0, 0).Name + " " + bitmap.GetPixel(32, 0).Name + " " + bitmap.GetPixel(63, 0).Name);
                }
                Console.WriteLine("wrote arrayprocess.png");
            }
        }
    }
}
