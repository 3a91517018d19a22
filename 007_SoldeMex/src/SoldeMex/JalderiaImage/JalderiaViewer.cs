/*
 * Holds one image for an overlay and answers point queries on it. GetColor, and GetInformation
 * through it, return the pixel color only when the image is a Bitmap and
 * ImageControlLibrary.ContainsImage accepts the point; otherwise they return Color.Empty. TearDown
 * disposes the held image, so the viewer owns whatever image it is given.
 */
using System.Drawing;

namespace SoldeMex.JalderiaImage
{
	public abstract class JalderiaViewer : JalderiaImageOverlay, IViewer
	{
		//骨格変数
		protected Image _Image;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="key">キー</param>
		public JalderiaViewer(string key) : base(key)
		{
		}

		protected override void InitializeMember()
		{
			base.InitializeMember();

			_Image = null;
		}

		/// <summary>
		/// 色を取得する
		/// </summary>
		/// <param name="location">絶対座標</param>
		/// <returns>色</returns>
		public virtual Color GetColor(Point location)
		{
			Color color;

			color = Color.Empty;

			if(Image != null)
				if(ImageControlLibrary.ContainsImage(Image, location))
				{
					Bitmap imageBitmap;

					// Only a Bitmap offers GetPixel, so any other Image subclass leaves the result
					// as Color.Empty.
					imageBitmap = Image as Bitmap;
					if(imageBitmap != null)
						color = imageBitmap.GetPixel(location.X, location.Y);
				}

			return color;
		}

		/// <summary>
		/// 情報を取得する
		/// </summary>
		/// <param name="location">絶対座標</param>
		/// <returns>色</returns>
		public virtual object GetInformation(Point location)
		{
			return GetColor(location);
		}

		/// <summary>
		/// サイズを取得する
		/// </summary>
		public virtual Size Size
		{
			get{ return ImageControlLibrary.GetImageSize(Image); }
		}

		#region プロパティ

		/// <summary>
		/// 画像
		/// </summary>
		public virtual Image Image
		{
			get{ return _Image; }
			set{ _Image = value; }
		}

		#endregion

		#region 制御

		/// <summary>
		/// 上の階層からはずす
		/// </summary>
		public override void TearDown(object parent)
		{
			base.TearDown(parent);

			TearDown();
		}

		/// <summary>
		/// 後始末
		/// </summary>
		public void TearDown()
		{
			if(Image != null)
			{
				Image.Dispose();
				// Clearing the reference after Dispose makes a second TearDown do nothing rather
				// than dispose the same image twice.
				Image = null;
			}
		}

		#endregion
	}
}
