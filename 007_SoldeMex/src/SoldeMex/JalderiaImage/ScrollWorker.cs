/*
 * Drives panning of a JalderiaImage in the auto-scroll view style through its horizontal and
 * vertical scroll bars. SetScrollBar sets both bar ranges to twice the viewer size after
 * ConvertOriginalCoordinate. It also rescales the bar values so the content under the mouse
 * pointer stays put when that size changes, and returns a translation matrix built from those
 * values. SetScrollValue instead centres the bars on a given point. The ValueChanged handlers are
 * detached while ranges and values are set; once attached, any value change repaints the image at
 * once unless EventStopper is set. UpdateScrollbarVisible shows each bar only while the pointer is
 * near that bar's edge of the client area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// 画像をスクロールさせるクラス
    /// </summary>
    internal sealed class ScrollWorker
    {
        /// <summary>
        /// ラージチェンジのデフォルト値。
        /// </summary>
        private const int DEFAULT_LARGE_CHANGE = 1;

        /// <summary>
        /// スクロール領域にマウスポインタ大よそ何個分の幅をとるか
        /// </summary>
        private const int SCROLLBAR_HIT_MARGIN_MAG = 4;

        /// <summary>
        /// イメージビューワ
        /// </summary>
        private JalderiaImage _JalderiaImage;
        /// <summary>
        /// マトリクス
        /// </summary>
        private Matrix _Matrix;
        /// <summary>
        /// 前のイメージ値
        /// </summary>
        private Size _PreviousImageSize;
        /// <summary>
        /// イベントを止めたいときはtrueを入れる
        /// </summary>
        private bool _EventStopper = false;

        /// <summary>
        /// The last hover result from UpdateScrollbarVisible for each bar. A bar is reported as
        /// visible only in the auto-scroll view style.
        /// </summary>
        private bool _isScrollVisibleH = false;
        private bool _isScrollVisibleV = false;

        /// <summary>
        /// 水平方向スクロールバー
        /// </summary>
        private HScrollBar hScrollBar { get { return _JalderiaImage.HScrollBar; } }
        /// <summary>
        /// 垂直方向スクロールバー
        /// </summary>
        private VScrollBar vScrollBar { get { return _JalderiaImage.VScrollBar; } }
        /// <summary>
        /// マトリックス
        /// </summary>
        internal Matrix Matrix { get { return _Matrix; } }
        /// <summary>
        /// イベントを止めたいときはtrueを入れる
        /// </summary>
        internal bool EventStopper
        {
            get { return _EventStopper; }
            set { _EventStopper = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imageViewer"></param>
        internal ScrollWorker(JalderiaImage imageViewer)
        {
            _JalderiaImage = imageViewer;
            // The same Matrix instance is reset and reused on every SetScrollBar call and exposed
            // through Matrix, so holders of it see later changes.
            _Matrix = new Matrix();
        }

        /// <summary>
        /// スクロールバーイベントを初期化する。
        /// </summary>
        private void InitializeEvent()
        {
            // Both callers run TeadownEvent first, so each call leaves exactly one subscription
            // per bar. A new delegate for the same method compares equal to the one added earlier,
            // which is what lets TeadownEvent remove it.
            hScrollBar.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
            vScrollBar.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
        }

        /// <summary>
        /// スクロールバーイベントを破棄
        /// </summary>
        private void TeadownEvent()
        {
            hScrollBar.ValueChanged -= new EventHandler(ScrollBar_ValueChanged);
            vScrollBar.ValueChanged -= new EventHandler(ScrollBar_ValueChanged);
        }

        /// <summary>
        /// スクロールバーをセットする
        /// </summary>
        internal Matrix SetScrollBar(Point mousePoint)
        {
            // The matrix is rebuilt from scratch on each call. The handlers are removed so that
            // the range and value changes below do not each trigger a repaint.
            ResetTransform();
            TeadownEvent();

            Size viewerSize = _JalderiaImage.Viewer.Size;
            // This size is one less than the viewer size on each axis; converted and then doubled,
            // it sets the scroll range. If the converted size is 300 by 200, the bars span
            // -600..600 and -400..400.
            Size origin = new Size(viewerSize.Width - 1, _JalderiaImage.Viewer.Size.Height - 1);

            //サイズをoriginに変換
            Size convertSize = _JalderiaImage.ConvertOriginalCoordinate(origin);
            //ビューワに対しての倍率
            Size magnification = new Size(convertSize.Width * 2, convertSize.Height * 2);

            // The range update is skipped when the viewer or its converted size is empty, or when
            // the doubled size has a zero side. In that case the bars and the stored previous size
            // keep their old values.
            bool isValidSize = !convertSize.IsEmpty && !_JalderiaImage.Viewer.Size.IsEmpty && magnification.Width != 0 && 0 != magnification.Height;
            if (isValidSize)
            {
                Rectangle rect = _JalderiaImage.ClientRectangle;
                // This is the negated centre of the client rectangle, so the Offset below turns
                // the client mouse point into an offset from the centre. For an 800 by 600 client
                // area at the origin, a pointer at (500, 200) becomes (100, -100).
                Point _CenterPoint = new Point(-(rect.X + rect.Width / 2), -(rect.Y + rect.Height / 2));
                Point mousePointFromCenter = mousePoint;
                mousePointFromCenter.Offset(_CenterPoint);
                SetHScrollParameter(magnification, _PreviousImageSize, mousePointFromCenter);
                SetVScrollParameter(magnification, _PreviousImageSize, mousePointFromCenter);
            }

            // Only in the auto-scroll style are the handlers reattached and the bar values turned
            // into a translation. In any other style the returned matrix stays the identity and
            // the handlers remain detached.
            if (_JalderiaImage.ViewStyle == ViewStyle.ST_AutoScroll)
            {
                InitializeEvent();
                // Bar values are negated, so scrolling right or down moves the content the other
                // way. With the LargeChange of 1 set by this class, LargeChange / 2 is 0 in
                // integer division, so the shift is just minus Value, converted through
                // ConvertCoordinate.
                int hvalue = -(hScrollBar.Value - hScrollBar.LargeChange / 2);
                int vvalue = -(vScrollBar.Value - vScrollBar.LargeChange / 2);
                Point p = _JalderiaImage.ConvertCoordinate(new Point(hvalue, vvalue));
                _Matrix.Translate(p.X, p.Y);
            }

            if (isValidSize)
            {
                // This is stored only for a valid size, so the next rescale divides by the last
                // range actually applied to the bars.
                _PreviousImageSize = magnification;
            }
            return _Matrix;
        }

        /// <summary>
        /// 各イベントで呼び出し、変換行列作成
        /// </summary>
        internal void ResetTransform()
        {
            _Matrix.Reset();
        }

        /// <summary>
        /// Returns the last hover result only in the auto-scroll style; any other style reports the
        /// bar as hidden.
        /// </summary>
        private bool CheckHScrollVisible()
        {
            if (_JalderiaImage.ViewStyle != ViewStyle.ST_AutoScroll)
            {
                return false;
            }
            return _isScrollVisibleH;
        }

        private bool CheckVScrollVisible()
        {
            if (_JalderiaImage.ViewStyle != ViewStyle.ST_AutoScroll)
            {
                return false;
            }
            return _isScrollVisibleV;
        }

        internal void CheckHVScrollVisible(out bool hScrollBarVisible, out bool vScrollBarVisible)
        {
            hScrollBarVisible = CheckHScrollVisible();
            vScrollBarVisible = CheckVScrollVisible();
        }

        /// <summary>
        /// Recomputes each bar's visibility from the pointer position, or hides both bars when
        /// isPointEnabled is false. The image is repainted only when either visibility actually
        /// changed.
        /// </summary>
        public void UpdateScrollbarVisible(Point clientMousePoint, bool isPointEnabled)
        {
            bool isScrollVisibleH = false;
            if (isPointEnabled)
            {
                isScrollVisibleH = IsPointOverScrollbar(_JalderiaImage.HScrollBar, clientMousePoint);
            }

            bool isScrollVisibleV = false;
            if (isPointEnabled)
            {
                isScrollVisibleV = IsPointOverScrollbar(_JalderiaImage.VScrollBar, clientMousePoint);
            }

            bool valueChanged = _isScrollVisibleH != isScrollVisibleH || _isScrollVisibleV != isScrollVisibleV;

            _isScrollVisibleH = isScrollVisibleH;
            _isScrollVisibleV = isScrollVisibleV;

            hScrollBar.Visible = this._isScrollVisibleH;
            vScrollBar.Visible = this._isScrollVisibleV;

            if (valueChanged)
            {
                _JalderiaImage.Invalidate();
            }
        }

        /// <summary>
        /// The hit area is a strip along the right edge for the vertical bar, or along the bottom
        /// edge for the horizontal one, SCROLLBAR_HIT_MARGIN_MAG times the bar's thickness. With a
        /// 17-pixel bar in a 500-pixel-wide client area, the vertical strip covers X 432 to 499.
        /// Rectangle.Contains excludes the right and bottom edges.
        /// </summary>
        private bool IsPointOverScrollbar(ScrollBar scrollbar, Point clientMousePoint)
        {
            bool isVScroll = scrollbar is VScrollBar;

            Rectangle clientRectangle = _JalderiaImage.ClientRectangle;

            Rectangle areaRectangle = default(Rectangle);

            int scrollbarMargin = 0;
            if (isVScroll)
            {
                scrollbarMargin = scrollbar.Width * SCROLLBAR_HIT_MARGIN_MAG;
                areaRectangle.X = clientRectangle.Width - scrollbarMargin;
                areaRectangle.Y = 0;
                areaRectangle.Width = scrollbarMargin;
                areaRectangle.Height = clientRectangle.Height;
            }
            else
            {
                scrollbarMargin = scrollbar.Height * SCROLLBAR_HIT_MARGIN_MAG;
                areaRectangle.X = 0;
                areaRectangle.Y = clientRectangle.Height - scrollbarMargin;
                areaRectangle.Width = clientRectangle.Width;
                areaRectangle.Height = scrollbarMargin;
            }

            bool inRange = areaRectangle.Contains(clientMousePoint);

            return inRange;
        }

        /// <summary>
        /// 必要に応じて水平スクロールバーのパラメータを設定する。
        /// </summary>
        /// <param name="viewerSize">ビューワに対しての倍率</param>
        /// <param name="previousSize">前回のサイズ</param>
        /// <param name="mousePoint">中心からのマウスポインタ</param>
        private void SetHScrollParameter(Size viewerSize, Size previousSize, Point mousePoint)
        {
            //最小倍率
            int small = (int)Math.Ceiling(_JalderiaImage.ZoomRateWidth);

            //大きく動くはスクロールデータ１つ分
            int large = DEFAULT_LARGE_CHANGE;

            // The range is symmetric around zero, from minus to plus the doubled converted width.
            // SmallChange is the horizontal zoom rate rounded up, so 2.3 gives 3.
            int maximun = viewerSize.Width;
            int minimum = -maximun;

            // previousSize.Width is the range applied on the last valid call, which
            // SetScrollBarParameter uses to rescale the current value.
            SetScrollBarParameter(hScrollBar, minimum, maximun, small, large, mousePoint.X, previousSize.Width, 0);
        }

        /// <summary>
        /// 必要に応じて垂直スクロールバーのパラメータを設定する。
        /// </summary>
        /// <param name="viewerSize">ビューワに対しての倍率</param>
        /// <param name="previousSize">前回のサイズ</param>
        /// <param name="mousePoint">中心からのマウスポインタ</param>
        private void SetVScrollParameter(Size viewerSize, Size previousSize, Point mousePoint)
        {
            //最小倍率
            int small = (int)Math.Ceiling(_JalderiaImage.ZoomRateHeight);

            //大きく動くはスクロールデータ１つ分
            int large = DEFAULT_LARGE_CHANGE;

            // Same as the horizontal case, using the height and the vertical zoom rate.
            int maximun = viewerSize.Height;
            int minimum = -maximun;

            SetScrollBarParameter(vScrollBar, minimum, maximun, small, large, mousePoint.Y, previousSize.Height, 0);
        }

        /// <summary>
        /// 各スクロールバーにて最小値、最大値、大・小変化量、現在値を新しい値をセットする。
        /// また、設定した時に現在値が変更となった際、スクロールにイベントが発生する。
        /// イベント発生を抑止する場合、本メソッド呼び出し前に
        /// ハンドラのバックアップ管理を行うこと。
        /// </summary>
        /// <param name="scrollBar">スクロールバー</param>
        /// <param name="minimum">新しい最小値</param>
        /// <param name="maximum">新しい最大値</param>
        /// <param name="small">新しい小変化量</param>
        /// <param name="large">新しい大変化量</param>
        /// <param name="mousePoint">マウスポインタ</param>
        /// <param name="previousMax">前回の最大値</param>
        /// <param name="previousMin">前回の最小値</param>
        private void SetScrollBarParameter(ScrollBar scrollBar, int minimum, int maximum, int small,
            int large, int mousePoint, int previousMax, int previousMin)
        {
            // Starts from the bar's current value, which is recomputed only when the range or
            // change amounts differ from what the bar already has.
            int value = scrollBar.Value;
            bool calced = false;
            // SmallChange and LargeChange are capped at the new maximum.
            if (small > maximum)
            {
                small = maximum;
            }
            if (large > maximum)
            {
                large = maximum;
            }
            if (scrollBar.Minimum != minimum ||
                scrollBar.Maximum != maximum ||
                scrollBar.SmallChange != small ||
                scrollBar.LargeChange != large)
            {
                // Rescales the value so the content under the pointer stays in place. The pointer
                // offset plus the value is scaled by the ratio of the new maximum to the previous
                // one, then the pointer offset is subtracted. Example: value 50, pointer 20,
                // previous maximum 400 and new maximum 800 give (50 + 20) / 400 * 800 - 20 = 120.
                // With no previous maximum, the value is unchanged.
                if (minimum != maximum)
                {
                    float rt = Convert.ToSingle(mousePoint + value);
                    if (previousMax != 0)
                    {
                        rt /= previousMax;
                        rt *= maximum;
                    }
                    rt -= mousePoint;
                    // Convert.ToInt32 rounds a float to the nearest integer, with exact halves
                    // going to the even neighbour.
                    value = Convert.ToInt32(rt);
                    calced = true;
                }
            }
            // Each property is written only when it differs, so a bar whose settings are unchanged
            // sees no property writes.
            if (scrollBar.Minimum != minimum)
            {
                scrollBar.Minimum = minimum;
            }
            if (scrollBar.Maximum != maximum)
            {
                scrollBar.Maximum = maximum;
            }
            if (scrollBar.SmallChange != small)
            {
                scrollBar.SmallChange = small;
            }
            if (scrollBar.LargeChange != large)
            {
                scrollBar.LargeChange = large;
            }
            if (calced)
            {
                // The highest reachable value of a WinForms ScrollBar is Maximum + 1 -
                // LargeChange, which with LargeChange 1 is Maximum itself. The recomputed value is
                // clamped into range before it is assigned, since an out-of-range Value throws.
                int limit = scrollBar.Maximum + 1 - scrollBar.LargeChange;
                if (value > limit)
                {
                    value = limit;
                }
                else if (value < scrollBar.Minimum)
                {
                    value = scrollBar.Minimum;
                }
            }
            // Assigning a different value raises ValueChanged; SetScrollBar has detached its
            // handler beforehand.
            if (scrollBar.Value != value)
            {
                scrollBar.Value = value;
            }
        }

        /// <summary>
        /// スクロールバーの値変更時イベント処理。
        /// 再描画を行う。
        /// </summary>
        /// <param name="sender">呼び出しもと</param>
        /// <param name="e">イベントデータ</param>
        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // EventStopper lets callers change bar values without a repaint. Otherwise, Invalidate
            // followed by Update repaints the image before this handler returns.
            if (EventStopper)
            {
                return;
            }
            _JalderiaImage.Invalidate();
            _JalderiaImage.Update();
        }
        /// <summary>
        /// Centres both bars on centerPoint, clamping each value into its bar's range. It records
        /// the new range as the previous size for the next rescale in SetScrollBar, and reattaches
        /// the ValueChanged handlers whatever the view style.
        /// </summary>
        public void SetScrollValue(Point centerPoint)
        {
            TeadownEvent();

            Size viewerSize = _JalderiaImage.Viewer.Size;
            Size origin = new Size(viewerSize.Width - 1, _JalderiaImage.Viewer.Size.Height - 1);
            

            //サイズをoriginに変換
            Size convertSize = _JalderiaImage.ConvertOriginalCoordinate(origin);
            CheckHScrollVisible();
            CheckVScrollVisible();
            
            //ビューワに対しての倍率
            Size magnification = new Size(convertSize.Width * 2, convertSize.Height * 2);

            // Maximum is set before Minimum because Minimum is derived from the new Maximum.
            // Example: a doubled converted width of 600 gives a range of -600..600, and a
            // centerPoint X of 700 is clamped to 600.
            hScrollBar.SmallChange = (int)Math.Ceiling(_JalderiaImage.ZoomRateWidth);
            hScrollBar.LargeChange = DEFAULT_LARGE_CHANGE;
            hScrollBar.Maximum = magnification.Width;
            hScrollBar.Minimum = -hScrollBar.Maximum;

            int hValue = centerPoint.X - (hScrollBar.LargeChange / 2);
            int maximumRange = 1 + hScrollBar.Maximum - hScrollBar.LargeChange;
            if (hValue < hScrollBar.Minimum)
            {
                hValue = hScrollBar.Minimum;
            }
            else if (hValue > maximumRange)
            {
                hValue = maximumRange;
            }
            if (hScrollBar.Value != hValue)
            {
                hScrollBar.Value = hValue;
            }

            vScrollBar.SmallChange = (int)Math.Ceiling(_JalderiaImage.ZoomRateHeight);
            vScrollBar.LargeChange = DEFAULT_LARGE_CHANGE;
            vScrollBar.Maximum = magnification.Height;
            vScrollBar.Minimum = -vScrollBar.Maximum;

            // The vertical value is clamped the same way, between Minimum and Maximum + 1 -
            // LargeChange.
            int vValue = centerPoint.Y - (vScrollBar.LargeChange / 2);
            int maximumVRange = 1 + vScrollBar.Maximum - vScrollBar.LargeChange;
            if (vValue < vScrollBar.Minimum)
            {
                vValue = vScrollBar.Minimum;
            }
            else if (vValue > maximumVRange)
            {
                vValue = maximumVRange;
            }
            if (vScrollBar.Value != vValue)
            {
                vScrollBar.Value = vValue;
            }

            _PreviousImageSize = magnification;

            // The handlers are reattached last, so none of the assignments above triggered a
            // repaint.
            InitializeEvent();
        }
    }
}
