/*
 * Drives the grid's two scrollbars and the translation used to draw scrolled content.
 * SetVisibleOfScrollBar shows or hides each bar by comparing the size from the grid's GetSize with
 * the given control rectangle, and sets each bar's range. It then rebuilds the shared Matrix as a
 * negative offset by the visible bars' values. Moving a bar repaints the grid at once.
 * PointTransformToGridPoint and PointTransformToScreenPoint add or subtract the visible bars'
 * values to move points between the two coordinate spaces.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// グリッドのスクロールの挙動制御クラス
    /// </summary>
    internal class ScrollController
    {
        internal ScrollController(JalderiaGrid customGrid)
        {
            this._XeGrid = customGrid;
        }
        #region メンバー変数

        /// <summary>
        /// グリッド
        /// </summary>
        private JalderiaGrid _XeGrid;

        /// <summary>
        /// 行列
        /// </summary>
        private Matrix _Matrix = new Matrix();

        #endregion

        #region プロパティ

        /// <summary>
        /// スクロール処理の行列
        /// </summary>
        internal Matrix Matrix
        {
            get
            {
                // Callers share this instance; SetScrollTransform and ClearScrollTransform reset
                // and rebuild it in place.
                return this._Matrix;
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// スクロールバーのイベントを登録する
        /// </summary>
        /// <param name="scrollBar">スクロールバー</param>
        private void AddScrollBarValueChanged(ref ScrollBar scrollBar)
        {
            // Removing the handler first keeps it from being attached twice when this runs
            // repeatedly.
            this.RemoveScrollBarValueChanged(ref scrollBar);
            scrollBar.ValueChanged += new EventHandler(this.ScrollBar_ValueChanged);
        }

        /// <summary>
        /// スクロールバーのイベント登録を解除する。
        /// </summary>
        /// <param name="scrollBar">スクロールバー</param>
        private void RemoveScrollBarValueChanged(ref ScrollBar scrollBar)
        {
            scrollBar.ValueChanged -= new EventHandler(this.ScrollBar_ValueChanged);
        }

        /// <summary>
        /// スクロールバーの可視性を設定する
        /// </summary>
        /// <param name="gridControlRectangle">グリッドの矩形領域</param>
        /// <returns>座標変換を行う行列</returns>
        internal Matrix SetVisibleOfScrollBar(RectangleF gridControlRectangle)
        {
            ScrollBar hScrollBar = this._XeGrid.hScrollBar;
            ScrollBar vScrollBar = this._XeGrid.vScrollBar;

            // Each bar is configured separately from its width or height pair, and the matrix is
            // then rebuilt using the same visibility test.
            this.SetVisibleOfScrollBar(ref hScrollBar, this._XeGrid.GetSize().Width, gridControlRectangle.Width);
            this.SetVisibleOfScrollBar(ref vScrollBar, this._XeGrid.GetSize().Height, gridControlRectangle.Height);

            return this.SetScrollTransform(
                  this.IsVisibleScrollBar(this._XeGrid.GetSize().Width, gridControlRectangle.Width)
                , this.IsVisibleScrollBar(this._XeGrid.GetSize().Height, gridControlRectangle.Height)
                );
        }
        /// <summary>
        /// スクロールバーの可視性を設定する
        /// </summary>
        /// <param name="scrollBar">スクロールバー</param>
        /// <param name="controlSize">グリッドのサイズ</param>
        /// <param name="gridSize">グリッドコントロールのサイズ</param>
        private void SetVisibleOfScrollBar(ref ScrollBar scrollBar, float controlSize, float gridSize)
        {
            // The handler is detached while the visibility, range and Value are changed, so these
            // adjustments do not trigger a repaint through ScrollBar_ValueChanged. It is attached
            // again at the end.
            this.RemoveScrollBarValueChanged(ref scrollBar);
            // 表示、非表示設定
            Boolean visible = this.IsVisibleScrollBar(controlSize, gridSize);
            if (scrollBar.Visible != visible)
            {
                scrollBar.Visible = visible;
            }

            // プロパティ値の設定
            if (visible == true)
            {
                // The range starts at 0 and steps by 1, with the GetSize value as the page size.
                // Example: a size of 300 against a rectangle of 500 passes 500 - 300 + 1 = 201 as
                // the maximum and 300 as the large change.
                this.SetScrollBarProperty(ref scrollBar, 0, (int)(gridSize - controlSize + 1), 1, (int)controlSize);
            }
            else
            {
                // A hidden bar goes back to its minimum, so when it is shown again it starts
                // there.
                scrollBar.Value = scrollBar.Minimum;
            }
            this.AddScrollBarValueChanged(ref scrollBar);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// スクロールバーが表示されて良いかを判定する。
        /// </summary>
        /// <param name="controlSize">グリッド要素のサイズ</param>
        /// <param name="gridSize">グリッドコントロールのサイズ</param>
        /// <returns>表示されるべきか否か。Trueの場合は表示されるべき。False場合は表示されないようにすべき。</returns>
        private Boolean IsVisibleScrollBar(float controlSize, float gridSize)
        {
            // A bar appears only when scrolling is on and the first size is strictly smaller than
            // the second; equal sizes keep it hidden.
            return this._XeGrid.IsScroll && (controlSize < gridSize);
        }

        /// <summary>
        /// スクロールの各種プロパティを設定する。
        /// </summary>
        /// <param name="scrollBar">設定するスクロールバー</param>
        /// <param name="minimum">スクロールの最小値</param>
        /// <param name="maximum">スクロールの最大値</param>
        /// <param name="smallChange">1回のクリックで変化する値</param>
        /// <param name="largeChange">スクロールボックスの値</param>
        private void SetScrollBarProperty(ref ScrollBar scrollBar, int minimum, int maximum, int smallChange, int largeChange)
        {
            // 各種プロパティの値の設定
            if (scrollBar.Minimum != minimum)
            {
                scrollBar.Minimum = minimum;
            }

            // A WinForms scrollbar can only be scrolled up to Maximum - LargeChange + 1, so
            // Maximum is padded by largeChange - 1 to make the requested maximum reachable. With
            // 201 and 300 this sets Maximum to 500.
            if (scrollBar.Maximum != maximum + largeChange - 1)
            {
                scrollBar.Maximum = maximum + largeChange - 1;
            }

            if (scrollBar.SmallChange != smallChange)
            {
                scrollBar.SmallChange = smallChange;
            }

            if (scrollBar.LargeChange != largeChange)
            {
                scrollBar.LargeChange = largeChange;
            }

            // Lowers Value to the highest reachable position when the range shrinks. With Maximum
            // 500 and LargeChange 300, a Value of 250 becomes 201.
            if (scrollBar.Value != System.Math.Min(scrollBar.Value, scrollBar.Maximum - scrollBar.LargeChange + 1))
            {
                scrollBar.Value = System.Math.Min(scrollBar.Value, scrollBar.Maximum - scrollBar.LargeChange + 1);
            }

        }
        /// <summary>
        /// スクロールに伴う座標変換の設定および新たな座標変換行列の作成
        /// </summary>
        /// <param name="visibleHScrollBar">表示中の水平スクロールバーの有無</param>
        /// <param name="visibleVScrollBar">表示中の垂直スクロールバーの有無</param>
        /// <returns>座標変換を行う行列</returns>
        private Matrix SetScrollTransform(Boolean visibleHScrollBar, Boolean visibleVScrollBar)
        {
            // Starting from identity each time means offsets never accumulate across calls.
            this.ClearScrollTransform();

            // 座標平行移動の設置
            if (visibleHScrollBar)
            {
                // Content is shifted by the negative bar value, so with the horizontal bar at 40,
                // grid x 50 is drawn at x 10. A hidden bar adds no offset.
                this._Matrix.Translate(-1 * this._XeGrid.hScrollBar.Value, 0);
            }
            if (visibleVScrollBar)
            {
                this._Matrix.Translate(0, -1 * this._XeGrid.vScrollBar.Value);
            }
            return this._Matrix;
        }

        /// <summary>
        /// スクロールの座標を初期化する
        /// </summary>
        internal void ClearScrollTransform()
        {
            this._Matrix.Reset();
        }

        #endregion

        #region イベント

        /// <summary>
        /// スクロール移動
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ScrollBar_ValueChanged(Object sender, EventArgs e)
        {
            // Invalidate marks the grid for repaint and Update paints it immediately, so the
            // content follows the bar while it moves.
            this._XeGrid.Invalidate();
            this._XeGrid.Update();
        }

        #endregion

        /// <summary>
        /// スクロールした場合の描画座標から本来の座標に戻す
        /// </summary>
        /// <param name="point">座標</param>
        /// <returns>座標</returns>
        internal Point PointTransformToGridPoint(Point point)
        {
            Point location = point;
            // Undoes the drawing offset by adding the visible bars' values, so screen x 10 with
            // the horizontal bar at 40 maps to grid x 50. With scrolling off or a bar hidden, that
            // axis is unchanged.
            if (this._XeGrid.IsScroll == true)
            {
                if (this._XeGrid.hScrollBar.Visible == true)
                {
                    location.X += this._XeGrid.hScrollBar.Value;
                }
                if (this._XeGrid.vScrollBar.Visible == true)
                {
                    location.Y += this._XeGrid.vScrollBar.Value;
                }
            }
            return location;
        }

        internal Point PointTransformToScreenPoint(Point point)
        {
            // This is the inverse of PointTransformToGridPoint: it subtracts the visible bars'
            // values, so grid x 50 maps back to screen x 10 with the bar at 40.
            Point location = point;
            if (this._XeGrid.IsScroll == true)
            {
                if (this._XeGrid.hScrollBar.Visible == true)
                {
                    location.X -= this._XeGrid.hScrollBar.Value;
                }
                if (this._XeGrid.vScrollBar.Visible == true)
                {
                    location.Y -= this._XeGrid.vScrollBar.Value;
                }
            }
            return location;
        }
    }
}
