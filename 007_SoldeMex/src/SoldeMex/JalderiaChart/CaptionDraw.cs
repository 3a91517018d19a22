/*
 * Draws the chart caption centred horizontally at the top or bottom edge of the chart, or skips it
 * when CaptionPosition is None. The brush made from the caption font is disposed after each draw.
 */
using System.Drawing;
using System.Windows.Forms;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    internal class CaptionDraw : XeChartParts
    {
        internal CaptionDraw(JalderiaChart chart) : base(chart)
        {
        }

        public override void Draw(Graphics g)
        {
            if (this.Visible)
            {
                DrawCaption(g);
            }
        }

        #region Others
            private void DrawCaption(Graphics g)
            {
                if(this.Caption.CaptionPosition != CaptionPosition.None)
                {
                    using(Brush brush = this.Caption.XeChartFont.GetBrush())
                    {
                        g.DrawString(this.Caption.Caption, this.Caption.XeChartFont.Font, brush, GetLayoutRectangle(g));
                    }
                }
            }

            /// <summary>
            /// 関連付けられているCaption
            /// </summary>
            private XeChartCaption Caption
            {
                get { return this.JalderiaChart.Caption; }
            }

            private RectangleF GetLayoutRectangle(Graphics g)
            {
                Size stringSize = TextRenderer.MeasureText(g, this.Caption.Caption, this.Caption.XeChartFont.Font);
                // The measured width grows by twice the font's Size, truncated to an integer; a
                // Size of 12 adds 24.
                stringSize.Width += (int)(this.Caption.XeChartFont.Font.Size * 2);

                // Example: a chart 400 wide and a caption 124 wide give x = 138. Any position
                // other than Bottom keeps y at 0, the top edge.
                float x = (this.JalderiaChart.Width - stringSize.Width)/2;
                float y = 0;
                if(this.Caption.CaptionPosition == CaptionPosition.Bottom)
                {
                    y = this.JalderiaChart.Height - stringSize.Height;
                }

                return new RectangleF(x, y, stringSize.Width, stringSize.Height);
            }
        #endregion
    }
}
