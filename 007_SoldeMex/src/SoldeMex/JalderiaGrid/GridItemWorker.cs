/*
 * Base for the grid's helper workers: every list and every other worker is reached through the
 * JalderiaGrid passed to the constructor, so all workers read and change the same shared state. It
 * subscribes items to their update events and forwards only selection changes to ChangeSelect,
 * which subclasses override. Dispose clears the grid reference, after which the forwarding
 * properties have no grid to read from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// Gridアイテムに関する処理に使用するクラスです。
	/// </summary>
	internal class GridItemWorker : IDisposable {

		/// <summary>
		/// カスタムグリッドコントロールを提供するクラスです。
		/// </summary>
		private JalderiaGrid _XeGrid;

		/// <summary>
		/// カスタムグリッドコントロールを提供するクラスを取得・設定します。
		/// </summary>
		protected JalderiaGrid XeGrid {
			get { return _XeGrid; }
			set { _XeGrid = value; }
		}
		/// <summary>
		/// 交差部アイテムエリアを取得・設定します。
		/// </summary>
		protected LabelItem IntersectionItem {
			get { return XeGrid.IntersectionItem; }
			set { XeGrid.IntersectionItem = value; }
		}
		/// <summary>
		/// アイテムを格納したリストを取得・設定します。
		/// </summary>
		protected List<Item> Items {
			get { return XeGrid.Items; }
			set { XeGrid.Items = value; }
		}
		/// <summary>
		/// 列アイテムを格納したリストを取得・設定します。
		/// </summary>
		protected List<ColumnItem> Columns {
			get { return XeGrid.Columns; }
			set { XeGrid.Columns = value; }
		}
		/// <summary>
		/// 行アイテムを格納したリストを取得・設定します。
		/// </summary>
		protected List<RowItem> Rows {
			get { return XeGrid.Rows; }
			set { XeGrid.Rows = value; }
		}
		/// <summary>
		/// 縦罫線を格納したリストを取得・設定します。
		/// </summary>
		protected List<List<Pen>> VerticalLinePens {
			get { return XeGrid.VerticalLinePens; }
			set { XeGrid.VerticalLinePens = value; }
		}
		/// <summary>
		/// 横罫線を格納したリストを取得・設定します。
		/// </summary>
		protected List<List<Pen>> HorizontalLinePens {
			get { return XeGrid.HorizontalLinePens; }
			set { XeGrid.HorizontalLinePens = value; }
		}
		protected ColumnItemWorker ColumnItemWorker {
			get { return XeGrid.ColumnItemWorker; }
		}
		protected RowItemWorker RowItemWorker {
			get { return XeGrid.RowItemWorker; }
		}
		protected ItemWorker ItemWorker {
			get { return XeGrid.ItemWorker; }
		}
		protected LinePensWorker LinePensWorker {
			get { return XeGrid.LinePensWorker; }
		}
		internal GridItemWorker(JalderiaGrid customGrid)
		{
			this.XeGrid = customGrid;
		}
		/// <summary>
		/// Counts items whose Select equals the given flag; a null list or null item throws inside
		/// the try and the result is 0.
		/// </summary>
		internal int GetGridItemCount<GenericType>(List<GenericType> items, bool select) where GenericType : GridItem
		{
			int count = 0;
			try {
				GridItem item;
				foreach (GenericType columnItem in items) {
					item = columnItem;
					if (item.Select == select)
						count++;
				}
			} catch (Exception) {
				count = 0;
			}
			return count;
		}
		/// <summary>
		/// 全てのアイテムをまとめて取得します。
		/// </summary>
		/// <returns>アイテム</returns>
		internal GridItem[] GetGridItems()
		{
			try {
				// One extra slot holds the intersection item at index 0, followed by columns, rows
				// and cells, e.g. 2 columns, 3 rows and 6 cells give 12 slots; if the grid's
				// counts fall short of the list sizes the index overruns and an empty array is
				// returned.
				int len = XeGrid.ColumnCount + XeGrid.RowCount + XeGrid.ItemCount + 1;
				GridItem[] items = new GridItem[len];
				int i = 0;
				items[0] = XeGrid.IntersectionItem;
				i++;
				foreach (GridItem columnItem in this.Columns) {
					items[i] = columnItem;
					i++;
				}
				foreach (GridItem rowItem in this.Rows) {
					items[i] = rowItem;
					i++;
				}
				foreach (GridItem item in this.Items) {
					items[i] = item;
					i++;
				}
				return items;
			} catch (Exception) {
				return new GridItem[0];
			}
		}
		protected void SetUpdateEvent(GridItem gridItem, bool isAdd)
		{
			// Removing first keeps at most one subscription per item, since removing a handler
			// that was never added does nothing; with isAdd false the item is left unsubscribed.
			gridItem.UpdateEvent -= new UpdateEventHandler(GridItem_UpdateEvent);
			if (isAdd) {
				gridItem.UpdateEvent += new UpdateEventHandler(GridItem_UpdateEvent);
			}
		}
		/// <summary>
		/// リソースの解放を行います。
		/// </summary>
		public void Dispose()
		{
			_XeGrid = null;
		}
		protected void GridItem_UpdateEvent(object sender, UpdateEventArgs e)
		{
			// Only selection changes are acted on; every other update event is ignored here.
			if (e.EventID == EventID.UpdateSelect)
				this.ChangeSelect(sender);
		}
		protected virtual void ChangeSelect(object changedGridItem)
		{
		}
	}
}
