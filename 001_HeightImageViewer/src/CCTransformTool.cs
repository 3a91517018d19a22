/*
 * Holds a per-axis zoom in percent, a translation and a rotation angle, and rebuilds one GDI+
 * affine matrix every time a property setter changes any of them. Callers either install that
 * matrix on a Graphics for drawing, or use it to map points and rectangles between world and
 * device coordinates. Every conversion method first assigns the matrix to the given Graphics'
 * Transform, so that Graphics keeps this transform afterwards. The matrix is owned here and
 * disposed on rebuild or on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D ;

namespace HeightImageViewer
{
	///******************************************************************
	/// <summary>
	/// X/Yのズームアップ・移動・
	/// 回転を行った際のジオメトリック・トランスフォームを利用する物。
	/// X、Yは個別にズームアップができる。
	/// ただしアスペクト比を保つズームも行える。
	/// </summary>
	///******************************************************************
	public class CCTransformTool : IDisposable
	{
		/// <summary>
		/// 移動量
		/// </summary>
		private System.Drawing.Point _position;

		/// <summary>
		/// 拡大率(%)
		/// </summary>
		private Point _scale;

		/// <summary>
		/// 回転量（0-360）
		/// </summary>
		private int _angle;

		/// <summary>
		/// 拡大・縮小・回転用マトリックス
		/// </summary>
		private Matrix _affinMatrix;
		
		/// <summary>
		/// constructor
		/// </summary>
		public CCTransformTool()
		{
			Initialize();
		}

		/// <summary>
		/// [P]移動量
		/// </summary>
		public Point Position
		{
			get
			{
				return _position;
			}
			set
			{
				_position = value;
				CreateMatrix();
			}
		}


		/// <summary>
		/// [P]ズーム値(％)
		/// </summary>
		public int Zoom
		{
			get
			{
				// Returns the larger axis scale, so Scale (100, 250) reads back as Zoom 250 even
				// though X is unchanged.
				return Math.Max(_scale.X, _scale.Y);
			}
			set
			{
				_scale.X = value;
				_scale.Y = value;
				CreateMatrix();
			}
		}

		/// <summary>
		/// [P]拡大率
		/// </summary>
		public Point Scale
		{
			get
			{
				return _scale;
			}
			set
			{
				_scale = value;
				CreateMatrix();
			}
		}

        /// <summary>
        /// [P]角度
        /// </summary>
        public int Angle
        {
            get
            {
                return _angle;
            }
            set
            {
                // Folds one turn of negative input into 0-359: -90 becomes 270 and 450 becomes 90,
                // but values below -360 stay negative, e.g. -400 becomes -40.
                _angle = ((value + 360) % 360);
                CreateMatrix();
            }
        }

		/// <summary>
		///  [G]変形行列オブジェクトを取得する
		/// </summary>
		public Matrix AffinMatrix
		{
			get
			{
				// This is the live instance; the next setter call disposes it and replaces it, so
				// callers must not keep it.
				return _affinMatrix;
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			_scale = new Point(100, 100);
			_position.X=0;
			_position.Y=0;
			_angle = 0;

			// An empty Matrix is the identity, which matches the defaults just set (100% scale, no
			// offset, no rotation), so CreateMatrix is not needed here.
			_affinMatrix = new Matrix();
		}


		#region Dispose Pattern
		/// <summary>
		/// 後始末
		/// </summary>
		public void Dispose()
		{
			Dispose(true);// 後始末処理呼び出し
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// 開放
        /// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// The null check makes repeated Dispose calls harmless; a later property setter still
			// builds a fresh matrix.
			if(_affinMatrix!=null)
			{
				_affinMatrix.Dispose();
				_affinMatrix = null;
			}
		}
		#endregion


		/// <summary>
		/// 変形マトリックスを作成する
		/// </summary>
		private bool CreateMatrix()
		{
			if (_affinMatrix != null)
			{
				_affinMatrix.Dispose();
			}
			// Scale, Translate and Rotate use the default prepend order, so a point is rotated
			// first, then offset, then scaled; the offset is therefore multiplied by the zoom.
			// Example: Scale 200%, Position (10, 0), Angle 0 maps world (0, 0) to device (20, 0).
			_affinMatrix = new Matrix();
			_affinMatrix.Scale(_scale.X / 100.0f, _scale.Y / 100.0f);
			_affinMatrix.Translate(_position.X, _position.Y);
			_affinMatrix.Rotate(_angle);
			return true;
		}


		/// <summary>
		/// 渡されたグラフィックオブジェクトの
		/// トランスフォームを変形する
		/// </summary>
		public bool Transform(Graphics oGraphics)
		{
			oGraphics.Transform = _affinMatrix;
			return true;
		}


		/// <summary>
		/// 位置を取得する
		/// </summary>
		public Point ReverseTranceform(Graphics oGraphics, Point pt)
		{
			Point[] pts = new Point[1];
			pts[0] = pt;
			oGraphics.Transform = _affinMatrix;
			// The first argument is the destination space, so this maps a device point back
			// through the inverse matrix into world coordinates, rounding to integers.
			oGraphics.TransformPoints(CoordinateSpace.World , CoordinateSpace.Device , pts);
			return pts[0];
		}
		/// <summary>
		/// 位置を取得する
		/// </summary>
		public Rectangle ReverseTranceform(Graphics oGraphics, Rectangle r)
		{
			Point[] pts = new Point[2];
			pts[0] = r.Location;
			// Only the top-left and bottom-right corners are mapped; under rotation the result is
			// not the rotated rectangle's bounds, and width or height can come out negative.
			pts[1].X= r.Location.X+r.Width ;
			pts[1].Y= r.Location.Y+r.Height ;
			oGraphics.Transform = _affinMatrix;
			oGraphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
			r.Location = pts[0];
			r.Width = pts[1].X - pts[0].X;
			r.Height = pts[1].Y - pts[0].Y;
			return r;
		}

		/// <summary>
		/// 位置のリストを取得する
		/// </summary>
		public bool ReverseTranceform(Graphics oGraphics, List<Point> ptList)
		{
			oGraphics.Transform = _affinMatrix;
			// The list is copied to an array for TransformPoints and the results are written back
			// in place; an empty list leaves nothing to change.
			Point[] pts = ptList.ToArray();
			oGraphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
			for (int i = 0; i < pts.Length; i++)
			{
				ptList[i] = pts[i];
			}
			return true;
		}

		/// <summary>
		/// 位置のリストを取得する
		/// </summary>
		public bool ReverseTranceform(Graphics oGraphics, Point[] pts)
		{
			oGraphics.Transform = _affinMatrix;
			// The caller's array is overwritten in place.
			oGraphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, pts);
			return true;
		}






		/// <summary>
		/// 呼び出し側座標系からモニター画面座標系へ変換
		/// </summary>
		/// <param name="oGraphics"></param>
		/// <param name="pt"></param>
		public Point TansformPosition(Graphics oGraphics, Point pt)
		{
			Point[] pts = new Point[1];
			pts[0] = pt;
			oGraphics.Transform = _affinMatrix; 
			// Source is World and destination is Device, so this applies the matrix forward; it is
			// the inverse of ReverseTranceform.
			oGraphics.TransformPoints( CoordinateSpace.Device , CoordinateSpace.World, pts);
			return pts[0];
		}

		/// <summary>
		/// 呼び出し側座標系からモニター画面座標系へ変換
		/// </summary>
		/// <param name="oGraphics"></param>
		/// <param name="r"></param>
		public Rectangle TansformPosition(Graphics oGraphics, Rectangle r)
		{
			Point[] pts = new Point[2];
			pts[0] = r.Location;
			// As in the reverse version, only two corners are mapped, so with a nonzero angle the
			// width and height are corner differences, not bounds.
			pts[1].X = r.Location.X + r.Width;
			pts[1].Y = r.Location.Y + r.Height;
			oGraphics.Transform = _affinMatrix;
			oGraphics.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, pts);
			r.Location = pts[0];
			r.Width = pts[1].X - pts[0].X;
			r.Height = pts[1].Y - pts[0].Y;
			return r;
		}

		/// <summary>
		/// 呼び出し側座標系からモニター画面座標系へ変換
		/// </summary>
		/// <param name="oGraphics"></param>
		/// <param name="ptList"></param>
		public bool TansformPosition(Graphics oGraphics, List<Point> ptList)
		{
			oGraphics.Transform = _affinMatrix;
			Point[] pts = ptList.ToArray();
			oGraphics.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, pts);
			for (int i = 0; i < pts.Length; i++)
			{
				ptList[i] = pts[i];
			}
			return true;
		}

		/// <summary>
		/// 呼び出し側座標系からモニター画面座標系へ変換
		/// </summary>
		/// <param name="oGraphics"></param>
		/// <param name="pts"></param>
		public bool TansformPosition(Graphics oGraphics, Point[] pts)
		{
			oGraphics.Transform = _affinMatrix;
			oGraphics.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, pts);
			return true;
		}

	}
}
