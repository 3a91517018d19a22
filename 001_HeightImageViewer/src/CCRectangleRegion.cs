/*
 * Defines a serializable rectangle region that keeps two corner points, turns them into a
 * GraphicsPath, and builds resize and rotate handles for an editor on a drawing surface. Almost
 * every setter and every move, resize, zoom and SetProperties override first changes the base
 * state and then calls CalcAttributes. CalcAttributes either records that a recalculation is
 * pending or rebuilds everything at once, depending on the ImmidiateCalcAttributes and
 * NeedCalcAttributes flags. A full pass puts the corners in order, builds and widens the path, and
 * applies rotation and the adjust matrix. It then derives the region, bounds and invalidate
 * rectangles, places the handles, and shifts the shape back inside MoveRect, which runs the
 * calculation again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace HeightImageViewer
{
    /// <summary>
    /// 矩形グラフィックスクラス
    /// </summary>
    [Serializable]
    public class CCRectangleRegion : CCRegion
    {
        /// <summary>
        /// 属性計算の強制実行フラグ
        /// </summary>
        private bool _forcecalcAttribute = false;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCRectangleRegion()
        {
            // This constructor leaves the base at its default and gives Initialize an ID of -1, so
            // both corners start at (0,0).
            Initialize(-1, new Point(), new Point());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nId">ID</param>
        public CCRectangleRegion(int nId)
            : base(nId)
        {
            Initialize(nId, new Point(), new Point());
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nId">ID</param>
        /// <param name="pt1">点1</param>
        /// <param name="pt2">点2</param>
        public CCRectangleRegion(int nId, Point pt1, Point pt2)
            : base(nId)
        {
            Initialize(nId, pt1, pt2);
        }

        /// <summary>
        /// 位置
        /// </summary>
        public virtual Point Position
        {
            get
            {
                return base.LeftTopPosition;
            }
            set
            {
                // Width and height are read before the base setter runs, so the right-bottom
                // corner can be rebuilt from the new left-top and the rectangle keeps its size.
                // pt1 and pt2 both read index 1, the right-bottom corner.
                Point pt1 = _positionList[1];
                int width = pt1.X - _positionList[0].X;
                Point pt2 = _positionList[1];
                int height = pt2.Y - _positionList[0].Y;

                base.LeftTopPosition = value;
                // Reads _positionList[0] after the base setter has run. For example, with size
                // 40x30 and a new left-top of (100,50), the right-bottom becomes (140,80).
                base.RightBottomPosition = new Point(_positionList[0].X + width, _positionList[0].Y + height);

                // A single recalculation covers both corner changes made above.
                CalcAttributes();
            }
        }

        /// <summary>
        /// 移動範囲
        /// </summary>
        public override Rectangle MoveRect
        {
            get
            {
                // An empty rectangle turns off the clamping at the end of CalcAttributes.
                return _moveRect;
            }
            set
            {
                // Setting a new limit recalculates at once, so a shape that now lies outside it is
                // moved back in.
                _moveRect = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 座標リスト
        /// </summary>
        public override List<Point> PositionList
        {
            get
            {
                return _positionList;
            }
            set
            {
                // The list is used directly, not copied. CalcAttributes reads indexes 0 and 1, so
                // the list must hold at least two points.
                _positionList = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 左上座標取得/設定
        /// </summary>
        public override Point LeftTopPosition
        {
            get
            {
                return base.LeftTopPosition;
            }
            set
            {
                base.LeftTopPosition = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 右下座標取得/設定
        /// </summary>
        public override Point RightBottomPosition
        {
            get
            {
                return base.RightBottomPosition;
            }
            set
            {
                base.RightBottomPosition = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 幅
        /// </summary>
        public override int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 高さ
        /// </summary>
        public override int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 中心座標
        /// </summary>
        public override Point CenterPosition
        {
            get
            {
                return base.CenterPosition;
            }
            set
            {
                base.CenterPosition = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 半径
        /// </summary>
        public override int Radious
        {
            get
            {
                // A rectangle has no radius. The getter reports 0 and assignments are ignored, so
                // this value never reaches the path.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 外周半径
        /// </summary>
        public override int OuterRadious
        {
            get
            {
                // A rectangle has no outer radius; the getter reports 0 and the setter does
                // nothing.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 内周半径
        /// </summary>
        public override int InnerRadious
        {
            get
            {
                // A rectangle has no inner radius; the getter reports 0 and the setter does
                // nothing.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// X半径
        /// </summary>
        public override int RadiousX
        {
            get
            {
                // A rectangle has no separate X radius; the getter reports 0 and the setter does
                // nothing.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Y半径
        /// </summary>
        public override int RadiousY
        {
            get
            {
                // A rectangle has no separate Y radius; the getter reports 0 and the setter does
                // nothing.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// ピッチ
        /// </summary>
        public override int Pitch 
        {
            get
            {
                // A pitch has no meaning for this shape; the getter reports 0 and the setter does
                // nothing.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 回転角度
        /// </summary>
        public override double Angle
        {
            get
            {
                return _angle;
            }
            set
            {
                // Folds the angle into range. For example, -30 becomes 330 and 400 becomes 40.
                // Because the C# remainder keeps the sign, only values from -360 upward end up in
                // [0,360); -400 stays -40.
                _angle = (value + 360.0) % 360.0;
                CalcAttributes();
            }
        }

        /// <summary>
        /// リサイズ可能ハンドル
        /// </summary>
        public override CCResizeFlag ResizeEnabled
        {
            get
            {
                return _resizeEnabled;
            }
            set
            {
                // The flags decide which edge and corner handles CalcAttributes adds.
                _resizeEnabled = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 回転ハンドル表示
        /// </summary>
        public override bool RotateEnabled
        {
            get
            {
                return _rotateEnabled;
            }
            set
            {
                // Turns on the rotate-specific path (inset edges and a direction arrow), the
                // rotation matrix and the rotate handle in CalcAttributes. The Rotate overrides do
                // nothing while this is false.
                _rotateEnabled = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// 拡大表示で、存在すら見えなくなるのを防ぐ
        /// </summary>
        public override bool IsCosmetic
        {
            get
            {
                return _IsCosmetic;
            }
            set
            {
                // When set, CalcAttributes skips widening the path by the pen width.
                _IsCosmetic = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// ブラシで塗りつぶして描画
        /// </summary>
        public override bool IsFill
        {
            get
            {
                return _isFill;
            }
            set
            {
                // A filled rectangle keeps its plain outline path and is not widened.
                _isFill = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの拡大倍率
        /// </summary>
        public override int RegionZoom
        {
            get
            {
                return _regionZoom;
            }
            set
            {
                // Values below 100 make CalcAttributes scale pen widths by 100/zoom, so lines keep
                // a visible width on screen when zoomed out. CalcAttributes divides by this value
                // below 100, so 0 must not be used.
                _regionZoom = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの描画属性
        /// </summary>
        public override Pen RegionPen
        {
            set
            {
                // Only the setter is overridden so the path is rebuilt with the new pen width;
                // reading goes to the base getter.
                base.RegionPen = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの塗りつぶし属性
        /// </summary>
        public override Pen RegionFillPen
        {
            set
            {
                base.RegionFillPen = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの境界線の描画属性
        /// </summary>
        public override Pen BoundsPen
        {
            set
            {
                base.BoundsPen = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスのハンドルの描画属性
        /// </summary>
        public override Pen HandlePen
        {
            set
            {
                base.HandlePen = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// ハンドルの描画サイズ
        /// </summary>
        public override int HandleApertSize
        {
            get
            {
                return _handleApertSize;
            }
            set
            {
                // Passed to every handle that CalcAttributes creates.
                _handleApertSize = value;
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの調整の有無
        /// </summary>
        public override bool IsAdjustRegion
        {
            get
            {
                return _isAdjustRegion;
            }
            set
            {
                _isAdjustRegion = value;
                // CreateAdjustMatrix runs first because CalcAttributes reads AdjustAffineMatrix
                // while _isAdjustRegion is set.
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスのX方向調整値
        /// </summary>
        public override double OffsetX
        {
            get
            {
                return _offsetX;
            }
            set
            {
                _offsetX = value;
                // The matrix is rebuilt before recalculation so the new offset reaches the path
                // and the handles.
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスのY方向調整値
        /// </summary>
        public override double OffsetY
        {
            get
            {
                return _offsetY;
            }
            set
            {
                _offsetY = value;
                // Same order as OffsetX: matrix first, then the path and handles.
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの原点のX座標
        /// </summary>
        public override double RotateCenterX
        {
            get
            {
                return _rotateCenterX;
            }
            set
            {
                // The adjust matrix is rebuilt before recalculation so the new pivot applies.
                _rotateCenterX = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// グラフィックスの原点のY座標
        /// </summary>
        public override double RotateCenterY
        {
            get
            {
                return _rotateCenterY;
            }
            set
            {
                // The adjust matrix is rebuilt before recalculation so the new pivot applies.
                _rotateCenterY = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// 回転角度
        /// </summary>
        public override double RotateAngle
        {
            get
            {
                return _rotateAngle;
            }
            set
            {
                // This angle feeds the adjust matrix and is separate from Angle, which drives the
                // rectangle's own rotation in CalcAttributes.
                _rotateAngle = value;
                CreateAdjustMatrix();
                CalcAttributes();
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="nId">ID</param>
        /// <param name="pt1">点1</param>
        /// <param name="pt2">点2</param>
        private void Initialize(int nId, Point pt1, Point pt2)
        {
            // Starts the list over with exactly two entries. CalcAttributes treats index 0 and
            // index 1 as opposite corners.
            _regionType = CCRegionType.CREGION_TYPE_RECT;
            _positionList.Clear();
            _positionList.Add(pt1);
            _positionList.Add(pt2);
            // A new rectangle shows only the four corner handles and cannot rotate.
            _resizeEnabled = CCResizeFlag.CornerResizable;
            _rotateEnabled = false;
        }

        /// <summary>
        /// 属性を設定する
        /// </summary>
        /// <param name="regionPen">描画属性</param>
        /// <param name="regionFillPen">描画の塗りつぶし属性</param>
        /// <param name="boundsPen">領域の境界の描画属性</param>
        /// <param name="handlePen">ハンドルの描画属性</param>
        protected override void SetAttributes(Pen regionPen, Pen regionFillPen, Pen boundsPen, Pen handlePen)
        {
            base.SetAttributes(regionPen, regionFillPen, boundsPen, handlePen);
            CalcAttributes();
        }

        /// <summary>
        /// CalcAttributesを強制的に呼び出す
        /// </summary>
        public override void ForceToCalcAttributes()
        {
            // Raises the force flag just for this call. Because of the check at 582, a forced call
            // only rebuilds when an earlier deferred call left NeedCalcAttributes set.
            _forcecalcAttribute = true;
            CalcAttributes();
            _forcecalcAttribute = false;
        }

        /// <summary>
        /// パスおよび各種属性を計算する
        /// </summary>
        protected override void CalcAttributes()
        {
            // With immediate calculation off and no force, the work is deferred. The pending mark
            // lets a later ForceToCalcAttributes flush it.
            if (false == ImmidiateCalcAttributes && false == _forcecalcAttribute)
            {
                NeedCalcAttributes = true;
                return;
            }

            // A forced call has nothing to do when no change is pending.
            if(true == _forcecalcAttribute && false == NeedCalcAttributes)
            {
                return;
            }

            NeedCalcAttributes = false;

            int nWidth;
            int nHeight;
            // Takes the smaller coordinates as the origin. For example, corners (10,20) and (4,5)
            // give nX=4, nY=5, nWidth=6, nHeight=15.
            int nX = Math.Min(_positionList[0].X, _positionList[1].X);
            int nY = Math.Min(_positionList[0].Y, _positionList[1].Y);

            nWidth = Math.Abs(_positionList[1].X - _positionList[0].X);
            nHeight = Math.Abs(_positionList[1].Y - _positionList[0].Y);

            // While tracking, the corners are left as the user drags them, so one can pass the
            // other. Otherwise they are rewritten as left-top then right-bottom, so (10,20),(4,5)
            // becomes (4,5),(10,20).
            if (false == _IsTracking)
            {
                // 左上座標が常に起点になるように調整
                _positionList[0] = new Point(nX, nY);
                _positionList[1] = new Point(nX + nWidth, nY + nHeight);
            }

            // The path is rebuilt from scratch on each pass.
            RegionPath.Reset();

            if (0 != nWidth && 0 != nHeight)
            {
                if (true == _rotateEnabled)
                {
                    // A rotatable rectangle is drawn one pixel smaller in each direction. For
                    // example, width 6 becomes 5; an original width of 1 becomes 0, which sends it
                    // to the line and point cases below.
                    nWidth = Math.Abs(_positionList[1].X - _positionList[0].X) - 1;
                    nHeight = Math.Abs(_positionList[1].Y - _positionList[0].Y) - 1;
                    if (0 != nWidth && 0 != nHeight)
                    {
                        RegionPath.AddRectangle(new Rectangle(nX, nY, nWidth, nHeight));
                        RegionPath.CloseFigure();
                        // Draws a line from the center to the middle of the right edge to show the
                        // direction of rotation.
                        RegionPath.AddLine(new Point(nX + (nWidth / 2), nY + (nHeight / 2)), new Point(nX + nWidth, nY + (nHeight / 2)));
                        // The arrowhead, two 6-by-3 strokes meeting at the right-edge midpoint, is
                        // added only when the inset width is at least 30 pixels so it stays inside
                        // the shape.
                        if (30 <= nWidth)
                        {
                            RegionPath.AddLine(new Point(nX + nWidth - 6, nY + (nHeight / 2) - 3), new Point(nX + nWidth, nY + (nHeight / 2)));
                            RegionPath.CloseFigure();
                            RegionPath.AddLine(new Point(nX + nWidth - 6, nY + (nHeight / 2) + 3), new Point(nX + nWidth, nY + (nHeight / 2)));
                        }
                    }
                    else if(0 != nWidth)
                    {
                        // Only the inset height is 0, so a horizontal line is drawn; the +1 adds
                        // back the pixel that was taken off.
                        RegionPath.AddLine(new PointF(nX, nY), new Point(nX + nWidth + 1, nY));
                    }
                    else if (0 != nHeight)
                    {
                        RegionPath.AddLine(new PointF(nX, nY), new Point(nX, nY + nHeight + 1));
                    }
                    else
                    {
                        float fbrushWidth = RegionPen.Width;
                        if(100 > _regionZoom)
                        {
                            // Both inset sizes are 0, so the shape is a square one pen width
                            // across, centered on the origin. It is scaled up when zoomed out: pen
                            // 1 at zoom 50 gives a side of 2.
                            fbrushWidth = RegionPen.Width * 100.0f / _regionZoom;
                        }
                        RegionPath.AddRectangle(new RectangleF(nX - fbrushWidth / 2, nY - fbrushWidth / 2, fbrushWidth, fbrushWidth));
                    }
                }
                else 
                {
                    // Without rotation, the rectangle is added as it is, with no inset.
                    RegionPath.AddRectangle(new Rectangle(nX, nY, nWidth, nHeight));
                }
            }
            else 
            {
                if (0 != nWidth)
                {
                    // A zero height gives a horizontal line, stretched half a pixel past each end
                    // so widening still covers the end pixels.
                    RegionPath.AddLine(new PointF(nX - 0.5f, nY), new PointF(nX + nWidth + 0.5f, nY));
                }
                else if(0 != nHeight)
                {
                    // A zero width gives a vertical line, stretched half a pixel past each end.
                    RegionPath.AddLine(new PointF(nX, nY - 0.5f), new PointF(nX, nY + nHeight + 0.5f));
                }
                else
                {
                    // Both sizes are zero: a tiny square stands in for the point so the path is
                    // not empty.
                    RegionPath.AddRectangle(new RectangleF(nX, nY, 0.5f, 0.5f));
                }
            }

            // Outline shapes become the area the pen covers, so bounds and hit areas include the
            // stroke width.
            if (false == _isFill && false == _IsCosmetic)
            {
                try
                {
                    // A clone is used so scaling the width for zoom does not change RegionPen. For
                    // example, pen width 2 at zoom 25 widens with 8.
                    Pen tmpPen = (Pen)RegionPen.Clone();

                    if(100 > _regionZoom)
                    {
                        tmpPen.Width = RegionPen.Width * 100.0f / _regionZoom;
                    }

                    RegionPath.Widen(tmpPen);

                    tmpPen.Dispose();
                }
                catch (Exception)
                {
                    // If widening throws, the path, handles and both rectangles are cleared and
                    // the pass stops. No handles are placed and no MoveRect clamping happens.
                    RegionPath.Reset();
                    _handleList.Clear();
                    _regionRect = new Rectangle();
                    _boundsRect = new Rectangle();
                    return;
                }
            }

            // 領域の外接矩形を求める
            var bounds = RegionPath.GetBounds();
            // The left and top edges are rounded first. The width comes from the rounded right
            // edge minus the rounded left edge, so the edges stay consistent whatever the
            // fractions are.
            _regionRect.X = (int)Round(bounds.X);
            _regionRect.Y = (int)Round(bounds.Y);
            _regionRect.Width = (int)Round(bounds.X + bounds.Width) - _regionRect.X;
            _regionRect.Height = (int)Round(bounds.Y + bounds.Height) - _regionRect.Y;

            if (true == _rotateEnabled)
            {
                // A new matrix rotates about the center of the drawn rectangle (nX, nY, nWidth,
                // nHeight). The same matrix is reused later for the handle points.
                _affinMatrix = new Matrix();
                double Angle = _angle % 360.0;
                _affinMatrix.RotateAt((float)Angle, new PointF(nX + nWidth / 2.0f, nY + nHeight / 2.0f));
                RegionPath.Transform(_affinMatrix);
            }

            if (true == _isAdjustRegion)
            {
                // The adjust transform is applied after the rotation, so it acts on the already
                // rotated path.
                RegionPath.Transform(AdjustAffineMatrix);
            }

            // 領域の境界の外接矩形を求める
            bounds = RegionPath.GetBounds();
            _boundsRect.X = (int)Round(bounds.X);
            _boundsRect.Y = (int)Round(bounds.Y);
            _boundsRect.Width = (int)Round(bounds.X + bounds.Width) - _boundsRect.X;
            _boundsRect.Height = (int)Round(bounds.Y + bounds.Height) - _boundsRect.Y;

            // Uses the possibly inset width and height, untransformed. The earlier value of
            // _regionRect is replaced by this rectangle.
            _boundsDrawRect = new Rectangle(nX, nY, nWidth, nHeight);

            // 領域矩形 = 実際に描画している矩形
            _regionRect = _boundsDrawRect;

            // ハンドル座標の取得
            _handleList.Clear();

            // 境界矩形にハンドルを配置
            if (true == _boundsRectEnabled)
            {
                // With bounds handles on, handles sit on the transformed bounding box instead of
                // the drawn rectangle.
                nX = _boundsRect.X;
                nY = _boundsRect.Y;
                nWidth = _boundsRect.Width;
                nHeight = _boundsRect.Height;
            }

            Point[] ptArray = new Point[9];
            // Point layout: 0 is the center, 1 to 4 are the corners clockwise from top-left, and 5
            // to 8 are the left, top, right and bottom edge midpoints.
            ptArray[0] = new Point(nX + (nWidth / 2), nY + (nHeight / 2));
            ptArray[1] = new Point(nX, nY);
            ptArray[2] = new Point(nX + nWidth, nY);
            ptArray[3] = new Point(nX + nWidth, nY + nHeight);
            ptArray[4] = new Point(nX, nY + nHeight);
            ptArray[5] = new Point(nX, nY + (nHeight / 2));
            ptArray[6] = new Point(nX + (nWidth / 2), nY);
            ptArray[7] = new Point(nX + nWidth, nY + (nHeight / 2));
            ptArray[8] = new Point(nX + (nWidth / 2), nY + nHeight);

            if (true == _rotateEnabled)
            {
                // Handle points get the same rotation and then the same adjustment as the path, so
                // they line up with the drawn shape.
                _affinMatrix.TransformPoints(ptArray);
            }

            if (true == _isAdjustRegion)
            {
                AdjustAffineMatrix.TransformPoints(ptArray);
            }

            Pen tmpHandlePen = HandlePen;
            if(100 > _regionZoom)
            {
                // Handle pens are made wider when zoomed out in the same way as RegionPen.
                tmpHandlePen.Width = HandlePen.Width * 100.0f / _regionZoom;
            }

            if (0 != (_resizeEnabled & CCResizeFlag.CornerResizable))
            {
                // The numbers 2, 4, 6 and 8 are the corner handle positions, counted clockwise
                // from the left edge (1) around to the bottom-left corner (8). 0 is kept for the
                // rotate handle.
                _handleList.Add(new CCHandle(CCHandleType.SizeNWSE, CCHandleShape.Rect, 2, _handleApertSize, tmpHandlePen, ptArray[1]));
                _handleList.Add(new CCHandle(CCHandleType.SizeNESW, CCHandleShape.Rect, 4, _handleApertSize, tmpHandlePen, ptArray[2]));
                _handleList.Add(new CCHandle(CCHandleType.SizeNWSE, CCHandleShape.Rect, 6, _handleApertSize, tmpHandlePen, ptArray[3]));
                _handleList.Add(new CCHandle(CCHandleType.SizeNESW, CCHandleShape.Rect, 8, _handleApertSize, tmpHandlePen, ptArray[4]));
            }

            if (0 != (_resizeEnabled & CCResizeFlag.VerticalResizable))
            {
                // The top edge handle gets number 3; the bottom one (7) is added below under the
                // same flag.
                _handleList.Add(new CCHandle(CCHandleType.SizeNS, CCHandleShape.Rect, 3, _handleApertSize, tmpHandlePen, ptArray[6]));
            }

            if (0 != (_resizeEnabled & CCResizeFlag.HorizontalResizable))
            {
                // The right edge handle gets number 5; the left one (1) is added below under the
                // same flag.
                _handleList.Add(new CCHandle(CCHandleType.SizeWE, CCHandleShape.Rect, 5, _handleApertSize, tmpHandlePen, ptArray[7]));
            }

            if (0 != (_resizeEnabled & CCResizeFlag.VerticalResizable))
            {
                _handleList.Add(new CCHandle(CCHandleType.SizeNS, CCHandleShape.Rect, 7, _handleApertSize, tmpHandlePen, ptArray[8]));
            }

            if (0 != (_resizeEnabled & CCResizeFlag.HorizontalResizable))
            {
                _handleList.Add(new CCHandle(CCHandleType.SizeWE, CCHandleShape.Rect, 1, _handleApertSize, tmpHandlePen, ptArray[5]));
            }

            if (true == _rotateEnabled)
            {
                // The rotate handle sits at the transformed center.
                _handleList.Add(new CCHandle(CCHandleType.Rotate, CCHandleShape.ArrowRect, 0, _handleApertSize, tmpHandlePen, ptArray[0]));
            }

            _invalidateRect = _boundsRect;
            // Grows the repaint area past the bounds on every side by the handle pen width plus
            // the rounded-up region pen width, so strokes and handles at the edge are repainted.
            _invalidateRect.Inflate((int)tmpHandlePen.Width + (int)Math.Ceiling(RegionPen.Width), (int)tmpHandlePen.Width + (int)Math.Ceiling(RegionPen.Width));
            if(100 > _regionZoom)
            {
                // After the handles and invalidate rectangle have used the enlarged width,
                // tmpHandlePen's width is scaled back by zoom/100.
                tmpHandlePen.Width = HandlePen.Width * _regionZoom / 100.0f;
            }

            // Clamping is skipped when either rectangle is empty.
            if (Rectangle.Empty == _boundsRect || Rectangle.Empty == _moveRect)
            {
                return;
            }
            // Rectangle.Contains leaves out the right and bottom edges. A shape touching the right
            // or bottom limit fails this test, but the offsets below come out 0, so it is not
            // moved.
            if (true == _moveRect.Contains(_boundsRect.Location.X, _boundsRect.Location.Y))
            {
                if (true == _moveRect.Contains(_boundsRect.Location.X + _boundsRect.Width, _boundsRect.Location.Y + _boundsRect.Height))
                {
                    return;
                }
            }

            int moveX = 0;
            int moveY = 0;

            // A shape at least as wide as the limit is aligned to its left edge. Otherwise, a
            // shape past the right side is pulled back. For example, limit (0,0,100,100) and
            // bounds X=90, width 20 give 100 - 20 - 90 = -10.
            if (_boundsRect.Width >= _moveRect.Width)
            {
                moveX = _moveRect.Left - _boundsRect.Left;
            }
            else if (_boundsRect.Left < _moveRect.Left)
            {
                moveX = _moveRect.Left - _boundsRect.Left;
            }
            else if (_boundsRect.Right > _moveRect.Right)
            {
                moveX = _moveRect.Right - _boundsRect.Width - _boundsRect.Left;
            }

            // Same rule vertically: an oversized shape is aligned to the top, and a shape past the
            // bottom is pulled up so its bottom meets the limit.
            if (_boundsRect.Height >= _moveRect.Height)
            {
                moveY = _moveRect.Top - _boundsRect.Top;
            }
            else if (_boundsRect.Top < _moveRect.Top)
            {
                moveY = _moveRect.Top - _boundsRect.Top;
            }
            else if (_boundsRect.Bottom > _moveRect.Bottom)
            {
                moveY = _moveRect.Bottom - _boundsRect.Height - _boundsRect.Top;
            }

            if (0 != moveX || 0 != moveY)
            {
                // Move calls CalcAttributes again. Marking the work as pending keeps that nested
                // pass from returning early at 582 during a forced recalculation.
                NeedCalcAttributes = true;
                Move(moveX, moveY);
            }
        }

        /// <summary>
        /// 指定されたディスプレイコンテキストを解放する
        /// </summary>
        /// <param name="disposing">リソースの破棄要求フラグ。
        /// True：解放する。False：解放しない</param>
        protected override void Dispose(bool disposing)
        {
            // Owns no extra resources of its own; disposal is passed to the base class.
            base.Dispose(disposing);
        }

        /// <summary>
        /// プロパティをセットする(リサイズ用)
        /// </summary>
        /// <param name="ptList">座標リスト</param>
        public override void SetProperties(List<Point> ptList)
        {
            // Each SetProperties override changes the points through the base class and then
            // rebuilds the path, bounds and handles.
            base.SetProperties(ptList);
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする(MouseDown用)
        /// </summary>
        /// <param name="pt">点</param>
        public override void SetProperties(Point pt)
        {
            base.SetProperties(pt);
            // Recalculates after the base records the mouse-down point.
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="pt1">点1</param>
        /// <param name="pt2">点2</param>
        public override void SetProperties(Point pt1, Point pt2)
        {
            base.SetProperties(pt1, pt2);
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="pt1">点1</param>
        /// <param name="pt2">点2</param>
        /// <param name="nAngle">角度</param>
        public override void SetProperties(Point pt1, Point pt2, int nAngle)
        {
            base.SetProperties(pt1, pt2, nAngle);
            // The angle is passed to the base; the rotation only shows in the path when
            // _rotateEnabled is set.
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="pt">点</param>
        /// <param name="nWidth">幅</param>
        /// <param name="nHeight">高さ</param>
        public override void SetProperties(Point pt, int nWidth, int nHeight)
        {
            base.SetProperties(pt, nWidth, nHeight);
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="pt">点</param>
        /// <param name="nWidth">幅</param>
        /// <param name="nHeight">高さ</param>
        /// <param name="nAngle">角度</param>
        public override void SetProperties(Point pt, int nWidth, int nHeight, int nAngle)
        {
            base.SetProperties(pt, nWidth, nHeight, nAngle);
            // Recalculates after the base applies position, size and angle.
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="r">矩形</param>
        public override void SetProperties(Rectangle r)
        {
            base.SetProperties(r);
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="r">矩形</param>
        /// <param name="nAngle">角度</param>
        public override void SetProperties(Rectangle r, int nAngle)
        {
            base.SetProperties(r, nAngle);
            // Recalculates after the base applies the rectangle and angle.
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="ptCenter">中心座標</param>
        /// <param name="nWidth">幅</param>
        /// <param name="nHeight">高さ</param>
        public override void SetPropertiesByCenter(Point ptCenter, int nWidth, int nHeight)
        {
            base.SetPropertiesByCenter(ptCenter, nWidth, nHeight);
            // Recalculates after the base places the rectangle by its center.
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="ptCenter">中心座標</param>
        /// <param name="nWidth">幅</param>
        /// <param name="nHeight">高さ</param>
        /// <param name="nAngle">角度</param>
        public override void SetPropertiesByCenter(Point ptCenter, int nWidth, int nHeight, double nAngle)
        {
            base.SetPropertiesByCenter(ptCenter, nWidth, nHeight, nAngle);
            CalcAttributes();
        }

        /// <summary>
        /// プロパティをセットする
        /// </summary>
        /// <param name="ptCenter">中心座標</param>
        /// <param name="nRadious">半径</param>
        public override void SetPropertiesByRadious(Point ptCenter, int nRadious)
        {
            base.SetPropertiesByRadious(ptCenter, nRadious);
            // Recalculates after the base stores the center and radius; this class's radius
            // getters still report 0.
            CalcAttributes();
        }

        /// <summary>
        /// リサイズ
        /// </summary>
        /// <param name="ptLeftTop">左上座標</param>
        /// <param name="ptRightBottom">右下座標</param>
        public override void Resize(Point ptLeftTop, Point ptRightBottom)
        {
            base.Resize(ptLeftTop, ptRightBottom);
            // Recalculates after the base resizes to the two corners. CalcAttributes then reorders
            // them unless tracking.
            CalcAttributes();
        }

        /// <summary>
        /// リサイズ
        /// </summary>
        /// <param name="nWidth">幅</param>
        /// <param name="nHeight">高さ</param>
        public override void Resize(int nWidth, int nHeight)
        {
            base.Resize(nWidth, nHeight);
            // Recalculates after the base resizes to the given width and height.
            CalcAttributes();
        }

        /// <summary>
        /// 矩形の大きさを変更する
        /// </summary>
        /// <param name="nOrigin">基準点。中心は9で外を拡張</param>
        /// <param name="dx">横方向の拡張量</param>
        /// <param name="dy">縦方向の拡張量</param>
        public override void Inflate(int nOrigin, int dx, int dy)
        {
            // The base grows the rectangle about the chosen origin; the new corners then go
            // through the same normalization and clamping as any edit.
            base.Inflate(nOrigin, dx, dy);
            CalcAttributes();
        }

        /// <summary>
        /// 表示倍率を設定する
        /// </summary>
        /// <param name="nOrigin">基準点（0:中心 ～ 8)</param>
        /// <param name="dx">X引数</param>
        /// <param name="dy">Y引数</param>
        public override void Zoom(int nOrigin, int dx, int dy, bool bSimular)
        {
            // Recalculates after the base zoom about the given origin.
            base.Zoom(nOrigin, dx, dy, bSimular);
            CalcAttributes();
        }

        /// <summary>
        /// 表示倍率を設定する
        /// </summary>
        /// <param name="nRatioX">X倍率</param>
        /// <param name="nRatioY">Y倍率</param>
        public override void Zoom(int nRatioX, int nRatioY)
        {
            // Recalculates after the base scales by the given ratios.
            base.Zoom(nRatioX, nRatioY);
            CalcAttributes();
        }

        /// <summary>
        /// 矩形サイズを内部に拡張する
        /// </summary>
        /// <param name="nOrigin">基準点。中心は9で外を拡張</param>
        /// <param name="dx">横方向の拡張量</param>
        /// <param name="dy">縦方向の拡張量</param>
        public override void InsidePitch(int nOrigin, int dx, int dy)
        {
        }

        /// <summary>
        /// 矩形を移動する
        /// </summary>
        /// <param name="nX">X移動量</param>
        /// <param name="nY">Y移動量</param>
        public override void Move(int nX, int nY)
        {
            // Also used by CalcAttributes itself to push the shape back into MoveRect. The
            // CalcAttributes call that follows is the nested pass.
            base.Move(nX, nY);
            CalcAttributes();
        }

        /// <summary>
        /// 位置を移動する
        /// </summary>
        /// <param name="pt">移動座標</param>
        public override void Move(Point pt)
        {
            // Recalculates after the base moves to the given point.
            base.Move(pt);
            CalcAttributes();
        }

        /// <summary>
        /// 領域矩形を移動する
        /// </summary>
        /// <param name="pt">左上座標</param>
        public override void MoveRegionRect(Point pt)
        {
            // Recalculates after the base moves the region rectangle to the given left-top point.
            base.MoveRegionRect(pt);
            CalcAttributes();
        }

        /// <summary>
        /// 矩形を中心に回転する
        /// </summary>
        /// <param name="deg">角度</param>
        public override void Rotate(double deg)
        {
            // Without rotate enabled the request is ignored and nothing is recalculated.
            if (true == _rotateEnabled)
            {
                base.Rotate(deg);
                CalcAttributes();
            }
        }

        /// <summary>
        /// 矩形を回転する
        /// </summary>
        /// <param name="dx">X方向移動量</param>
        /// <param name="dy">Y方向移動量</param>
        /// <param name="bAbsolute">絶対座標フラグ</param>
        public override void Rotate(int dx, int dy, bool bAbsolute)
        {
            // The base applies the drag-based rotation only when rotate is enabled; otherwise
            // nothing changes.
            if (true == _rotateEnabled)
            {
                base.Rotate(dx, dy, bAbsolute);
                CalcAttributes();
            }
        }

        /// <summary>
        /// 矩形を回転する
        /// </summary>
        /// <param name="dy">Y方向移動量</param>
        /// <param name="scale">移動量倍率</param>
        public override void Rotate(int dy, float scale)
        {
            // The base applies the scaled rotation only when rotate is enabled; otherwise nothing
            // changes.
            if (true == _rotateEnabled)
            {
                base.Rotate(dy, scale);
                CalcAttributes();
            }
        }

        /// <summary>
        /// 開始・終了角度変更
        /// </summary>
        /// <param name="dx">X方向移動量</param>
        /// <param name="dy">Y方向移動量</param>
        /// <param name="bStartAngle">開始・終了角度フラグ。true:開始角、false:終了角</param>
        public override void RotateArcAngle(int dx, int dy, bool bStartAngle)
        {
        }

        /// <summary>
        /// 開始・終了角度変更
        /// </summary>
        /// <param name="dy">Y方向移動量</param>
        /// <param name="scale">移動量倍率</param>
        /// <param name="bStartAngle">開始・終了角度フラグ。true:開始角、false:終了角</param>
        public override void RotateArcAngle(int dy, float scale, bool bStartAngle)
        {
        }

        /// <summary>
        /// 指定された座標に頂点として加える
        /// </summary>
        /// <param name="nIndex">点追加開始プロパティ</param>
        /// <param name="pt">位置座標</param>
        public override void EditPoint(int nIndex, Point pt)
        {
        }
    }
}
