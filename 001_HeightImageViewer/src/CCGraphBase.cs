/*
 * Hosts a picture box that draws regions through a CCTransformTool, keeping that tool's position
 * and scale in step with two rectangles, Range and DisplayRange. Setting either rectangle
 * recomputes position and scale, resizes the picture box and pushes the smaller scale into every
 * shown region's RegionZoom. Each hit-test override passes the mouse point through
 * ReverseTranceform before calling the base test. Painting first draws the regions of any
 * CCGraphBase ancestors when this control's background is transparent, then draws its own regions.
 * Clicks and double clicks that miss its own regions can be handed to the parent graph with the
 * point shifted into the parent's coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HeightImageViewer
{
	public class CCGraphBase : CCGraphicsPanel
	{
		// OnGraphClickedイベントハンドラ
		public delegate void     OnGraphClicked  (object sender, EventArgs e);
		// OnGraphDoubleClickedイベントハンドラ
		public delegate void     OnGraphDoubleClicked       (object sender, EventArgs e);
		// OnPictureBoxPaintイベントハンドラ
		public delegate void     OnPictureBoxPaint(object sender, PaintEventArgs e);

		/// <summary>
		/// Source rectangle that DisplayRange is measured against; its width and height are the
		/// divisors of the scale.
		/// </summary>
		protected Rectangle _range;
		/// <summary>
		/// Target rectangle; its offset from _range gives the transformer's position, and its size
		/// over _range's size gives the scale.
		/// </summary>
		protected Rectangle _displayRange;
		/// <summary>
		/// Shared transform used for painting, hit tests and invalidation; Dispose releases it and
		/// sets it to null.
		/// </summary>
		protected CCTransformTool _transformer;

		private System.ComponentModel.IContainer components;

		// コンストラクタ
		public CCGraphBase()
		{
			// Runs after the base constructor, so the region list and picture box it touches
			// already exist; with both rectangles empty it leaves position (0,0) and scale 100%.
			Initialize();
		}
		// Rangeプロパティ
		public Rectangle Range
		{
			set
			{    
				// The matrix is updated before the resize so the picture box size uses the new
				// scale.
				_range = value;
				UpdateTransformerMatrix();
				// ピクチャボックスの更新
				_pictureBox.Size = new Size(_range.Width * _transformer.Scale.X / 100, _range.Height * _transformer.Scale.Y / 100);
				_pictureBox.Invalidate();
			}
			get
			{
				return _range;
			}
		}
		// DisplayRangeプロパティ
		public Rectangle DisplayRange
		{
			set
			{    
				// The size is still computed from _range times the new scale, so it tracks
				// DisplayRange; for example, a _range width of 200 and a display width of 400 give
				// scale 200 and a picture box width of 200*200/100 = 400, truncated by integer
				// division.
				_displayRange = value;
				UpdateTransformerMatrix();
				// ピクチャボックスの更新
				_pictureBox.Size = new Size(_range.Width * _transformer.Scale.X / 100, _range.Height * _transformer.Scale.Y / 100);
				_pictureBox.Invalidate();
			}
			get
			{
				return _displayRange;
			}
		}

		// Transformerプロパティ
		public CCTransformTool Transformer
		{
			set
			{    
				// Replacing the tool does not recompute its matrix, so it keeps its own position
				// and scale until Range or DisplayRange is set again.
				_transformer = value;
				_pictureBox.Invalidate();
			}
			get
			{
				return _transformer;
			}
		}

		//
		// イベント
		//

		// DoubleClickedイベント(CCRegion)
		public event OnGraphDoubleClicked GraphDoubleClicked;

		// Clickedイベント(CCRegion)
		public event OnGraphDoubleClicked GraphClicked;

		// PictureBoxPaintイベント
		public event OnPictureBoxPaint PictureBoxPaint;


		private void Initialize()
		{
			// 初期化
			_range = new Rectangle();
			_displayRange = new Rectangle();
			_transformer = new CCTransformTool();
			UpdateTransformerMatrix();
		}
		// Transformerのマトリックスを更新
		private void UpdateTransformerMatrix()
		{
			// Example: with _range (0,0,200,100) and _displayRange (10,20,400,50), the position is
			// (10,20), scale X is 400/200*100 = 200 and scale Y is 50/100*100 = 50.
			int nPosX = _displayRange.X - _range.X;
			int nPosY = _displayRange.Y - _range.Y;
			int nScaleX = 100;	// スケール率X[%]
			// A zero-sized range would divide by zero, so that axis keeps 100%.
			if (_range.Width != 0)
			{
				nScaleX = CCRegion.Round((float)_displayRange.Width / (float)_range.Width * 100.0f);
			}
			int nScaleY = 100;	// スケール率Y[%]
			if (_range.Height != 0)
			{
				nScaleY = CCRegion.Round((float)_displayRange.Height / (float)_range.Height * 100.0f);
			}
		
			// CCTransformTool::Positionの設定
			_transformer.Position = new Point(nPosX, nPosY);
			// CCTransformTool::Scaleの設定
			_transformer.Scale = new Point(nScaleX, nScaleY);
		
		
			// RegionZoomを更新
			for (int i = 0 ; i < _showRegionsList.Count ; ++i)
			{
				// Regions get the smaller of the two scales; in the example above, that is 50.
				_showRegionsList[i].RegionZoom = System.Math.Min(nScaleX, nScaleY);
			}
			// ここまでの状態を再描画する。
			Invalidate();
		}
		/// <summary>
		/// 描画クラスをＧｒａｐｈ＿ＩＤとこれと同じグラフに属する検査対象のリストＩＤの格納リストに追加し、
		/// その描画クラスのインスタンスの参照を返す。
		/// </summary>
		/// <param name="nId">追加する描画クラスに与えるＩＤ</param>
		/// <param name="sClassName">追加する描画クラスのクラス名</param>
		/// <returns>null：追加失敗、null以外：追加した描画クラスのインスタンスの参照</returns>
		public override CCRegion AddList(int nId, string sClassName)
		{
			CCRegion pRegion = base.AddList(nId, sClassName);
			if (pRegion != null)
			{
				// New regions start with the same zoom that UpdateTransformerMatrix gives the
				// existing ones, so they match until the next rescale.
				pRegion.RegionZoom = System.Math.Min(_transformer.Scale.X, _transformer.Scale.Y);
			}
			return pRegion;
		}

		/// <summary>
		/// LStartとLEitから判定する。
		/// 直線または線分に乗っているときは、境界点または端点からの距離が数ピクセル(EDGE)以下、
		/// 線分の間に入ってい場合は、直線から数ピクセルの点である。
		/// </summary>
		/// <param name="pt">対象の点</param>
		/// <param name="bOutline">外線情報だけを判定対象とするか？</param>
		/// <returns>-1：何も描画クラスがない、
		///				0以下：pt1とpt2で作られた直線と交差する描画クラスのインデックスのなかで最も小さいインデックス</returns>
		public override int RegionHitTestIndex(Point pt, bool bOutline)
		{
			// The Graphics is created only to feed ReverseTranceform and is disposed when the call
			// returns; this overload passes false for bAutoSelect.
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.RegionHitTestIndex(_transformer.ReverseTranceform(g, pt), bOutline, false);
			}
		}
		/// <summary>
		/// ptが含まれる矩形または点を含む円形を持つ描画クラスの最大Zオーダを持つインデックスを返す。
		/// </summary>
		/// <param name="pt">対象の点</param>
		/// <returns>-1：何も描画クラスがない、
		///				0以下：
		///				ptを含む描画クラスの最大Zオーダを持つインデックス</returns>
		public override int RegionHitTest(Point pt)
		{
			// The point is reverse-transformed with the same tool used for painting, so hits line
			// up with what is drawn.
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.RegionHitTest(_transformer.ReverseTranceform(g, pt), false);
			}
		}
		/// <summary>
		/// pt1とpt2で作られた矩形と交差する矩形または交差する円形を持つ描画クラスの最大Zオーダを持つインデックスを返す。
		/// </summary>
		/// <param name="pt1">対象の点1</param>
		/// <param name="pt2">対象の点2</param>
		/// <param name="bIntercect">true：矩形または点を含む円形がどこかで交差していればヒットと判定する、
		///								false：矩形または点を含む円形が完全にはずれていなければヒットと判定</param>
		/// <returns>-1：何も描画クラスがない、
		///				0以下：
		///				pt1とpt2で作られた矩形と交差する矩形または交差する円形を持つ描画クラスの最大Zオーダを持つインデックス</returns>
		public override int RegionHitTest(Point pt1, Point pt2, bool bIntercect)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.RegionHitTest(_transformer.ReverseTranceform(g, pt1), _transformer.ReverseTranceform(g, pt2), bIntercect, false);
			}
		}
		/// <summary>
		/// LStartとLEitから判定する。
		/// 直線または線分に乗っているときは、境界点または端点からの距離が数ピクセル(EDGE)以下、
		/// 線分の間に入ってい場合は、直線から数ピクセルの点である。
		/// </summary>
		/// <param name="pt">対象の点</param>
		/// <param name="bOutline">外線情報だけを判定対象とするか？</param>
		/// <param name="bAutoSelect">pG.IsSelect(bSelect)にするかしないか。</param>
		/// <returns>-1：何も描画クラスがない、
		///				0以下：直線と交差する描画クラスのインデックスのなかで最も小さいインデックス</returns>
		public override int RegionHitTestIndex(Point pt, bool bOutline, bool bAutoSelect)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.RegionHitTestIndex(_transformer.ReverseTranceform(g, pt), bOutline, bAutoSelect);
			}
		}
		/// <summary>
		/// ptが含まれる矩形または点を含む円形を持つ描画クラスの最大Zオーダを持つインデックスを返す。
		/// </summary>
		/// <param name="pt">対象の点</param>
		/// <param name="bAutoSelect">pG.IsSelect(bSelect)にするかしないか。</param>
		/// <returns>-1：何も描画クラスがない、
		///				0以下：
		///				ptを含む描画クラスの最大Zオーダを持つインデックス</returns>
		public override int RegionHitTest(Point pt, bool bAutoSelect)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.RegionHitTest(_transformer.ReverseTranceform(g, pt), bAutoSelect);
			}
		}
		/// <summary>
		/// pt1とpt2で作られた矩形と交差する矩形または交差する円形を持つ描画クラスの最大Zオーダを持つインデックスを返す。
		/// </summary>
		/// <param name="pt1">対象の点1</param>
		/// <param name="pt2">対象の点2</param>
		/// <param name="bIntercect">true：矩形または点を含む円形がどこかで交差していればヒットと判定する、
		///								false：矩形または点を含む円形が完全にはずれていなければヒットと判定</param>
		/// <param name="bAutoSelect">pG.IsSelect(bSelect)にするかしないか。</param>
		/// <returns>-1：何も描画クラスがない、
		///				0以下：pt1とpt2で作られた矩形と交差する矩形または交差する円形を持つ描画クラスの最大Zオーダを持つインデックス</returns>
		public override int RegionHitTest(Point pt1, Point pt2, bool bIntercect, bool bAutoSelect)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.RegionHitTest(_transformer.ReverseTranceform(g, pt1), _transformer.ReverseTranceform(g, pt2), bIntercect, bAutoSelect);
			}
		}
		/// <summary>
		/// ptにあるハンドルのIDを返す
		/// </summary>
		/// <param name="pt">対象の点</param>
		/// <returns>-1：何もない、
		///				0以下：ハンドルのID</returns>
		public override int HandleHitTest(Point pt)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.HandleHitTest(_transformer.ReverseTranceform(g, pt), false);
			}
		}
		/// <summary>
		/// ptにあるハンドルのIDを返す
		/// </summary>
		/// <param name="pt">対象の点</param>
		/// <param name="bAutoSelect">pG.IsSelect(bSelect)にするならtrue</param>
		/// <returns>-1：何もない、
		///				0以下：ハンドルのID</returns>
		public override int HandleHitTest(Point pt, bool bAutoSelect)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				return base.HandleHitTest(_transformer.ReverseTranceform(g, pt), bAutoSelect);
			}
		}

		public override void Invalidate(Rectangle r)
		{
			using(Graphics g = this._pictureBox.CreateGraphics())
			{
				// Unlike the hit tests, the rectangle goes through the forward TansformPosition
				// before the base invalidates it.
				base.Invalidate(_transformer.TansformPosition(g, r));
			}
		}

		protected override void CCGraphicsPanel_Load(object sender, EventArgs e)
		{

		}
		//
		// PictureBoxでのイベント
		//
		protected override void _pictureBox_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			
			//
			// グラフの描画
			//

			// 背景が透明で、親が表示用のグラフなら、そのグラフを描画する
			if (BackColor.A == 0 || BackColor.Equals(Color.Transparent))
			{
				// Walks up through consecutive CCGraphBase ancestors and stops at the first parent
				// of any other type.
				Control parentControl = this.Parent;
				while (parentControl != null && parentControl is CCGraphBase)
				{
					// 表示用と思しき親グラフを取得する
					CCGraphBase   phdwRealGraph = (CCGraphBase)parentControl;
					// A fresh matrix is built for each ancestor and disposed in the finally block,
					// even if DrawRegions throws.
					Matrix mat = new Matrix();
					try
					{
						// 表示用と思しき親グラフの左上端と自分の左上端との差を求める
						int nLeft = phdwRealGraph.PictureBox.Left - Left;
						int nTop = phdwRealGraph.PictureBox.Top - Top;
						// グラフの枠がある場合は、その枠の分だけ差を詰める
						if(BorderStyle.FixedSingle == this.BorderStyle)
						{
							// A single border is 1 pixel and a 3D border is 2 pixels, so the
							// offset shrinks by that much.
							nLeft -= 1;
							nTop  -= 1;
						}
						else if(BorderStyle.Fixed3D == this.BorderStyle)
						{
							nLeft -= 2;
							nTop -= 2;
						}
						// 差が解消されるように左上端位置を移動する
						mat.Translate(phdwRealGraph.Transformer.Position.X + nLeft, phdwRealGraph.Transformer.Position.Y + nTop);
						// 表示用と思しきグラフが拡大・縮小されているのに対応する
						mat.Scale(phdwRealGraph.Transformer.Scale.X / 100.0f, phdwRealGraph.Transformer.Scale.Y / 100.0f);
						// 表示用と思しきグラフが回転されているのに対応する
						mat.Rotate((float)phdwRealGraph.Transformer.Angle);
						// The whole transform is replaced for each ancestor, so one ancestor's
						// matrix does not compound with the next.
						e.Graphics.Transform = mat;
						phdwRealGraph.DrawRegions(e.Graphics);
					}
					finally
					{
						if(mat != null) mat.Dispose();
					}
					parentControl = parentControl.Parent;
				}
			}

			// This must come after the ancestor loop because that loop left an ancestor's matrix
			// on e.Graphics.
			_transformer.Transform(e.Graphics);
			
			// RegionListのDraw
			DrawRegions(e.Graphics);

			// 親に横流し
			if (PictureBoxPaint != null)
			{
				// Forwarded after this control's own regions are drawn, so subscribers paint on
				// top of them.
				PictureBoxPaint(sender, e);
			}
		}

		protected override void _pictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			// Base handling runs first, even when this control goes on to raise GraphClicked.
			base._pictureBox_MouseClick(sender, e);
			
			//自分のインデックス
			int nIndex = RegionHitTestIndex(e.Location, true);
			// A hit with no subscriber does not return here, so it still falls through to the
			// parent check.
			if (-1 != nIndex && GraphClicked != null)
			{
				GraphClicked(this, e);
				return;
			}
			if (BackColor.A ==0)	//親に聞く
			{
				// The parent is matched by its exact runtime type name, not by inheritance, before
				// it is cast.
				if("CCGraphBase" == Parent.GetType().Name || "CCContrastGraph" == Parent.GetType().Name ||
					"CCHistogram" == Parent.GetType().Name || "CCTrendGraph" == Parent.GetType().Name)
				{
					CCGraphBase father = (CCGraphBase)Parent;
					//自分の親の座標系にしてから聞く
					int dx = Left - father.PictureBox.Left;
					int dy = Top - father.PictureBox.Top;
					if(BorderStyle.FixedSingle == BorderStyle)
					{
						dx += 1;
						dy += 1;
					}
					else if(BorderStyle.Fixed3D == BorderStyle)
					{
						dx += 2;
						dy += 2;
					}

					Point pt = new Point(e.X+dx, e.Y+dy);
					// The parent's override applies its own reverse transform, so the point only
					// needs to be in the parent's control coordinates.
					nIndex = father.RegionHitTestIndex(pt, true);
					if (-1 != nIndex)
					{
						// Raised with this control as the sender, not the parent that was hit.
						if (GraphClicked != null) GraphClicked(this, e);
					}
				}
			}
		}
		
		protected override void _pictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			base._pictureBox_MouseDoubleClick(sender, e);
			
			// Follows the same steps as the click handler but raises GraphDoubleClicked.
			int nIndex = RegionHitTestIndex(e.Location, true);
			if (-1 != nIndex && GraphDoubleClicked != null)
			{
				GraphDoubleClicked(this, e);
				return;
			}
			if(this.BackColor.A == 0)
			{
				if("CCGraphBase" == Parent.GetType().Name || "CCContrastGraph" == Parent.GetType().Name ||
					"CCHistogram" == Parent.GetType().Name || "CCTrendGraph" == Parent.GetType().Name)
				{
					CCGraphBase father = (CCGraphBase)Parent;
					//自分の親の座標系にしてから聞く
					int dx = Left - father.PictureBox.Left;
					int dy = Top - father.PictureBox.Top;
					if(BorderStyle.FixedSingle == BorderStyle)
					{
						dx += 1;
						dy += 1;
					}
					else if(BorderStyle.Fixed3D == BorderStyle)
					{
						dx += 2;
						dy += 2;
					}

					Point pt = new Point(e.X+dx, e.Y+dy);
					nIndex = father.RegionHitTestIndex(pt, true);
					if (-1 != nIndex)
					{
						if (GraphDoubleClicked != null) GraphDoubleClicked(this, e);
					}

				}
			}
		}
		//
		// 破棄処理
		// 
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Released whether or not disposing is true, and then nulled so it is not disposed
			// twice.
			if ( _transformer != null )
			{
				_transformer.Dispose();
				_transformer = null;
			}

			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _pictureBox
			// 
			this._pictureBox.Size = new System.Drawing.Size(0, 0);
			this._pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// CCGraphBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "CCGraphBase";
			this.PictureBoxBackColor = System.Drawing.Color.White;
			this.PictureBoxSize = new System.Drawing.Size(0, 0);
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
