/*
 * Models a polyline region on an image: an ordered vertex list becomes a widened GraphicsPath
 * outline, plus one handle per vertex and several bounding rectangles. Nearly every property
 * setter and each shape-changing method ends by calling CalcAttributes, which rebuilds the path,
 * rectangles, handles and redraw area from the current fields. Width, Height and CenterPosition
 * come from the outline before any adjustment. LeftTopPosition and RightBottomPosition come from
 * the outline after the AdjustAffineMatrix transform, when adjustment is on. If a move rectangle
 * is set and the shape sticks out, CalcAttributes shifts it back through Move, which recomputes
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace HeightImageViewer
{
    /// <summary>
    /// 多角形の領域を表す
    /// </summary>
    [Serializable]
    public class CCPolygonalLine : CCRegion
    {
        #region コンストラクタ

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public CCPolygonalLine()
        {
            // The base parameterless constructor runs first, then the shape gets ID -1 and an
            // empty vertex list. No path is built until a setter or method calls CalcAttributes.
            Initialize(-1, new List<Point>());
        }

        /// <summary>
        /// 指定したIDを用いて、<see cref="CCPolygonalLine"/>クラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="nId">識別に用いるIDを表す<see cref="System.Int32"/></param>
        public CCPolygonalLine(int nId)
            : base(nId)
        {
            // Starts with an empty vertex list, so the outline stays empty until vertices are
            // supplied, for example through PositionList or SetProperties.
            Initialize(nId, new List<Point>());
        }

        /// <summary>
        /// 指定したIDと頂点のリストを用いて、<see cref="CCPolygonalLine"/>の新しいインスタンスを初期化する
        /// </summary>
        /// <param name="nId">識別に用いるIDを表す<see cref="System.Int32"/></param>
        /// <param name="ptList">問い合わせ先の頂点のリストを表す<see cref="System.Collections.Generic"/></param>
        public CCPolygonalLine(int nId, List<Point> ptList)
            : base(nId)
        {
            // The list is kept by reference, not copied. Later changes a caller makes to ptList
            // alter the vertices but are not reflected in the path until CalcAttributes runs
            // again.
            Initialize(nId, ptList);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 図形の基準位置を座標（画像サイズ基準）で取得・設定します（override可能）
        /// </summary>
        [Browsable(false), DefaultValue(typeof(Point), "0, 0")]
        public virtual Point Position
        {
            // Reads and writes the base class implementation of CenterPosition, not this class's
            // override, which derives from _regionRect. Position and CenterPosition can therefore
            // return different points. The setter recomputes after storing.
            get { return base.CenterPosition; }
            set
            {
                base.CenterPosition = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 図形の移動範囲（画像サイズ基準）を取得・設定します（override可能）
        /// <para>移動矩形</para>
        /// </summary>
        [Browsable(false)]
        public override Rectangle MoveRect
        {
            // Constraint rectangle for the shape. Setting it recomputes, and that can immediately
            // shift the shape so its bounds fit inside the new rectangle.
            get { return _moveRect; }
            set
            {
                _moveRect = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 図形の頂点座標（画像サイズ基準）を取得・設定します
        /// <para>頂点配置</para>
        /// </summary>
        [Browsable(false)]
        public override List<Point> PositionList
        {
            get { return _positionList; }
            set
            {
                // Replaces the list reference itself. The recompute rebuilds the outline, handles
                // and rectangles from the new vertices.
                _positionList = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 図形の左上端点の座標（画像サイズ基準）を取得・設定します（override不可能）
        /// <para>矩形サイズに使用される</para>
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(typeof(Point), "0, 0")]
        public override Point LeftTopPosition
        {
            // Taken from _boundsRect, which is measured after the adjustment transform when that
            // is enabled. It includes the pen thickness, because the path has been widened.
            // Assignments are ignored.
            get { return new Point(_boundsRect.X, _boundsRect.Y); }
            set { }
        }

        /// <summary>
        /// 図形の右下端点の座標（画像サイズ基準）を取得・設定します（override不可能）
        /// <para>矩形サイズに使用される</para>
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(typeof(Point), "0, 0")]
        public override Point RightBottomPosition
        {
            // Right and bottom edges of _boundsRect; bounds of (10,20,30,40) give (40,60).
            // Assignments are ignored.
            get { return new Point(_boundsRect.X + _boundsRect.Width, _boundsRect.Y + _boundsRect.Height); }
            set { }
        }

        /// <summary>
        /// 図形の幅を取得します（override不可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int Width
        {
            // Measured on the widened, unadjusted outline, so pen width counts. A horizontal
            // segment from (0,0) to (10,0) with a 2-wide pen gives a Height near 2, not 0.
            get { return _regionRect.Width; }
            set { }
        }

        /// <summary>
        /// 図形の高さを取得します（override不可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int Height
        {
            get { return _regionRect.Height; }
            set { }
        }

        /// <summary>
        /// 図形の中心点の座標（画像サイズ基準）を取得・設定します（override不可能）
        /// <para>矩形サイズに使用される</para>
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(typeof(Point), "0, 0")]
        public override Point CenterPosition
        {
            get
            {
                // Integer division truncates, so a region of (0,0,5,5) gives a center of (2,2).
                // The setter below discards the value.
                return new Point(_regionRect.X + _regionRect.Width / 2, _regionRect.Y + _regionRect.Height / 2);
            }
            set
            { }
        }

        /// <summary>
        /// 図形の半径を取得・設定します（override可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int Radious
        {
            // A polyline has no radius. This and the other radius properties always return 0 and
            // ignore assignments.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 図形の外側の半径を取得・設定します（override可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int OuterRadious
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 図形の内側の半径を取得・設定します（override可能）。
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int InnerRadious
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 図形のX方向半径を取得・設定します（override可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int RadiousX
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 図形のY方向半径を取得・設定します（override可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int RadiousY
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 線の間隔を取得・設定します（override可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public override int Pitch
        {
            // Fixed at 0; the polyline has no line pitch, and assignments are ignored.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 扇の角度を取得・設定します（override可能）
        /// <para>取得専用</para>
        /// </summary>
        [Browsable(false), DefaultValue(0.0)]
        public override double Angle
        {
            // Fixed at 0; assignments are ignored.
            get { return 0; }
            set { }
        }

        /// <summary>
        /// 図形を移動・リサイズする際の動作制御フラグを取得・設定します
        /// </summary>
        [Browsable(false), DefaultValue(CCResizeFlag.ALLResizable)]// Diagram Category Property
        public override CCResizeFlag ResizeEnabled
        {
            get { return _resizeEnabled; }
            set
            {
                // CalcAttributes in this class does not read this flag; every handle it builds is
                // SizeAll. The recompute runs anyway to keep derived state current.
                _resizeEnabled = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 図形を回転させる際の操作制御フラグを取得・設定します
        /// </summary>
        [Browsable(false), DefaultValue(false)]// Diagram Category Property
        public override bool RotateEnabled
        {
            get { return _rotateEnabled; }
            set
            {
                // Stored and followed by a recompute. CalcAttributes here never rotates the path
                // itself; rotation only enters through the adjustment matrix.
                _rotateEnabled = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 領域の中を塗りつぶすか
        /// </summary>
        [Browsable(false), DefaultValue(false)]// Region Category Property
        public override bool IsFill
        {
            get { return _isFill; }
            set
            {
                // CalcAttributes does not read _isFill; the path is always the widened stroke
                // outline, whatever this value is.
                _isFill = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 表示に使用する倍率を取得・設定します
        /// </summary>
        [Browsable(false), DefaultValue(100)]// Region Category Property
        public override int RegionZoom
        {
            get { return _regionZoom; }
            set
            {
                // Below 100 the region and handle pens are widened by 100/zoom during the
                // recompute, so strokes keep their on-screen thickness when zoomed out. At 100 or
                // more the widths are left as they are.
                _regionZoom = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 領域描画に使用するペンを取得・設定します
        /// </summary>
        [Browsable(false)]// Region Category Property
        public override Pen RegionPen { set { base.RegionPen = value; CalcAttributes(); } }

        /// <summary>
        /// 領域の塗りつぶしに使用するペンを取得・設定します
        /// <para>※現時点での実装は予定</para>
        /// </summary>
        [Browsable(false)]
        public override Pen RegionFillPen { set { base.RegionFillPen = value; CalcAttributes(); } }

        /// <summary>
        /// 境界描画に使用するペンを取得・設定します
        /// </summary>
        [Browsable(false)]
        public override Pen BoundsPen { set { base.BoundsPen = value; CalcAttributes(); } }

        /// <summary>
        /// ハンドル描画に使用するペンを取得・設定します
        /// </summary>
        [Browsable(false)]
        public override Pen HandlePen { set { base.HandlePen = value; CalcAttributes(); } }

        /// <summary>
        /// ハンドルの表示サイズ（正方形の）
        /// </summary>
        [Browsable(false)]
        public override int HandleApertSize
        {
            get { return _handleApertSize; }
            set
            {
                // Passed to every CCHandle created in CalcAttributes, so a change here resizes all
                // vertex handles on the recompute.
                _handleApertSize = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 領域を調整するかどうか
        /// </summary>
        [Browsable(false)]// AdjustRegion Category Property
        public override bool IsAdjustRegion
        {
            get { return _isAdjustRegion; }
            set
            {
                _isAdjustRegion = value;
                // CreateAdjustMatrix runs before CalcAttributes, so any matrix it builds is in
                // place when the recompute applies AdjustAffineMatrix. Swapping the two calls
                // would transform with stale settings.
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// 描画位置を調整する場合は、X方向のオフセット量を取るか
        /// </summary>
        [Browsable(false), DefaultValue(0.0)]// Adjust Offset Category Property
        public override double OffsetX
        {
            get { return _offsetX; }
            set
            {
                // Same order as IsAdjustRegion: the matrix is rebuilt before the path is
                // recomputed.
                _offsetX = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// 描画位置を調整する場合は、Y方向のオフセット量を取るか
        /// </summary>
        [Browsable(false), DefaultValue(0.0)]// Adjust Offset Category Property
        public override double OffsetY
        {
            get { return _offsetY; }
            set
            {
                _offsetY = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// X coordinate of the rotation center for the adjustment. Setting it rebuilds the matrix
        /// and then recomputes the path.
        /// </summary>
        [Browsable(false), DefaultValue(0.0)]
        public override double RotateCenterX
        {
            get { return _rotateCenterX; }
            set
            {
                _rotateCenterX = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// Y coordinate of the rotation center; it follows the same rebuild-then-recompute order as
        /// RotateCenterX.
        /// </summary>
        [Browsable(false), DefaultValue(0.0)]
        public override double RotateCenterY
        {
            get { return _rotateCenterY; }
            set
            {
                _rotateCenterY = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// Rotation angle for the adjustment matrix. It is applied to the path and handles only
        /// while IsAdjustRegion is true.
        /// </summary>
        [Browsable(false), DefaultValue(0.0)]
        public override double RotateAngle
        {
            get { return _rotateAngle; }
            set
            {
                _rotateAngle = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        #endregion

        #region 初期処理

        /// <summary>
        /// 指定したIDと頂点のリストを用いて、<see cref="CCPolygonalLine"/>の初期化処理を行います
        /// </summary>
        /// <param name="nId">識別に用いるIDを表す<see cref="System.Int32"/></param>
        /// <param name="ptList">問い合わせ先の頂点のリストを表す<see cref="System.Collections.Generic"/></param>
        private void Initialize(int nId, List<Point> ptList)
        {
            // Tags the region kind so code working with the CCRegion base can tell polylines from
            // other shapes.
            _regionType = CCRegionType.CREGION_TYPE_POLYLINE;

            // Empties the list held before, then holds ptList itself. Vertex edits made through
            // the caller's list are shared with this shape.
            _positionList.Clear();
            _positionList = ptList;

            // Defaults match the DefaultValue attributes on ResizeEnabled and RotateEnabled. The
            // fields are set directly, so no recompute happens here.
            _resizeEnabled = CCResizeFlag.ALLResizable;
            _rotateEnabled = false;
        }

        #endregion

        #region 実装部分

        /// <summary>
        /// 描画設定を行います
        /// </summary>
        /// <param name="regionPen">領域の描画ペン</param>
        /// <param name="regionFillPen">領域を塗潰すペン</param>
        /// <param name="boundsPen">矩形を描画するペン</param>
        /// <param name="handlePen">ハンドルを塗り潰す</param>
        protected override void SetAttributes(Pen regionPen, Pen regionFillPen, Pen boundsPen, Pen handlePen)
        {
            // The base stores the pens. A recompute follows because the region and handle pen
            // widths shape the outline, handles and redraw area.
            base.SetAttributes(regionPen, regionFillPen, boundsPen, handlePen);
            CalcAttributes();
        }

        /// <summary>
        /// 属性値の計算処理を行います
        /// </summary>
        protected override void CalcAttributes()
        {
            // The path is cleared first so no segments from earlier vertices survive. With no
            // vertices the method returns at once, and the rectangles, handles and redraw area
            // keep their previous values.
            RegionPath.Reset();

            if (0 == _positionList.Count)
                return;

            // Counts segments actually added, so the code can tell a real line from a set of
            // identical points.
            int nNum = 0;

            //Path作成
            for (int i = 0; i < _positionList.Count; i++)
            {
                // Each vertex except the last opens a segment to the next one. No segment joins
                // the last vertex back to the first, so the line stays open.
                if (i < _positionList.Count - 1)
                {
                    // Zero-length segments are skipped. Points (0,0),(0,0),(10,0) add one segment
                    // and leave nNum at 1.
                    if (!_positionList[i].Equals(_positionList[i + 1]))
                    {
                        RegionPath.AddLine(_positionList[i], _positionList[i + 1]);
                        nNum++;
                    }
                }
            }

            try
            {
                // A clone is widened, so RegionPen keeps its own width for later drawing and for
                // the redraw margin computed below.
                Pen widenPen = (Pen)RegionPen.Clone();

                // For example, a 2-wide pen at zoom 50 becomes 2*100/50 = 4 wide for the outline.
                if (100 > _regionZoom)
                    widenPen.Width = RegionPen.Width * 100 / _regionZoom;

                if (0 < nNum)
                {
                    // Widen turns the path into the filled outline of the stroke. Later bounds,
                    // and anything using RegionPath, then cover the line's thickness rather than
                    // its centerline.
                    RegionPath.Widen(widenPen);
                }
                else
                {
                    if (_positionList.Count == 0)
                    {
                        RegionPath.Reset();

                        _handleList.Clear();

                        _regionRect = new Rectangle();
                        _boundsRect = new Rectangle();

                        return;
                    }
                    else
                    {
                        // With only identical points there is nothing to widen, so a square one
                        // pen-width wide is centered on the first vertex. A vertex at (10,10) with
                        // width 4 gives (8,8,4,4).
                        RegionPath.AddRectangle(new RectangleF((_positionList[0].X - widenPen.Width / 2), (_positionList[0].Y - widenPen.Width / 2), widenPen.Width, widenPen.Width));
                    }
                }

                // Disposes the clone once the path no longer needs it.
                widenPen.Dispose();
            }
            catch
            {
                // On an exception the path is emptied, the handles dropped and _boundsRect zeroed.
                // _regionRect keeps its old value, and the move-rectangle clamp is skipped.
                RegionPath.Reset();

                _handleList.Clear();

                _boundsRect = new Rectangle();

                return;
            }


            // 矩形取得
            RectangleF bounds = RegionPath.GetBounds();
            // Each edge is rounded separately and the size is taken as the difference. For X=1.4
            // and Width=2.2: X becomes Round(1.4), right becomes Round(3.6), and Width is their
            // difference, so the integer box still spans the float edges.
            _regionRect.X = Round(bounds.X);
            _regionRect.Y = Round(bounds.Y);
            _regionRect.Width = Round(bounds.X + bounds.Width) - _regionRect.X;
            _regionRect.Height = Round(bounds.Y + bounds.Height) - _regionRect.Y;

            // 位置調整実施
            if (_isAdjustRegion)
                RegionPath.Transform(AdjustAffineMatrix);
            // 矩形取得
            bounds = RegionPath.GetBounds();
            // Measured again after the optional transform, so _boundsRect reflects the displayed
            // position while _regionRect stays in unadjusted vertex coordinates.
            _boundsRect.X = Round(bounds.X);
            _boundsRect.Y = Round(bounds.Y);
            _boundsRect.Width = Round(bounds.X + bounds.Width) - _boundsRect.X;
            _boundsRect.Height = Round(bounds.Y + bounds.Height) - _boundsRect.Y;
            // ハンドル設定
            _handleList.Clear();

            Point[] ptSrc = new Point[_positionList.Count];
            // ToArray returns a new array, so transforming ptSrc moves only the handle positions,
            // never the stored vertices.
            ptSrc = _positionList.ToArray();
            if (_isAdjustRegion)
                AdjustAffineMatrix.TransformPoints(ptSrc);

            // Handle pen width is raised by 100/zoom below zoom 100, like the region pen. The
            // widened width is used for the handles and the redraw margin, then reassigned further
            // down.
            Pen handlePen = HandlePen;

            if (100 > _regionZoom)
                handlePen.Width = HandlePen.Width * 100 / _regionZoom;

            // Sentinels start past every possible coordinate, so the first vertex sets both
            // corners.
            Point ptMax = new Point(int.MinValue, int.MinValue);
            Point ptMin = new Point(int.MaxValue, int.MaxValue);
            for (int i = 0; i < _positionList.Count; i++)
            {
                // One handle per vertex, and the handle index equals the vertex's position in the
                // list. Each handle sits on the transformed point.
                _handleList.Add(new CCHandle(CCHandleType.SizeAll, CCHandleShape.Rect, i, _handleApertSize, handlePen, ptSrc[i]));
                if (ptSrc[i].X < ptMin.X) ptMin.X = ptSrc[i].X;
                if (ptSrc[i].Y < ptMin.Y) ptMin.Y = ptSrc[i].Y;
                if (ptSrc[i].X > ptMax.X) ptMax.X = ptSrc[i].X;
                if (ptSrc[i].Y > ptMax.Y) ptMax.Y = ptSrc[i].Y;
            }

            // Box spanning the transformed vertices alone, without pen thickness. Vertices (2,3)
            // and (8,1) give (2,1,6,2).
            if (0 < _positionList.Count)
                _boundsDrawRect = new Rectangle(ptMin.X, ptMin.Y, ptMax.X - ptMin.X, ptMax.Y - ptMin.Y);

            // 再描画領域
            _invalidateRect = _boundsRect;
            // Each side grows by the handle pen width plus the rounded-up region pen width. A
            // handle pen of 1 and a region pen of 1.5 add 1+2 = 3 per side, so handles and strokes
            // on the edge are repainted.
            _invalidateRect.Inflate((int)handlePen.Width + (int)Math.Ceiling((double)RegionPen.Width), (int)handlePen.Width + (int)Math.Ceiling((double)RegionPen.Width));

            // Sets the handle pen width to HandlePen.Width*zoom/100 after the handles and redraw
            // area have used the widened value.
            if (100 > _regionZoom)
                handlePen.Width = HandlePen.Width * _regionZoom / 100;

            // With no bounds or no move rectangle there is nothing to clamp against.
            if (Rectangle.Empty == _boundsRect || Rectangle.Empty == _moveRect)
                return;

            // Rectangle.Contains excludes the right and bottom edges. Bounds flush with the move
            // rectangle's right or bottom edge fail this test, but the offsets below then come out
            // 0 and no move happens.
            if (true == _moveRect.Contains(_boundsRect.Location.X, _boundsRect.Location.Y))
            {
                if(true == _moveRect.Contains(_boundsRect.Location.X + _boundsRect.Width, _boundsRect.Location.Y + _boundsRect.Height))
                {
                    return;
                }
            }

            int nXOffset = 0;
            int nYOffset = 0;

            //正規化前処理
            if (_boundsRect.Width >= _moveRect.Width)
            {
                nXOffset = _moveRect.Left - _boundsRect.Left;
            }
            else
            {
                if (_boundsRect.Left < _moveRect.Left)
                {
                    nXOffset = _moveRect.Left - _boundsRect.Left;
                }
                else if (_boundsRect.Right > _moveRect.Right)
                {
                    // This works out to moveRect.Right minus bounds.Right. With a move area of
                    // (0,0,100,100) and bounds at X=90 with Width 20, the offset is 100-20-90 =
                    // -10.
                    nXOffset = _moveRect.Right - _boundsRect.Width - _boundsRect.Left;
                }
            }

            //正規化前処理
            if (_boundsRect.Height >= _moveRect.Height)
            {
                // Vertical counterpart of the width case: a shape at least as tall as the move
                // area is pinned to its top edge.
                nYOffset = _moveRect.Top - _boundsRect.Top;
            }
            else
            {
                if (_boundsRect.Top < _moveRect.Top)
                {
                    nYOffset = _moveRect.Top - _boundsRect.Top;
                }
                else if (_boundsRect.Bottom > _moveRect.Bottom)
                {
                    // Same as the X case: bounds at Y=95 with Height 10 in a 100-tall area
                    // starting at 0 give 100-10-95 = -5.
                    nYOffset = _moveRect.Bottom - _boundsRect.Height - _boundsRect.Top;
                }
            }

            if (0 != nXOffset || 0 != nYOffset)
            {
                // Move calls CalcAttributes again, which rebuilds everything and repeats this
                // check on the shifted shape.
                Move(nXOffset, nYOffset);
            }
        }

        /// <summary>
        /// アンマネージド・リソースを解放し、マネージド・リソースも必要に応じて解放します
        /// </summary>
        /// <param name="disposing">マネージド リソースとアンマネージド リソースの両方を解放する場合は true。アンマネージド リソースだけを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing is released beyond what the base class releases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 頂点座標のリストを使用して図形を更新します
        /// </summary>
        /// <param name="ptList">頂点座標のリスト</param>
        public override void SetProperties(List<Point> ptList)
        {
            // The base applies the new vertex list, then the outline, handles and rectangles are
            // rebuilt from it.
            base.SetProperties(ptList);
            CalcAttributes();
        }

        /// <summary>
        /// 図形の座標（画像サイズ基準）を移動します
        /// </summary>
        /// <param name="pt">図形の座標（画像サイズ基準）</param>
        public override void SetProperties(Point pt)
        { }

        /// <summary>
        /// 図形の左上・右下の座標（画像サイズ基準）を設定します
        /// </summary>
        /// <param name="pt0">図形の左上の座標（画像サイズ基準）</param>
        /// <param name="pt1">図形の右下の座標（画像サイズ基準）</param>
        public override void SetProperties(Point pt0, Point pt1)
        { }

        /// <summary>
        /// 図形のプロパティを設定します
        /// </summary>
        /// <param name="pt">図形の左上の座標（画像サイズ基準）</param>
        /// <param name="nWidth">図形の幅</param>
        /// <param name="nHeight">図形の高さ</param>
        public override void SetProperties(Point pt, int nWidth, int nHeight)
        { }

        /// <summary>
        /// 図形のプロパティを設定します
        /// </summary>
        /// <param name="r">図形の位置と寸法を格納したRectangle構造体</param>
        public override void SetProperties(Rectangle r)
        { }

        /// <summary>
        /// 図形のプロパティを設定します
        /// <para>円形の場合は半径になります</para>
        /// </summary>
        /// <param name="ptCenter">図形の中心点位置</param>
        /// <param name="nWidth">図形の幅</param>
        /// <param name="nHeight">図形の高さ</param>
        public override void SetPropertiesByCenter(Point ptCenter, int nWidth, int nHeight)
        { }

        /// <summary>
        /// 図形のプロパティを設定します
        /// <para>円形の場合は半径になります</para>
        /// </summary>
        /// <param name="ptCenter">図形の中心位置（画像サイズ基準）</param>
        /// <param name="nRadious">図形の半径</param>
        public override void SetPropertiesByRadious(Point ptCenter, int nRadious)
        { }

        /// <summary>
        /// 図形のリサイズを行います
        /// </summary>
        /// <param name="ptLeftTop">リサイズ後の左上の座標値</param>
        /// <param name="ptRightBottom">リサイズ後の右下の座標値</param>
        public override void Resize(Point ptLeftTop, Point ptRightBottom)
        { }

        /// <summary>
        /// 図形のリサイズを行います
        /// </summary>
        /// <param name="nWidth">リサイズ後の幅</param>
        /// <param name="nHeight">リサイズ後の高さ</param>
        public override void Resize(int nWidth, int nHeight)
        { }

        /// <summary>
        /// 図形の拡縮を行います
        /// </summary>
        /// <param name="nOrigin">拡縮原点</param>
        /// <param name="dx">X方向拡縮率</param>
        /// <param name="dy">Y方向拡縮率</param>
        public override void Inflate(int nOrigin, int dx, int dy)
        { }

        /// <summary>
        /// 図形の拡縮を行います
        /// </summary>
        /// <param name="nOrigin">拡縮原点</param>
        /// <param name="dx">初期地点からのX方向拡縮率</param>
        /// <param name="dy">初期地点からのY方向拡縮率</param>
        /// <param name="bSimular">円形・正方形の場合には相似拡大を行うか</param>
        public override void Zoom(int nOrigin, int dx, int dy, bool bSimular)
        { }

        /// <summary>
        /// 図形の拡縮を行います
        /// </summary>
        /// <param name="nRatioX">X方向拡縮率</param>
        /// <param name="nRatioY">Y方向拡縮率</param>
        public override void Zoom(int nRatioX, int nRatioY)
        { }

        /// <summary>
        /// 外内ピッチ図形の外内ピッチを変更します
        /// </summary>
        /// <param name="nOrigin">内外ピッチ原点</param>
        /// <param name="dx">初期地点からのX方向内外ピッチ</param>
        /// <param name="dy">初期地点からのY方向内外ピッチ</param>
        public override void InsidePitch(int nOrigin, int dx, int dy)
        { }

        /// <summary>
        /// 図形の移動を行います
        /// </summary>
        /// <param name="nX">X方向移動量</param>
        /// <param name="nY">Y方向移動量</param>
        public override void Move(int nX, int nY)
        {
            // The base shifts the shape, then the recompute refreshes all derived state. That
            // recompute can call Move again if the shape still leaves the move rectangle.
            base.Move(nX, nY);

            CalcAttributes();
        }

        /// <summary>
        /// 図形の移動を行います
        /// </summary>
        /// <param name="pt">移動量</param>
        public override void Move(Point pt)
        {
            // Same as the integer overload: base move, then a full recompute, including the clamp
            // to the move rectangle.
            base.Move(pt);

            CalcAttributes();
        }

        /// <summary>
        /// 図形の描画領域の移動を行います
        /// </summary>
        /// <param name="pt">移動位置</param>
        public override void MoveRegionRect(Point pt)
        {
            // The base repositions the region, and the recompute brings the path, handles and
            // redraw area in line with it.
            base.MoveRegionRect(pt);

            CalcAttributes();
        }

        /// <summary>
        /// 図形の回転を行います
        /// </summary>
        /// <param name="deg">回転角度(degree)</param>
        public override void Rotate(double deg)
        { }

        /// <summary>
        /// 図形の回転を行います
        /// </summary>
        /// <param name="dx">X方向の位置</param>
        /// <param name="dy">Y方向の位置</param>
        /// <param name="bAbsolute">移動量絶対値に対する回転の場合はTrue</param>
        public override void Rotate(int dx, int dy, bool bAbsolute)
        { }

        /// <summary>
        /// 図形の回転を行います
        /// </summary>
        /// <param name="dy">回転対象Y座標</param>
        /// <param name="scale">拡大率</param>
        public override void Rotate(int dy, float scale)
        { }

        /// <summary>
        /// 図形の中の円弧の角度を回転を行います
        /// </summary>
        /// <param name="dx">X方向の位置</param>
        /// <param name="dy">Y方向の位置</param>
        /// <param name="bStartAngle">開始角度の場合はTrue</param>
        public override void RotateArcAngle(int dx, int dy, bool bStartAngle)
        { }

        /// <summary>
        /// 図形の中の円弧の角度を回転を行います
        /// </summary>
        /// <param name="dy">回転対象Y座標</param>
        /// <param name="scale">拡大率</param>
        /// <param name="bStartAngle">開始角度の場合はTrue</param>
        public override void RotateArcAngle(int dy, float scale, bool bStartAngle)
        { }

        /// <summary>
        /// 図形の各頂点の位置を編集する
        /// </summary>
        /// <param name="nIndex">配列の指定位置</param>
        /// <param name="pt">頂点の位置</param>
        public override void EditPoint(int nIndex, Point pt)
        {
            // The base changes the vertex at nIndex, and the recompute rebuilds everything. Handle
            // indices follow vertex order, so the handle at nIndex marks the edited vertex.
            base.EditPoint(nIndex, pt);

            CalcAttributes();
        }

        #endregion
    }
}
