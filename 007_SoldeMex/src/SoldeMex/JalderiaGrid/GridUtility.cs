using System;
using System.Collections.Generic;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// Index conversions, value text, hit tests and font fitting shared by the grid and its
    /// overlays.
    /// </summary>
    public static class GridUtility
    {
        #region Index

        /// <summary>
        /// Turns a column index into a grid index; grid index 0 is the row header line.
        /// </summary>
        public static int ConvertGridIndexFromColumnInde(int columnIndex)
        {
            return columnIndex + 1;
        }

        /// <summary>
        /// Turns a row index into a grid index; grid index 0 is the column header line.
        /// </summary>
        public static int ConvertGridIndexFromRowInde(int rowIndex)
        {
            return rowIndex + 1;
        }

        #endregion

        #region Value

        /// <summary>
        /// Gives the text of a value through its format, for example "{0:F2}".
        /// </summary>
        public static string ConvertStringFromValue(object value, GridValueType valueType, string format)
        {
            return String.Format(format, value);
        }

        #endregion

        #region Hit test

        /// <summary>
        /// Gets the intersection item under a point of the control, or null.
        /// </summary>
        public static LabelItem GetIntersectionItemUnderMouse(JalderiaGrid grid, Point point)
        {
            LabelItem item = grid.IntersectionItem;
            if (item != null && grid.ColumnVisible && grid.RowVisible && Contains(grid, item, point))
            {
                return item;
            }
            return null;
        }

        /// <summary>
        /// Gets the column header under a point of the control, or null.
        /// </summary>
        public static ColumnItem GetColumnItemUnderMouse(JalderiaGrid grid, Point point)
        {
            return GetLabelItemUnderMouse(grid, grid.Columns, grid.ColumnVisible, point);
        }

        /// <summary>
        /// Gets the row header under a point of the control, or null.
        /// </summary>
        public static RowItem GetRowItemUnderMouse(JalderiaGrid grid, Point point)
        {
            return GetLabelItemUnderMouse(grid, grid.Rows, grid.RowVisible, point);
        }

        private static GenericType GetLabelItemUnderMouse<GenericType>(JalderiaGrid grid, List<GenericType> items, bool visible, Point point) where GenericType : LabelItem
        {
            if (visible)
            {
                foreach (GenericType item in items)
                {
                    if (item.ItemVisible && Contains(grid, item, point))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the cell under a point of the control, or null.
        /// </summary>
        public static Item GetItemUnderMouse(JalderiaGrid grid, Point point)
        {
            foreach (Item item in grid.Items)
            {
                if (item.ColumnItem.ItemVisible && item.RowItem.ItemVisible && Contains(grid, item, point))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the intersection, header or cell under a point of the control, in that order, or
        /// null.
        /// </summary>
        public static GridItem GetGridItemUnderMouse(JalderiaGrid grid, Point point)
        {
            GridItem item = GetIntersectionItemUnderMouse(grid, point);
            if (item == null)
            {
                item = GetColumnItemUnderMouse(grid, point);
            }
            if (item == null)
            {
                item = GetRowItemUnderMouse(grid, point);
            }
            if (item == null)
            {
                item = GetItemUnderMouse(grid, point);
            }
            return item;
        }

        /// <summary>
        /// Whether an item, as drawn in the grid's current style, holds a point of the control.
        /// </summary>
        private static bool Contains(JalderiaGrid grid, GridItem item, Point point)
        {
            RectangleF rectangle = grid.IsResize ? item.ResizableClientRectangle : item.ClientRectangle;
            if (grid.IsZoom)
            {
                rectangle = grid.DrawWorker.ZoomController.ConvertZoomRectangle(rectangle);
            }
            return rectangle.Contains(grid.DrawWorker.ScrollController.PointTransformToGridPoint(point));
        }

        #endregion

        #region Size

        /// <summary>
        /// Measures the text of an item in its font, or in its resizable font.
        /// </summary>
        public static SizeF GetSizeString(Graphics g, GridItem item, bool isResize)
        {
            Font font = isResize ? item.ResizableFont : item.Font;
            return Utility.MeasureString(g, item.ToString(), font);
        }

        /// <summary>
        /// Gets a font of the family and style of the given one whose text fits the size.
        /// </summary>
        public static Font GetFontFitSize(Graphics g, string text, SizeF size, Font font)
        {
            return GetFontFitSize(g, text, size, font, StringFormat.GenericDefault);
        }

        public static Font GetFontFitSize(Graphics g, string text, SizeF size, Font font, StringFormat stringFormat)
        {
            return GetFontFit(g, text, size, font, stringFormat, true, true);
        }

        /// <summary>
        /// Gets a font whose text fits the height of the size.
        /// </summary>
        public static Font GetFontFitSizeHeight(Graphics g, string text, SizeF size, Font font)
        {
            return GetFontFitSizeHeight(g, text, size, font, StringFormat.GenericDefault);
        }

        public static Font GetFontFitSizeHeight(Graphics g, string text, SizeF size, Font font, StringFormat stringFormat)
        {
            return GetFontFit(g, text, size, font, stringFormat, false, true);
        }

        /// <summary>
        /// Gets a font whose text fits the width of the size.
        /// </summary>
        public static Font GetFontFitSizeWidth(Graphics g, string text, SizeF size, Font font)
        {
            return GetFontFitSizeWidth(g, text, size, font, StringFormat.GenericDefault);
        }

        public static Font GetFontFitSizeWidth(Graphics g, string text, SizeF size, Font font, StringFormat stringFormat)
        {
            return GetFontFit(g, text, size, font, stringFormat, true, false);
        }

        /// <summary>
        /// Text size grows with the font size, so the font is scaled by the ratio of the size to
        /// the measured text (with its margin). The given font is returned when it already fits
        /// within a tenth of a point; it is never disposed here, since callers may still hold it.
        /// </summary>
        private static Font GetFontFit(Graphics g, string text, SizeF size, Font font, StringFormat stringFormat, bool isWidth, bool isHeight)
        {
            // A single line is measured, so an empty text still has its line height.
            SizeF stringSize = g.MeasureString(String.IsNullOrEmpty(text) ? " " : text, font, PointF.Empty, stringFormat);
            float rate = float.MaxValue;
            if (isWidth && stringSize.Width > 0)
            {
                rate = Math.Min(rate, size.Width / (stringSize.Width * Constant.STRING_SIZE_MARGIN_RATE));
            }
            if (isHeight && stringSize.Height > 0)
            {
                rate = Math.Min(rate, size.Height / (stringSize.Height * Constant.STRING_SIZE_MARGIN_RATE));
            }
            if (rate == float.MaxValue)
            {
                return font;
            }
            float emSize = Math.Max(1f, font.Size * rate);
            if (Math.Abs(emSize - font.Size) < 0.1f)
            {
                return font;
            }
            return new Font(font.FontFamily, emSize, font.Style, font.Unit);
        }

        #endregion
    }
}
