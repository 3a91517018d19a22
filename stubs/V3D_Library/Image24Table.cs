// Stand-in for V3D_Library.Image24Table of the 3D renderer library: the gray texture table the
// viewer blends over the heights, kept in the data manager.
using System;
using UnmngdMem;

namespace V3D_Library
{
    public enum Image24TableKind
    {
        HasPallet
    }

    public class Image24Table : IDisposable
    {
        public const string ID = "Image24Table";

        public static string GetDataBaseName(string dataManagerName, Image24TableKind kind)
        {
            return string.Format("{0}.{1}.{2}", dataManagerName, ID, kind);
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Three equal bytes a pixel.
        /// </summary>
        public Rgb_Array Data { get; private set; }

        public void SetGray8Image(Rgb_Array data, int width, int height)
        {
            Data = data;
            Width = width;
            Height = height;
        }

        public void Dispose()
        {
            lock (this)
            {
                if (Data != null)
                {
                    Data.Dispose();
                    Data = null;
                }
            }
        }
    }
}
