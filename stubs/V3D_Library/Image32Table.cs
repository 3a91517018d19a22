// Stand-in for V3D_Library.Image32Table of the 3D renderer library: the height table the viewer
// draws, kept in the data manager (heights, 3D points, palette, palette range, invalid value).
using System;
using System.Drawing;
using Keyence.V3D.Interop;
using UnmngdMem;

namespace V3D_Library
{
    public enum Image32TableKind
    {
        Default
    }

    public class Image32Table : IDisposable
    {
        public const string ID = "Image32Table";

        /// <summary>
        /// The 3D points of the original image.
        /// </summary>
        public class OrgDataTable
        {
            public ChunkArray<ThreeDCoordVal> Data { get; set; }
        }

        /// <summary>
        /// 256 colours from the bottom to the top of the palette range.
        /// </summary>
        public class ColorPalette
        {
            public Color[] Palette { get; set; } = new Color[256];
        }

        private OrgDataTable _orgData = new OrgDataTable();
        private ColorPalette _colorPaletteTable = new ColorPalette();

        public static string GetDataBaseName(string dataManagerName, Image32TableKind kind)
        {
            return string.Format("{0}.{1}.{2}", dataManagerName, ID, kind);
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Heights, row by row, Width x Height.
        /// </summary>
        public Int_Array Data { get; private set; }

        public OrgDataTable OrgData
        {
            get { return _orgData; }
        }

        public ColorPalette ColorPaletteTable
        {
            get { return _colorPaletteTable; }
        }

        public int PaletteRangeMax { get; set; }
        public int PaletteRangeMin { get; set; }

        public Color InvalidColor { get; private set; } = Color.Black;
        public int InvalidValue { get; private set; } = int.MinValue;

        /// <summary>
        /// One byte a pixel: 1 where the height is valid, 0 where it is the invalid value.
        /// </summary>
        public byte[] ColorizeDataMask { get; private set; }

        public void SetHeightImage(Int_Array data, int width, int height)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        /// <summary>
        /// Puts new heights of the same size in place of the held ones; the old array is disposed
        /// when asked and when it is another array.
        /// </summary>
        public void ReplaceImageData(Int_Array data, bool disposeOld)
        {
            if (disposeOld && Data != null && !ReferenceEquals(Data, data))
            {
                Data.Dispose();
            }
            Data = data;
        }

        public void SetInvalidColorAndValue(Color color, int value)
        {
            InvalidColor = color;
            InvalidValue = value;
            if (Data != null)
            {
                Data.InvalidData = value;
            }
        }

        public void createColorizeDataMaskArray()
        {
            byte[] mask = new byte[Width * Height];
            for (int i = 0; i < mask.Length; i++)
            {
                mask[i] = (byte)(Data[i] == InvalidValue ? 0 : 1);
            }
            ColorizeDataMask = mask;
        }

        /// <summary>
        /// Frees the heights; a viewer reading the table under its lock finishes first.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (Data != null)
                {
                    Data.Dispose();
                    Data = null;
                }
                _orgData.Data = null;
                ColorizeDataMask = null;
            }
        }
    }
}
