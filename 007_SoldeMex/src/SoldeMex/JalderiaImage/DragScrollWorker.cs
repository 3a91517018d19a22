/*
 * Turns a mouse drag on the JalderiaImage control into scroll bar movement. MouseDown records the
 * start point and both scroll bar values. Each MouseMove sets the bars to those recorded values
 * plus the distance from the start point, so the position follows the pointer without accumulating
 * error. Handlers are attached only through SetEvent, which runs from the Enabled and
 * ImageGripButton setters; the constructor attaches nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    //JalderiaImageにて指定ボタンのドラッグ動作をScrollBarの挙動に変換する．
    internal sealed class DragScrollWorker {

        private bool _Dragged;
        private bool _Enabled;
        /// <summary>
        /// DragScrollingの有効化・無効化を行う．
        /// </summary>
        public bool Enabled {
            get { return _Enabled; }
            set {
                _Enabled = value;
                // Unlike the ImageGripButton setter, this attaches the handlers even while the
                // grip button is None; the handlers then return early on the None check.
                SetEvent(value);
            }
        }

        private MouseButtons _ImageGripButton;
        /// <summary>
        /// ドラッグでのスクロールを行うマウスボタンを選択する．
        /// 引数にMouseButtons.Noneを指定すると，ドラッグでのスクロールは無効化される．
        /// </summary>
        public MouseButtons ImageGripButton {
            get { return _ImageGripButton; }
            set {
                _ImageGripButton = value;
                SetEvent(_ImageGripButton != MouseButtons.None && _Enabled);
            }
        }

        private JalderiaImage _JalderiaImage;
        public DragScrollWorker(JalderiaImage imageViewer) {
            _JalderiaImage = imageViewer;
            InitializeMember();
        }

        private void InitializeMember() {
            _Enabled = Default.Enabled;
            _ImageGripButton = MouseButtons.None;
        }

        private void SetEvent(bool isAdd) {
            if (_JalderiaImage != null) {
                // Removing before adding keeps repeated calls from subscribing twice; removing a
                // handler that was never added does nothing.
                _JalderiaImage.MouseDown -= new MouseEventHandler(ImageViewer_MouseDown);
                _JalderiaImage.MouseMove -= new MouseEventHandler(ImageViewer_MouseMove);
                _JalderiaImage.MouseUp -= new MouseEventHandler(ImageViewer_MouseUp);
                if (isAdd) {
                    _JalderiaImage.MouseDown += new MouseEventHandler(ImageViewer_MouseDown);
                    _JalderiaImage.MouseMove += new MouseEventHandler(ImageViewer_MouseMove);
                    _JalderiaImage.MouseUp += new MouseEventHandler(ImageViewer_MouseUp);
                }
            }
        }

        private void ImageViewer_MouseDown(object sender, MouseEventArgs e) {
            if (_JalderiaImage == null)
                return;
            // A drag starts on the configured grip button, and also on Middle or Right whatever
            // button is configured; with grip None, no button starts a drag. Example: with grip
            // Left, a Right press still starts one.
            if (!Enabled || (ImageGripButton != e.Button && e.Button != MouseButtons.Middle && e.Button != MouseButtons.Right) || ImageGripButton == MouseButtons.None)
                return;
            _Dragged = true;
            _DragPoint = e.Location;
            VScrollBar vscrollBar = _JalderiaImage.VScrollBar;
            HScrollBar hscrollBar = _JalderiaImage.HScrollBar;
            _OldVScrollBarValue = vscrollBar.Value;
            _OldHScrollBarValue = hscrollBar.Value;
        }

        private int _OldVScrollBarValue;
        private int _OldHScrollBarValue;
        private Point _DragPoint = Point.Empty;
        private void ImageViewer_MouseMove(object sender, MouseEventArgs e) {
            if (_JalderiaImage == null)
                return;
            if (!_Dragged)
                return;
            // Moves outside the control's area are ignored, but the drag stays active.
            if (0 > e.X || e.X > _JalderiaImage.Width || 0 > e.Y || e.Y > _JalderiaImage.Height)
                return;
            if (!Enabled || (ImageGripButton != e.Button && e.Button != MouseButtons.Middle && e.Button != MouseButtons.Right) || ImageGripButton == MouseButtons.None)
                return;

            ScrollWorker worker = _JalderiaImage.ScrollWorker;
            // The flag is set only for this update and is cleared in finally, even if setting a
            // scroll value throws.
            worker.EventStopper = true;
            try {
                // Start minus current point: moving the pointer down by 30 px gives yM = -30, so
                // the vertical value drops by 30 and the content moves with the pointer.
                int xM = _DragPoint.X - e.Location.X;
                int yM = _DragPoint.Y - e.Location.Y;
                Point move = new Point(xM, yM);

                VScrollBar vscrollBar = _JalderiaImage.VScrollBar;
                SetScrollValue(vscrollBar, _OldVScrollBarValue + move.Y);
                HScrollBar hscrollBar = _JalderiaImage.HScrollBar;
                SetScrollValue(hscrollBar, _OldHScrollBarValue + move.X);
                UpdateJalderiaImage();
            } finally {
                worker.EventStopper = false;
            }
        }
        
        private void ImageViewer_MouseUp(object sender, MouseEventArgs e) {
            // The drag ends on any button release, before any other check.
            _Dragged = false;
            if (_JalderiaImage == null)
                return;
            if (Enabled) {
                if (ImageGripButton == e.Button || e.Button == MouseButtons.Right || e.Button == MouseButtons.Middle) {
                    if (ImageGripButton != MouseButtons.None) {

                    }
                }
            }
        }

        private static void SetScrollValue(ScrollBar scrollBar, int value) {
            int data = value;
            // The highest value a user can reach on a WinForms scroll bar is Maximum - LargeChange
            // + 1; for example, Maximum 100 with LargeChange 10 gives 91.
            int maximum = scrollBar.Maximum - scrollBar.LargeChange + 1;
            if (maximum < value)
                data = maximum;
            else if (scrollBar.Minimum > value)
                data = scrollBar.Minimum;
            // Assigning only on change avoids raising ValueChanged for no movement.
            if (scrollBar.Value != data)
                scrollBar.Value = data;
        }

        private void UpdateJalderiaImage() {
            if (_JalderiaImage == null)
                return;
            // Invalidate followed by Update repaints at once, so the image follows the drag
            // without waiting for the message queue.
            _JalderiaImage.Invalidate();
            _JalderiaImage.Update();
        }
    }
}
