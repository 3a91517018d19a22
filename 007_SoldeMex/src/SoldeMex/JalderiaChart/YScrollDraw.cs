/*
 * Drives vertical scrolling with a scrollbar docked on the right of the chart, mirroring the
 * horizontal drawer in heights. The bar value is mirrored across its usable range, so the bar's
 * top maps to the largest offset and its bottom to the smallest. SetScroll stores the mirror of 0
 * and records each scale's base position. The value handler converts back before shifting every
 * scale's Y ShowMin and ShowMax from that base, then redraws. With StretchImage on, a resize
 * re-derives ShowMax, stretches the frame to the chart height less the stored margins, and
 * rebuilds the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldeMex.JalderiaChart
{
    internal class YScrollDraw : ScrollDraw
    {
        #region 初期化
        /// <summary>
        /// Unlike the X drawer, InitializeControl attaches the value handler at once as well as
        /// storing an equal delegate for SetScroll. SetScroll's removal takes the first one off
        /// before re-adding, so the bar ends up with a single handler.
        /// </summary>
        internal YScrollDraw(JalderiaChart chart)
            : base(chart)
        {
            // コントロールの初期化
            InitializeControl();
        }
        #endregion

        #region スクロール描画
        /// <summary>
        /// スクロール画像を引き伸ばして表示する（イベントで本メソッドを呼ばない。常にイベント内で呼ばれる）
        /// </summary>
        protected  override void DrawStretch()
        {
            // Replaces the chart frame's ViewRectangle, so everything that reads the frame
            // afterwards sees the stretched height.
            if (JalderiaChart.YScroll.StretchImage && EnabledScroll())
                JalderiaChart.Frame.ViewRectangle = GetStretchedFrame();
        }
        /// <summary>
        /// スクロール画像を引き伸ばした枠を取得
        /// </summary>
        /// <returns>引き伸ばした枠</returns>
        private Rectangle GetStretchedFrame()
        {
            // 枠を取得する
            Rectangle rect = JalderiaChart.Frame.ViewRectangle;
            // 枠を更新する
            rect.Y = JalderiaChart.YScroll.MarginTopRight;
            // Y moves to the top margin, and the height becomes the chart height minus both
            // margins, clamped to at least 1. Height 300 with margins 20 and 30 gives 250.
            rect.Height = Math.Max(1, JalderiaChart.Height - JalderiaChart.YScroll.MarginAll);
            // 枠を返す
            return rect;
        }
        #endregion

        #region コントロール
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeControl()
        {
            // スクロールバーを作成する
            ScrollBar = new VScrollBar();
            // 表示スタイル
            ScrollBar.Dock = DockStyle.Right;
            // 可視化状態
            ScrollBar.Visible = JalderiaChart.YScroll.IsAutoScroll;
            // スクロールイベント
            ScrollBar.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
            // スクロールバーを追加する
            JalderiaChart.Controls.Add(ScrollBar);
            // イベント処理（ケース毎に分類）
            _EventHandler = new EventHandler(ScrollBar_ValueChanged);
            // リサイズ
            JalderiaChart.Resize += new EventHandler(Graph_Resize);
        }
        #endregion

        #region スクロール
        /// <summary>
        /// スクロールをオートスケールで行う場合のスクロールバーを描画
        /// </summary>
        protected override void DrawScroll()
        {
            // スクロール可能かの状態を取得して、コントロールの表示状態にする
            ScrollBar.Visible = JalderiaChart.YScroll.IsAutoScroll;
            // スクロール可能の場合、スクロールバー設定する
            if (JalderiaChart.YScroll.IsAutoScroll)
                // スクロールバーを設定
                SetScroll();
        }
        /// <summary>
        /// スクロールバーの設定
        /// </summary>
        private void SetScroll()
        {
            // スクロールバーイベントを消す
            ScrollBar.ValueChanged -= _EventHandler;
            // スクロールバー描画範囲最大最小値を求める
            double showMax = 1, showMin = 0;
            // Starting at 0 and 1 keeps the range at least one view high. Scales with ShowWidth 0
            // are skipped, which avoids dividing by zero, and they get no new base position.
            foreach (JalderiaChartScale yScale in JalderiaChart.ScaleList)
            {
                // 表示幅が０の場合、次のスケールへ
                if (yScale.YScale.ShowWidth == 0)
                    continue;
                // Y最大値 / Y最小値を求める
                double scaleMax = yScale.YScale.Max;
                double scaleMin = yScale.YScale.Min;
                // 表示状態の最小値と表示幅を求める
                double scaleShowMin = yScale.YScale.ShowMin;
                double showWidth = yScale.YScale.ShowWidth;
                // Y最大値 / Y最小値の最大/最小値を求める
                double scaleShowMax = (scaleMax - scaleShowMin) / showWidth;
                // Both ends are measured in view heights relative to ShowMin. Min 0, Max 50,
                // ShowMin 10 and ShowWidth 20 give 2 and -0.5, so a 200-pixel frame yields a bar
                // from -100 to 401 with LargeChange 200.
                double scaleShowMin0 = (scaleMin - scaleShowMin) / showWidth;
                // ScaleShow最大/最小値が1/0より大きい/小さい場合更新する
                if (scaleShowMax > showMax)
                    showMax = scaleShowMax;
                // Only the widest reach over all scales is kept. YScrollExecute applies each
                // scale's own value per pixel, ShowWidth / frame height, so 20 over 200 pixels
                // moves 0.1 per step.
                if (scaleShowMin0 < showMin)
                    showMin = scaleShowMin0;
                // スケールのスクロール基準位置を設定する
                yScale.YScale.SetScroll0Position();
            }
            // スクロールバー描画範囲最小値を設定
            ScrollBar.Minimum = (int)Math.Floor(showMin * JalderiaChart.Frame.ViewRectangle.Height);
            // スクロールバー描画範囲最大値を設定 
            ScrollBar.Maximum = (int)Math.Ceiling(showMax * JalderiaChart.Frame.ViewRectangle.Height) + 1;
            // メインスクロールを現在の表示幅にする
            ScrollBar.LargeChange = JalderiaChart.Frame.ViewRectangle.Height;
            // スモールスクロールを１にする
            ScrollBar.SmallChange = 1;
            // スクロールバー値を設定（所定の値で描画する）
            ScrollBar.Value = InverseYScrollValue(0);
            // スクロールバーイベントを戻す
            ScrollBar.ValueChanged += _EventHandler;
        }
        /// <summary>
        /// 余白を設定
        /// </summary>
        protected override void SetMargin()
        {
            if (JalderiaChart.YScroll.StretchImage)
            {
                // Stores the bottom gap (chart height minus frame bottom) and the top gap for
                // GetStretchedFrame to rebuild the frame after a resize. Each assignment raises an
                // update event through XeChartScroll.
                JalderiaChart.YScroll.MarginBottomLeft = JalderiaChart.Height - JalderiaChart.Frame.ViewRectangle.Bottom;
                JalderiaChart.YScroll.MarginTopRight = JalderiaChart.Frame.ViewRectangle.Top;
            }
        }
        /// <summary>
        /// スクロールバー値を通常の値の逆値に変換する
        /// </summary>
        /// <param name="yScrollValue">スクロールバー値</param>
        /// <returns>スクロールバー値（通常値の逆値）</returns>
        private int InverseYScrollValue(int yScrollValue)
        {
            // Mirrors a value across the usable range from Minimum to Maximum - LargeChange + 1.
            // With Minimum -100, Maximum 401 and LargeChange 200, 0 maps to 102 and -100 maps to
            // 202.
            return ScrollBar.Maximum - ScrollBar.LargeChange + 1 - yScrollValue + ScrollBar.Minimum;
        }
        /// <summary>
        /// 逆値のスクロールバー値を通常の値に変換する
        /// </summary>
        /// <param name="inverseValue">スクロールバー値</param>
        /// <returns>スクロールバー値（通常値）</returns>
        private int ConvertYScrollValueFromInverseValue(int inverseValue)
        {
            // Uses the same formula as InverseYScrollValue because the mirror is its own inverse,
            // so converting 102 gives back 0.
            return ScrollBar.Maximum - ScrollBar.LargeChange + 1 - inverseValue + ScrollBar.Minimum;
        }
        /// <summary>
        /// スクロールバー操作
        /// </summary>
        /// <param name="sender">イベント送信インスタンス</param>
        /// <param name="e">イベント引数</param>
        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Mirroring back means moving the thumb toward the top raises the offset and so the
            // shown Y range, while the bottom end gives the lowest offset.
            YScrollExecute(ConvertYScrollValueFromInverseValue(ScrollBar.Value));
        }
        /// <summary>
        /// Yスクロールを実行
        /// </summary>
        /// <param name="scrollValue">スクロール値</param>
        private void YScrollExecute(int scrollValue)
        {
            // スクロールバー描画状態の最小値・最大値を更新
            foreach (JalderiaChartScale xScale in JalderiaChart.ScaleList)
            {
                // 移動値座標の大きさを考慮する
                double scrollSize = xScale.YScale.ShowWidth / JalderiaChart.Frame.ViewRectangle.Height;
                // Y範囲を更新する
                xScale.YScale.SetShowMinMax(
                    xScale.YScale.Scroll0PositionMin + scrollValue * scrollSize,
                    xScale.YScale.Scroll0PositionMax + scrollValue * scrollSize
                );
            }
            // グラフを再描
            JalderiaChart.UpdateDraw(this);
        }
        /// <summary>
        /// スタイルが引き伸ばしかつ自動スクロールの場合、リサイズ時にスクロールを再度表示する
        /// </summary>
        /// <param name="sender">イベント送信インスタンス</param>
        /// <param name="e">イベント引数</param>
        private void Graph_Resize(object sender, EventArgs e)
        {
            // 引き伸ばし設定があり、スクロールを行う場合のみ、以下の処理を行う
            if (JalderiaChart.YScroll.StretchImage && JalderiaChart.YScroll.IsAutoScroll)
            {
                // 枠に高さがある場合かつスクロール可能の場合、以下を行う
                if (JalderiaChart.Frame.ViewRectangle.Height != 0 && EnabledScroll())
                {
                    // スケールの最大値を、自動スクロールでの値に変更する
                    SetScaleMaxToAutoScroll(GetStretchedFrame());
                    // 引き伸ばしを行う
                    DrawStretch();
                    // スクロールバーを設定する
                    SetScroll();
                }
            }
        }
        /// <summary>
        /// スケールの最大値を、自動スクロールでの値に変更する
        /// </summary>
        /// <param name="frame">表示フレーム</param>
        private void SetScaleMaxToAutoScroll(Rectangle frame)
        {
            // This runs before DrawStretch in Graph_Resize, so ViewRectangle still holds the old
            // height when it is passed alongside the stretched height. Each scale's Y ShowMax is
            // replaced by the base class's value for the new height.
            foreach (JalderiaChartScale scales in JalderiaChart.ScaleList)
                scales.YScale.ShowMax = GetScaleMaxToAutoScroll(
                    scales.YScale,
                    JalderiaChart.Frame.ViewRectangle.Height,
                    frame.Height
                );
        }
        #endregion
    }
}
