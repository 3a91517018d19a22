/*
 * GrayImageData loads a rectangle of a bitmap into the shared data manager as an 8-bit gray table
 * stored under the HasPallet name. GetInstance returns one lazily created instance. SetImage reads
 * the pixels with thinning, builds the table, disposes any table already stored under that name
 * and stores the new one. SetEmptyImage passes a blank 8bpp indexed bitmap of the given size
 * through the same path.
 */
using System.Drawing;
using System.Drawing.Imaging;
using V3D_Library;
using UnmngdMem;

namespace HeightImageViewer
{
	class GrayImageData : ImageData
	        {
		static GrayImageData _instance = null;
		public static GrayImageData GetInstance()
		        {
			if (_instance == null)
			        {
				_instance = new GrayImageData();
			}
			return _instance;
		}

		#region ImageData Members

		public override void SetImage(Bitmap bitmap, Rectangle rect, int thinRate)
		        {
			Point basePoint = new Point(rect.X, rect.Y);
			int width = rect.Width;
			int height = rect.Height;
			Rgb_Array ary = Rgb_Array.CreateFromBitmap(bitmap, basePoint, width, height, thinRate);
			Image24Table image24Table = new Image24Table();
			image24Table.SetGray8Image(ary, width, height);

			string name = Image24Table.GetDataBaseName(DataManagerName, Image24TableKind.HasPallet);
			Image24Table oldData = DataManagerUtility.GetData<Image24Table>(DataManager, name, Image24Table.ID);
			// The previous table is disposed before the new one is stored under the same name, so
			// each call leaves one gray table in the manager.
			if (oldData != null)
			        {
				oldData.Dispose();
				oldData = null;
			}

			DataManagerUtility.SetFileInformation<Image24Table>(DataManager, name, Image24Table.ID, image24Table);

		}

		public override void SetEmptyImage(Size size, int thinRate)
		        {
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format8bppIndexed))
			        {
				SetImage(bitmap, new Rectangle(0, 0, size.Width, size.Height), thinRate);
			}
		}

		#endregion
	}

} // end namespace
