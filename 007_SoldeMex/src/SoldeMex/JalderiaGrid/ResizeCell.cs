/*
 * Lets the user drag or double-click the edge of a row or column header to change that header's
 * size on the grid. ResizeCell holds the shared mouse logic. It attaches MouseMove, MouseDown and
 * MouseUp handlers to the grid only while headers of its kind are shown, it is enabled and the
 * grid's ResizeStyle is Fix or Scroll, and it re-checks this whenever the grid raises a visibility
 * or resize-style update. A press on an item's grip strip records that item; later moves and the
 * release then resize it, while a double-click fits it to its text instead. ResizeColumn supplies
 * the column-specific strip, the width calculations and the cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// リサイズ
    /// </summary>
    /// <typeparam name="GenericType">リサイズ対象のクラス</typeparam>
    public abstract class ResizeCell<GenericType> : JalderiaGridOverlay, IDisposable
        where GenericType : LabelItem
    {
        #region 構築処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">プラグインキー。アプリケーション内で一意になるように適切なキーを使用してください。</param>
        public ResizeCell(string key)
            : base(key)
        {

        }

        #endregion

        #region メンバー変数

        /// <summary>
        /// リサイズ可能か
        /// </summary>
        private bool _Enabled;

        /// <summary>
        /// リサイズ対象の項目
        /// </summary>
        private LabelItem _ResizeLabelItem;

        /// <summary>
        /// ダブルクリック状態
        /// </summary>
        private bool _IsDoubleClick;

        /// <summary>
        /// リサイズの時のカーソル種類
        /// </summary>
        private Cursor _ResizeCursor;

        /// <summary>
        /// 左クリック位置
        /// </summary>
        private Point _Point;

        #endregion

        #region プロパティ

        /// <summary>
        /// サイズを取得する対象のアイテム
        /// </summary>
        protected abstract List<GenericType> LabelItems { get; }
        /// <summary>
        /// 行か列が表示されているか
        /// </summary>
        protected abstract bool LabelItemVisible { get; }

        /// <summary>
        /// リサイズ可能か
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                // The flag is stored first because SetEvent reads Enabled to decide whether the
                // mouse handlers stay attached. Setting false detaches them; setting true attaches
                // them only if headers are visible and the resize style is Fix or Scroll.
                this._Enabled = value;
                this.SetEvent();
                // The new value is passed to ThrowEvent with EventID.UpdateEnable only after the
                // handlers have been rewired.
                this.ThrowEvent(EventID.UpdateEnable, value);
            }
        }

        /// <summary>
        /// リサイズ対象の項目
        /// </summary>
        protected LabelItem ResizeLabelItem
        {
            get
            {
                return this._ResizeLabelItem;
            }
            set
            {
                this._ResizeLabelItem = value;
            }
        }
        /// <summary>
        /// リサイズの時のカーソル種類
        /// </summary>
        protected virtual Cursor ResizeCursor
        {
            get
            {
                return this._ResizeCursor;
            }
            set
            {
                this._ResizeCursor = value;
            }
        }

        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// メンバ変数の初期化
        /// </summary>
        protected override void InitializeMember()
        {
            this._Enabled = true;
            this._ResizeLabelItem = null;
            // Rows keep this vertical cursor; ResizeColumn replaces it with SizeWE after calling
            // this base version.
            this._ResizeCursor = Cursors.SizeNS;
            this._Point = Point.Empty;
        }
        /// <summary>
        /// イベントの初期化
        /// </summary>
        protected virtual void InitializeEvent()
        {
            // This subscription lets CustomGrid_UpdateEvent re-run SetEvent when header visibility
            // or resize style changes. It needs JalderiaGrid, so it runs only after base.SetUp.
            this.JalderiaGrid.UpdateEvent += new UpdateEventHandler(this.CustomGrid_UpdateEvent);
        }
        /// <summary>
        /// ツールを有効にする
        /// </summary>
        /// <param name="parent">親客体</param>
        public override void SetUp(Object parent)
        {
            base.SetUp(parent);
            // InitializeEvent and the Enabled setter both use JalderiaGrid, so they run after
            // base.SetUp.
            this.InitializeEvent();
            // Assigning the property to itself runs its setter. That attaches or detaches the
            // mouse handlers to match the current flag and raises UpdateEnable once during setup.
            this.Enabled = this.Enabled;
        }
        /// <summary>
        /// ツールを無効にする
        /// </summary>
        /// <param name="parent">親客体</param>
        public override void TearDown(Object parent)
        {
            // Handlers are removed before base.TearDown, while JalderiaGrid is still available to
            // unsubscribe from.
            this.SetEvent(false);
            base.TearDown(parent);
        }
        /// <summary>
        /// オブジェクトを破棄
        /// </summary>
        public void Dispose()
        {
            // Uses the same detaching path as TearDown. SetEvent(false) removes the handlers
            // unconditionally, so this also works when they were never attached.
            this.SetEvent(false);
        }

        /// <summary>
        /// イベントの設定
        /// </summary>
        private void SetEvent()
        {
            // Handlers are always removed first, so repeated calls never leave a handler attached
            // twice. Removing a delegate that is not attached has no effect.
            this.SetEvent(false);
            if (this.LabelItemVisible)
            {
                if (this.Enabled)
                {
                    // Any resize style other than Fix or Scroll leaves the handlers detached, so
                    // no dragging is possible.
                    if ((this.JalderiaGrid.ResizeStyle == ResizeStyle.Fix) ||
                        (this.JalderiaGrid.ResizeStyle == ResizeStyle.Scroll))
                    {
                        this.SetEvent(true);
                    }
                }
            }
        }

        /// <summary>
        /// イベントの設定
        /// </summary>
        /// <param name="isAdd">true:ハンドラを登録する、false:ハンドラの登録を解除する</param>
        private void SetEvent(Boolean isAdd)
        {
            if (isAdd == true)
            {
                // Each new delegate wraps the same method on the same instance. It therefore
                // compares equal to the one built in the removal branch, which is what lets -=
                // find and remove it.
                this.JalderiaGrid.MouseMove += new MouseEventHandler(this.CustomGrid_MouseMove);
                this.JalderiaGrid.MouseDown += new MouseEventHandler(this.CustomGrid_MouseDown);
                this.JalderiaGrid.MouseUp += new MouseEventHandler(this.CustomGrid_MouseUp);
            }
            else
            {
                this.JalderiaGrid.MouseMove -= new MouseEventHandler(this.CustomGrid_MouseMove);
                this.JalderiaGrid.MouseDown -= new MouseEventHandler(this.CustomGrid_MouseDown);
                this.JalderiaGrid.MouseUp -= new MouseEventHandler(this.CustomGrid_MouseUp);
            }
        }

        /// <summary>
        /// Row visibility, column visibility and resize style changes re-run SetEvent.
        /// </summary>
        protected virtual void CustomGrid_UpdateEvent(Object sender, UpdateEventArgs e)
        {
            // Other event IDs are ignored, so the UpdateEnable raised by the Enabled setter does
            // not trigger a second rewiring here.
            if ((e.EventID == EventID.UpdateRowVisible) || (e.EventID == EventID.UpdateColumnVisible) ||
                (e.EventID == EventID.UpdateResizeStyle))
            {
                this.SetEvent();
            }
        }
        /// <summary>
        /// マウスを移動したとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected virtual void CustomGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // No drag is in progress, so only the cursor changes, to show that the pointer is over
            // a grip strip.
            if (this.ResizeLabelItem == null)
            {
                if (this.IsResize(e.X, e.Y) != null)
                {
                    // The cursor is left alone while the grid holds mouse capture, which a
                    // WinForms control does while a button is held down over it.
                    if (this.JalderiaGrid.Capture != true)
                    {
                        Cursor.Current = this._ResizeCursor;
                    }
                }
            }
            else
            {
                // During a drag the pointer is converted to grid coordinates. The item is resized
                // only once the pointer has left the item's 5-pixel grip strip, so small movements
                // right at the edge do not change the size.
                Point convertPoint = this.ConvertMousePoint(e.X, e.Y);
                if (this.IsResizeLabelItem(this.ResizeLabelItem, convertPoint) == false)
                {
                    this.ManualResize(e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// マウスボタンを押したとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected virtual void CustomGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks is 2 on the second press of a double-click. The next MouseUp reads this flag
            // to choose auto-fit over manual resizing.
            this._IsDoubleClick = e.Clicks == 2;
            // The press starts a drag only when it lands on a grip strip. ResizeLabelItem then
            // stays set until MouseUp clears it.
            LabelItem labelItem = this.IsResize(e.X, e.Y);
            if (labelItem != null)
            {
                this._Point = new Point(e.X, e.Y);
                Cursor.Current = this._ResizeCursor;
                this.ResizeLabelItem = labelItem;
            }
            else
            {
                this._Point = Point.Empty;
            }

        }
        /// <summary>
        /// マウスボタンを離したとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected virtual void CustomGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.ResizeLabelItem != null)
            {
                // A double-click fits the item to its text instead of following the pointer,
                // whatever the release position.
                if (this._IsDoubleClick == true)
                {
                    this.AutoResize();
                }
                else
                {
                    Point convertPoint = this.ConvertMousePoint(e.X, e.Y);
                    // This is the same strip test as in MouseMove: a release inside the grip strip
                    // keeps the size that the last move set.
                    if (this.IsResizeLabelItem(this.ResizeLabelItem, convertPoint) == false)
                    {
                        this.ManualResize(e.X, e.Y);
                    }
                }
            }
            // Cleared on every release, even when no drag started, so the next MouseMove goes back
            // to showing the cursor hint.
            this.ResizeLabelItem = null;
            this._Point = Point.Empty;
        }

        /// <summary>
        /// 拡大縮小位置変換
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        /// <returns>拡大縮小位置</returns>
        private Point ConvertMousePoint(Int32 mouseX, Int32 mouseY)
        {
            Point convertPoint = new Point(mouseX, mouseY);
            // Only the Scroll style shifts the pointer by the visible scrollbar values. Example:
            // with the horizontal bar at 40, a pointer at x 10 maps to grid x 50. In Fix style the
            // point is returned unchanged.
            if (this.JalderiaGrid.ResizeStyle == ResizeStyle.Scroll)
            {
                convertPoint = this.JalderiaGrid.DrawWorker.ScrollController.PointTransformToGridPoint(convertPoint);
            }
            return convertPoint;
        }

        /// <summary>
        /// マウス位置でサイズ変更対象か判定する
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        /// <returns>有効な場合項目のオブジェクト、無効な場合null</returns>
        private LabelItem IsResize(Int32 mouseX, Int32 mouseY)
        {
            Point convertPoint = this.ConvertMousePoint(mouseX, mouseY);
            // The shared corner header is tested first when both row and column headers are shown,
            // so it wins over any row or column strip that overlaps it.
            if ((this.JalderiaGrid.RowVisible == true) && (this.JalderiaGrid.ColumnVisible == true))
            {
                if (this.IsResizeLabelItem(this.JalderiaGrid.IntersectionItem, convertPoint))
                {
                    return this.JalderiaGrid.IntersectionItem;
                }

            }

            // Items are scanned in list order, and the first visible one whose strip contains the
            // point is returned. Hidden items are skipped, and null means no strip is under the
            // pointer.
            foreach (GenericType labelItem in this.LabelItems)
            {
                LabelItem item = labelItem as LabelItem;
                if ((item.ItemVisible == true) && (this.IsResizeLabelItem(item, convertPoint)))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 調整する対象が有効か判定する
        /// </summary>
        /// <param name="labelItem">調整する対象</param>
        /// <param name="mousePosition">マウス位置</param>
        /// <returns>true:有効、false:無効</returns>
        protected Boolean IsResizeLabelItem(LabelItem labelItem, Point mousePosition)
        {
            // Rectangle.Contains includes the left and top edges but excludes the right and bottom
            // ones, so a 5-wide strip at X 98 matches x from 98 to 102.
            return this.GetCheckRectangle(labelItem).Contains(mousePosition);
        }
        /// <summary>
        /// 調整する対象が有効か判定する
        /// </summary>
        /// <param name="labelItem">調整する対象</param>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        /// <returns>true:有効、false:無効</returns>
        protected Boolean IsResizeLabelItem(LabelItem labelItem, Int32 mouseX, Int32 mouseY)
        {
            return this.GetCheckRectangle(labelItem).Contains(mouseX, mouseY);
        }
        /// <summary>
        /// リサイズ可能な矩形を取得する
        /// </summary>
        /// <param name="labelItem">項目</param>
        /// <returns>矩形</returns>
        protected abstract Rectangle GetCheckRectangle(LabelItem labelItem);

        /// <summary>
        /// 自動的にサイズを設定する
        /// </summary>
        protected abstract void AutoResize();
        /// <summary>
        /// 手動でサイズを設定する
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        protected abstract void ManualResize(Int32 mouseX, Int32 mouseY);
        #endregion
    }

    /// <summary>
    /// 列のリサイズ機能
    /// </summary>
    public class ResizeColumn : ResizeCell<ColumnItem>
    {
        #region 構築処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">プラグインキー。アプリケーション内で一意になるように適切なキーを使用してください。</param>
        public ResizeColumn(string key)
            : base(key)
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サイズを取得する対象のアイテム
        /// </summary>
        protected override List<ColumnItem> LabelItems
        {
            get
            {
                // The grid's own column list is returned, so IsResize tests the columns as they
                // are at each mouse event.
                return this.JalderiaGrid.Columns;
            }
        }
        /// <summary>
        /// 行か列が表示されているか
        /// </summary>
        protected override bool LabelItemVisible
        {
            get
            {
                // Column headers must be visible for SetEvent to attach the mouse handlers.
                return this.JalderiaGrid.ColumnVisible;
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
            // Replaces the vertical cursor set by the base with a horizontal one, because column
            // edges are dragged left and right.
            this.ResizeCursor = Cursors.SizeWE;
        }

        /// <summary>
        /// 自動的にサイズを設定する
        /// </summary>
        protected override void AutoResize()
        {
            this.AutoResizeColumnWidth();
        }
        /// <summary>
        /// 手動でサイズを設定する
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        protected override void ManualResize(Int32 mouseX, Int32 mouseY)
        {
            this.ResizeColumnWidth(mouseX, mouseY);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// リサイズされている列の横幅を自動的に設定する
        /// </summary>
        private void AutoResizeColumnWidth()
        {
            // There is nothing to fit when MouseDown recorded no target.
            if (this.ResizeLabelItem == null)
            {
                return;
            }

            // Strings can only be measured with a Graphics from the grid. The using block disposes
            // it before Refresh repaints.
            using (Graphics g = this.JalderiaGrid.CreateGraphics())
            {
                Boolean isResize = this.JalderiaGrid.IsResize;
                // The measured width starts from the header's own text size.
                SizeF stringSize = GridUtility.GetSizeString(g, this.ResizeLabelItem, isResize);


                ColumnItem column = this.ResizeLabelItem as ColumnItem;
                if (column != null)
                {
                    // For a column header, every row's cell in that column is measured and the
                    // widest one counts. Each cell counts as at least 5 pixels, and rows without a
                    // cell are skipped.
                    foreach (RowItem row in this.JalderiaGrid.Rows)
                    {
                        Item item = this.JalderiaGrid.GetItem(column, row);
                        if (item != null)
                        {
                            SizeF itemStringSize = GridUtility.GetSizeString(g, item, isResize);
                            stringSize.Width = Math.Max(stringSize.Width, Math.Max(itemStringSize.Width, 5f));
                        }
                    }
                }
                else
                {
                    // 行と列の見出しセルのサイズを調整する場合
                    if (this.ResizeLabelItem.Equals(this.JalderiaGrid.IntersectionItem))
                    {
                        // For the corner header, the row headers are measured instead, because the
                        // corner shares their width.
                        foreach (RowItem row in this.JalderiaGrid.Rows)
                        {
                            SizeF itemStringSize = GridUtility.GetSizeString(g, row, isResize);
                            stringSize.Width = Math.Max(stringSize.Width, Math.Max(itemStringSize.Width, 5f));
                        }
                    }
                }

                // IsResize decides whether the scaled ResizableSize or the plain Size is changed;
                // the other size set is left as it was.
                if (this.JalderiaGrid.IsResize)
                {
                    // The new width is the ceiling of the widest text plus 5 percent, truncated to
                    // whole pixels. For 40.3 that is 41 * 1.05 = 43.05, stored as 43. The height
                    // is kept.
                    SizeF size = new SizeF(
                          (Int32)(Math.Ceiling(stringSize.Width) * 1.05f)
                        , this.ResizeLabelItem.ResizableSize.Height
                        );
                    this.ResizeLabelItem.ResizableSize = size;
                }
                else
                {
                    this.ResizeLabelItem.Size = new SizeF(
                          (Int32)(Math.Ceiling(stringSize.Width) * 1.05f)
                        , this.ResizeLabelItem.Size.Height);
                }
                // When the corner header was the item fitted, this keeps the row header widths
                // equal to it.
                this.ResizeRowWidth();
            }
            this.JalderiaGrid.Refresh();
        }
        /// <summary>
        /// 列の横幅を手動で設定する
        /// </summary>
        /// <param name="mouseX">マウス横座標</param>
        /// <param name="mouseY">マウス縦座標</param>
        private void ResizeColumnWidth(Int32 mouseX, Int32 mouseY)
        {
            if (this.ResizeLabelItem == null)
            {
                return;
            }

            Point location = new Point(mouseX, mouseY);
            // With scrolling on, the pointer is shifted into grid coordinates so it can be
            // compared with the item's unscrolled left edge.
            if (this.JalderiaGrid.IsScroll == true)
            {
                location = this.JalderiaGrid.DrawWorker.ScrollController.PointTransformToGridPoint(location);
            }

            if (this.JalderiaGrid.IsResize)
            {
                // The new width is the pointer X minus the item's left edge, but at least 5. With
                // the left edge at 120, a pointer at 200 gives 80, while a pointer at 110 gives
                // -10, which is raised to 5.
                this.ResizeLabelItem.ResizableSize = new SizeF(
                          Math.Max(location.X - this.ResizeLabelItem.ResizableLocation.X, 5f)
                        , this.ResizeLabelItem.ResizableSize.Height
                        );

            }
            else
            {
                this.ResizeLabelItem.Size = new SizeF(
                          Math.Max(location.X - this.ResizeLabelItem.Location.X, 5f)
                        , this.ResizeLabelItem.Size.Height
                        );
            }
            // A change to the corner header is carried through to the row headers before the grid
            // repaints.
            this.ResizeRowWidth();
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// 行と列の見出しセルが変更された場合、行の横幅を変更する
        /// </summary>
        private void ResizeRowWidth()
        {
            // Only the corner header propagates its width; resizing an ordinary column never
            // touches the rows.
            if (this.ResizeLabelItem.Equals(this.JalderiaGrid.IntersectionItem))
            {
                if (this.JalderiaGrid.IsResize)
                {
                    // Every row header takes the corner header's width and keeps its own height,
                    // in the same size set (resizable or plain) that was just changed.
                    foreach (RowItem row in this.JalderiaGrid.Rows)
                    {
                        row.ResizableSize = new SizeF(this.ResizeLabelItem.ResizableSize.Width, row.ResizableSize.Height);
                    }
                }
                else
                {
                    foreach (RowItem row in this.JalderiaGrid.Rows)
                    {
                        row.Size = new SizeF(this.ResizeLabelItem.Size.Width, row.Size.Height);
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
                RectangleF rectangle = labelItem.ResizableClientRectangle;
                // The grip strip is 5 pixels wide, starts 2 pixels left of the item's right edge
                // and spans the item's full height. A right edge at 100 gives a strip covering x
                // 98 to 102.
                return Rectangle.Round(new RectangleF(rectangle.Right - 2f, labelItem.ResizableLocation.Y, 5f, labelItem.ResizableSize.Height));
            }
            else
            {
                // When IsResize is false, the same strip is built from the plain ClientRectangle,
                // Location and Size.
                return Rectangle.Round(new RectangleF(labelItem.ClientRectangle.Right - 2f, labelItem.Location.Y, 5f, labelItem.Size.Height));
            }
        }
        #endregion
    }
}
