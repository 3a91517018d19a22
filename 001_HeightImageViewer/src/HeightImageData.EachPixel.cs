using System.Drawing;
using System.Drawing.Imaging;

namespace HeightImageViewer
{
	partial class HeightImageData
	{
		/// <summary>
		/// Calls proc once for every thinRate-th pixel of rect in both directions, row by row, so
		/// (rect.Width / thinRate) x (rect.Height / thinRate) times. x and y are offsets in rect, in
		/// unthinned pixels. The bitmap is read as 24-bpp RGB whatever its own format.
		/// </summary>
		private unsafe void EachPixel(Bitmap bitmap, Rectangle rect, PixelProc proc, int thinRate)
		{
			int width = rect.Width / thinRate;
			int height = rect.Height / thinRate;
			BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			try
			{
				for (int j = 0; j < height; j++)
				{
					byte* row = (byte*)data.Scan0 + (long)j * thinRate * data.Stride;
					for (int i = 0; i < width; i++)
					{
						byte* p = row + i * thinRate * 3;
						proc(ref p[2], ref p[1], ref p[0], i * thinRate, j * thinRate);
					}
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
		}
	}
}
