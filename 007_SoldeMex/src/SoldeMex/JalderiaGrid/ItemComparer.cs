using System;
using System.Collections.Generic;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// Orders rows by the values of their cells in one column, as the column's SortStyle says.
    /// Without a column, rows go back to the order they were added in (InitialIndex). Equal values
    /// keep that order too.
    /// </summary>
    /// <typeparam name="GenericType">Row type</typeparam>
    internal class ItemComparer<GenericType> : IComparer<GenericType> where GenericType : RowItem
    {
        private JalderiaGrid _XeGrid;
        private ColumnItem _ColumnItem;
        private bool _IsUp;

        /// <param name="customGrid">Grid holding the rows</param>
        /// <param name="columnItem">Column whose values order the rows; null for InitialIndex</param>
        /// <param name="isUp">true for ascending, false for descending</param>
        public ItemComparer(JalderiaGrid customGrid, ColumnItem columnItem, bool isUp)
        {
            _XeGrid = customGrid;
            _ColumnItem = columnItem;
            _IsUp = isUp;
        }

        public int Compare(GenericType x, GenericType y)
        {
            int result = 0;
            if (_ColumnItem != null)
            {
                result = CompareValue(_XeGrid.GetItem(_ColumnItem, x), _XeGrid.GetItem(_ColumnItem, y));
            }
            else
            {
                result = x.InitialIndex.CompareTo(y.InitialIndex);
            }
            if (_IsUp == false)
            {
                result = -result;
            }
            if (result == 0)
            {
                result = x.InitialIndex.CompareTo(y.InitialIndex);
            }
            return result;
        }

        /// <summary>
        /// Compares two cells by SortStyle; a value that does not convert counts as the smallest.
        /// </summary>
        private int CompareValue(Item x, Item y)
        {
            object xValue = x == null ? null : x.Value;
            object yValue = y == null ? null : y.Value;
            switch (_ColumnItem.SortStyle)
            {
                case SortStyle.Number:
                    return ToNumber(xValue).CompareTo(ToNumber(yValue));
                case SortStyle.Date:
                    return ToDate(xValue).CompareTo(ToDate(yValue));
                case SortStyle.Character:
                    return String.Compare(Convert.ToString(xValue), Convert.ToString(yValue));
                default:
                    return 0;
            }
        }

        private static double ToNumber(object value)
        {
            try
            {
                return value == null ? double.MinValue : Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return double.MinValue;
            }
        }

        private static DateTime ToDate(object value)
        {
            try
            {
                return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }
    }
}
