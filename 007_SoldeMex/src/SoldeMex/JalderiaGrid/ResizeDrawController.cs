/*
 * Scales the grid's header items to fill the control and, for the Resize styles, fits their fonts
 * to the scaled cells. Resize is the single entry point. It first resets the rates and the shared
 * matrix. Only when the grid's IsResize is set does it compute horizontal and vertical rates from
 * the client area against the given real rectangle. It then rewrites the position and size of the
 * corner header, each column and each row, and refits the fonts of those items and of every cell.
 * The rates live in fields and hold only for the duration of one Resize call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// 描画の拡大縮小処理
    /// </summary>
    internal class ResizeDrawController
    {
        internal ResizeDrawController(JalderiaGrid customGrid)
        {
            this._XeGrid = customGrid;
            // Running InitializeMember here means the rates start at 1 and the matrix at identity
            // before the first Resize.
            this.InitializeMember();
        }

        #region メンバー変数

        /// <summary>
        /// 拡大幅
        /// </summary>
        private float _HorizontalRate;
        /// <summary>
        /// 拡大幅
        /// </summary>
        private float _VerticalRate;
        /// <summary>
        /// 拡大行列
        /// </summary>
        private Matrix _Matrix = new Matrix();

        /// <summary>
        /// グリッド
        /// </summary>
        private JalderiaGrid _XeGrid;

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 描画のサイズ変更
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="realRectangle">実際のサイズ</param>
        /// <returns>描画行列</returns>
        internal Matrix Resize(Graphics g, RectangleF realRectangle)
        {
            // The reset runs on every call, so rates from an earlier call never carry over into a
            // call where IsResize is off.
            this.InitializeMember();
            if (this._XeGrid.IsResize)
            {
                // Frame scaling runs before font fitting, which reads each item's
                // ResizableClientRectangle.
                this.ResizeFrame(realRectangle);
                this.ResizeFont(g);
            }
            // The same Matrix instance is returned on every call and reset again at the start of
            // the next one, so all callers share it.
            return _Matrix;
        }

        #endregion

        #region プライベートメソッド

        #region メンバー変数に関するメソッド群

        /// <summary>
        /// メンバー変数の初期化
        /// </summary>
        private void InitializeMember()
        {
            this._HorizontalRate = 1;
            this._VerticalRate = 1;
            this._Matrix.Reset();
        }

        #endregion

        #region フレーム調整に関するメソッド群

        /// <summary>
        /// フレームの大きさ調整
        /// </summary>
        /// <param name="realRectangle">実際の大きさ</param>
        private void ResizeFrame(RectangleF realRectangle)
        {
            // グリッドの表示領域から拡大率を算出
            this._HorizontalRate = (this._XeGrid.ClientRectangle.Width - 1) / realRectangle.Width;
            // One pixel is taken off each client dimension. Example: a client area 801 wide with a
            // real width of 400 gives a horizontal rate of (801 - 1) / 400 = 2.
            this._VerticalRate = (this._XeGrid.ClientRectangle.Height - 1) / realRectangle.Height;

            // 行と列の見出しセルのサイズ調整
            this.ResizeIntersectionItem();
            // 列のサイズ調整
            this.ResizeColumnItem();
            // 行のサイズ調整
            this.ResizeRowItem();
        }

        /// <summary>
        /// 行と列の見出しセルのサイズ調整
        /// </summary>
        private void ResizeIntersectionItem()
        {
            LabelItem labelItem = this._XeGrid.IntersectionItem;
            // LabelItem is a class, so the property changes made through this local land on the
            // grid's own corner header.
            this.ResizeLabelItem(ref labelItem);
        }
        /// <summary>
        /// 列のサイズ調整
        /// </summary>
        private void ResizeColumnItem()
        {
            // Columns and rows are fetched by index up to the grid's counts, and each gets the
            // same scaling as the corner header.
            for (int i = 0; i < this._XeGrid.ColumnCount; i++)
            {
                LabelItem labelItem = this._XeGrid.GetColumn(i);
                this.ResizeLabelItem(ref labelItem);
            }
        }
        /// <summary>
        /// 行のサイズ調整
        /// </summary>
        private void ResizeRowItem()
        {
            for (int i = 0; i < this._XeGrid.RowCount; i++)
            {
                LabelItem labelItem = this._XeGrid.GetRow(i);
                this.ResizeLabelItem(ref labelItem);
            }
        }
        /// <summary>
        /// 大きさの調整
        /// </summary>
        /// <param name="labelItem">調整するオブジェクト</param>
        private void ResizeLabelItem(ref LabelItem labelItem)
        {
            PointF location = PointF.Empty;
            // Position is clamped at 0 and size at 1 pixel, so no item ends up with a negative
            // offset or zero size. Example: X 50 and width 30 at rate 2 become 100 and 60, while
            // width 0.3 at rate 2 gives 0.6, which is raised to 1.
            location.X = System.Math.Max(0, labelItem.X * this._HorizontalRate);
            location.Y = System.Math.Max(0, labelItem.Y * this._VerticalRate);

            SizeF size = SizeF.Empty;
            size.Width = System.Math.Max(1, labelItem.Width * this._HorizontalRate);
            size.Height = System.Math.Max(1, labelItem.Height * this._VerticalRate);

            // Resize calls ResizeFrame only when IsResize is set, so on that path the values land
            // in ResizableLocation and ResizableSize.
            if (this._XeGrid.IsResize == true)
            {
                labelItem.ResizableLocation = location;
                labelItem.ResizableSize = size;
            }
            else
            {
                labelItem.Location = location;
                labelItem.Size = size;
            }
        }

        /// <summary>
        /// 文字の大きさを調整する
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        private void ResizeFont(Graphics g)
        {
            // Any style other than the three Resize styles keeps every item's font unchanged.
            if ((this._XeGrid.ResizeStyle == ResizeStyle.ResizeHorizontal) ||
                (this._XeGrid.ResizeStyle == ResizeStyle.ResizeVertical) ||
                (this._XeGrid.ResizeStyle == ResizeStyle.ResizeAll))
            {
                // 行と列の見出しセルの文字の大きさ調整
                this.ResizeFontIntersectionItem(g);
                // 列の文字の大きさ調整
                this.ResizeFontColumnItem(g);
                // 行の文字の大きさ調整
                this.ResizeFontRowItem(g);
                // 印の文字の大きさ調整
                this.ResizeFontItem(g);
            }
        }
        /// <summary>
        /// 行と列の見出しセルの文字の大きさ調整する
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        private void ResizeFontIntersectionItem(Graphics g)
        {
            this.ResizeFontGridItem(g, this._XeGrid.IntersectionItem);
        }
        /// <summary>
        /// 列の文字の大きさを調整する
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        private void ResizeFontColumnItem(Graphics g)
        {
            foreach (ColumnItem column in this._XeGrid.Columns)
            {
                this.ResizeFontGridItem(g, column);
            }
        }
        /// <summary>
        /// 行の文字の大きさを調整する
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        private void ResizeFontRowItem(Graphics g)
        {
            foreach (RowItem row in this._XeGrid.Rows)
            {
                this.ResizeFontGridItem(g, row);
            }
        }
        /// <summary>
        /// 印の文字の大きさを調整する
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        private void ResizeFontItem(Graphics g)
        {
            // Cells are included too, so every Item in the grid gets a fitted font, not just the
            // headers.
            foreach (Item item in this._XeGrid.Items)
            {
                this.ResizeFontGridItem(g, item);
            }
        }
        /// <summary>
        /// 文字の大きさを調整する
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="gridItem">グリッドの項目</param>
        private void ResizeFontGridItem(Graphics g, GridItem gridItem)
        {
            // Each style calls its own GridUtility fitting routine. Each routine receives the
            // item's text from ToString, its resizable client size, its current ResizableFont and
            // its StringFormat, and the result replaces ResizableFont.
            if (this._XeGrid.ResizeStyle == ResizeStyle.ResizeVertical)
            {
                gridItem.ResizableFont = GridUtility.GetFontFitSizeHeight(
                      g
                    , gridItem.ToString()
                    , gridItem.ResizableClientRectangle.Size
                    , gridItem.ResizableFont
                    , gridItem.StringFormat
                    );
            }
            else if (this._XeGrid.ResizeStyle == ResizeStyle.ResizeHorizontal)
            {
                gridItem.ResizableFont = GridUtility.GetFontFitSizeWidth(
                      g
                    , gridItem.ToString()
                    , gridItem.ResizableClientRectangle.Size
                    , gridItem.ResizableFont
                    , gridItem.StringFormat
                    );
            }
            else if (this._XeGrid.ResizeStyle == ResizeStyle.ResizeAll)
            {
                gridItem.ResizableFont = GridUtility.GetFontFitSize(
                      g
                    , gridItem.ToString()
                    , gridItem.ResizableClientRectangle.Size
                    , gridItem.ResizableFont
                    , gridItem.StringFormat
                    );

            }
        }
        #endregion

        #endregion
    }
}
