/*
 * Fills a grid of 3 columns by 4 rows with part names, heights and check dates, each cell given a
 * value type and format. It then changes one height through the grid's own edit box. The rows are
 * sorted on the height column and the first row is selected. The grid is rendered to grid.png and
 * printed as text.
 */
using System;
using System.Drawing;
using System.Linq;
using SoldeMex.JalderiaGrid;

namespace Examples
{
    /// <summary>007: a grid of measured parts, one cell edited in its edit box, rows sorted by height; drawn to grid.png.</summary>
    public static class GridExample
    {
        public static void Run()
        {
            using (var grid = new JalderiaGrid(3, 4) { Size = new Size(402, 76) })
            {
                // The corner cell is printed first on the header line, so it sits above the column
                // of row numbers.
                grid.GetIntersection().Value = "#";
                SetColumn(grid.GetColumn(0), "part", SortStyle.Character);
                SetColumn(grid.GetColumn(1), "height mm", SortStyle.Number);
                SetColumn(grid.GetColumn(2), "checked", SortStyle.Date);
                string[] parts = { "bolt", "nut", "washer", "spring" };
                double[] heights = { 12.5, 3.2, 1.1, 20.4 };
                // parts and heights have four entries each, so RowCount must not exceed 4.
                for (int r = 0; r < grid.RowCount; r++)
                {
                    grid.GetRow(r).Value = r + 1;
                    grid.GetItem(0, r).Value = parts[r];
                    SetValue(grid.GetItem(1, r), heights[r], GridValueType.Double, "{0:F2}");
                    // The day is counted down per row: rows 0..3 get May 10, 9, 8 and 7.
                    SetValue(grid.GetItem(2, r), new DateTime(2024, 5, 10 - r), GridValueType.Date, "{0:yyyy-MM-dd}");
                }

                // The cell editor the grid opens on a double-click: the text typed in it becomes
                // the cell's value, of the cell's type.
                GridEditBox editBox = grid.Controls.OfType<GridEditBox>().First();
                // Cell (column 1, row 1) is the nut's height. After the edit the heights read
                // 12.5, 7.75, 1.1 and 20.4.
                editBox.Item = grid.GetItem(1, 1);
                editBox.Text = "7.75";
                editBox.SetValueOfItem();
                Console.WriteLine("edited: nut height -> " + grid.GetItem(1, 1).Value + " (" + grid.GetItem(1, 1).Value.GetType().Name + ")");

                // Column 1 was given SortStyle.Number, so its values are sorted as numbers; the
                // other two columns have their own styles.
                grid.Sort(grid.GetColumn(1), true);
                // Sorting comes first, so the row selected is whichever one the sort put first.
                grid.GetRow(0).Select = true;

                using (var bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                    bitmap.Save("grid.png");
                }
                Console.WriteLine("grid.png, rows sorted by height, first row selected:");
                Console.WriteLine(string.Join(" | ", new[] { grid.GetIntersection().ToString() }.Concat(grid.GetColumns(false).Select(c => c.ToString()))));
                for (int r = 0; r < grid.RowCount; r++)
                {
                    RowItem row = grid.GetRow(r);
                    // Each line starts with the row header and then the cell text of every column.
                    // The selected row gets a trailing marker.
                    Console.WriteLine(string.Join(" | ", new[] { row.ToString() }.Concat(Enumerable.Range(0, grid.ColumnCount).Select(c => grid.GetItem(c, r).ToString())))
                        + (row.Select ? "   (selected)" : ""));
                }
            }
        }

        private static void SetColumn(ColumnItem column, string title, SortStyle sortStyle)
        {
            column.Value = title;
            column.SortStyle = sortStyle;
        }

        /// <summary>
        /// The value type and format are set before the value itself.
        /// </summary>
        private static void SetValue(Item item, object value, GridValueType valueType, string format)
        {
            item.ValueType = valueType;
            item.Format = format;
            item.Value = value;
        }
    }
}
