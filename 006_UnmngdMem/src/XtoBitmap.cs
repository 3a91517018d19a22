/*
 * Renders unmanaged arrays into GDI+ bitmaps. Int and short values go through a palette scaled
 * between VisibleMin and VisibleMax, RGB byte arrays have their channels copied, and byte masks
 * paint nonzero elements in one color. Each method locks the new bitmap's bits, writes pixels
 * through pointers, unlocks, and returns the bitmap for the caller to dispose. Rejected arguments
 * return null.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace UnmngdMem
{
	public static class XtoBitmap
	{
		/// <summary>
		/// Values at or above VisibleMax take the last palette entry and values at or below
		/// VisibleMin take the first. Values in between map to (v - VisibleMin) / (VisibleMax -
		/// VisibleMin + 1) * count, truncated, which always stays below count. Example: min 0, max
		/// 99, 10 colors and value 55 give 5.5, which becomes index 5.
		/// </summary>
		public static unsafe Bitmap IntArrayToBitmap(IIntArray array, int Width, int Height, Color[] Pallete, int VisibleMax, int VisibleMin)
		{
			if (array == null || Width <= 0 || Height <= 0
				|| Pallete.Length <= 0 || VisibleMax < VisibleMin)
			{
				return null;
			}

			var bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);

			var data = bmp.LockBits
				(new Rectangle(0, 0, Width, Height),
				ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

			var sacn0 = data.Scan0;

			var paletteCt = Pallete.Length;
			double dTmp = VisibleMax - VisibleMin + 1;
			int nSizeOfBmppixel = 4; // 32bppARGB

			var pScan = (byte*)sacn0;
			var pArry = (int*)array.Ptr;
			// Pixels are addressed as i * 4 with rows treated as contiguous, which holds because
			// 32bpp rows need no padding. Pixels beyond array.Length are not written.
			for (int i = 0; i < array.Length && i < Width * Height; i++) {
				var nColorIndex = 0;
				var theValue = pArry[i];
				if (theValue >= VisibleMax) {
					nColorIndex = (paletteCt - 1);
				}else if (theValue <= VisibleMin){
					nColorIndex = 0;
				}else{
					nColorIndex = (int)(((double)theValue - VisibleMin) / dTmp * paletteCt);
				}
				pScan[i * nSizeOfBmppixel] = Pallete[nColorIndex].B;
				pScan[i * nSizeOfBmppixel + 1] = Pallete[nColorIndex].G;
				pScan[i * nSizeOfBmppixel + 2] = Pallete[nColorIndex].R;
				pScan[i * nSizeOfBmppixel + 3] = 255;
			}

			bmp.UnlockBits(data);

			return bmp;
		}

		public static unsafe Bitmap ShortArrayToBitmap(IShortArray array, int Width, int Height, Color[] Pallete, short VisibleMax, short VisibleMin)
		{
			if (array == null || Width <= 0 || Height <= 0
				|| Pallete.Length <= 0 || VisibleMax < VisibleMin) {
					return null;
			}

			var bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);

			var data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			var sacn0 = data.Scan0;

			var paletteCt = Pallete.Length;
			// The short operands are promoted to int before subtracting, so the full range from
			// -32768 to 32767 gives 65536 without overflow.
			double dTmp = VisibleMax - VisibleMin + 1;
			int nSizeOfBmppixel = 4; // 32bppARGB

			var pScan = (byte*)sacn0;
			var pArry = (short*)array.Ptr;
			for (int i = 0; i < array.Length && i < Width * Height; i++) {
				var nColorIndex = 0;
				var theValue = pArry[i];
				if (theValue >= VisibleMax) {
					nColorIndex = (paletteCt - 1);
				}else if (theValue <= VisibleMin){
					nColorIndex = 0;
				}else{
					nColorIndex = (int)(((double)theValue - VisibleMin) / dTmp * paletteCt);
				}
				pScan[i * nSizeOfBmppixel] = Pallete[nColorIndex].B;
				pScan[i * nSizeOfBmppixel + 1] = Pallete[nColorIndex].G;
				pScan[i * nSizeOfBmppixel + 2] = Pallete[nColorIndex].R;
				pScan[i * nSizeOfBmppixel + 3] = 255;
			}

			bmp.UnlockBits(data);

			return bmp;
		}

		/// <summary>
		/// Uses 24bpp for depth 3 and 32bpp ARGB for depth 4, and returns null for any other depth.
		/// Bytes are copied in array order, so GDI+ reads each pixel's first byte as blue.
		/// </summary>
		public static unsafe Bitmap RgbArrayToBitmap(IRgbArray array)
		{
			if (array.BitDepth < 3 || array.BitDepth > 4) {
				return null;
			}

			var ePixelFormat = PixelFormat.Undefined;
			if (array.BitDepth == 3) {
				ePixelFormat = PixelFormat.Format24bppRgb;
			}else{
				ePixelFormat = PixelFormat.Format32bppArgb;
			}

			var bmp = new Bitmap(array.Width, array.Height, ePixelFormat);

			var data = bmp.LockBits(
				new Rectangle(0, 0, array.Width, array.Height),
				ImageLockMode.WriteOnly, ePixelFormat);

			var sacn0 = data.Scan0;

			var stride = data.Stride;

			var nWidth = array.Width;
			var nHeight = array.Height;
			
			var pScan = (byte*)sacn0;
			var pArry = (byte*)array.Ptr;
			for (int y=0; y<nHeight; y++) {
				for (int x=0; x<nWidth; x++) {
					for (int b=0; b<array.BitDepth; b++) {					
						// Destination rows step by stride because 24bpp rows are padded to a
						// multiple of 4 bytes, while the source is packed tightly. Example: width
						// 5 has 15 data bytes in a 16-byte stride.
						pScan[y * stride + (x * array.BitDepth) + b] = 
							pArry[(y * nWidth + x) * array.BitDepth + b];
					}
				}
			}

			bmp.UnlockBits(data);

			return bmp;
		}

		/// <summary>
		/// Paints each nonzero element's pixel with color, alpha included; zero elements are
		/// skipped and keep the bitmap's initial contents.
		/// </summary>
		public static unsafe Bitmap ByteArrayToBitmap(IByteArray array, int Width, int Height, Color color)
		{
			if (array == null || Width <= 0 || Height <= 0) {
				return null;
			}

			var bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);

			var data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			var sacn0 = data.Scan0;

			int nSizeOfBmppixel = 4; // 32bppARGB

			var pScan = (byte*)sacn0;
			var pArry = (byte*)array.Ptr;
			for (int i = 0; i < array.Length && i < Width * Height; i++) {
				if (pArry[i] == 0) {
					continue;
				}
				pScan[i * nSizeOfBmppixel] = color.B;
				pScan[i * nSizeOfBmppixel + 1] = color.G;
				pScan[i * nSizeOfBmppixel + 2] = color.R;
				pScan[i * nSizeOfBmppixel + 3] = color.A;
			}

			bmp.UnlockBits(data);

			return bmp;
		}
	}
}
