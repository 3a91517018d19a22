/*
 * Shows an edit box over a body cell when the grid is double-clicked, placing and sizing it for
 * whichever of scroll, zoom or resize mode is active. SetUp attaches to the grid, adds the box as
 * a child control and subscribes handlers. TearDown removes them before the base clears the grid
 * reference. Scroll bar changes and grid resizes are forwarded to the box. Grid update events
 * either re-subscribe the handlers or hide the box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// Custom Grid上で値を編集するEditValueクラス
    /// </summary>
    public class EditValue : JalderiaGridOverlay
    {
        private GridEditBox _EditBox;

        public EditValue(string key)
            : base(key)
        {
        }

        /// <summary>
        /// Called from the base constructor, so the box exists before this class's constructor body
        /// runs. The base version is not called, and the overlay starts visible instead of taking
        /// the default.
        /// </summary>
        protected override void InitializeMember()
        {
            _Visible = true;
            _EditBox = new GridEditBox();
        }

        private void InitializeEvent()
        {
            JalderiaGrid.UpdateEvent += Recieve_UpdateEvent;
            SetEditEvent();
        }

        public override void SetUp(object parent)
        {
            // The base call comes first: it sets the JalderiaGrid property used below and throws
            // if the overlay is already attached.
            base.SetUp(parent);

            //EditBoxをCustomGridのコントロールに追加
            JalderiaGrid.Controls.Add(_EditBox);

            InitializeEvent();
        }

        public override void TearDown(object parent)
        {
            // Handlers and the box are removed while JalderiaGrid is still set; the base call at
            // the end clears it.
            JalderiaGrid.UpdateEvent -= Recieve_UpdateEvent;
            DeleteEditEvent();

            //EditBoxをCustomGridのコントロールから除去
            JalderiaGrid.Controls.Remove(_EditBox);

            base.TearDown(parent);
        }

        /// <summary>
        /// テキスト編集の描画をするイベントのセット
        /// </summary>
        private void SetEditEvent()
        {
            //テキスト編集の描画をするイベントをセットする前にイベントをデリートし重複しないようにする
            DeleteEditEvent();

            //Value値の編集を行うためのイベントの設定
            JalderiaGrid.DoubleClick += CustomGrid_DoubleClick;
            // Scrolling either bar or resizing the grid can move the edited cell.
            JalderiaGrid.hScrollBar.ValueChanged += SetValue_Event;
            JalderiaGrid.vScrollBar.ValueChanged += SetValue_Event;
            JalderiaGrid.Resize += SetValue_Event;
        }

        /// <summary>
        /// テキスト編集の描画をするイベントのデリート
        /// </summary>
        private void DeleteEditEvent()
        {
            //Value値の編集を行うためのイベントの設定
            JalderiaGrid.DoubleClick -= CustomGrid_DoubleClick;
            JalderiaGrid.hScrollBar.ValueChanged -= SetValue_Event;
            JalderiaGrid.vScrollBar.ValueChanged -= SetValue_Event;
            JalderiaGrid.Resize -= SetValue_Event;
        }

        /// <summary>
        /// アイテムのValue値を編集するためのEditBoxを描画
        /// </summary>
        /// <param name="value">編集するMemberValueCell</param>
        private void SetEditBox(Item item)
        {
            //読み取り専用の場合は編集ボックスを描画しない
            if (item.ReadOnly)
            {
                return;
            }

            //編集するアイテムのValue値をEditBoxにセットする
            _EditBox.Item = item;

            // Modes are checked in this order, so when scrolling is active the zoom and resize
            // adjustments are skipped. Each branch starts from the Location and Size left after
            // assigning Item.
            if (JalderiaGrid.IsScroll)
            {
                //CustomGridがスクロールされているかも知れないのでそのスクロールに対応するため座標を変換
                _EditBox.Location = JalderiaGrid.DrawWorker.ScrollController.PointTransformToScreenPoint(_EditBox.Location);
            }
            else if (JalderiaGrid.IsZoom)
            {
                //CustomGridがズームされているかも知れないのでそのズームに対応するため座標を変換
                RectangleF zoomRect = new RectangleF(_EditBox.Location, _EditBox.Size);
                zoomRect = JalderiaGrid.DrawWorker.ZoomController.ConvertZoomRectangle(zoomRect);
                // Point.Round rounds to the nearest pixel; for example, 10.6 becomes 11.
                _EditBox.Location = Point.Round(zoomRect.Location);
                // Location座標だけ移動したが、サイズだけが変換前のままなので、サイズをズーム結果に更新する
                _EditBox.Size = Size.Round(zoomRect.Size);

                using (Graphics g = JalderiaGrid.CreateGraphics())
                {
                    //ズーム後の編集ボックスのサイズに一番適切なフォントサイズを取得する
                    _EditBox.Font = GridUtility.GetFontFitSizeHeight(g, item.ToString(), _EditBox.Size, _EditBox.Font);
                }
            }
            else if (JalderiaGrid.IsResize)
            {
                // Resize mode takes the cell's resizable rectangle and font directly instead of
                // converting the current bounds.
                _EditBox.Bounds = Rectangle.Round(item.ResizableClientRectangle);
                _EditBox.Font = item.ResizableFont;
            }
            // Shows and focuses the box with the caret at the start and nothing selected.
            _EditBox.Visible = true;
            _EditBox.Focus();
            _EditBox.SelectionLength = 0;
            _EditBox.SelectionStart = 0;
            _EditBox.ScrollToCaret();
        }
        /// <summary>
        /// Updateイベントの受信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Recieve_UpdateEvent(object sender, UpdateEventArgs e)
        {
            // Event IDs other than these two are ignored.
            switch (e.EventID)
            {
                case EventID.InitializedCustomGrid://スタイルを切り替えたときは描画イベントを再設定
                    SetEditEvent();
                    break;
                case EventID.UpdateResizeStyle:
                    // A resize style change moves cells, so an open box is hidden instead of left
                    // in its old place.
                    EditBoxInvisible();
                    break;
            }
        }
        /// <summary>
        /// CustomGridがダブルクリックされた際のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomGrid_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is read when the handler runs and converted to client
            // coordinates. A double-click off any cell gives null, and nothing happens.
            Item item = GridUtility.GetItemUnderMouse(JalderiaGrid, JalderiaGrid.PointToClient(Control.MousePosition));
            if (item != null)
            {
                SetEditBox(item);
            }
        }
        /// <summary>
        /// スクロールの情報が更新された際に組み合わされているValue値の座標を更新するためのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetValue_Event(object sender, EventArgs e)
        {
            // Hands off to the box on every scroll or resize event subscribed in SetEditEvent.
            _EditBox.SetValueOfItem();
        }
        /// <summary>
        /// 表示しているEditBoxを非表示にする
        /// </summary>
        private void EditBoxInvisible()
        {
            _EditBox.Visible = false;
        }
    }
}
