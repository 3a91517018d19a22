/*
 * Draws the chart's X and Y axis lines, each with its own axis pen. Draw checks this part's
 * Visible flag first, then each axis's own Visible flag. Each line runs from the pixel point for
 * viewport position 0 to the point for position 1, both computed by the base class's
 * GetXAxisPosition and GetYAxisPosition. A JalderiaException from those lookups is rewrapped with
 * an error code naming the axis and the end. The draw method then catches every exception, so a
 * failing axis is left undrawn and the other axis is still drawn.
 */
using System;
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    internal class AxisDraw : XeChartParts
    {
        internal AxisDraw(JalderiaChart chart) :base(chart)
        {

        }

        public override void Draw(Graphics g)
        {
            if (this.Visible)
            {
                // X is drawn before Y, so where the two lines cross, the Y axis is painted on top.
                DrawXAxis(g);
                DrawYAxis(g);
            }
        }

        #region Others
            private void DrawXAxis(Graphics g)
            {
                if (this.JalderiaChart.XAxis.Visible)
                {
                    try
                    {
                        // Both endpoints are computed before DrawLine runs, so if either lookup
                        // throws, nothing is drawn for this axis.
                        g.DrawLine(this.JalderiaChart.XAxis.Pen, GetXAxisStartPosition(), GetXAxisEndPosition());
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            private void DrawYAxis(Graphics g)
            {
                if (this.JalderiaChart.YAxis.Visible)
                {
                    try
                    {
                        g.DrawLine(this.JalderiaChart.YAxis.Pen, GetYAxisStartPosition(), GetYAxisEndPosition());
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            private PointF GetXAxisStartPosition()
            {
                try
                {
                    // Position 0 is the left end of the X axis. Its height comes from the selected
                    // Y scale's intersection.
                    return GetXAxisPosition(0);

                }
                catch (JalderiaException ex)
                {
                    throw new JalderiaException(ErrorInformation.ErrorGetStartPointOfXAxis, ex);
                }
            }

            private PointF GetXAxisEndPosition()
            {
                try
                {
                    return GetXAxisPosition(1);

                }
                catch (JalderiaException ex)
                {
                    throw new JalderiaException(ErrorInformation.ErrorGetEndPointOfXAxis, ex);
                }
            }

            private PointF GetYAxisStartPosition()
            {
                try
                {
                    return GetYAxisPosition(0);

                }
                catch (JalderiaException ex)
                {
                    throw new JalderiaException(ErrorInformation.ErrorGetStartPointOfYAxis, ex);
                }
            }

            private PointF GetYAxisEndPosition()
            {
                try
                {
                    return GetYAxisPosition(1);

                }
                catch (JalderiaException ex)
                {
                    throw new JalderiaException(ErrorInformation.ErrorGetEndPointOfYAxis, ex);
                }
            }            
        #endregion
    }
}
