/*
 * Abstract base for the chart's scroll parts, wrapping a ScrollBar that subclasses assign. The
 * constructor subscribes to the chart's EventManager.UpdateEvent; after that, an UpdateAutoScroll
 * event calls DrawScroll and an UpdateStretchImage event calls SetMargin, both supplied by
 * subclasses. Draw calls DrawStretch only while Visible. SetScrollValue moves the bar by a
 * relative amount within the reachable range, and the protected helpers rescale a scale maximum
 * and check that the chart leaves room for scrolling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart {
    /// <summary>
    /// スクロール表示コントロールの構成要素のクラスです。
    /// </summary>
    abstract class ScrollDraw : XeChartParts {
        private ScrollBar _scrollBar;
        protected EventHandler _EventHandler;

        /// <summary>
        /// Xfwのインスタンスベースの描画メソッドです。スクロールを描画します。
        /// </summary>
        protected abstract void DrawStretch();

        /// <summary>
        /// スクロールバーに追加されているスクロール外領域塗りつぶし部分を描画するメソッドです。
        /// </summary>
        protected abstract void DrawScroll();

        /// <summary>
        /// スクロールコントロールのマージンを設定します。
        /// </summary>
        protected abstract void SetMargin();

        /// <summary>
        /// ScollBarベースのScrollDrawクラスのコンストラクタです。
        /// </summary>
        internal ScrollDraw(JalderiaChart chart)
            : base(chart) {
            // Registers for chart-wide update events, whose handler dispatches to the subclass's
            // DrawScroll and SetMargin.
            JalderiaChart.EventManager.UpdateEvent += new UpdateEventHandler(EventManager_UpdateEvent);
        }

        /// <summary>
        /// 管理されているXfwScrollDrawクラスのインスタンスが
        /// 描画対象とするScollBarコントロールを取得、設定します。
        /// </summary>
        protected ScrollBar ScrollBar {
            get {
                return _scrollBar;
            }
            set {
                _scrollBar = value;
            }
        }

        #region "イベント ハンドラ"
        public override void Draw(Graphics g) {
            if (Visible) {
                DrawStretch();
            }
        }

        /// <summary>
        /// The two event checks are independent, and any other EventID is ignored.
        /// </summary>
        private void EventManager_UpdateEvent(object sender, UpdateEventArgs e) {
            //scrollbar領域にスクロールの塗りつぶし部分を追加
            if (e.EventID == EventID.UpdateAutoScroll) {
                DrawScroll();
            }

            //スタンド、グラフコントロールのサイズ変更に伴うマージンの変更
            if (e.EventID == EventID.UpdateStretchImage) {
                SetMargin();
            }
        }
        #endregion

        #region パブリック メソッド
        #region スクロールの操作系のメソッド(スクロールバー、ボタン)
        /// <summary>
        /// スクロールバーのスクロールの位置の取得
        /// </summary>
        internal int GetScrollValue() {
            // This depends on the subclass having assigned ScrollBar first, because _scrollBar
            // starts null.
            return _scrollBar.Value;
        }

        /// <summary>
        /// スクロールバーのスクロールの位置の設定
        /// </summary>
        internal int SetScrollValue(int scrollValue) {
            // scrollValue is a delta added to the current position, not an absolute position.
            int newValue = _scrollBar.Value + scrollValue;
            // Maximum-LargeChange+1 is the highest Value a user can reach by dragging; for
            // example, with Minimum 0, Maximum 100 and LargeChange 10, a move from 85 by +10 gives
            // 95, which exceeds 91, so the move is refused entirely rather than clamped and 85 is
            // returned.
            if (newValue >= _scrollBar.Minimum && newValue <= _scrollBar.Maximum - _scrollBar.LargeChange + 1) {
                _scrollBar.Value += scrollValue;
            }
            return GetScrollValue();
        }
        #endregion
        #endregion

        #region プロテクト メソッド
        #region スクロールに関するメソッド
        /// <summary>
        /// スクロール設定の変更によってスケール値もスクロールされるようにスケールの最大値を変更する。
        /// </summary>
        protected double GetScaleMaxToAutoScroll(JalderiaChartScaleItem scaleItem, double oldRange, double newRange) {
            // ShowMin stays fixed while the visible width is scaled by newRange/oldRange; for
            // example, ShowMin 0 with ShowWidth 50 and a range going from 100 to 200 gives 100. An
            // oldRange of zero yields infinity or NaN.
            return scaleItem.ShowMin + scaleItem.ShowWidth * newRange / oldRange;
        }

        /// <summary>
        /// グラフのサイズがスクロールバー，スクロールボタンの最小描画サイズより小さくないかの確認
        /// trueなら、スクロールを実行できる
        /// falseなら、スクロールを実行できない
        /// </summary>
        protected bool EnabledScroll() {
            // Width is reduced by the X scroll margins and height by the Y scroll margins before
            // comparing with MinimumSize, and both must fit for the result to be true.
            if (JalderiaChart.Width - JalderiaChart.XScroll.MarginAll >= JalderiaChart.MinimumSize.Width) {
                if (JalderiaChart.Height - JalderiaChart.YScroll.MarginAll >= JalderiaChart.MinimumSize.Height) {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion
    }
}
