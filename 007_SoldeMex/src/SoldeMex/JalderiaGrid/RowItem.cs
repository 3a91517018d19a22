/*
 * Defines the row header item and the worker that keeps the grid's row list in step with its cells
 * and horizontal line pens. Each RowItem carries an InitialIndex that starts at -1 and is
 * renumbered to the row's list position after every create, add, insert or remove. The worker
 * calls SetUpdateEvent with true for each new row and with false for a removed one. It also asks
 * the item worker to add or remove the row's cells and wraps failures in JalderiaException. When a
 * row's selection changes, the worker copies it to all of that row's cells.
 */
using System;
using System.Collections.Generic;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// 行の項目
    /// </summary>
    /// <remarks>列は列でデータソースを作るので、ここでは行しか作らないようにする</remarks>
    public class RowItem : LabelItem
    {
        private Int32 _InitialIndex;
        internal Int32 InitialIndex
        {
            get
            {
                return this._InitialIndex;
            }
            set
            {
                this._InitialIndex = value;
            }
        }

        public RowItem()
            : base()
        {

        }
        protected override void InitializeMember()
        {
            base.InitializeMember();
            // -1 marks a row that no worker has numbered yet; SetRowInitialIndex overwrites it
            // with the row's list position.
            this._InitialIndex = -1;
        }
    }

    internal class RowItemWorker : GridItemWorker
    {
        internal RowItemWorker(JalderiaGrid customGrid)
            : base(customGrid)
        {

        }

        /// <summary>
        /// 行をクリアする
        /// </summary>
        private void ResetRows()
        {
            this.Rows.Clear();
        }

        /// <summary>
        /// 行の設定
        /// </summary>
        /// <param name="rows">行数</param>	
        internal void CreateRow(Int32 rows)
        {
            // Existing rows are cleared first, so CreateRow replaces the rows rather than
            // appending to them. A count of 0 or less leaves the list empty.
            this.ResetRows();
            for (int i = 0; i < rows; i++)
            {
                RowItem newRow = new RowItem();
                this.Rows.Add(newRow);
                this.SetUpdateEvent(newRow, true);
            }
            // Numbers the rows 0 to rows - 1 once all of them have been added.
            this.SetRowInitialIndex();

        }
        private void SetRowInitialIndex()
        {
            // Every row is renumbered each time. For example, inserting X at 1 into A, B, C gives
            // A, X, B, C with InitialIndex 0, 1, 2, 3.
            for (Int32 i = 0; i < this.Rows.Count; i++)
            {
                this.Rows[i].InitialIndex = i;
            }
        }

        /// <summary>
        /// 行の取得
        /// </summary>
        /// <param name="index">位置</param>
        /// <returns>行</returns>
        internal RowItem GetRow(Int32 index)
        {

            try
            {
                // If the index is out of range, the list throws, and that exception becomes the
                // inner exception of a JalderiaException.
                return this.Rows[index];
            }
            catch (Exception ex)
            {
                throw new JalderiaException("Error JalderiaGrid.GetRow!", ex);
            }


        }
        /// <summary>
        /// 行の取得
        /// </summary>
        /// <param name="select">true:選択された行、false:選択されていない行</param>
        /// <returns>行</returns>
        internal RowItem[] GetRows(Boolean select)
        {
            try
            {
                // The array is sized from the number of rows whose Select matches the argument,
                // then filled in list order. Any exception while doing so yields an empty array
                // instead.
                RowItem[] rows = new RowItem[this.GetRowItemCount(select)];
                Int32 index = 0;
                foreach (RowItem row in this.Rows)
                {
                    if (row.Select == select)
                    {
                        rows[index] = row;
                        index++;
                    }
                }
                return rows;
            }
            catch (Exception)
            {
                return new RowItem[0];
            }

        }
        /// <summary>
        /// 行の数の取得
        /// </summary>
        /// <param name="select">true:選択された行、false:選択されていない行</param>
        /// <returns>行の数</returns>
        internal Int32 GetRowItemCount(Boolean select)
        {
            return this.GetGridItemCount<RowItem>(this.Rows, select);
        }

        /// <summary>
        /// 行の位置の取得
        /// </summary>
        /// <param name="rowItem">行</param>
        /// <returns>行の位置</returns>
        internal Int32 IndexOfRow(RowItem rowItem)
        {
            return this.Rows.IndexOf(rowItem);
        }

        /// <summary>
        /// 行の追加
        /// </summary>
        /// <param name="rowItem">行</param>
        /// <returns>行の位置</returns>
        internal Int32 AddRow(RowItem rowItem)
        {
            try
            {
                this.Rows.Add(rowItem);
                // The position is looked up after adding so it can be both returned and passed to
                // the line pens worker. For a row added once, it is the last index.
                Int32 index = this.Rows.IndexOf(rowItem);
                this.SetUpdateEvent(rowItem, true);
                this.SetRowInitialIndex();
                // The item worker and the line pens are updated after the row is in the list and
                // numbered.
                this.ItemWorker.AddItem(rowItem);
                this.LinePensWorker.AddHorizontalLinePens(index);
                return index;
            }
            catch (Exception ex)
            {
                throw new JalderiaException("Error JalderiaGrid.AddRow!", ex);
            }

        }
        /// <summary>
        /// 行の挿入
        /// </summary>
        /// <param name="index">行の位置 </param>
        /// <param name="rowItem">行</param>
        internal void InsertRow(Int32 index, RowItem rowItem)
        {
            try
            {
                this.Rows.Insert(index, rowItem);
                this.SetUpdateEvent(rowItem, true);
                this.SetRowInitialIndex();
                this.ItemWorker.AddItem(rowItem);
                this.LinePensWorker.AddHorizontalLinePens(index);
            }
            catch (Exception ex)
            {
                throw new JalderiaException("Error JalderiaGrid.InsertRow!", ex);
            }

        }
        /// <summary>
        /// 行の削除
        /// </summary>
        /// <param name="rowItem">行</param>
        internal void RemoveRow(RowItem rowItem)
        {
            try
            {
                // The line pens are removed using the row's index before the row leaves the list,
                // because IndexOf can no longer find it afterwards.
                this.LinePensWorker.RemoveHorizontalLinePens(this.IndexOfRow(rowItem));
                this.ItemWorker.RemoveItem(rowItem);
                this.Rows.Remove(rowItem);
                this.SetRowInitialIndex();
                // SetUpdateEvent with false undoes the call made with true when the row was added.
                this.SetUpdateEvent(rowItem, false);
            }
            catch (Exception ex)
            {
                throw new JalderiaException("Error JalderiaGrid.RemoveRow!", ex);
            }
        }

        protected override void ChangeSelect(object changedGridItem)
        {
            // The argument is cast straight to RowItem. Each cell in that row, one per column
            // where GetItem finds one, gets the row's Select value through SetSelectDirect.
            RowItem row = (RowItem)changedGridItem;
            Item item;
            foreach (ColumnItem column in this.Columns)
            {
                item = this.XeGrid.GetItem(column, row);
                if (item != null)
                {
                    item.SetSelectDirect = row.Select;
                }
            }
        }
    }
}
