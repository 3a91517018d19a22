/*
 * Drives a grid control through its public methods and through its protected paint, mouse,
 * double-click and key handlers, raised by reflection, then checks both the grid's model and its
 * rendered pixels. The tests cover adding and removing columns and rows, sorting, selection
 * through the SelectGrid overlay, resizing by dragging header edges, in-place editing with the
 * GridEditBox, resize styles, and errors. Pixel positions follow the default layout given in the
 * class summary. Each mouse test renders the grid once before its first simulated event.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoldeMex.JalderiaGrid;
using SoldeMex.JalderiaLibrary;
using Xunit;

namespace Tests.SoldeMexTests
{
    /// <summary>
    /// Cells are 100 wide and 14 high by default; the row headers take the first 100 pixels and
    /// the column headers the first 14, so cell (c, r) spans x 100+100c and y 14+14r.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// The caller owns the returned bitmap. Tests that only need a paint pass dispose it at
        /// once.
        /// </summary>
        private static Bitmap Draw(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>Raises a control's own event method, as the windowing system would.</summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // Finds the non-public instance method by name whose single parameter type is e's
            // runtime type, so overloads are told apart by the argument passed. If no such method
            // exists, the lookup returns null and Invoke throws a NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Always the left button, with a wheel delta of zero. clicks is 2 for the double-click
        /// tests.
        /// </summary>
        private static void Mouse(Control control, string method, int x, int y, int clicks = 1)
        {
            Raise(control, method, new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0));
        }

        /// <summary>
        /// A pixel counts as text or a line only when all three channels are below 100. White
        /// backgrounds and light greys therefore don't count.
        /// </summary>
        private static bool IsDark(Color color)
        {
            return color.R < 100 && color.G < 100 && color.B < 100;
        }

        /// <summary>
        /// Reads the row header values from top to bottom, which shows the row order after a sort.
        /// </summary>
        private static object[] RowHeaders(JalderiaGrid grid)
        {
            return Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).Value).ToArray();
        }

        /// <summary>
        /// Traces 2x2 to 3x3. Inserting at 0 makes 3 columns, so AddColumn returns index 3 and
        /// leaves 4. AddRow returns 2 and leaves 3 rows, and InsertRow makes 4. Removing column 1
        /// and the added row brings both back to 3.
        /// </summary>
        [Fact]
        public void ColumnsAndRowsAddWithTheirCellsAndLinesAndAreDrawn()
        {
            using (var grid = new JalderiaGrid(2, 2) { Size = new Size(500, 80) })
            {
                grid.InsertColumn(0, new ColumnItem());
                Assert.Equal(3, grid.AddColumn(new ColumnItem()));
                var row = new RowItem();
                Assert.Equal(2, grid.AddRow(row));
                grid.InsertRow(0, new RowItem());
                grid.RemoveColumn(1);
                grid.RemoveRow(row);

                Assert.Equal(3, grid.ColumnCount);
                Assert.Equal(3, grid.RowCount);
                // Nine distinct items show that every position holds its own cell. The loop checks
                // that each cell points back to its current column and row objects after the
                // inserts and removals.
                Assert.Equal(9, grid.GetItems(false).Distinct().Count());
                for (int c = 0; c < 3; c++)
                    for (int r = 0; r < 3; r++)
                    {
                        Item item = grid.GetItem(c, r);
                        Assert.Same(grid.GetColumn(c), item.ColumnItem);
                        Assert.Same(grid.GetRow(r), item.RowItem);
                    }
                // Line positions run 0..3 for 3 columns and 3 rows, one more than the cell count
                // each way, because index 0 is the header, as the SetLine check below shows.
                for (int gx = 0; gx <= 3; gx++)
                    for (int gy = 0; gy <= 3; gy++)
                        Assert.NotNull(grid.GetLines(gx, gy).Right);

                // The expected text goes through the same format call, so the check holds whatever
                // the culture's decimal mark.
                grid.GetColumn(2).Value = "C";
                var cell = grid.GetItem(2, 2);
                cell.ValueType = GridValueType.Double;
                cell.Format = "{0:F1}";
                cell.Value = 2.25;
                Assert.Equal(string.Format("{0:F1}", 2.25), cell.ToString());
                var red = new Pen(Color.Red);
                // SetLine counts the header as index 0, so (1, 1) is data cell (0, 0), at x
                // 100..200 and y 14..28. The red checks below hit its top edge at (150, 14) and
                // its left edge at (100, 21).
                grid.SetLine(new CellLines(red, red, red, red), 1, 1);

                using (Bitmap bitmap = Draw(grid))
                {
                    // Column 2 spans x 300..400 and row 2 spans y 42..56. Dark text must appear in
                    // cell (2, 2) and in column 2's header at y 2..11 ("C"), and none in the empty
                    // cell (1, 1), at x 200..300 and y 28..42. (400, 49) lies on the black line at
                    // column 2's right edge.
                    Assert.Contains(Enumerable.Range(302, 96), x => Enumerable.Range(44, 10).Any(y => IsDark(bitmap.GetPixel(x, y))));
                    Assert.Contains(Enumerable.Range(302, 96), x => Enumerable.Range(2, 10).Any(y => IsDark(bitmap.GetPixel(x, y))));
                    Assert.DoesNotContain(Enumerable.Range(202, 96), x => Enumerable.Range(30, 10).Any(y => IsDark(bitmap.GetPixel(x, y))));
                    Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(400, 49).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(150, 14).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(100, 21).ToArgb());
                }
            }
        }
    
        /// <summary>
        /// Sorting moves whole rows, so the row headers r0..r3 show the new order and the cell
        /// values follow them. Numbers: -1.0 (r2), 2.5 (r1), 7 (r3), 10 (r0), with boxed ints and
        /// doubles ordered together by value. Dates, oldest first: r3, r1, r2, r0. Words: apple
        /// (r1), banana (r3), fig (r2), pear (r0). Descending reverses the number order.
        /// </summary>
        [Fact]
        public void SortPutsRowsInOrderByEachSortStyleAndBack()
        {
            using (var grid = new JalderiaGrid(4, 4))
            {
                object[] numbers = { 10, 2.5, -1.0, 7 };
                DateTime[] dates = { new DateTime(2024, 3, 1), new DateTime(2023, 12, 24), new DateTime(2024, 1, 15), new DateTime(2022, 6, 30) };
                string[] words = { "pear", "apple", "fig", "banana" };
                grid.GetColumn(0).SortStyle = SortStyle.Number;
                grid.GetColumn(1).SortStyle = SortStyle.Date;
                grid.GetColumn(2).SortStyle = SortStyle.Character;
                for (int r = 0; r < 4; r++)
                {
                    grid.GetRow(r).Value = "r" + r;
                    grid.GetItem(0, r).Value = numbers[r];
                    grid.GetItem(1, r).Value = dates[r];
                    grid.GetItem(2, r).Value = words[r];
                    grid.GetItem(3, r).Value = 3 - r;
                }

                grid.Sort(grid.GetColumn(0), true);
                Assert.Equal(new object[] { "r2", "r1", "r3", "r0" }, RowHeaders(grid));
                Assert.Equal(-1.0, grid.GetItem(0, 0).Value);
                grid.Sort(grid.GetColumn(0), false);
                Assert.Equal(new object[] { "r0", "r3", "r1", "r2" }, RowHeaders(grid));
                grid.Sort(grid.GetColumn(1), true);
                Assert.Equal(new object[] { "r3", "r1", "r2", "r0" }, RowHeaders(grid));
                grid.Sort(grid.GetColumn(2), true);
                Assert.Equal(new object[] { "r1", "r3", "r2", "r0" }, RowHeaders(grid));
                Assert.Equal("apple", grid.GetItem(2, 0).Value);

                // A column that does not sort leaves the order; no column restores the first order.
                grid.Sort(grid.GetColumn(3), true);
                Assert.Equal(new object[] { "r1", "r3", "r2", "r0" }, RowHeaders(grid));
                grid.Sort(null, true);
                Assert.Equal(new object[] { "r0", "r1", "r2", "r3" }, RowHeaders(grid));
            }
        }

        /// <summary>
        /// With the default layout, (250, 7) is column 1's header, and a click on it selects that
        /// column and its three cells.
        /// </summary>
        [Fact]
        public void SelectGridSelectsHeadersCellsRangesAndAll()
        {
            using (var grid = new JalderiaGrid(3, 3) { Size = new Size(420, 70) })
            {
                grid.AddOverlay(new SelectGrid("select"));
                Draw(grid).Dispose();

                Mouse(grid, "OnMouseDown", 250, 7);
                Mouse(grid, "OnMouseUp", 250, 7);
                Assert.Equal(new[] { grid.GetColumn(1) }, grid.GetColumns(true));
                Assert.Equal(new[] { 1, 1, 1 }, grid.GetItems(true).Select(i => grid.IndexOfColumn(i.ColumnItem)));

                // A press on a cell drops the earlier selection; dragging selects the rectangle.
                Mouse(grid, "OnMouseDown", 150, 21);
                Assert.Empty(grid.GetColumns(true));
                Assert.Equal(new[] { grid.GetItem(0, 0) }, grid.GetItems(true));
                Mouse(grid, "OnMouseMove", 250, 49);
                Mouse(grid, "OnMouseUp", 250, 49);
                Assert.Equal(6, grid.GetItemCount(true));
                Assert.False(grid.GetItem(2, 0).Select);

                // (50, 35) lies in the row header strip at y 28..42, so row 1 and its three cells
                // are selected.
                Mouse(grid, "OnMouseDown", 50, 35);
                Mouse(grid, "OnMouseUp", 50, 35);
                Assert.Equal(new[] { grid.GetRow(1) }, grid.GetRows(true));
                Assert.Equal(3, grid.GetItemCount(true));

                // (50, 7) is the corner where the headers meet. Pressing it selects all 9 cells,
                // all 3 columns and all 3 rows.
                Mouse(grid, "OnMouseDown", 50, 7);
                Assert.True(grid.GetIntersection().Select);
                Assert.Equal(9, grid.GetItemCount(true));
                Assert.Equal(3, grid.GetColumnItemCount(true));
                Assert.Equal(3, grid.GetRowItemCount(true));
            }
        }

        /// <summary>
        /// (200, 7) is column 0's right edge in the header. The width follows the release point,
        /// not the move: 100 + (260 - 200) = 160, and column 1 then starts at 100 + 160 = 260.
        /// </summary>
        [Fact]
        public void DraggingAHeaderEdgeResizesAndDoubleClickFitsTheText()
        {
            using (var grid = new JalderiaGrid(2, 2) { Size = new Size(400, 60) })
            {
                Draw(grid).Dispose();
                Mouse(grid, "OnMouseDown", 200, 7);
                Mouse(grid, "OnMouseMove", 230, 7);
                Mouse(grid, "OnMouseUp", 260, 7);
                Assert.Equal(160, grid.GetColumn(0).Width);
                Draw(grid).Dispose();
                Assert.Equal(260, grid.GetColumn(1).X);

                // (50, 28) is row 0's bottom edge in the row header. Releasing 20 lower gives 14 +
                // 20 = 34.
                Mouse(grid, "OnMouseDown", 50, 28);
                Mouse(grid, "OnMouseUp", 50, 48);
                Assert.Equal(34, grid.GetRow(0).Height);

                grid.GetItem(0, 1).Value = "a much longer value than the others";
                Draw(grid).Dispose();
                // A double click on column 0's edge, now at x 260, fits the width to its longest
                // text. The measured width is the lower bound, and the upper bound allows 10% plus
                // one pixel for padding.
                Mouse(grid, "OnMouseDown", 260, 7, 2);
                Mouse(grid, "OnMouseUp", 260, 7, 2);
                float textWidth;
                using (Graphics g = grid.CreateGraphics())
                    textWidth = Utility.MeasureString(g, grid.GetItem(0, 1).ToString(), grid.GetItem(0, 1).Font).Width;
                Assert.InRange(grid.GetColumn(0).Width, textWidth, textWidth * 1.1f + 1);
            }
        }

        /// <summary>
        /// Cell (1, 0) spans x 200..300 and y 14..28. The edit box must open over exactly that
        /// place and width, show the value in the current culture, and write back a parsed double
        /// when Enter ('\r') is pressed.
        /// </summary>
        [Fact]
        public void DoubleClickOnACellEditsItsValueInItsType()
        {
            using (var form = new Form { ClientSize = new Size(420, 80) })
            using (var grid = new JalderiaGrid(3, 3) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();
                Draw(grid).Dispose();
                Item cell = grid.GetItem(1, 0);
                cell.ValueType = GridValueType.Double;
                cell.Value = 2.5;
                int doubleClicks = 0;
                cell.DoubleClick += (s, e) => doubleClicks++;
                GridEditBox box = grid.Controls.OfType<GridEditBox>().Single();
                Action doubleClick = () =>
                {
                    // OnDoubleClick is raised with EventArgs.Empty, which carries no position. The
                    // test therefore places the real cursor over (250, 21) in screen coordinates
                    // before raising it.
                    Cursor.Position = grid.PointToScreen(new Point(250, 21));
                    Raise(grid, "OnDoubleClick", EventArgs.Empty);
                };

                doubleClick();
                Assert.Equal(1, doubleClicks);
                Assert.True(box.Visible);
                // (Mono keeps a single-line TextBox at least its font's height, so only the place
                // and the width are checked.)
                Assert.Equal(new Point(200, 14), box.Location);
                Assert.Equal(100, box.Width);
                Assert.Equal((2.5).ToString(), box.Text);
                box.Text = (3.75).ToString();
                Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(3.75, cell.Value);
                Assert.False(box.Visible);

                // Text that is no number keeps the value; a read-only cell opens no box.
                doubleClick();
                box.Text = "abc";
                Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal(3.75, cell.Value);
                cell.ReadOnly = true;
                doubleClick();
                Assert.False(box.Visible);
            }
        }

        /// <summary>
        /// The form's 201 by 101 client holds a grid whose default content is 400 wide (100 + 3 ×
        /// 100) and 56 high (4 × 14). ResizeAll must stretch the last column to x 200 and the last
        /// row to y 100.
        /// </summary>
        [Fact]
        public void ResizeStylesFitZoomOrScrollTheGrid()
        {
            using (var form = new Form { ClientSize = new Size(201, 101) })
            using (var grid = new JalderiaGrid(3, 3) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();
                grid.ResizeStyle = ResizeStyle.ResizeAll;
                Draw(grid).Dispose();
                Assert.Equal(200, grid.GetColumn(2).ResizableClientRectangle.Right, 1);
                Assert.Equal(100, grid.GetRow(2).ResizableClientRectangle.Bottom, 1);

                // Content 400 wide does not fit in 201 but 56 high fits in 101, so only the
                // horizontal bar shows. The visible size loses that bar's height.
                grid.ResizeStyle = ResizeStyle.Scroll;
                Draw(grid).Dispose();
                Assert.True(grid.Controls.OfType<HScrollBar>().Single().Visible);
                Assert.Equal(new Size(201, 101 - grid.Controls.OfType<HScrollBar>().Single().Height), grid.GetSize());

                // Zoomed, a click finds the cell where it is drawn.
                form.ClientSize = new Size(801, 113);
                // The 801 by 113 client is about twice the 400 by 56 grid. A click at (700, 90)
                // therefore corresponds to (350, 45), inside cell (2, 2). Unzoomed, that point
                // would lie past the grid.
                grid.ResizeStyle = ResizeStyle.ZoomAll;
                grid.AddOverlay(new SelectGrid("select"));
                Draw(grid).Dispose();
                Mouse(grid, "OnMouseDown", 700, 90);
                Assert.Equal(new[] { grid.GetItem(2, 2) }, grid.GetItems(true));
            }
        }

        [Fact]
        public void BadIndexesAndTakenOverlayKeysAreErrors()
        {
            // Each failing call is followed by checks that the grid is unchanged: 2 columns, lines
            // up to index 2, and 4 items.
            using (var grid = new JalderiaGrid(2, 2))
            {
                Assert.Throws<JalderiaException>(() => grid.GetColumn(2));
                Assert.Throws<JalderiaException>(() => grid.GetRow(-1));
                Assert.Throws<JalderiaException>(() => grid.GetItem(0, 9));
                Assert.Throws<JalderiaException>(() => grid.GetLines(3, 0));
                var black = new Pen(Color.Black);
                Assert.Throws<JalderiaException>(() => grid.SetLine(new CellLines(black, black, black, black), 9, 9));
                Assert.Throws<JalderiaException>(() => grid.RemoveColumn(5));
                Assert.Throws<JalderiaException>(() => grid.RemoveColumn(new ColumnItem()));
                Assert.Equal(2, grid.ColumnCount);
                Assert.NotNull(grid.GetLines(2, 2).Right);
                Assert.Equal(4, grid.GetItemCount(false));

                int overlays = grid.OverlayCount;
                // The grid refuses the key "EditValue", so that key is already held by one of its
                // overlays, and the refused add leaves the count as it was. SetUp on a plain
                // Panel, which is no grid, also throws.
                Assert.Throws<JalderiaException>(() => grid.AddOverlay(new SelectGrid("EditValue")));
                Assert.Equal(overlays, grid.OverlayCount);
                Assert.Throws<JalderiaException>(() => grid.GetOverlay("none"));
                Assert.Throws<JalderiaException>(() => new SelectGrid("s").SetUp(new Panel()));
            }
        }
    }
}
