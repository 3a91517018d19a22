/*
 * Draws the X and Y axis titles next to the selected scale's tick-label area. Each title is
 * measured in its own font, then turned into a rectangle by the placement object for its
 * AxisLabelStyle, then drawn. The Y title is drawn rotated so it reads from bottom to top. An
 * exception while placing or drawing a title is caught and that title is skipped, while its using
 * block still disposes the brush.
 */
using System;
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    internal class AxisLabelDraw : XeChartParts
    {
        internal AxisLabelDraw(JalderiaChart chart) :base(chart)
        {

        }

        public override void Draw(Graphics g)
        {
            if (this.Visible)
            {
                DrawXLabel(g);
                DrawYLabel(g);
            }
        }

        #region Others
            private void DrawXLabel(Graphics g)
            {
                if(this.JalderiaChart.XLabel.AxisLabelStyle != AxisLabelStyle.None)
                {
                    using(Brush brush = this.JalderiaChart.XLabel.XeChartFont.GetBrush())
                    {
                        try
                        {
                            SizeF stringSize = g.MeasureString(this.JalderiaChart.XLabel.Label, this.JalderiaChart.XLabel.XeChartFont.Font);
                            IAxisLabelStyle axisLabelStyle = this.GetAxisLabelStyle(this.JalderiaChart.XLabel.AxisLabelStyle);
                            // The 10 is the gap between the tick-label area and the title. A style
                            // other than TopRight or BottomLeft gets null from GetAxisLabelStyle,
                            // which throws here and is caught.
                            RectangleF labelRect = axisLabelStyle.GetXScaleLabePosition(stringSize, 10);
                            g.DrawString(this.JalderiaChart.XLabel.Label, this.JalderiaChart.XLabel.XeChartFont.Font, brush, labelRect);
                        }
                        catch (Exception ex)
                        { }
                    }
                }
            }

            private void DrawYLabel(Graphics g)
            {
                if(this.JalderiaChart.YLabel.AxisLabelStyle != AxisLabelStyle.None)
                {
                    using(Brush brush = this.JalderiaChart.YLabel.XeChartFont.GetBrush())
                    {
                        try
                        {
                            SizeF stringSize = g.MeasureString(this.JalderiaChart.YLabel.Label, this.JalderiaChart.YLabel.XeChartFont.Font);
                            // Width and height are swapped because the text turns a quarter turn:
                            // a title 120 wide and 15 high fills a box 15 wide and 120 high.
                            stringSize = new SizeF(stringSize.Height, stringSize.Width);
                            IAxisLabelStyle axisLabelStyle = this.GetAxisLabelStyle(this.JalderiaChart.YLabel.AxisLabelStyle);
                            RectangleF labelRect = axisLabelStyle.GetYScaleLabePosition(stringSize, 10);
                            // At 270 degrees the text runs upward from the origin and its height
                            // extends to the right, so the box's bottom-left corner is used as the
                            // origin.
                            this.DrawRotationString(g, this.JalderiaChart.YLabel.Label, this.JalderiaChart.YLabel.XeChartFont.Font, brush, labelRect.Left, labelRect.Bottom, 270);
                        }
                        catch (Exception ex)
                        { }
                    }
                }
            }

            private void DrawRotationString(Graphics g,string stringValue,Font font,Brush brush,float translateX,float translateY,float rotationValue)
            {
                g.TranslateTransform(translateX, translateY);
                g.RotateTransform(rotationValue);
                g.DrawString(stringValue, font, brush, 0, 0);
                // The rotation and translation are undone in reverse order so the transform is
                // restored for later drawing.
                g.RotateTransform(-rotationValue);
                g.TranslateTransform(-translateX, -translateY);
            }
        #endregion
    }
}
