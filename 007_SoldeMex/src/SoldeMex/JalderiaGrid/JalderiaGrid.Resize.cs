/*
 * Sorts the rows by one column and repaints the control; a column whose SortStyle is None leaves
 * the grid unchanged.
 */
using System;
using SoldeMex.JalderiaLibrary;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// ソート関係クラス
    /// </summary>
    public partial class JalderiaGrid 
    {
        //======================================================sort=============================================================
        /// <summary>
        /// 指定した順にソートする
        /// </summary>
        /// <param name="columnItem">ソートする縦列アイテムを指定する</param>
        /// <param name="isUp">昇順ならtrue、降順ならfalseにする</param>
        public void Sort(ColumnItem columnItem, bool isUp)
        {

            //指定された縦列がソートしないものならソートしない
            if (columnItem != null && columnItem.SortStyle == SortStyle.None)
                return;

            // A null column skips the SortStyle check and is passed to the comparer as it is.
            ItemComparer<RowItem> rComparer = new ItemComparer<RowItem>(this, columnItem, isUp);
            // List.Sort is not stable, so rows that the comparer ranks equal may change their
            // relative order.
            this.Rows.Sort(rComparer);
            this.Refresh();
        }
    }
}
