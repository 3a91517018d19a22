using System;

namespace HeightImageViewer
{
    /// <summary>
    /// The colours of the height palettes: 256 entries each, from the lowest height to the highest.
    /// </summary>
    class HeightColorTable
    {
        /// <summary>
        /// In the order of the palette combo box and of CCHeightRangeColorControl.HeightRangeColorPaletteType.
        /// </summary>
        public enum H2CPaletteType
        {
            RAINBOW1,
            RAINBOW2,
            CYAN,
            MAGENTA,
            YELLOW
        }

        /// <summary>
        /// Indexed [palette type, height >> 7, B/G/R].
        /// </summary>
        public static readonly int[,,] ColorPalleteBody = CreateColorPalleteBody();

        private static int[,,] CreateColorPalleteBody()
        {
            int[,,] body = new int[5, 256, 3];
            for (int i = 0; i < 256; i++)
            {
                // Rainbow 1 runs from blue through green to red, rainbow 2 from violet to red; the
                // three single colours run from black to the full colour.
                SetHue(body, (int)H2CPaletteType.RAINBOW1, i, 240.0 * (255 - i) / 255);
                SetHue(body, (int)H2CPaletteType.RAINBOW2, i, 280.0 * (255 - i) / 255);
                SetBGR(body, (int)H2CPaletteType.CYAN, i, i, i, 0);
                SetBGR(body, (int)H2CPaletteType.MAGENTA, i, i, 0, i);
                SetBGR(body, (int)H2CPaletteType.YELLOW, i, 0, i, i);
            }
            return body;
        }

        private static void SetHue(int[,,] body, int type, int index, double hue)
        {
            double x = 1.0 - Math.Abs((hue / 60.0) % 2.0 - 1.0);
            double r, g, b;
            if (hue < 60) { r = 1; g = x; b = 0; }
            else if (hue < 120) { r = x; g = 1; b = 0; }
            else if (hue < 180) { r = 0; g = 1; b = x; }
            else if (hue < 240) { r = 0; g = x; b = 1; }
            else { r = x; g = 0; b = 1; }
            SetBGR(body, type, index, (int)(b * 255), (int)(g * 255), (int)(r * 255));
        }

        private static void SetBGR(int[,,] body, int type, int index, int b, int g, int r)
        {
            body[type, index, 0] = b;
            body[type, index, 1] = g;
            body[type, index, 2] = r;
        }
    }
}
