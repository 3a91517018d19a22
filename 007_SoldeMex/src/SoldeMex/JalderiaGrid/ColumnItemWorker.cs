/*
 * Keeps the grid's shared column list in step with the cell items and vertical line pens: adding,
 * inserting and removing a column each touch the column list, the column's update subscription,
 * ItemWorker and LinePensWorker. Subscribing every column lets a change of a column's Select flag
 * reach ChangeSelect, which copies that flag onto the column's cells.
 */
using System;
using System.Collections.Generic;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	internal class ColumnItemWorker : GridItemWorker {
		internal ColumnItemWorker(JalderiaGrid customGrid) : base(customGrid)
		{
		}
		private void ResetColumns()
		{
			Columns.Clear();
		}
		/// <summary>
		/// 列を作成します。
		/// </summary>
		/// <param name="columns">列数を指定します。</param>
		internal void CreateColumn(int columns)
		{
			// Clears all existing columns first; the new columns are subscribed to update events
			// but are not passed to ItemWorker or LinePensWorker here.
			this.ResetColumns();
			for (int i = 0; i < columns; i++) {
				ColumnItem columnItem = new ColumnItem();
				this.Columns.Add(columnItem);
				SetUpdateEvent(columnItem, true);
			}
		}
		/// <summary>
		/// 列を取得します。
		/// </summary>
		/// <param name="index">列インデックスを指定します。</param>
		/// <returns>見つかった列</returns>
		internal ColumnItem GetColumn(int index)
		{
			try {
				return Columns[index];
			} catch (Exception ex) {
				// An index out of range is reported as an JalderiaException, with the original error
				// kept as the inner exception.
				throw new JalderiaException("Error JalderiaGrid.GetColumn!", ex);
			}
		}
		internal ColumnItem[] GetColumns(bool select)
		{
			try {
				// Sized by the count of matching columns, e.g. Select flags true, false, true with
				// select true gives a two-element array; any exception yields an empty array
				// instead.
				ColumnItem[] columns = new ColumnItem[GetColumnItemCount(select)];
				int index = 0;
				foreach (ColumnItem columnItem in Columns) {
					if (columnItem.Select == select) {
						columns[index] = columnItem;
						index ++;
					}
				}
				return columns;
			} catch (Exception) {
				return new ColumnItem[0];
			}
		}
		internal int GetColumnItemCount(bool select)
		{
			return this.GetGridItemCount(Columns, select);
		}
		internal int IndexOfColumn(ColumnItem columnItem)
		{
			return Columns.IndexOf(columnItem);
		}
		/// <summary>
		/// 列を順番に追加します。
		/// </summary>
		/// <param name="columnItem">列を指定します。</param>
		internal int AddColumn(ColumnItem columnItem)
		{
			try {
				Columns.Add(columnItem);
				int columnIndex = Columns.IndexOf(columnItem);
				SetUpdateEvent(columnItem, true);
				ItemWorker.AddItem(columnItem);
				// The pen position is one past the new column's index, whereas InsertColumn passes
				// the insertion index itself.
				LinePensWorker.AddVerticalLinePens(columnIndex + 1);
				return columnIndex;
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.AddColumn!", ex);
			}
		}
		internal void InsertColumn(int index, ColumnItem columnItem)
		{
			try {
				Columns.Insert(index, columnItem);
				SetUpdateEvent(columnItem, true);
				ItemWorker.AddItem(columnItem);
				LinePensWorker.AddVerticalLinePens(index);
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.InsertColumn!", ex);
			}
		}
		/// <summary>
		/// 列を削除します。
		/// </summary>
		/// <param name="columnItem">列を指定します。</param>
		internal void RemoveColumn(ColumnItem columnItem)
		{
			try {
				// The index is looked up before Columns.Remove, since afterwards IndexOf would
				// return -1 for this column.
				LinePensWorker.RemoveVerticalLinePens(IndexOfColumn(columnItem));
				ItemWorker.RemoveItem(columnItem);
				Columns.Remove(columnItem);
				// Unsubscribes the removed column so its Select changes no longer reach this
				// worker.
				SetUpdateEvent(columnItem, false);
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.RemoveColumn!", ex);
			}
		}
		protected override void ChangeSelect(object changedGridItem)
		{
			ColumnItem columnItem = (ColumnItem)changedGridItem;
			Item item;
			foreach (RowItem rowItem in Rows) {
				// SetSelectDirect sets the flag without raising UpdateSelect, so updating each
				// cell fires no further update events; rows for which GetItem returns null are
				// skipped.
				item = XeGrid.GetItem(columnItem, rowItem);
				if (item != null)
					item.SetSelectDirect = columnItem.Select;
			}
		}
	}
}
