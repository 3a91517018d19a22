/*
 * Routes the grid's Click and DoubleClick to the grid item under the mouse, subscribing in the
 * constructor and unsubscribing in Dispose.
 */
using System;
using System.Windows.Forms;

namespace SoldeMex.JalderiaGrid
{
    internal class EventManager : IDisposable
    {
        private JalderiaGrid _XeGrid;

        internal EventManager(JalderiaGrid customGrid)
        {
            _XeGrid = customGrid;

            InitializeEvent();
        }

        /// <summary>
        /// イベントの設定
        /// </summary>
        private void InitializeEvent()
        {
            _XeGrid.Click += CustomGrid_Click;
            _XeGrid.DoubleClick += CustomGrid_DoubleClick;
        }

        /// <summary>
        /// CustomGridがクリックされた際のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomGrid_Click(object sender, EventArgs e)
        {
            // Uses the cursor position at handling time, converted to client coordinates. With no
            // item under it the click is dropped; otherwise the item is passed as its own sender.
            GridItem item = GridUtility.GetGridItemUnderMouse(_XeGrid, _XeGrid.PointToClient(Control.MousePosition));
            if (item != null)
            {
                item.OnClick(item, e);
            }
        }

        /// <summary>
        /// CustomGridがダブルクリックされた際のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomGrid_DoubleClick(object sender, EventArgs e)
        {
            GridItem item = GridUtility.GetGridItemUnderMouse(_XeGrid, _XeGrid.PointToClient(Control.MousePosition));
            if (item != null)
            {
                item.OnDoubleClick(item, e);
            }
        }

        public void Dispose()
        {
            // The null check makes a second Dispose do nothing.
            if (_XeGrid != null)
            {
                _XeGrid.Click -= CustomGrid_Click;
                _XeGrid.DoubleClick -= CustomGrid_DoubleClick;

                _XeGrid = null;
            }
        }
    }
}
