using System;
using System.Collections.Generic;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// Creates, finds and removes the cells of the grid. Each cell is kept in the grid's Items and
	/// in the Items of its column and its row.
	/// </summary>
	internal class ItemWorker : GridItemWorker {
		internal ItemWorker(JalderiaGrid customGrid) : base(customGrid)
		{
		}
		private void ResetItems()
		{
			foreach (Item item in Items)
				SetUpdateEvent(item, false);
			Items.Clear();
			foreach (ColumnItem columnItem in Columns)
				columnItem.Items.Clear();
			foreach (RowItem rowItem in Rows)
				rowItem.Items.Clear();
		}
		/// <summary>
		/// Creates one cell for each column and row.
		/// </summary>
		internal void CreateItem()
		{
			this.ResetItems();
			foreach (RowItem rowItem in Rows) {
				foreach (ColumnItem columnItem in Columns) {
					this.CreateItem(columnItem, rowItem);
				}
			}
		}
		private void CreateItem(ColumnItem columnItem, RowItem rowItem)
		{
			Item item = new Item(columnItem, rowItem);
			Items.Add(item);
			columnItem.Items.Add(item);
			rowItem.Items.Add(item);
			SetUpdateEvent(item, true);
		}
		/// <summary>
		/// Gets the cell of a column and a row.
		/// </summary>
		/// <returns>The cell, or null when the column has none in that row.</returns>
		internal Item GetItem(ColumnItem columnItem, RowItem rowItem)
		{
			foreach (Item item in columnItem.Items) {
				if (item.RowItem == rowItem)
					return item;
			}
			return null;
		}
		internal Item[] GetItems(bool select)
		{
			try {
				Item[] items = new Item[GetItemCount(select)];
				int index = 0;
				foreach (Item item in Items) {
					if (item.Select == select) {
						items[index] = item;
						index++;
					}
				}
				return items;
			} catch (Exception) {
				return new Item[0];
			}
		}
		internal int GetItemCount(bool select)
		{
			return this.GetGridItemCount(Items, select);
		}
		/// <summary>
		/// Creates the cells of a column that has just been added.
		/// </summary>
		internal void AddItem(ColumnItem columnItem)
		{
			try {
				foreach (RowItem rowItem in Rows)
					this.CreateItem(columnItem, rowItem);
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.AddItem!", ex);
			}
		}
		/// <summary>
		/// Creates the cells of a row that has just been added.
		/// </summary>
		internal void AddItem(RowItem rowItem)
		{
			try {
				foreach (ColumnItem columnItem in Columns)
					this.CreateItem(columnItem, rowItem);
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.AddItem!", ex);
			}
		}
		/// <summary>
		/// Removes the cells of a column.
		/// </summary>
		internal void RemoveItem(ColumnItem columnItem)
		{
			try {
				foreach (Item item in columnItem.Items) {
					item.RowItem.Items.Remove(item);
					this.RemoveItem(item);
				}
				columnItem.Items.Clear();
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.RemoveItem!", ex);
			}
		}
		/// <summary>
		/// Removes the cells of a row.
		/// </summary>
		internal void RemoveItem(RowItem rowItem)
		{
			try {
				foreach (Item item in rowItem.Items) {
					item.ColumnItem.Items.Remove(item);
					this.RemoveItem(item);
				}
				rowItem.Items.Clear();
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.RemoveItem!", ex);
			}
		}
		private void RemoveItem(Item item)
		{
			Items.Remove(item);
			SetUpdateEvent(item, false);
		}
	}
}
