using System;
using System.Drawing;
using System.Linq;
using Keyence.V3D.Interop;

namespace Examples
{
    /// <summary>008: RGB-packed heights of a small bitmap turned into millimetres by CliUtil, as 001's viewer does.</summary>
    public static class CliUtilExample
    {
        public static void Run()
        {
            // Raw heights packed as 001's height images are: 16384 is 0 mm, 0 is "no height".
            int[] raw = { 16384, 18384, 14384, 20000, 0 };
            using (var bitmap = new Bitmap(raw.Length, 1))
            {
                for (int x = 0; x < raw.Length; x++)
                    bitmap.SetPixel(x, 0, Color.FromArgb(raw[x] >> 4 & 7, raw[x] >> 7, raw[x] & 15));
                Console.WriteLine("raw heights of the pixels: " + string.Join(" ", raw));

                // Types 0 and 1 have a fixed scale (0.25 and 0.5 µm a unit); other types spread the limits (here -10..10 mm).
                foreach (var viewType in new[] { CliThreeDViewType.VT_THREED_VIEW_TYPE15, CliThreeDViewType.VT_THREED_VIEW_TYPE40, CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7020 })
                {
                    var mm = Enumerable.Range(0, raw.Length).Select(x => bitmap.GetPixel(x, 0))
                        .Select(c => CliUtil.ConvertHeightToHeightMMFromLimitValue(viewType, CliUtil.ConvertRGBToHeight(c.R, c.G, c.B), -10, 10));
                    Console.WriteLine("view type " + (int)viewType + " in mm: " + string.Join(" ", mm.Select(h => float.IsNaN(h) ? "no height" : h.ToString("0.000"))));
                }
            }
        }
    }
}
