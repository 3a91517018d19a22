/*
 * Selects grid parts with the mouse. A press tests the intersection, a column header, a row header
 * and a cell, in that order, and selects the first hit. For a header or a cell it also attaches
 * move and release handlers, and each move selects the inclusive span from the start to the item
 * under the pointer; release detaches those handlers. Setting Enabled attaches or detaches the
 * press handler. Within this class only the intersection is ever deselected, so cells, columns and
 * rows are only ever set to selected.
 */
using SoldeMex.JalderiaLibrary;
using System.Drawing;
using System.Windows.Forms;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// アイテム選択オーバーレイクラス
    /// </summary>
    public class SelectGrid : JalderiaGridOverlay
    {
        //======================================================property=============================================================
        //Inside member
        /// <summary>
        /// アイテム選択可能かどうかを保持するメンバ変数
        /// </summary>
        private bool _Enabled = false;
        /// <summary>
        /// アイテム選択開始位置を保持するメンバ変数
        /// </summary>
        private GridItem _StartItem = null;

        /// <summary>
        /// アイテム選択可能かどうかを取得・設定する
        /// </summary>
        public bool Enabled
        {
            get { return _Enabled; }
            set 
            { 
                // The field is stored before SetEvent runs, and UpdateEnable is raised on every
                // assignment, even when the value is unchanged.
                _Enabled = value;
                // SetEvent always detaches first, so repeated true assignments still leave one
                // MouseDown subscription.
                SetEvent(value);
                ThrowEvent(EventID.UpdateEnable, value);
            }
        }


        //======================================================constructer, destructer(virtual)=============================================================
        /// <summary>
        /// SelectGridクラスのインスタンスを初期化する
        /// </summary>
        /// <param name="key">イベント名(ObjectName)を指定する</param>
        public SelectGrid(string key) : base(key){}


        //======================================================initializer(virtual)=============================================================
        /// <summary>
        /// メンバ変数を初期化する
        /// </summary>
        protected override void InitializeMember()
        {
            // The field is written directly, so no handler is attached here; SetUp's
            // self-assignment of Enabled does the wiring.
            _Enabled = true;
            _StartItem = null;
        }


        //======================================================setup, teardown(virtual)=============================================================
        /// <summary>
        /// 描画クラスに対象クラスを追加設定する
        /// </summary>
        /// <param name="parent">対象クラスを指定する</param>
        public override void SetUp(object parent)
        {
            base.SetUp(parent);
            // Assigning Enabled to itself runs the setter, which attaches MouseDown when the flag
            // is true and detaches it when false, after base.SetUp has run.
            this.Enabled = this.Enabled;
        }

        /// <summary>
        /// 描画クラスから対象クラスを削除する
        /// </summary>
        /// <param name="parent">削除する対象クラスを指定する</param>
        public override void TearDown(object parent)
        {
            // Detaches MouseDown before the base class tears the overlay down.
            this.Enabled = false;
            base.TearDown(parent);
        }


        //======================================================event=============================================================
        /// <summary>
        /// イベントを登録・解除する
        /// </summary>
        /// <param name="isAdd">イベントを登録する場合はtrue、解除する場合はfalseを指定する</param>
        private void SetEvent(bool isAdd)
        {
            // Removing a handler that is not attached does nothing, so this line is safe to run on
            // the first call and keeps subscriptions from doubling.
            this.JalderiaGrid.MouseDown -= CustomGrid_MouseDown;

            if (isAdd == true)
            {
                // Any mouse button starts a selection, because e.Button is not checked.
                this.JalderiaGrid.MouseDown += CustomGrid_MouseDown;
            }
        }

        /// <summary>
        /// マウスのボタンが押されたときに実行される
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseDown(object sender, MouseEventArgs e)
        {
            //選択状態を解除する
            this.JalderiaGrid.GetIntersection().Select = false;

            //交差アイテムの場合
            this._StartItem = GridUtility.GetIntersectionItemUnderMouse(this.JalderiaGrid, new Point(e.X, e.Y));
            // The first hit wins and the return skips the remaining tests; if nothing is hit,
            // _StartItem is left null and no drag handlers are attached.
            if(this._StartItem != null)
            {
                //交差アイテムの選択を行う
                SelectIntersectionItem();
                return;
            }

            //縦列アイテムの場合
            this._StartItem = GridUtility.GetColumnItemUnderMouse(this.JalderiaGrid, new Point(e.X, e.Y));
            if(this._StartItem != null)
            {
                //縦列アイテムの選択を行う
                SelectColumnItem();
                // Column headers are tested before row headers and cells.
                return;
            }

            //横列アイテムの場合
            this._StartItem = GridUtility.GetRowItemUnderMouse(this.JalderiaGrid, new Point(e.X, e.Y));
            if(this._StartItem != null)
            {
                //横列アイテムの選択を行う
                SelectRowItem();
                // Row headers are tested before cells.
                return;
            }

            //アイテムの場合
            this._StartItem = GridUtility.GetItemUnderMouse(this.JalderiaGrid, new Point(e.X, e.Y));
            if(this._StartItem != null)
            {
                //アイテムの選択を行う
                SelectItem();
                // Cells are tested last, so a point over both a header and a cell selects the
                // header.
                return;
            }
        }

        /// <summary>
        /// 交差アイテムの選択を行う
        /// </summary>
        private void SelectIntersectionItem()
        {
            //交差アイテムを選択状態にする
            this._StartItem.Select = true;
            // No move or release handlers are attached, so a press on the intersection selects
            // only the intersection.
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// 縦列アイテムの選択を行う
        /// </summary>
        private void SelectColumnItem()
        {
            //始点となる縦列アイテムを選択状態にする
            this._StartItem.Select = true;

            //縦列アイテム文のイベントを登録する
            this.JalderiaGrid.MouseMove += CustomGrid_MouseMoveOnColumnItem;
            // MouseMove and MouseUp are attached on each press, and the matching release handler
            // removes them.
            this.JalderiaGrid.MouseUp += CustomGrid_MouseUpOnColumnItem;
            // Repaints at once, so the start header appears selected before any move.
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// 横列アイテムの選択を行う
        /// </summary>
        private void SelectRowItem()
        {
            //始点となる横列アイテムを選択状態にする
            this._StartItem.Select = true;

            //横列アイテム文のイベントを登録する
            this.JalderiaGrid.MouseMove += CustomGrid_MouseMoveOnRowItem;
            // Attached only for a row-header press; the row release handler detaches both.
            this.JalderiaGrid.MouseUp += CustomGrid_MouseUpOnRowItem;
            // Repaints at once, so the start row appears selected.
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// アイテムの選択を行う
        /// </summary>
        private void SelectItem()
        {
            //始点となるアイテムを選択状態にする
            this._StartItem.Select = true;

            //アイテムのイベントを登録する
            this.JalderiaGrid.MouseMove += CustomGrid_MouseMoveOnItem;
            // Attached only for a cell press; the cell release handler detaches both.
            this.JalderiaGrid.MouseUp += CustomGrid_MouseUpOnItem;
            // Repaints at once, so the start cell appears selected.
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// マウスのポインタが移動したときに実行される(縦列アイテム用)
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseMoveOnColumnItem(object sender, MouseEventArgs e)
        {
            // Returns without change when there is no start column.
            if (this._StartItem == null) { return; }

            // The probe uses the pointer's X but a Y offset by 3 from the start header's
            // Location.Y, so dragging above or below the header row still finds the column under
            // the pointer.
            ColumnItem endItem =
                GridUtility.GetColumnItemUnderMouse(this.JalderiaGrid, Point.Round(new PointF(e.X, this._StartItem.Location.Y + 2 + 1)));

            // A pointer beyond the last column finds no header and leaves the selection as it is.
            if (endItem == null) { return; }

            //交差アイテムを未選択状態にする
            this.JalderiaGrid.GetIntersection().Select = false;

            //開始・終了ポイント間にある縦列アイテムを選択状態にする
            int start = this.JalderiaGrid.IndexOfColumn((ColumnItem)this._StartItem);
            int end = this.JalderiaGrid.IndexOfColumn(endItem);
            // The loop counts upward and is inclusive, so it selects columns only when start is at
            // most end after Utility.CheckOrder; start 2 and end 5 marks columns 2, 3, 4 and 5.
            Utility.CheckOrder(ref start, ref end);
            for (int i = start; i <= end; i++)
            {
                // Columns selected earlier in the drag stay selected when the pointer moves back,
                // so the range only grows.
                this.JalderiaGrid.GetColumn(i).Select = true;
            }
            // Repaints on every move that finds a column.
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// マウスのボタンが離されたときに実行される(縦列アイテム用)
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseUpOnColumnItem(object sender, MouseEventArgs e)
        {
            //縦列アイテム文のイベントを解除する
            this.JalderiaGrid.MouseMove -= CustomGrid_MouseMoveOnColumnItem;
            // Detaching both handlers ends the drag, so later moves do not change the selection.
            this.JalderiaGrid.MouseUp -= CustomGrid_MouseUpOnColumnItem;
        }

        /// <summary>
        /// マウスのポインタが移動したときに実行される(横列アイテム用)
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseMoveOnRowItem(object sender, MouseEventArgs e)
        {
            // Returns without change when there is no start row.
            if(this._StartItem == null) { return; }
            
            // The probe uses the pointer's Y but an X offset by 3 from the start header's
            // Location.X, so a drag outside the header column still finds the row.
            RowItem endItem =
                GridUtility.GetRowItemUnderMouse(this.JalderiaGrid, Point.Round(new PointF(this._StartItem.Location.X + 2 + 1, e.Y)));

            // A pointer below the last row finds no header and changes nothing.
            if(endItem == null) { return; }

            //交差アイテムを未選択状態にする
            this.JalderiaGrid.GetIntersection().Select = false;

            //開始・終了ポイント間にある横列アイテムを選択状態にする
            int start = this.JalderiaGrid.IndexOfRow((RowItem)this._StartItem);
            int end = this.JalderiaGrid.IndexOfRow(endItem);
            // The loop is inclusive and counts upward from start, the same as for columns.
            Utility.CheckOrder(ref start, ref end);
            for(int i = start; i <= end; i++)
            {
                // Rows selected earlier stay selected, so narrowing the drag does not deselect
                // them.
                this.JalderiaGrid.GetRow(i).Select = true;
            }
            // Repaints on every move that finds a row.
            this.JalderiaGrid.Refresh();
        }

        /// <summary>
        /// マウスのボタンが離されたときに実行される(横列アイテム用)
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseUpOnRowItem(object sender, MouseEventArgs e)
        {
            //横列アイテム文のイベントを解除する
            this.JalderiaGrid.MouseMove -= CustomGrid_MouseMoveOnRowItem;
            // Detaching both handlers ends the row drag.
            this.JalderiaGrid.MouseUp -= CustomGrid_MouseUpOnRowItem;
        }

        /// <summary>
        /// マウスのポインタが移動したときに実行される(アイテム用)
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseMoveOnItem(object sender, MouseEventArgs e)
        {
            // Returns without change when there is no start cell.
            if(this._StartItem == null) { return; }

            // Cells are found at the exact pointer position, with no offset to a header line.
            Item endItem = GridUtility.GetItemUnderMouse(this.JalderiaGrid, new Point(e.X, e.Y));

            if(endItem != null)
            {
                //交差アイテムを未選択状態にする
                this.JalderiaGrid.GetIntersection().Select = false;

                //開始・終了ポイント間にあるアイテムを選択状態にする
                int startColumn = this.JalderiaGrid.IndexOfColumn(((Item)this._StartItem).ColumnItem);
                int startRow = this.JalderiaGrid.IndexOfRow(((Item)this._StartItem).RowItem);
                int endColumn = this.JalderiaGrid.IndexOfColumn(endItem.ColumnItem);
                int endRow = this.JalderiaGrid.IndexOfRow(endItem.RowItem);
                
                Utility.CheckOrder(ref startColumn, ref endColumn);
                // Columns and rows are ordered separately, so the selected block is the rectangle
                // spanned by the two cells in any drag direction.
                Utility.CheckOrder(ref startRow, ref endRow);

                for (int i = startColumn; i <= endColumn; i++)
                {
                    for (int j = startRow; j <= endRow; j++)
                    {
                        // For example, starting at column 1 row 1 and moving to column 3 row 2
                        // selects 3 × 2 = 6 cells; GetItem wraps any bad index in
                        // JalderiaException.
                        this.JalderiaGrid.GetItem(i, j).Select = true;
                    }
                }
                // Repaints only when a cell was under the pointer.
                this.JalderiaGrid.Refresh();
            }
        }

        /// <summary>
        /// マウスのボタンが離されたときに実行される(アイテム用)
        /// </summary>
        /// <param name="sender">呼出し元オブジェクトを取得する</param>
        /// <param name="e">マウス動作を取得する</param>
        private void CustomGrid_MouseUpOnItem(object sender, MouseEventArgs e)
        {
            //アイテム文のイベントを解除する
            this.JalderiaGrid.MouseMove -= CustomGrid_MouseMoveOnItem;
            // Detaching both handlers ends the cell drag, and the selected cells stay selected.
            this.JalderiaGrid.MouseUp -= CustomGrid_MouseUpOnItem;
        }
    }
}
