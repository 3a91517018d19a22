/*
 * Holds the grid model: an intersection label, the column, row and cell lists, two nested lists of
 * line pens, and the overlays drawn on top. Most public members forward to a worker that the grid
 * creates for itself, and the wrapped ones rethrow any failure as JalderiaException. The
 * visibility and resize-style setters raise UpdateEvent with an EventID and an object array.
 * SetGrid rebuilds the model and then reassigns ResizeStyle so that its event and repaint run
 * again. GetSize reports the area left after any visible scroll bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using SoldeMex.JalderiaLibrary;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// グリッド表示クラス
    /// </summary>
    public partial class JalderiaGrid : UserControl
    {
        //======================================================model member=============================================================
        /// <summary>
        /// 交差アイテムを取得設定する
        /// </summary>
        protected LabelItem _IntersectionItem = null;
        /// <summary>
        /// 縦列アイテムを取得設定する
        /// </summary>
        protected List<ColumnItem> _Columns = new List<ColumnItem>();
        /// <summary>
        /// 横列アイテムを取得設定する
        /// </summary>
        protected List<RowItem> _Rows = new List<RowItem>();
        /// <summary>
        /// アイテムを取得設定する
        /// </summary>
        protected List<Item> _Items = new List<Item>();
        /// <summary>
        /// 縦線を取得設定する
        /// </summary>
        protected List<List<Pen>> _VerticalLinePens = new List<List<Pen>>();
        /// <summary>
        /// 横線を取得設定する
        /// </summary>
        protected List<List<Pen>> _HorizontalLinePens = new List<List<Pen>>();
        /// <summary>
        /// 縦列アイテムの表示設定を取得設定する
        /// </summary>
        protected bool _ColumnVisible = false;
        /// <summary>
        /// 横列アイテムの表示設定を取得設定する
        /// </summary>
        protected bool _RowVisible = false;
        /// <summary>
        /// リサイズ設定を保持するメンバ変数
        /// </summary>
        protected ResizeStyle _ResizeStyle;
        /// <summary>
        /// オーバーレイ表示を取得設定する
        /// </summary>
        protected List<IOverlay> _Overlays = new List<IOverlay>();

        /// <summary>
        /// DrawWorkerクラスのインスタンスを参照してます
        /// </summary>
        private DrawWorker _DrawWorker = null;
        /// <summary>
        /// IntersectionItemWorkerクラスのインスタンスを参照してます
        /// </summary>
        private IntersectionItemWorker _IntersectionItemWorker = null;
        /// <summary>
        /// ColumnItemWorkerクラスのインスタンスを参照してます
        /// </summary>
        private ColumnItemWorker _ColumnItemWorker = null;
        /// <summary>
        /// RowItemWorkerクラスのインスタンスを参照してます
        /// </summary>
        private RowItemWorker _RowItemWorker = null;
        /// <summary>
        /// ItemWorkerクラスのインスタンスを参照してます
        /// </summary>
        private ItemWorker _ItemWorker = null;
        /// <summary>
        /// LinePensWorkerクラスのインスタンスを参照してます
        /// </summary>
        private LinePensWorker _LinePensWorker = null;
        /// <summary>
        /// EventManagerクラスのインスタンスを参照してます
        /// </summary>
        private EventManager _EventManager = null;


        //======================================================access=============================================================
        //比較
        /// <summary>
        /// 縦列アイテムの表示設定を取得・設定する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("縦列アイテムの表示設定を取得・設定する")]
        public bool ColumnVisible
        {
            get { return this._ColumnVisible; }
            set 
            { 
                // The field is written before the event is raised, so handlers that read
                // ColumnVisible see the new value; the event is raised even when the value is
                // unchanged.
                this._ColumnVisible = value;
                ThrowEvent(EventID.UpdateColumnVisible, value);
            }
        }

        /// <summary>
        /// 横列アイテムの表示設定を取得・設定する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("横列アイテムの表示設定を取得・設定する")]
        public bool RowVisible
        {
            get { return this._RowVisible; }
            set 
            { 
                // Behaves like ColumnVisible: the value is stored first, and UpdateRowVisible is
                // raised on every assignment.
                this._RowVisible = value;
                ThrowEvent(EventID.UpdateRowVisible, value);
            }
        }

        /// <summary>
        /// 縦列の数を取得する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("縦列の数を取得する")]
        public int ColumnCount
        {
            get { return this._Columns.Count; }
        }

        /// <summary>
        /// 横列の数を取得する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("横列の数を取得する")]
        public int RowCount
        {
            get { return this._Rows.Count; }
        }

        /// <summary>
        /// アイテムの数を取得する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("アイテムの数を取得する")]
        public int ItemCount
        {
            // The count is the product of the header counts, not _Items.Count; for example, 3
            // columns and 4 rows give 12.
            get { return this._Columns.Count * this._Rows.Count; }
        }

        /// <summary>
        /// オーバーレイの数を取得する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("オーバーレイの数を取得する")]
        public int OverlayCount
        {
            get { return this._Overlays.Count; }
        }

        /// <summary>
        /// リサイズ設定を取得・設定する
        /// </summary>
        [Category("JalderiaGrid")]
        [Description("リサイズ設定を取得・設定する")]
        public ResizeStyle ResizeStyle
        {
            get { return this._ResizeStyle; }
            set 
            {
                // Assigning the current value again still raises UpdateResizeStyle and repaints,
                // and SetGrid relies on this.
                this._ResizeStyle = value;
                ThrowEvent(EventID.UpdateResizeStyle, value);
                // Refresh invalidates the control and repaints it at once, not on a later paint
                // message.
                this.Refresh();
            }
        }

        //非表示
        /// <summary>
        /// 交差アイテムを取得・設定する
        /// </summary>
        internal LabelItem IntersectionItem
        {
            get { return this._IntersectionItem; }
            // The setter replaces the reference directly and raises no event.
            set { this._IntersectionItem = value; }
        }

        /// <summary>
        /// 縦列アイテムを取得・設定する
        /// </summary>
        internal List<ColumnItem> Columns
        {
            get { return this._Columns; }
            // The setter swaps the list instance itself; the count properties and Teardown read
            // the field, so they act on whichever list was assigned last.
            set { this._Columns = value; }
        }

        /// <summary>
        /// 横列アイテムを取得・設定する
        /// </summary>
        internal List<RowItem> Rows
        {
            get { return this._Rows; }
            // Replaces the row list; Sort and the row worker then work on the new instance.
            set { this._Rows = value; }
        }

        /// <summary>
        /// アイテムを取得・設定する
        /// </summary>
        internal List<Item> Items
        {
            get { return this._Items; }
            set { this._Items = value; }
        }

        /// <summary>
        /// 縦線を取得・設定する
        /// </summary>
        internal List<List<Pen>> VerticalLinePens
        {
            get { return this._VerticalLinePens; }
            set { this._VerticalLinePens = value; }
        }

        /// <summary>
        /// 横線を取得・設定する
        /// </summary>
        internal List<List<Pen>> HorizontalLinePens
        {
            get { return this._HorizontalLinePens; }
            set { this._HorizontalLinePens = value; }
        }

        /// <summary>
        /// DrawWorkerクラスのインスタンスを取得する
        /// </summary>
        internal DrawWorker DrawWorker
        {
            // Returns null after Teardown has released the worker.
            get { return this._DrawWorker; }
        }

        /// <summary>
        /// IntersectionItemWorkerクラスのインスタンスを取得する
        /// </summary>
        internal IntersectionItemWorker IntersectionItemWorker
        {
            get { return this._IntersectionItemWorker; }
        }

        /// <summary>
        /// ColumnItemWorkerクラスのインスタンスを取得する
        /// </summary>
        internal ColumnItemWorker ColumnItemWorker
        {
            get { return this._ColumnItemWorker; }
        }

        /// <summary>
        /// RowItemWorkerクラスのインスタンスを取得する
        /// </summary>
        internal RowItemWorker RowItemWorker
        {
            get { return this._RowItemWorker; }
        }

        /// <summary>
        /// ItemWorkerクラスのインスタンスを取得する
        /// </summary>
        internal ItemWorker ItemWorker
        {
            get { return this._ItemWorker; }
        }

        /// <summary>
        /// LinePensWorkerクラスのインスタンスを取得する
        /// </summary>
        internal LinePensWorker LinePensWorker
        {
            get { return this._LinePensWorker; }
        }

        /// <summary>
        /// EventManagerクラスのインスタンスを取得する
        /// </summary>
        internal EventManager EventManager
        {
            get { return this._EventManager; }
        }

        /// <summary>
        /// サイズ変更が自由に変更できるかどうか
        /// </summary>
        internal bool IsZoom
        {
            get 
            {
                // Tests the zoom group of ResizeStyle members; IsResize and IsScroll test their
                // own groups, and a style in none of these groups makes all three return false.
                return this.ResizeStyle == ResizeStyle.ZoomAll
                    || this.ResizeStyle == ResizeStyle.ZoomHorizontal
                    || this.ResizeStyle == ResizeStyle.ZoomVertical;
            }
        }

        /// <summary>
        /// サイズ変更が自由に変更するかどうか
        /// </summary>
        internal bool IsResize
        {
            get
            {
                // Includes ResizeFrameOnly as well as the directional and all-direction resize
                // styles.
                return this.ResizeStyle == ResizeStyle.ResizeAll
                    || this.ResizeStyle == ResizeStyle.ResizeFrameOnly
                    || this.ResizeStyle == ResizeStyle.ResizeHorizontal
                    || this.ResizeStyle == ResizeStyle.ResizeVertical;
            }
        }

        /// <summary>
        /// スクロールするかどうか
        /// </summary>
        internal bool IsScroll
        {
            // True only for ResizeStyle.Scroll.
            get { return this.ResizeStyle == ResizeStyle.Scroll; }
        }

        /// <summary>
        /// オーバーレイ表示を取得する
        /// </summary>
        internal List<IOverlay> Overlays
        {
            // Returns the live list, not a copy, so adding to it here bypasses the key check in
            // AddOverlay.
            get { return this._Overlays; }
        }


        //======================================================access public=============================================================
        /// <summary>
        /// 交差アイテムを取得する
        /// </summary>
        /// <returns>交差アイテムを返す</returns>
        public LabelItem GetIntersection()
        {
            // Not wrapped, so any exception from the worker reaches the caller as it was thrown.
            return IntersectionItemWorker.GetIntersection();
        }

        /// <summary>
        /// 縦列アイテムを取得する
        /// </summary>
        /// <param name="index">指定した要素のindexを指定する</param>
        /// <returns>縦列アイテムを返す</returns>
        public ColumnItem GetColumn(int index)
        {
            try
            {
                return this.ColumnItemWorker.GetColumn(index);
            }
            catch (Exception exception)
            {
                // Wraps any worker error, such as an out-of-range index, in JalderiaException so
                // callers handle one exception type.
                throw new JalderiaException("Error JalderiaGrid.GetColumn!", exception);
            }
        }

        /// <summary>
        /// 縦列アイテムを取得する
        /// </summary>
        /// <param name="select">選択状態で絞り込みたい場合はtrue、未選択状態で絞り込みたい場合はfalseを指定してください</param>
        /// <returns>縦列アイテムを返す</returns>
        public ColumnItem[] GetColumns(bool select)
        {
            // Not wrapped; the select flag is passed to the worker unchanged.
            return ColumnItemWorker.GetColumns(select);
        }

        /// <summary>
        /// 縦列アイテムの数を取得する
        /// </summary>
        /// <param name="select">選択状態で絞り込みたい場合はtrue、未選択状態で絞り込みたい場合はfalseを指定してください</param>
        /// <returns>縦列アイテムの数を返す</returns>
        public int GetColumnItemCount(bool select)
        {
            return ColumnItemWorker.GetColumnItemCount(select);
        }

        /// <summary>
        /// 指定した縦列アイテムのindexを取得する
        /// </summary>
        /// <param name="columnItem">縦列アイテムを指定する</param>
        /// <returns>指定した縦列アイテムのindexを返す</returns>
        public int IndexOfColumn(ColumnItem columnItem)
        {
            // SelectGrid uses this to turn the column under the pointer into an index for range
            // selection.
            return ColumnItemWorker.IndexOfColumn(columnItem);
        }

        /// <summary>
        /// 横列アイテムを取得する
        /// </summary>
        /// <param name="index">指定した要素のindexを指定する</param>
        /// <returns>横列アイテムを返す</returns>
        public RowItem GetRow(int index)
        {
            try
            {
                return RowItemWorker.GetRow(index);
            }
            catch (Exception exception)
            {
                // An out-of-range or failing row lookup reaches the caller as JalderiaException,
                // with the worker's exception as the inner one.
                throw new JalderiaException("Error JalderiaGrid.GetRow!", exception);
            }
        }

        /// <summary>
        /// 横列アイテムを取得する
        /// </summary>
        /// <param name="select">選択状態で絞り込みたい場合はtrue、未選択状態で絞り込みたい場合はfalseを指定してください</param>
        /// <returns>横列アイテムを返す</returns>
        public RowItem[] GetRows(bool select)
        {
            return RowItemWorker.GetRows(select);
        }

        /// <summary>
        /// 横列アイテムの数を取得する
        /// </summary>
        /// <param name="select">選択状態で絞り込みたい場合はtrue、未選択状態で絞り込みたい場合はfalseを指定してください</param>
        /// <returns>横列アイテムを数を返す</returns>
        public int GetRowItemCount(bool select)
        {
            return RowItemWorker.GetRowItemCount(select);
        }

        /// <summary>
        /// 指定した横列アイテムのindexを取得する
        /// </summary>
        /// <param name="rowItem">横列アイテムを指定する</param>
        /// <returns>指定した横列アイテムのindexを返す</returns>
        public int IndexOfRow(RowItem rowItem)
        {
            return RowItemWorker.IndexOfRow(rowItem);
        }

        /// <summary>
        /// アイテムを取得する
        /// </summary>
        /// <param name="columnIndex">縦列アイテムの位置(左から何番目か)を指定する</param>
        /// <param name="rowIndex">横列アイテムの位置(上から何番目か)を指定する</param>
        /// <returns>アイテムを返す</returns>
        public Item GetItem(int columnIndex, int rowIndex)
        {
            try
            {
                // The indexes are turned into headers first, so a bad index fails inside GetColumn
                // or GetRow as a JalderiaException, which this catch wraps a second time.
                return GetItem(this.GetColumn(columnIndex), this.GetRow(rowIndex));
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.GetItem!", exception);
            }
        }

        /// <summary>
        /// アイテムを取得する
        /// </summary>
        /// <param name="column">縦列アイテムを指定する</param>
        /// <param name="row">横列アイテムを指定する</param>
        /// <returns>アイテムを返す</returns>
        public Item GetItem(ColumnItem column, RowItem row)
        {
            // The cell is found by its column and row objects, so it does not depend on their
            // current positions in the lists.
            return ItemWorker.GetItem(column, row);
        }

        /// <summary>
        /// アイテムを取得する
        /// </summary>
        /// <param name="select">選択状態で絞り込みたい場合はtrue、未選択状態で絞り込みたい場合はfalseを指定してください</param>
        /// <returns>アイテムを返す</returns>
        public Item[] GetItems(bool select)
        {
            return ItemWorker.GetItems(select);
        }

        /// <summary>
        /// アイテムの数を取得する
        /// </summary>
        /// <param name="select">選択状態で絞り込みたい場合はtrue、未選択状態で絞り込みたい場合はfalseを指定してください</param>
        /// <returns>アイテムを数を返す</returns>
        public int GetItemCount(bool select)
        {
            return ItemWorker.GetItemCount(select);
        }

        /// <summary>
        /// 指定したアイテムの格子点の線を取得する
        /// </summary>
        /// <param name="gridIndexX">取得したいアイテムの縦否索引を指定する</param>
        /// <param name="gridIndexY">取得したいアイテムの横否索引を指定する</param>
        /// <returns>指定したアイテムのペンを返す</returns>
        public CellLines GetLines(int gridIndexX, int gridIndexY)
        {
            try
            {
                // The grid-point indexes go to the worker unchanged, and any failure is rethrown
                // as JalderiaException.
                return this.LinePensWorker.GetLines(gridIndexX, gridIndexY);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.GetLinePen!", exception);
            }
        }

        /// <summary>
        /// オーバーレイを取得する
        /// </summary>
        /// <param name="index">指定した要素のindexを指定する</param>
        /// <returns>オーバーレイを返す</returns>
        public IOverlay GetOverlay(int index)
        {
            try
            {
                // The list indexer throws ArgumentOutOfRangeException for an index below 0 or at
                // or above OverlayCount, and it becomes the inner exception.
                return this._Overlays[index];
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.GetOverlay!", exception);
            }
        }

        /// <summary>
        /// オーバーレイを取得する
        /// </summary>
        /// <param name="key">オーバーレイのキーを指定する</param>
        /// <returns>オーバーレイを返す</returns>
        public IOverlay GetOverlay(string key)
        {
            try
            {
                // This is a linear search that returns the first overlay whose key compares equal;
                // for example, "ResizeRow" finds the overlay that InitializeEvent registered.
                foreach (IOverlay overlay in this._Overlays)
                {
                    if (String.Compare(overlay.Key, key) == 0)
                    {
                        return overlay;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.GetOverlay!", exception);
            }
            // Reached when no key matches; it lies outside the try, so the exception is not
            // wrapped again and has no inner exception.
            throw new JalderiaException("Error JalderiaGrid.GetOverlay!");
        }

        /// <summary>
        /// 縦列アイテムを追加する
        /// </summary>
        /// <param name="columnItem">縦列アイテムを指定する</param>
        /// <returns>登録した場所のindexを返す</returns>
        public int AddColumn(ColumnItem columnItem)
        {
            try
            {
                // Returns the index that the worker reports for the new column.
                return this.ColumnItemWorker.AddColumn(columnItem);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.AddColumn!", exception);
            }
        }

        /// <summary>
        /// 縦列アイテムを挿入する
        /// </summary>
        /// <param name="index">指定した場所に挿入する場合はindex番号を指定する、最後の位置に挿入する場合はCount番号を指定する</param>
        /// <param name="columnItem">縦列アイテムを指定する</param>
        public void InsertColumn(int index, ColumnItem columnItem)
        {
            try
            {
                // Index rules, such as whether Count appends, are decided by the worker, and any
                // error it throws is wrapped.
                this.ColumnItemWorker.InsertColumn(index, columnItem);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.InsertColumn!", exception);
            }
        }

        /// <summary>
        /// 横列アイテムを追加する
        /// </summary>
        /// <param name="rowItem">横列アイテムを指定する</param>
        /// <returns>登録した場所のindexを返す</returns>
        public int AddRow(RowItem rowItem)
        {
            try
            {
                // Returns the index that the worker reports for the new row.
                return this.RowItemWorker.AddRow(rowItem);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.AddRow!", exception);
            }
        }

        /// <summary>
        /// 横列アイテムを挿入する
        /// </summary>
        /// <param name="index">指定した場所に挿入する場合はindex番号を指定する、最後の位置に挿入する場合はCount番号を指定する</param>
        /// <param name="rowItem">横列アイテムを指定する</param>
        public void InsertRow(int index, RowItem rowItem)
        {
            try
            {
                // Index handling belongs to the row worker; failures are rethrown as
                // JalderiaException.
                this.RowItemWorker.InsertRow(index, rowItem);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.InsertRow!", exception);
            }
        }

        /// <summary>
        /// オーバーレイを追加する
        /// </summary>
        /// <param name="overlay">オーバーレイを指定する</param>
        public void AddOverlay(IOverlay overlay)
        {
            try
            {
                // A duplicate key throws before the list is touched, so a rejected overlay is
                // neither added nor set up. A null overlay fails here on overlay.Key and is
                // wrapped.
                this.CheckOverlayKey(overlay.Key, true);
                // The overlay is listed before SetUp runs, so it is already in Overlays during
                // SetUp. If SetUp throws, the overlay stays in the list.
                this.Overlays.Add(overlay);
                overlay.SetUp(this);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.AddOverlay!", exception);
            }
        }

        /// <summary>
        /// キーの重複を確認する
        /// </summary>
        /// <param name="key">キーを指定する</param>
        /// <returns>
        /// 同じキーがある場合→false
        /// 同じキーがない場合→true
        /// </returns>
        private bool CheckOverlayKey(string key)
        {
            // Same check as below, but it reports a duplicate by returning false instead of
            // throwing.
            return CheckOverlayKey(key, false);
        }

        /// <summary>
        /// キーの重複を確認する
        /// </summary>
        /// <param name="key">キーを指定する</param>
        /// <param name="isException">同じキーがある場合に例外を発生させるならtrueを指定する</param>
        /// <returns>
        /// 同じキーがある場合→Exceptionまたはfalse
        /// 同じキーがない場合→true
        /// </returns>
        private bool CheckOverlayKey(string key, bool isException)
        {
            foreach (IOverlay overlay in this._Overlays)
            {
                // String.Equals is ordinal and case-sensitive, so "editvalue" does not clash with
                // "EditValue".
                if (overlay.Key.Equals(key))
                {
                    if(isException == true)
                    {
                        throw new JalderiaException("The Same Key is Set Up!");
                    }
                    return false;
                }
            }
            // An empty overlay list, or no matching key, returns true.
            return true;
        }

        /// <summary>
        /// 縦列アイテムを削除する
        /// </summary>
        /// <param name="index">削除する要素のindexを指定する</param>
        public void RemoveColumn(int index)
        {
            try
            {
                // The index is resolved to a column through GetColumn, so a bad index is wrapped
                // twice before it reaches the caller.
                this.RemoveColumn(this.GetColumn(index));
            }
            catch(Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.RemoveColumn!", exception);
            }
        }

        /// <summary>
        /// 縦列アイテムを削除する
        /// </summary>
        /// <param name="columnItem">削除する縦列アイテムを指定する</param>
        public void RemoveColumn(ColumnItem columnItem)
        {
            try
            {
                // Removal is done by the column worker, and any failure is rethrown as
                // JalderiaException.
                this.ColumnItemWorker.RemoveColumn(columnItem);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.RemoveColumn!", exception);
            }
        }

        /// <summary>
        /// 横列アイテムを削除する
        /// </summary>
        /// <param name="index">削除する要素のindexを指定する</param>
        public void RemoveRow(int index)
        {
            try
            {
                // The row is resolved through GetRow first, the same way as RemoveColumn(int).
                this.RemoveRow(this.GetRow(index));
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.RemoveRow!", exception);
            }
        }

        /// <summary>
        /// 横列アイテムを削除する
        /// </summary>
        /// <param name="rowItem">削除する横列アイテムを指定する</param>
        public void RemoveRow(RowItem rowItem)
        {
            try
            {
                // Removal is done by the row worker, and any failure is rethrown as
                // JalderiaException.
                this.RowItemWorker.RemoveRow(rowItem);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.RemoveRow!", exception);
            }
        }

        /// <summary>
        /// オーバーレイを削除する
        /// </summary>
        /// <param name="overlay">削除するオーバーレイを指定する</param>
        public void RemoveOverlay(IOverlay overlay)
        {
            try
            {
                // TearDown runs before removal, so the overlay is still listed while it detaches
                // from the grid. An overlay that was never added is still torn down, and Remove
                // then just returns false.
                overlay.TearDown(this);
                this.Overlays.Remove(overlay);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.RemoveOverlay!", exception);
            }
        }

        /// <summary>
        /// 指定したアイテムの格子点の全線にペンを新しく設定する
        /// </summary>
        /// <param name="lines">格子線の全線を指定する</param>
        /// <param name="gridIndexX">設定したいアイテムの格子点の否索引X(アイテムの左端)を指定する</param>
        /// <param name="gridIndexY">設定したいアイテムの格子点の否索引Y(アイテムの上端)を指定する</param>
        public void SetLine(CellLines lines, int gridIndexX, int gridIndexY)
        {
            try
            {
                // The pens for the cell's grid point are replaced by the worker, and any failure
                // is rethrown as JalderiaException.
                this.LinePensWorker.SetLine(lines, gridIndexX, gridIndexY);
            }
            catch (Exception exception)
            {
                throw new JalderiaException("Error JalderiaGrid.SetLine!", exception);
            }
        }


        //======================================================factory method(virtual)=============================================================
        /// <summary>
        /// UpdateEventデリゲート
        /// </summary>
        public event UpdateEventHandler UpdateEvent;


        //======================================================event=============================================================
        /// <summary>
        /// UpdateEventを実行する
        /// </summary>
        public void OnUpdateEvent(object sender, UpdateEventArgs e)
        {
            // With no handlers attached, raising the event does nothing.
            if (this.UpdateEvent != null)
            {
                this.UpdateEvent(sender, e);
            }
        }


        //======================================================throw event=============================================================
        /// <summary>
        /// UpdateEventイベントを実行する
        /// </summary>
        /// <param name="eventID">イベントIDを指定する</param>
        /// <param name="parameters">引数を指定する</param>
        protected void ThrowEvent(EventID eventID, object[] parameters)
        {
            // The arguments are built once and shared by every handler of this raise.
            UpdateEventArgs updateEventArgs = new UpdateEventArgs(eventID, parameters);
            this.OnUpdateEvent(this, updateEventArgs);
            updateEventArgs = null;
        }

        /// <summary>
        /// UpdateEventイベントを実行する
        /// </summary>
        /// <param name="eventID">イベントIDを指定する</param>
        /// <param name="parameter">引数を指定する</param>
        protected void ThrowEvent(EventID eventID, object parameter)
        {
            // A single value is wrapped in a one-element array so handlers get the same shape as
            // from the array overload; for example, ColumnVisible = true sends { true }.
            UpdateEventArgs updateEventArgs = new UpdateEventArgs(eventID, new object[]{parameter});
            this.OnUpdateEvent(this, updateEventArgs);
            updateEventArgs = null;
        }


        //======================================================utility method=============================================================
        /// <summary>
        /// グリッドを再構成する
        /// </summary>
        /// <param name="columns">縦列の数を指定する</param>
        /// <param name="rows">横列の数を指定する</param>
        public void SetGrid(int columns, int rows)
        {
            // Uses the same builder as the sized constructor, so InitializedCustomGrid is raised
            // again with the new counts.
            InitializeMember(columns, rows);
            // Reassigning the property to itself raises UpdateResizeStyle and repaints with the
            // rebuilt model.
            this.ResizeStyle = this.ResizeStyle;
        }

        /// <summary>
        /// サイズを取得する
        /// </summary>
        /// <returns>サイズを示すSizeオブジェクトを返す</returns>
        public Size GetSize()
        {
            // Size is a struct, so the arithmetic below changes a copy and not the control.
            Size size = this.Size;
            if(hScrollBar.Visible == true)
            {
                // For example, a 150 by 150 control with both 17-pixel bars visible reports 133 by
                // 133.
                size.Height -= hScrollBar.Height;
                // The clamp keeps a control smaller than a bar from reporting a negative height.
                size.Height = Math.Max(size.Height, 0);
            }

            if(vScrollBar.Visible == true)
            {
                size.Width -= vScrollBar.Width;
                // The width is clamped at zero the same way.
                size.Width = Math.Max(size.Width, 0);
            }

            return size;
        }
    }
}
