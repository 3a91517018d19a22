/*
 * Two placement strategies used by AxisLabelDraw turn a measured title size and a gap into the
 * rectangle where an axis title goes. Both start from the frame's view rectangle, combined through
 * AddRectangle with the selected X or Y scale's ScaleLabelRectangle, and centre the title along
 * its axis. BottomLeft puts the X title below that area and the Y title to its left; TopRight puts
 * them above and to the right. The selected scale item must exist, or reading ScaleLabelRectangle
 * throws.
 */
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// X軸ラベルを下、Y軸ラベルを左に配置
    /// </summary>
    internal class AxisLabelStyleBottomLeft:IAxisLabelStyle
    {
        private XeChartParts _graphParts;

        internal AxisLabelStyleBottomLeft(XeChartParts XeChartParts)
        {
            _graphParts = XeChartParts;
        }

        public RectangleF GetXScaleLabePosition(SizeF stringSize, int offset)
        {
            RectangleF viewRect = (RectangleF)_graphParts.JalderiaChart.Frame.ViewRectangle;
            JalderiaChartScaleItem xScaleRect = _graphParts.GetSelectedXScale();
            RectangleF scaleLabelRect = viewRect.AddRectangle(xScaleRect.ScaleLabelRectangle);

            // Example: a view left of 50, a width of 300 and a title width of 80 give x = 50 + 110
            // = 160. A tick-label bottom at 420 with offset 10 gives y = 430.
            float x = viewRect.Left + (viewRect.Width - stringSize.Width) / 2;
            float y = scaleLabelRect.Bottom + offset;
            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }

        public RectangleF GetYScaleLabePosition(SizeF stringSize, int offset)
        {
            RectangleF viewRect = (RectangleF)_graphParts.JalderiaChart.Frame.ViewRectangle;
            JalderiaChartScaleItem yScaleRect = _graphParts.GetSelectedYScale();
            RectangleF scaleLabelRect = viewRect.AddRectangle(yScaleRect.ScaleLabelRectangle);

            // The title's right edge sits offset units left of the tick-label area, so the title's
            // full width is subtracted as well.
            float x = scaleLabelRect.Left - stringSize.Width - offset;
            float y = viewRect.Top + (viewRect.Height - stringSize.Height)/2;
            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }
    }

    /// <summary>
    /// X軸ラベルを上、Y軸ラベルを右に配置
    /// </summary>
    internal class AxisLabelStyleTopRight : IAxisLabelStyle
    {
        private XeChartParts _graphParts;

        internal AxisLabelStyleTopRight(XeChartParts XeChartParts)
        {
            _graphParts = XeChartParts;
        }

        public RectangleF GetXScaleLabePosition(SizeF stringSize, int offset)
        {
            RectangleF viewRect = (RectangleF)_graphParts.JalderiaChart.Frame.ViewRectangle;
            JalderiaChartScaleItem xScaleRect = _graphParts.GetSelectedXScale();
            RectangleF scaleLabelRect = viewRect.AddRectangle(xScaleRect.ScaleLabelRectangle);

            float x = viewRect.Left + (viewRect.Width - stringSize.Width) / 2;
            // Subtracting the height as well as the offset keeps the whole title above the
            // tick-label area.
            float y = scaleLabelRect.Top - stringSize.Height - offset;
            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }

        public RectangleF GetYScaleLabePosition(SizeF stringSize, int offset)
        {
            RectangleF viewRect = (RectangleF)_graphParts.JalderiaChart.Frame.ViewRectangle;
            JalderiaChartScaleItem yScaleRect = _graphParts.GetSelectedYScale();
            RectangleF scaleLabelRect = viewRect.AddRectangle(yScaleRect.ScaleLabelRectangle);

            // The title starts offset units past the right edge of the Y tick-label area. It is
            // centred vertically on the view rectangle, the same way as in BottomLeft.
            float x = scaleLabelRect.Right + offset;
            float y = viewRect.Top + (viewRect.Height - stringSize.Height) / 2;
            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }
    }
}
