/*
 * Draws its held image at the origin of the given Graphics at the image's own width and height. It
 * draws only while Visible is set and does nothing when no image is held.
 */
using SoldeMex.JalderiaImage;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace ControlManager
{
	public class ReportImageViewer : JalderiaViewer
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="key">キー</param>
		public ReportImageViewer(string key) : base(key)
		{
		}

		#region オーバーライド

		public override Image Image
		{
			get{ return _Image; }
			set{ _Image = value; }
		}

		#endregion

		#region 描画

		/// <summary>
		/// 画像を描画する
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		public override void Draw(Graphics g)
		{
			// base.Draw resolves to the empty JalderiaImageOverlay.Draw, since JalderiaViewer does
			// not override it.
			base.Draw(g);

			if(Visible)
				DrawImage(g);
		}

		/// <summary>
		/// 画像を描画する
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		protected virtual void DrawImage(Graphics g)
		{
			if(Image != null)
				g.DrawImage(Image, 0, 0, Image.Width, Image.Height);
		}
		#endregion
	}
}
