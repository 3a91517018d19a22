using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid 
{
    /// <summary>
    /// セル罫線の線情報
    /// </summary>
    public class CellLines 
    {
        /// <summary>
        /// 上に引いていくペン
        /// </summary>
        protected Pen _Top;
        /// <summary>
        /// 左に引いていくペン
        /// </summary>
        protected Pen _Left;
        /// <summary>
        /// 下に引いていくペン
        /// </summary>
        protected Pen _Bottom;
        /// <summary>
        /// 右に引いていくペン
        /// </summary>
        protected Pen _Right;

        /// <summary>
        /// インスタンス作成
        /// </summary>
        public CellLines(Pen top, Pen left, Pen bottom, Pen right) 
        {
            // The pens are stored as given, with no copy, so the caller keeps ownership and
            // disposal of them.
            _Top = top;
            _Left = left;
            _Bottom = bottom;
            _Right = right;
        }

        /// <summary>
        /// 上に引いていくペン
        /// </summary>
        public Pen Top 
        {
            get { return _Top; }
        }

        /// <summary>
        /// 左に引いていくペン
        /// </summary>
        public Pen Left 
        {
            get { return _Left; }
        }

        /// <summary>
        /// 下に引いていくペン
        /// </summary>
        public Pen Bottom 
        {
            get { return _Bottom; }
        }

        /// <summary>
        /// 右に引いていくペン
        /// </summary>
        public Pen Right 
        {
            get { return _Right; }
        }

    }
}
