/*
 * Drives horizontal scrolling with a scrollbar docked at the bottom of the chart. SetScroll sizes
 * the bar from how far every scale's X data reaches beyond the current view and records each
 * scale's base position. XScrollExecute later shifts every scale's ShowMin and ShowMax from that
 * base by the bar value converted to data units, then redraws. With StretchImage on, resizing the
 * chart re-derives ShowMax for the new width, widens the frame to the chart width less the stored
 * margins, and rebuilds the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldeMex.JalderiaChart
{
    internal class XScrollDraw : ScrollDraw
    {
        #region 初期化
        internal XScrollDraw(JalderiaChart chart)
            : base(chart)
        {
            // The bar is created, docked and added here, but its value handler is only stored. It
            // is first attached in SetScroll, so moving the bar has no effect until SetScroll has
            // run.
            InitializeControl();
        }
        #endregion

        #region スクロール描画
        /// <summary>
        /// スクロール画像を引き伸ばして表示する（イベントで本メソッドを呼ばない。常にイベント内で呼ばれる）
        /// </summary>
        protected override void DrawStretch()
        {
            // Replaces the chart frame's ViewRectangle, so everything that reads the frame
            // afterwards sees the stretched width.
            if (JalderiaChart.XScroll.StretchImage && EnabledScroll())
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
            rect.X = JalderiaChart.XScroll.MarginBottomLeft;
            // X moves to the left margin, and the width becomes the chart width minus both
            // margins, clamped to at least 1. Width 500 with margins 40 and 20 gives 440, while
            // width 50 gives 1.
            rect.Width = Math.Max(1, JalderiaChart.Width - JalderiaChart.XScroll.MarginAll);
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
            ScrollBar = new HScrollBar();
            // 表示スタイル
            ScrollBar.Dock = DockStyle.Bottom;
            // 可視化状態
            ScrollBar.Visible = JalderiaChart.XScroll.IsAutoScroll;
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
            ScrollBar.Visible = JalderiaChart.XScroll.IsAutoScroll;
            // スクロール可能の場合、スクロールバー設定する
            if (JalderiaChart.XScroll.IsAutoScroll)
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
            // Starting from 0 and 1 keeps the bar range at least one view wide, and each scale can
            // only push it outward. Scales with ShowWidth 0 are skipped, which avoids dividing by
            // zero, and they get no new base position.
            foreach (JalderiaChartScale xScale in JalderiaChart.ScaleList)
            {
                // 表示幅が０の場合、次のスケールへ
                if (xScale.XScale.ShowWidth == 0)
                    continue;
                // X最大値/ X最小値を求める
                double scaleMax = xScale.XScale.Max;
                double scaleMin = xScale.XScale.Min;
                // 表示状態の最小値と表示幅を求める
                double scaleShowMin = xScale.XScale.ShowMin;
                double showWidth = xScale.XScale.ShowWidth;
                // X最大値 / X最小値の最大/最小値を求める
                double scaleShowMax = (scaleMax - scaleShowMin) / showWidth;
                // Both ends are measured in view widths relative to ShowMin. Min 0, Max 300,
                // ShowMin 100 and ShowWidth 100 give 2 and -1, so a 400-pixel frame yields a bar
                // from -400 to 801 with LargeChange 400, where value 0 is the current view.
                double scaleShowMin0 = (scaleMin - scaleShowMin) / showWidth;
                // ScaleShow最大/最小値が1/0より大きい/小さい場合更新する
                if (scaleShowMax > showMax)
                    showMax = scaleShowMax;
                // Only the widest reach over all scales is kept, so one bar serves every scale.
                // XScrollExecute applies each scale's own value per pixel, ShowWidth / frame
                // width, so 100 over 400 pixels moves 0.25 per step.
                if (scaleShowMin0 < showMin)
                    showMin = scaleShowMin0;
                // スケールのスクロール基準位置を設定する
                xScale.XScale.SetScroll0Position();
            }
            // スクロールバー描画範囲最小値を設定
            ScrollBar.Minimum = (int)Math.Floor(showMin * JalderiaChart.Frame.ViewRectangle.Width);
            // スクロールバー描画範囲最大値を設定 
            ScrollBar.Maximum = (int)Math.Ceiling(showMax * JalderiaChart.Frame.ViewRectangle.Width) + 1;
            // メインスクロールを現在の表示幅にする
            ScrollBar.LargeChange = JalderiaChart.Frame.ViewRectangle.Width;
            // スモールスクロールを１にする
            ScrollBar.SmallChange = 1;
            // スクロールバー値を設定（所定の値で描画する）
            ScrollBar.Value = 0;
            // スクロールバーイベントを戻す
            ScrollBar.ValueChanged += _EventHandler;
        }
        /// <summary>
        /// 余白を設定
        /// </summary>
        protected override void SetMargin()
        {
            // In stretch mode only, the current left and right gaps between frame and control are
            // stored for GetStretchedFrame to rebuild the frame after a resize. Each assignment
            // raises an update event through XeChartScroll.
            if (JalderiaChart.XScroll.StretchImage)
            {
                JalderiaChart.XScroll.MarginTopRight = JalderiaChart.Width - JalderiaChart.Frame.ViewRectangle.Right;
                JalderiaChart.XScroll.MarginBottomLeft = JalderiaChart.Frame.ViewRectangle.Left;
            }
        }
        /// <summary>
        /// スクロールバー操作
        /// </summary>
        /// <param name="sender">イベント送信インスタンス</param>
        /// <param name="e">イベント引数</param>
        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // The raw bar value is used directly as a pixel offset from the base position that
            // SetScroll recorded.
            XScrollExecute(ScrollBar.Value);
        }
        /// <summary>
        /// Xスクロールを実行
        /// </summary>
        /// <param name="scrollValue">スクロール値</param>
        private void XScrollExecute(int scrollValue)
        {
            // スクロールバー描画状態の最小値・最大値を更新
            foreach (JalderiaChartScale xScale in JalderiaChart.ScaleList)
            {
                // 移動値座標の大きさを考慮する
                double scrollSize = xScale.XScale.ShowWidth / JalderiaChart.Frame.ViewRectangle.Width;
                // X範囲を更新する
                xScale.XScale.SetShowMinMax(
                    xScale.XScale.Scroll0PositionMin + scrollValue * scrollSize,
                    xScale.XScale.Scroll0PositionMax + scrollValue * scrollSize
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
            if (JalderiaChart.XScroll.StretchImage && JalderiaChart.XScroll.IsAutoScroll)
            {
                // 枠に幅がある場合かつスクロール可能の場合、以下を行う
                if (JalderiaChart.Frame.ViewRectangle.Width != 0 && EnabledScroll())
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
            // width when it is passed alongside the stretched width. Each scale's X ShowMax is
            // replaced by the base class's value for the new width.
            foreach (JalderiaChartScale scales in JalderiaChart.ScaleList)
                scales.XScale.ShowMax = GetScaleMaxToAutoScroll(
                    scales.XScale,
                    JalderiaChart.Frame.ViewRectangle.Width,
                    frame.Width
                );
        }
        #endregion
    }
}
