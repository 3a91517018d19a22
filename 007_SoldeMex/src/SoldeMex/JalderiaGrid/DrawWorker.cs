/*
 * Paints the whole grid onto a Graphics in one pass per call. It lays out header positions, builds
 * a transform from the resize, zoom and scroll controllers, then draws the intersection cell, the
 * column and row headers, the body cells and finally all borders. Layout writes each visible
 * header's Location. DrawColumn and DrawRow collect the headers that overlap the control into two
 * lists, which DrawItem and DrawItemLine cross to choose the body cells to paint. _Matrix is
 * rebuilt from identity on every Draw and also feeds the visibility tests, so DrawControlBegin has
 * to run before the header passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// Custom Grid描画クラス
    /// </summary>
    internal class DrawWorker : IDraw, IDisposable
    {
        #region フィールド
        /// <summary>
        /// Grid whose columns, rows and items are laid out and painted here; the constructor also
        /// passes it to the scroll and resize controllers.
        /// </summary>
        private JalderiaGrid _XeGrid;
        private ScrollController _ScrollController;
        private ZoomController _ZoomController;
        private ResizeDrawController _ResizeDrawController;
        /// <summary>
        /// Transform built for the current paint by DrawControlBegin. ConvertToDrawRectangle also
        /// uses it to place headers in control coordinates when deciding which ones are on screen.
        /// </summary>
        private Matrix _Matrix;
        /// <summary>
        /// Graphics transform captured at the start of Draw and put back by ResetMatrix, once after
        /// the fills in zoom mode and again at the end.
        /// </summary>
        private Matrix _OriginalMatrix;
        /// <summary>
        /// 描画する列の集合
        /// </summary>
        private List<ColumnItem> _DrawingColumnList;
        /// <summary>
        /// 描画する行の集合
        /// </summary>
        private List<RowItem> _DrawingRowList;
        #endregion
        #region 内部プロパティ
        /// <summary>
        /// Exposed so code outside the painter can map positions through the same scroll state used
        /// for painting; EditValue uses it to place its edit box.
        /// </summary>
        internal ScrollController ScrollController
        {
            get { return _ScrollController; }
        }
        /// <summary>
        /// Exposed for the same reason; EditValue converts its edit box rectangle with it in zoom
        /// mode.
        /// </summary>
        internal ZoomController ZoomController
        {
            get { return _ZoomController; }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// The controllers live as long as the worker, while _Matrix is rebuilt from them on every
        /// Draw.
        /// </summary>
        internal DrawWorker(JalderiaGrid customGrid)
        {
            _XeGrid = customGrid;

            _Matrix = new Matrix();
            _ScrollController = new ScrollController(customGrid);
            _ZoomController = new ZoomController();
            _ResizeDrawController = new ResizeDrawController(customGrid);

            _DrawingColumnList = new List<ColumnItem>();
            _DrawingRowList = new List<RowItem>();
        }
        #endregion
        #region IDisposeメソッド
        /// <summary>
        /// Only drops references. A later Draw hits a null field inside its try block and returns
        /// without painting.
        /// </summary>
        public void Dispose()
        {
            _XeGrid = null;
            _Matrix = null;
            _ScrollController = null;
            _ZoomController = null;
            _ResizeDrawController = null;

            _DrawingColumnList = null;
            _DrawingRowList = null;
        }
        #endregion
        #region IDrawプロパティ
        /// <summary>
        /// The setter replaces the instance, but DrawControlBegin resets whatever instance is held
        /// and rebuilds it, so a value set here is overwritten on the next Draw.
        /// </summary>
        public Matrix Matrix
        {
            get { return _Matrix; }
            set { _Matrix = value; }
        }
        #endregion
        #region IDrawメソッド
        /// <summary>
        /// Order matters. Positions and _Matrix must be ready before headers are tested for
        /// visibility, and headers must fill the two lists before body cells are drawn. Lines come
        /// last so that borders sit over every fill.
        /// </summary>
        public void Draw(Graphics g)
        {
            try
            {
                SaveMatrix(g);
                DrawControlBegin(g);
                DrawIntersection(g);
                DrawColumn(g);
                DrawRow(g);
                DrawItem(g);
                DrawItemAfter(g);
                DrawLine(g);
                ResetMatrix(g);
            }
            catch (Exception)
            {
                // Any exception stops the remaining steps and is not passed on, so a failed paint
                // leaves the grid partly drawn instead of throwing to the caller.
                return;
            }
        }
        #endregion
        #region 汎用メソッド
        /// <summary>
        /// コントロール描画処理が開始する前にGraphicsオブジェクトのTransformに適用すべき行列を作成する
        /// </summary>
        /// <param name="g"></param>
        private void DrawControlBegin(Graphics g)
        {
            // Start from identity; without this, each paint would compound the previous paint's
            // transform.
            _Matrix.Reset();
            // Positions every visible header as a side effect and returns the bounding area of the
            // column strip, then the row strip.
            RectangleF columnItemRectangle = MeasurePositionColumnItem();
            // The union of both header strips is the content extent handed to the three
            // controllers below. Each Multiply uses the default prepend order, so a point passes
            // through the scroll matrix first, then zoom, then resize.
            RectangleF rowItemRectangle = MeasurePositionRowItem();

            // 横スクロールバーと縦スクロールバーの描画サイズを決定し、各クラス更新
            RectangleF scrollRectangle = RectangleF.Union(columnItemRectangle, rowItemRectangle);

            // リサイズ
            _Matrix.Multiply(_ResizeDrawController.Resize(g, scrollRectangle));
            // ズーム
            _Matrix.Multiply(ZoomController.DoZoom(_XeGrid.ResizeStyle, (RectangleF)_XeGrid.ClientRectangle, scrollRectangle));
            // スクロールバーの描画
            _Matrix.Multiply(ScrollController.SetVisibleOfScrollBar(scrollRectangle));

            // 行列をGraphicsのTransformプロパティに適用
            g.Transform = Utility.MatrixMultiply(g.Transform, _Matrix);
            
        }
        /// <summary>
        /// アイテムの描画が終わった後のGraphicsを調整する
        /// </summary>
        /// <param name="g"></param>
        private void DrawItemAfter(Graphics g)
        {
            // In zoom mode the original transform is restored before borders are drawn, and
            // DrawCellLines converts each rectangle through ZoomController instead. In other modes
            // the borders keep the full transform.
            if (_XeGrid.IsZoom)
            {
                ResetMatrix(g);
            }
        }
        /// <summary>
        /// GraphicsのTransformプロパティを元に戻すための変換行列を保存する
        /// </summary>
        /// <param name="g"></param>
        private void SaveMatrix(Graphics g)
        {
            // Graphics.Transform returns a copy, so later changes to g's transform do not alter
            // the saved value.
            _OriginalMatrix = g.Transform;
        }
        /// <summary>
        /// 元のGraphicsのTransformプロパティに戻す
        /// </summary>
        /// <param name="g"></param>
        private void ResetMatrix(Graphics g)
        {
            g.Transform = _OriginalMatrix;
        }
        /// <summary>
        /// 列アイテムの描画座標を決定する
        /// </summary>
        /// <returns>touから始まる列アイテム位置の集合</returns>
        private RectangleF MeasurePositionColumnItem()
        {
            // The union starts from Empty, which sits at the origin, so (0,0) is always inside the
            // result; with no visible columns the result stays Empty.
            RectangleF tmpWholeArea = RectangleF.Empty;
            RectangleF tmpArea = new RectangleF(0, 0, 0, 0);
            // Column headers start to the right of the intersection cell only when row headers
            // occupy that left strip.
            if (_XeGrid.RowVisible)
            {
                tmpArea.X += _XeGrid.IntersectionItem.Size.Width;
            }
            foreach (ColumnItem item in _XeGrid.Columns)
            {
                if (item.ItemVisible)
                {
                    // Advance by the previous header's width, which is 0 for the first visible
                    // column. Example: an intersection of 50x20 with columns 80 and 60 wide gives
                    // locations (50,0) and (130,0) and an extent of (0,0,190,20).
                    tmpArea.X += tmpArea.Width;
                    // Every column header takes the intersection cell's height, and hidden columns
                    // take no space.
                    tmpArea.Size = new SizeF(item.Size.Width, _XeGrid.IntersectionItem.Size.Height);
                    item.Location = tmpArea.Location;
                    tmpWholeArea = RectangleF.Union(tmpWholeArea, tmpArea);
                }
            }
            return tmpWholeArea;
        }
        /// <summary>
        /// 行アイテムの描画座標を決定する
        /// </summary>
        /// <returns>leftから始まる行アイテム位置の集合</returns>
        private RectangleF MeasurePositionRowItem()
        {
            RectangleF tmpWholeArea = RectangleF.Empty;
            RectangleF tmpArea = new RectangleF(0, 0, 0, 0);
            // Row headers start below the intersection cell only when column headers occupy the
            // top strip.
            if (_XeGrid.ColumnVisible)
            {
                tmpArea.Y += _XeGrid.IntersectionItem.Size.Height;
            }
            foreach (RowItem item in _XeGrid.Rows)
            {
                if (item.ItemVisible)
                {
                    // Advance by the previous row's height. X stays 0 and each row header takes
                    // the intersection cell's width, so the extent is a vertical strip anchored at
                    // the origin.
                    tmpArea.Y += tmpArea.Height;
                    tmpArea.Size = new SizeF(_XeGrid.IntersectionItem.Size.Width, item.Size.Height);
                    item.Location = tmpArea.Location;
                    tmpWholeArea = RectangleF.Union(tmpWholeArea, tmpArea);
                }
            }
            return tmpWholeArea;
        }
        /// <summary>
        /// 背景の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="item">背景を描画するオブジェクト</param>
        private void DrawBackground(Graphics g, GridItem gridItem)
        {
            // Brush style fills the cell and stops there. Any other style draws the item's image,
            // or nothing when it has none.
            if (gridItem.BackgroundStyle == BackgroundStyle.Brush)
            {
                // IsResize selects the resizable rectangle, matching the rectangle DrawColumn and
                // DrawRow use for their visibility tests.
                if (_XeGrid.IsResize)
                {
                    DrawBackground(g, gridItem.BackBrush, gridItem.ResizableClientRectangle);
                }
                else
                {
                    DrawBackground(g, gridItem.BackBrush, gridItem.ClientRectangle);
                }
                return;
            }
            if (gridItem.Image == null)
            {
                return;
            }
            if (_XeGrid.IsResize)
            {
                DrawBackground(g, gridItem.Image, gridItem.ResizableClientRectangle);
            }
            else
            {
                DrawBackground(g, gridItem.Image, gridItem.ClientRectangle);
            }
        }
        /// <summary>
        /// 背景の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="brush"></param>
        /// <param name="rectangle"></param>
        private void DrawBackground(Graphics g, Brush brush, RectangleF rectangle)
        {
            g.FillRectangle(brush, rectangle);
        }
        /// <summary>
        /// 画像の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="image"></param>
        /// <param name="rectangle"></param>
        private void DrawBackground(Graphics g, Image image, RectangleF rectangle)
        {
            g.DrawImage(image, rectangle);
        }
        /// <summary>
        /// アイテムのValue値の描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="item">Value値を描画するオブジェクト</param>
        private void DrawValue(Graphics g, GridItem item)
        {
            // すべてのリサイズ機能を有効にしている場合、フレームを移動しているわけでないので
            // Graphicsを拡大させてValue値を描画する
            if (_XeGrid.ResizeStyle == ResizeStyle.ResizeAll ||
                _XeGrid.ResizeStyle == ResizeStyle.ResizeFrameOnly ||
                _XeGrid.ResizeStyle == ResizeStyle.ResizeHorizontal ||
                _XeGrid.ResizeStyle == ResizeStyle.ResizeVertical)
            {
                // The choice here goes by ResizeStyle rather than IsResize. Any style other than
                // these four uses the plain font and client rectangle.
                g.DrawString(item.ToString(), item.ResizableFont, item.ForeBrush, item.ResizableClientRectangle, item.StringFormat);
            }
            else
            {
                g.DrawString(item.ToString(), item.Font, item.ForeBrush, item.ClientRectangle, item.StringFormat);
            }
        }
        /// <summary>
        /// 交差アイテムの描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawIntersection(Graphics g)
        {
            // The intersection cell exists only where both header strips meet, so it is skipped
            // when either strip is hidden.
            if (!_XeGrid.ColumnVisible || !_XeGrid.RowVisible)
            {
                return;
            }
            DrawBackground(g, _XeGrid.IntersectionItem);
            DrawValue(g, _XeGrid.IntersectionItem);
        }
        /// <summary>
        /// 列アイテムの描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawColumn(Graphics g)
        {
            // Cleared and refilled even when column headers are hidden, so DrawItem draws the
            // current cells rather than stale ones.
            _DrawingColumnList.Clear();
            // Hidden headers are not painted, but the subset of them on screen still decides which
            // body columns DrawItem paints.
            if (!_XeGrid.ColumnVisible)
            {
                foreach (ColumnItem item in _XeGrid.Columns)
                {
                    if (item.ItemVisible && IsDrawingColumnArea(_XeGrid.IsResize ? item.ResizableClientRectangle : item.ClientRectangle))
                    {
                        _DrawingColumnList.Add(item);
                    }
                }
                return;
            }

            // Every visible header is painted, even when off screen; only those overlapping the
            // control's width go into the list used for body cells.
            if (_XeGrid.IsResize)
            {
                foreach (ColumnItem item in _XeGrid.Columns)
                {
                    if (item.ItemVisible)
                    {
                        if (IsDrawingColumnArea(item.ResizableClientRectangle))
                        {
                            _DrawingColumnList.Add(item);
                        }
                        DrawBackground(g, item);
                        DrawValue(g, item);
                    }
                }
            }
            else
            {
                foreach (ColumnItem item in _XeGrid.Columns)
                {
                    if (item.ItemVisible)
                    {
                        if (IsDrawingColumnArea(item.ClientRectangle))
                        {
                            _DrawingColumnList.Add(item);
                        }
                        DrawBackground(g, item);
                        DrawValue(g, item);
                    }
                }
            }
        }
        /// <summary>
        /// 行アイテムの描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawRow(Graphics g)
        {
            // Cleared and refilled even when row headers are hidden, so DrawItem draws the
            // current cells rather than stale ones.
            _DrawingRowList.Clear();
            // Same as DrawColumn: hidden row headers are not painted but still pick which body
            // rows are drawn.
            if (!_XeGrid.RowVisible)
            {
                foreach (RowItem item in _XeGrid.Rows)
                {
                    if (item.ItemVisible && IsDrawingRowArea(_XeGrid.IsResize ? item.ResizableClientRectangle : item.ClientRectangle))
                    {
                        _DrawingRowList.Add(item);
                    }
                }
                return;
            }

            // All visible row headers are painted, and only rows overlapping the control's height
            // join the list.
            if (_XeGrid.IsResize)
            {
                foreach (RowItem item in _XeGrid.Rows)
                {
                    if (item.ItemVisible)
                    {
                        if (IsDrawingRowArea(item.ResizableClientRectangle))
                        {
                            _DrawingRowList.Add(item);
                        }
                        DrawBackground(g, item);
                        DrawValue(g, item);
                    }
                }
            }
            else
            {
                foreach (RowItem item in _XeGrid.Rows)
                {
                    if (item.ItemVisible)
                    {
                        if (IsDrawingRowArea(item.ClientRectangle))
                        {
                            _DrawingRowList.Add(item);
                        }
                        DrawBackground(g, item);
                        DrawValue(g, item);
                    }
                }
            }
        }
        /// <summary>
        /// アイテムの描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawItem(Graphics g)
        {
            // Paints the cross product of the two lists. For example, 3 listed columns and 4
            // listed rows give 12 cells, and an empty list on either side paints none.
            Item item;
            foreach (ColumnItem cItem in _DrawingColumnList)
            {
                foreach (RowItem rItem in _DrawingRowList)
                {
                    // GetItem looks up the body cell at this header pair.
                    item = _XeGrid.GetItem(cItem, rItem);
                    DrawItem(g, item);
                }
            }
        }
        /// <summary>
        /// 一つアイテムの描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="item"></param>
        private void DrawItem(Graphics g, Item item)
        {
            // Skips a cell whose column or row is hidden.
            if (!item.ColumnItem.ItemVisible || !item.RowItem.ItemVisible)
            {
                return;
            }
            DrawBackground(g, item);
            DrawValue(g, item);
        }
        /// <summary>
        /// 線の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawLine(Graphics g)
        {
            // Borders go after every fill, in this order: intersection, column headers, row
            // headers, then body cells.
            DrawIntersectionItemLine(g);
            DrawColumnItemLine(g);
            DrawRowItemLine(g);
            DrawItemLine(g);
        }
        /// <summary>
        /// 交差アイテムの線の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawIntersectionItemLine(Graphics g)
        {
            if (!_XeGrid.ColumnVisible || !_XeGrid.RowVisible)
            {
                return;
            }

            // Grid index (0,0) is the intersection. Column headers below use row index 0 and row
            // headers use column index 0, so index 0 marks the header strip on each axis.
            CellLines cellLines = _XeGrid.GetLines(0, 0);
            if (_XeGrid.IsResize)
            {
                DrawCellLines(g, cellLines, _XeGrid.IntersectionItem.ResizableClientRectangle);
            }
            else
            {
                DrawCellLines(g, cellLines, _XeGrid.IntersectionItem.ClientRectangle);
            }
        }
        /// <summary>
        /// 列アイテムの線の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawColumnItemLine(Graphics g)
        {
            if (!_XeGrid.ColumnVisible)
            {
                return;
            }
            if (_XeGrid.IsResize)
            {
                // Unlike body borders, header borders are drawn for every visible column whether
                // or not it is on screen. The loop index is converted to the grid index GetLines
                // expects.
                for (int iIndex = 0; iIndex < _XeGrid.Columns.Count; iIndex++)
                {
                    ColumnItem columnItem = _XeGrid.Columns[iIndex];
                    if (!columnItem.ItemVisible)
                    {
                        continue;
                    }
                    CellLines cellLines = _XeGrid.GetLines(GridUtility.ConvertGridIndexFromColumnInde(iIndex), 0);
                    DrawCellLines(g, cellLines, columnItem.ResizableClientRectangle);
                }
            }
            else
            {
                for (int iIndex = 0; iIndex < _XeGrid.Columns.Count; iIndex++)
                {
                    ColumnItem columnItem = _XeGrid.Columns[iIndex];
                    if (!columnItem.ItemVisible)
                    {
                        continue;
                    }
                    CellLines cellLines = _XeGrid.GetLines(GridUtility.ConvertGridIndexFromColumnInde(iIndex), 0);
                    DrawCellLines(g, cellLines, columnItem.ClientRectangle);
                }
            }
        }
        /// <summary>
        /// 行アイテムの線の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawRowItemLine(Graphics g)
        {
            if (!_XeGrid.RowVisible)
            {
                return;
            }
            if (_XeGrid.IsResize)
            {
                // Same as for columns: every visible row header gets its borders, with the
                // collection index converted for GetLines.
                for (int iIndex = 0; iIndex < _XeGrid.Rows.Count; iIndex++)
                {
                    RowItem item = _XeGrid.Rows[iIndex];
                    if (!item.ItemVisible)
                    {
                        continue;
                    }
                    CellLines cellLines = _XeGrid.GetLines(0, GridUtility.ConvertGridIndexFromRowInde(iIndex));
                    DrawCellLines(g, cellLines, item.ResizableClientRectangle);
                }
            }
            else
            {
                for (int iIndex = 0; iIndex < _XeGrid.Rows.Count; iIndex++)
                {
                    RowItem item = _XeGrid.Rows[iIndex];
                    if (!item.ItemVisible)
                    {
                        continue;
                    }
                    CellLines cellLines = _XeGrid.GetLines(0, GridUtility.ConvertGridIndexFromRowInde(iIndex));
                    DrawCellLines(g, cellLines, item.ClientRectangle);
                }
            }
        }
        /// <summary>
        /// アイテムの線の描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawItemLine(Graphics g)
        {
            // Walks the same two lists as DrawItem, so borders are drawn only for the body cells
            // that were painted.
            if (_XeGrid.IsResize)
            {
                foreach (ColumnItem cItem in _DrawingColumnList)
                {
                    foreach (RowItem rItem in _DrawingRowList)
                    {
                        if (!cItem.ItemVisible || !rItem.ItemVisible)
                        {
                            continue;
                        }
                        // IndexOf finds each header's position in its collection, and that
                        // position is then converted to the grid index GetLines expects.
                        int columnIndex = _XeGrid.Columns.IndexOf(cItem);
                        int rowIndex = _XeGrid.Rows.IndexOf(rItem);
                        Item item = _XeGrid.GetItem(cItem, rItem);
                        CellLines cellLines = _XeGrid.GetLines(GridUtility.ConvertGridIndexFromColumnInde(columnIndex), GridUtility.ConvertGridIndexFromRowInde(rowIndex));
                        DrawCellLines(g, cellLines, item.ResizableClientRectangle);
                    }
                }
            }
            else
            {
                foreach (ColumnItem cItem in _DrawingColumnList)
                {
                    foreach (RowItem rItem in _DrawingRowList)
                    {
                        if (!cItem.ItemVisible || !rItem.ItemVisible)
                        {
                            continue;
                        }
                        int columnIndex = _XeGrid.Columns.IndexOf(cItem);
                        int rowIndex = _XeGrid.Rows.IndexOf(rItem);
                        Item item = _XeGrid.GetItem(cItem, rItem);
                        CellLines cellLines = _XeGrid.GetLines(GridUtility.ConvertGridIndexFromColumnInde(columnIndex), GridUtility.ConvertGridIndexFromRowInde(rowIndex));
                        DrawCellLines(g, cellLines, item.ClientRectangle);
                    }
                }
            }
        }
        /// <summary>
        /// １つのCellの描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="cellLines">描くLin値</param>
        /// <param name="item">描画するCellアイテム</param>
        private void DrawCellLines(Graphics g, CellLines cellLines, RectangleF cellRectangle)
        {
            // In zoom mode DrawItemAfter has already restored the original transform, so the
            // rectangle is zoomed here instead.
            RectangleF drawRectangle = cellRectangle;
            if (_XeGrid.IsZoom)
            {
                drawRectangle = ZoomController.ConvertZoomRectangle(cellRectangle);
            }
            // Each edge uses its own pen. Neighbouring cells share an edge, and the cell drawn
            // later covers the earlier line.
            g.DrawLine(cellLines.Top, drawRectangle.Left, drawRectangle.Top, drawRectangle.Right, drawRectangle.Top);
            g.DrawLine(cellLines.Left, drawRectangle.Left, drawRectangle.Top, drawRectangle.Left, drawRectangle.Bottom);
            g.DrawLine(cellLines.Bottom, drawRectangle.Left, drawRectangle.Bottom, drawRectangle.Right, drawRectangle.Bottom);
            g.DrawLine(cellLines.Right, drawRectangle.Right, drawRectangle.Top, drawRectangle.Right, drawRectangle.Bottom);
        }
        /// <summary>
        /// 引数の矩形情報を描画の際に事前に処理される行列を適用した矩形情報を返還する
        /// </summary>
        /// <param name="rectangle">変換する矩形</param>
        /// <returns></returns>
        private RectangleF ConvertToDrawRectangle(RectangleF rectangle)
        {
            // Maps the top-left and bottom-right corners through _Matrix alone, leaving out
            // whatever transform g carried before Draw. Example: with a pure translation of
            // (-100,0), rectangle (130,0,60,20) becomes (30,0,60,20).
            PointF[] points = new PointF[] { rectangle.Location, new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height) };
            _Matrix.TransformPoints(points);
            return new RectangleF(points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y);
        }
        /// <summary>
        /// 列アイテムが描画されるエリアかどうか
        /// </summary>
        /// <param name="rectangle">判断するアイテムの左上の座標</param>
        /// <returns>可能な場合はTrueを返還、それ以外はFlaseを返還</returns>
        private bool IsDrawingColumnArea(RectangleF labelItemRectangle)
        {
            // Tests whether the transformed header overlaps [0, Width] horizontally, edges
            // included; its vertical extent is ignored. Example: with width 400, a header spanning
            // 390 to 450 passes, while one spanning 410 to 450 fails all four tests.
            RectangleF tmpRectangle = ConvertToDrawRectangle(labelItemRectangle);
            // The area is the control's full Width and Height measured from 0.
            RectangleF gridRectangle = new RectangleF(0, 0, Convert.ToSingle(_XeGrid.Width), Convert.ToSingle(_XeGrid.Height));
            float gridLeft = Convert.ToSingle(gridRectangle.Left);
            float gridRight = Convert.ToSingle(gridRectangle.Right);
            if (tmpRectangle.Left <= gridLeft && gridLeft <= tmpRectangle.Right)
            {
                return true;
            }
            if (tmpRectangle.Left <= gridRight && gridRight <= tmpRectangle.Right)
            {
                return true;
            }
            if (gridLeft <= tmpRectangle.Left && tmpRectangle.Left <= gridRight)
            {
                return true;
            }
            if (gridLeft <= tmpRectangle.Right && tmpRectangle.Right <= gridRight)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 行アイテムが描画されるエリアかどうか
        /// </summary>
        /// <param name="rectangle">判断するアイテムの左上の座標</param>
        /// <returns>可能な場合はTrueを返還、それ以外はFlaseを返還</returns>
        private bool IsDrawingRowArea(RectangleF labelItemRectangle)
        {
            // Same test on the vertical axis: overlap with [0, Height], edges included, with the
            // horizontal extent ignored.
            RectangleF tmpRectangle = ConvertToDrawRectangle(labelItemRectangle);
            RectangleF gridRectangle = new RectangleF(0, 0, Convert.ToSingle(_XeGrid.Width), Convert.ToSingle(_XeGrid.Height));
            float gridTop = Convert.ToSingle(gridRectangle.Top);
            float gridBottom = Convert.ToSingle(gridRectangle.Bottom);
            if (tmpRectangle.Top <= gridTop && gridTop <= tmpRectangle.Bottom)
            {
                return true;
            }
            if (tmpRectangle.Top <= gridBottom && gridBottom <= tmpRectangle.Bottom)
            {
                return true;
            }
            if (gridTop <= tmpRectangle.Top && tmpRectangle.Top <= gridBottom)
            {
                return true;
            }
            if (gridTop <= tmpRectangle.Bottom && tmpRectangle.Bottom <= gridBottom)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
