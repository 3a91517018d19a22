/*
 * Lets the user change row heights by dragging or double-clicking the bottom edge of a row header,
 * using the mouse handling shared in ResizeCell. This class supplies the row list and the
 * row-header visibility that decide where strips are tested. It also supplies a vertical resize
 * cursor, a horizontal grip strip along each header's bottom edge, and the height calculations for
 * manual and automatic resizing. Resizing the corner header also sets every column header to the
 * same height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// 行のリサイズ機能
    /// </summary>
    public class ResizeRow : ResizeCell<RowItem>
    {
        #region 構築処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">プラグインキー。アプリケーション内で一意になるように適切なキーを使用してください。</param>
        public ResizeRow(string key)
            : base(key)
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サイズを取得する対象のアイテム
        /// </summary>
        protected override List<RowItem> LabelItems
        {
            get
            {
                // The base scans this list of the grid's rows on each mouse event, so newly added
                // rows get grip strips without extra setup.
                return this.JalderiaGrid.Rows;
            }
        }
        /// <summary>
        /// 行か列が表示されているか
        /// </summary>
        protected override bool LabelItemVisible
        {
            get
            {
                // Row headers must be shown for the base to attach the mouse handlers.
                return this.JalderiaGrid.RowVisible;
            }
        }

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// メンバ変数の初期化
        /// </summary>
        protected override void InitializeMember()
        {
            base.InitializeMember();
            // SizeNS shows a vertical arrow, matching the up-and-down drag of a row edge.
            this.ResizeCursor = Cursors.SizeNS;
        }


        /// <summary>
        /// 自動的にサイズを設定する
        /// </summary>
        protected override void AutoResize()
        {
            this.AutoResizeRowHeight();
        }
        /// <summary>
        /// 手動でサイズを設定する
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        protected override void ManualResize(Int32 mouseX, Int32 mouseY)
        {
            this.ResizeRowHeight(mouseX, mouseY);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 自動的に行の縦幅を設定する
        /// </summary>
        private void AutoResizeRowHeight()
        {
            // Returns early when MouseDown hit no header.
            if (this.ResizeLabelItem == null)
            {
                return;
            }

            using (Graphics g = this.JalderiaGrid.CreateGraphics())
            {
                Boolean isResize = this.JalderiaGrid.IsResize;
                // The measured height starts from the row header's own text size.
                SizeF stringSize = GridUtility.GetSizeString(g, this.ResizeLabelItem, isResize);
                RowItem row = this.ResizeLabelItem as RowItem;
                if (row != null)
                {
                    // For a row header, the cell in that row is measured for each column and the
                    // tallest one counts. Each cell counts as at least 5 pixels, and missing cells
                    // are skipped.
                    foreach (ColumnItem column in this.JalderiaGrid.Columns)
                    {
                        Item item = this.JalderiaGrid.GetItem(column, row);
                        if (item != null)
                        {
                            SizeF itemStringSize = GridUtility.GetSizeString(g, item, isResize);
                            stringSize.Height = Math.Max(stringSize.Height, Math.Max(itemStringSize.Height, 5f));
                        }
                    }
                }
                else
                {
                    // 行と列の見出しセルのサイズを調整する場合
                    if (this.ResizeLabelItem.Equals(this.JalderiaGrid.IntersectionItem))
                    {
                        // For the corner header, the column headers are measured instead, because
                        // the corner shares their height.
                        foreach (ColumnItem column in this.JalderiaGrid.Columns)
                        {
                            SizeF itemStringSize = GridUtility.GetSizeString(g, column, isResize);
                            stringSize.Height = Math.Max(stringSize.Height, Math.Max(itemStringSize.Height, 5f));
                        }
                    }
                }


                if (this.JalderiaGrid.IsResize)
                {
                    // The new height is the ceiling of the tallest text plus 5 percent, truncated
                    // to whole pixels. For 17.2 that is 18 * 1.05 = 18.9, stored as 18. The width
                    // in the same size set is kept.
                    this.ResizeLabelItem.ResizableSize = new SizeF(
                          this.ResizeLabelItem.ResizableSize.Width
                        , (Int32)(Math.Ceiling(stringSize.Height) * 1.05f)
                        );
                }
                else
                {
                    this.ResizeLabelItem.Size = new SizeF(
                          this.ResizeLabelItem.Width
                        , (Int32)(Math.Ceiling(stringSize.Height) * 1.05f)
                        );
                }
                // A change to the corner header is carried through to every column header before
                // the Graphics is disposed and the grid repaints.
                this.ResizeColumnHeight();
            }
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// 行の縦幅を手動で設定する
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        private void ResizeRowHeight(Int32 mouseX, Int32 mouseY)
        {
            if (this.ResizeLabelItem == null)
            {
                return;
            }

            Point location = new Point(mouseX, mouseY);
            // With scrolling on, the pointer is shifted by the scrollbar values so it can be
            // compared with the header's unscrolled top.
            if (this.JalderiaGrid.IsScroll == true)
            {
                location = this.JalderiaGrid.DrawWorker.ScrollController.PointTransformToGridPoint(location);
            }

            if (this.JalderiaGrid.IsResize)
            {
                // The new height is the pointer Y minus the header's top, but at least 5. With the
                // top at 60, a pointer at 85 gives 25, while a pointer at 50 gives -10, which is
                // raised to 5.
                this.ResizeLabelItem.ResizableSize = new SizeF(
                      this.ResizeLabelItem.ResizableSize.Width
                    , Math.Max(location.Y - this.ResizeLabelItem.ResizableLocation.Y, 5f)
                    );
            }
            else
            {
                this.ResizeLabelItem.Size = new SizeF(
                      this.ResizeLabelItem.Size.Width
                    , Math.Max(location.Y - this.ResizeLabelItem.Location.Y, 5f)
                    );
            }
            this.ResizeColumnHeight();
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// 行と列の見出しセルが変更された場合、列の縦幅を変更する
        /// </summary>
        private void ResizeColumnHeight()
        {
            // Only the corner header drives the column header heights; ordinary rows change only
            // themselves.
            if (this.ResizeLabelItem.Equals(this.JalderiaGrid.IntersectionItem))
            {
                if (this.JalderiaGrid.IsResize)
                {
                    foreach (ColumnItem column in this.JalderiaGrid.Columns)
                    {
                        // Each column header keeps its width and takes the corner header's height.
                        column.ResizableSize = new SizeF(column.ResizableSize.Width, this.ResizeLabelItem.ResizableSize.Height);
                    }
                }
                else
                {
                    foreach (ColumnItem column in this.JalderiaGrid.Columns)
                    {
                        column.Size = new SizeF(column.Size.Width, this.ResizeLabelItem.Size.Height);
                    }
                }
            }
        }

        /// <summary>
        /// 調整可能な矩形を取得する
        /// </summary>
        /// <param name="labelItem">項目</param>
        /// <returns>矩形</returns>
        protected override Rectangle GetCheckRectangle(LabelItem labelItem)
        {
            if (this.JalderiaGrid.IsResize == true)
            {
                PointF location = labelItem.ResizableLocation;
                // The strip is 5 pixels tall, starts 2 pixels above the header's bottom edge and
                // spans its full width. A bottom edge at 60 gives a strip covering y 58 to 62.
                return Rectangle.Round(new RectangleF(location.X, labelItem.ResizableClientRectangle.Bottom - 2f, labelItem.ResizableSize.Width, 5f));
            }
            else
            {
                return Rectangle.Round(new RectangleF(labelItem.Location.X, labelItem.ClientRectangle.Bottom - 2f, labelItem.Size.Width, 5f));
            }
        }
        #endregion
    }
}
