/*
 * Paints the plot area: Draw fills the frame's view rectangle with the frame background and then,
 * if the frame itself is visible, outlines it with the frame pen, so the border lies over the
 * fill.
 */
using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// チャートの論理領域を描画する
    /// </summary>
    class FrameDraw : XeChartParts
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chart"></param>
        internal FrameDraw(JalderiaChart chart) : base(chart)
        {
        }

        /// <summary>
        /// 波形表示エリアの描画を行う
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // This is the part's own visibility; Frame.Visible separately controls only the
            // outline.
            if (Visible == false)
            {
                return;
            }

            DrawBackground(g);
            DrawFrame(g);
        }

        /// <summary>
        /// 波形表示エリアを背景色で塗りつぶす
        /// </summary>
        /// <param name="g">Graphics オブジェクト</param>
        private void DrawBackground(Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(Frame.Background))
            {
                g.FillRectangle(brush, Frame.ViewRectangle);
            }
        }

        /// <summary>
        /// 波形表示エリアの外枠線を描画する
        /// </summary>
        /// <param name="g">Graphics オブジェクト</param>
        private void DrawFrame(Graphics g)
        {
            if (Frame.Visible)
            {
                // DrawRectangle covers one pixel more than the given width and height, so
                // subtracting 1 keeps the outline inside ViewRectangle.
                g.DrawRectangle(Frame.Pen, Frame.ViewRectangle.X, Frame.ViewRectangle.Y,
                    Frame.ViewRectangle.Width-1, Frame.ViewRectangle.Height-1);
            }
        }

        /// <summary>
        /// チャートフレームを取得
        /// </summary>
        private XeChartFrame Frame
        {
            get
            {
                return JalderiaChart.Frame;
            }
        }
    }
}
