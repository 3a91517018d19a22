/*
 * Holds the background brush, text brush and image used for selected cells. Each property setter
 * raises an update event carrying the new value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// 選択セルに表示される色情報のセット
    /// </summary>
    public class GridItemSelectableProperty : JalderiaUpdate, IDisposable
    {
        #region フィールド

        private Brush _BackBrush;
        private Brush _ForeBrush;
        private Image _Image;
        #endregion
        #region プロパティ
        public Brush BackBrush
        {
            get { return _BackBrush; }
            set
            {
                _BackBrush = value;
                ThrowEvent(EventID.UpdateBackBrush, value);
            }
        }
        public Brush ForeBrush
        {
            get { return _ForeBrush; }
            set
            {
                _ForeBrush = value;
                ThrowEvent(EventID.UpdateForeBrush, value);
            }
        }
        public Image Image
        {
            get { return _Image; }
            set
            {
                _Image = value;
                ThrowEvent(EventID.UpdateImage, value);
            }
        }
        #endregion
        #region コンストラクタ
        public GridItemSelectableProperty()
            : base()
        {
            InitializeMember();
        }
        #endregion
        #region コンストラクタメソッド
        private void InitializeMember()
        {
            // Defaults go through the setters, so construction already raises three update events.
            BackBrush = new SolidBrush(Default.BackBrushColor);
            ForeBrush = new SolidBrush(Default.ForeBrushColor);
            Image = Default.Image;
        }
        #endregion
        #region IDisposableメソッド
        public void Dispose()
        {
            // Brushes are disposed and then set to null through the setters, which raises update
            // events carrying null.
            if (BackBrush != null)
            {
                BackBrush.Dispose();
                BackBrush = null;
            }
            if (ForeBrush != null)
            {
                ForeBrush.Dispose();
                ForeBrush = null;
            }
        }
        #endregion
    }
}
