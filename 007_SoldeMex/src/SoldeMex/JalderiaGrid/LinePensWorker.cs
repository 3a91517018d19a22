using System;
using System.Collections.Generic;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// Keeps the pens of the grid lines. Grid index 0 is the header line, so columns and rows
	/// start at 1. VerticalLinePens[x][gy] is the line left of grid column x in grid row gy, and
	/// HorizontalLinePens[y][gx] the line above grid row y in grid column gx.
	/// </summary>
	internal class LinePensWorker : GridItemWorker {
		internal LinePensWorker(JalderiaGrid customGrid) : base(customGrid)
		{
		}
		private Pen CreatePen()
		{
			return new Pen(Default.LineColor, Default.LineWidth);
		}
		private List<Pen> CreatePens(int count)
		{
			List<Pen> pens = new List<Pen>();
			for (int i = 0; i < count; i++)
				pens.Add(CreatePen());
			return pens;
		}
		/// <summary>
		/// Creates the pens of every line: one more line than there are header and item columns
		/// (rows), each with one pen per header and item row (column).
		/// </summary>
		internal void CreateLinePens()
		{
			// A pen set by SetLine may be shared by several lines, so the old pens are dropped,
			// not disposed; the grid disposes the pens it holds at its teardown.
			VerticalLinePens.Clear();
			HorizontalLinePens.Clear();
			for (int x = 0; x < Columns.Count + 2; x++)
				VerticalLinePens.Add(CreatePens(Rows.Count + 1));
			for (int y = 0; y < Rows.Count + 2; y++)
				HorizontalLinePens.Add(CreatePens(Columns.Count + 1));
		}
		/// <summary>
		/// Gets the four lines around a cell.
		/// </summary>
		/// <param name="gridIndexX">Grid column of the cell (0 = row headers).</param>
		/// <param name="gridIndexY">Grid row of the cell (0 = column headers).</param>
		internal CellLines GetLines(int gridIndexX, int gridIndexY)
		{
			return new CellLines(
				  HorizontalLinePens[gridIndexY][gridIndexX]
				, VerticalLinePens[gridIndexX][gridIndexY]
				, HorizontalLinePens[gridIndexY + 1][gridIndexX]
				, VerticalLinePens[gridIndexX + 1][gridIndexY]);
		}
		/// <summary>
		/// Sets the four lines around a cell.
		/// </summary>
		internal void SetLine(CellLines lines, int gridIndexX, int gridIndexY)
		{
			// Reads every slot first, so an index out of range changes nothing.
			GetLines(gridIndexX, gridIndexY);
			HorizontalLinePens[gridIndexY][gridIndexX] = lines.Top;
			VerticalLinePens[gridIndexX][gridIndexY] = lines.Left;
			HorizontalLinePens[gridIndexY + 1][gridIndexX] = lines.Bottom;
			VerticalLinePens[gridIndexX + 1][gridIndexY] = lines.Right;
		}
		/// <summary>
		/// Adds a vertical line at the given grid index, and a pen for the new column to every
		/// horizontal line. The index is kept inside the lists.
		/// </summary>
		internal void AddVerticalLinePens(int index)
		{
			try {
				VerticalLinePens.Insert(Clamp(index, VerticalLinePens.Count), CreatePens(Rows.Count + 1));
				foreach (List<Pen> pens in HorizontalLinePens)
					pens.Insert(Clamp(index, pens.Count), CreatePen());
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.AddLine!", ex);
			}
		}
		/// <summary>
		/// Adds a horizontal line at the given grid index, and a pen for the new row to every
		/// vertical line.
		/// </summary>
		internal void AddHorizontalLinePens(int index)
		{
			try {
				HorizontalLinePens.Insert(Clamp(index, HorizontalLinePens.Count), CreatePens(Columns.Count + 1));
				foreach (List<Pen> pens in VerticalLinePens)
					pens.Insert(Clamp(index, pens.Count), CreatePen());
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.AddLine!", ex);
			}
		}
		/// <summary>
		/// Removes a vertical line and each horizontal line's pen of the removed column. An index
		/// of -1 (a column not in the grid) is an error and removes nothing.
		/// </summary>
		internal void RemoveVerticalLinePens(int index)
		{
			try {
				VerticalLinePens.RemoveAt(index);
				foreach (List<Pen> pens in HorizontalLinePens)
					pens.RemoveAt(index);
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.RemoveLine!", ex);
			}
		}
		/// <summary>
		/// Removes a horizontal line and each vertical line's pen of the removed row.
		/// </summary>
		internal void RemoveHorizontalLinePens(int index)
		{
			try {
				HorizontalLinePens.RemoveAt(index);
				foreach (List<Pen> pens in VerticalLinePens)
					pens.RemoveAt(index);
			} catch (Exception ex) {
				throw new JalderiaException("Error JalderiaGrid.RemoveLine!", ex);
			}
		}
		private static int Clamp(int index, int max)
		{
			return Math.Max(0, Math.Min(index, max));
		}
	}
}
