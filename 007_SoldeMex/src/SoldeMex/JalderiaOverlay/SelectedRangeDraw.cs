/*
 * Draws a selected X range on a chart as two vertical lines plus a filled band between the data
 * curve and one edge of the view, and lets the user set that range with the mouse. Draw clips to
 * the view rectangle and draws the Start and End lines. It then narrows the clip with
 * GetDrawRangeRectangle, and DrawRange fills the polygon built by GetDrawRange. For mouse input,
 * CheckMousePosition reports which line is under the pointer and _MouseEventArray binds each
 * position to its move and up handlers. The move handlers record the dragged line in
 * SelectedLinePosition, which ExecuteScroll reads to push that line to the visible edge; each
 * public property setter stores its value and reports it through ThrowEvent.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;
using SoldeMex.JalderiaChart;

namespace SoldeMex.JalderiaOverlay
{
    public class SelectedRangeDraw : JalderiaChartOverlay
    {
        public static readonly Color EnabledColorDefaultValue = Color.Yellow;
        public static readonly Color UnenabledColorDefaultValue = Color.Blue;
        /// <summary>
        /// UnderData is the initial fill side; InitializeMemver applies it.
        /// </summary>
        public static readonly SelectRangeDrawDirection DrawDirectionDefaultValue = SelectRangeDrawDirection.UnderData;

        /// <summary>
        /// Chooses the edge the filled band closes to: UnderData closes the polygon at viewport Y 0
        /// and OnData at viewport Y 1 (see GetDrawRange).
        /// </summary>
        public enum SelectRangeDrawDirection
        {
            OnData,
            UnderData
        }
        /// <summary>
        /// Which range line is under the pointer or being dragged; None means neither.
        /// </summary>
        private enum SelectedPosition
        {
            None,
            Start,
            End
        }

        /// <summary>
        /// The Enabled colors and pen are used while the overlay is enabled and the Unenabled ones
        /// otherwise; colors fill the band, pens draw the two lines.
        /// </summary>
        private Color _EnabledColor = Color.Empty;
        private Pen _EnabledLinePen = null;
        private Color _UnenabledColor = Color.Empty;
        private Pen _UnenabledLinePen = null;
        /// <summary>
        /// Start and end are X values in data units; NaN means unset. They may be in either order,
        /// so GetDrawRangeRectangle and DrawRange sort them before use.
        /// </summary>
        private double _StartPoint = 0;
        private double _EndPoint = 0;
        private SelectRangeDrawDirection _DrawDirection = SelectRangeDrawDirection.UnderData;
        /// <summary>
        /// Y bounds of the band, also in either order. A NaN limit leaves that side at the view
        /// edge, because every comparison with NaN is false.
        /// </summary>
        private double _UpperLimit = 0;
        private double _LowerLimit = 0;
        /// <summary>
        /// Set by the move handlers, cleared by the mouse-up handlers and read by ExecuteScroll.
        /// </summary>
        private SelectedPosition _SelectedLinePosition = SelectedPosition.None;


        /// <summary>
        /// Kept in fields so the mouse-up handlers can hand the same delegate instances back to
        /// SetMoveEvent.
        /// </summary>
        private MouseEventHandler _MouseMoveStart = null;
        private MouseEventHandler _MouseMoveEnd = null;
        private MouseEventHandler _MouseUpStart = null;
        private MouseEventHandler _MouseUpEnd = null;

        public SelectedRangeDraw(string key)
            : base(key)
        { }

        /// <summary>
        /// Colors go through their properties and so raise update events, while the pens are
        /// assigned to fields directly; the NaN values mean no range and no Y limits yet.
        /// </summary>
        public override void InitializeMemver()
        {
            base.InitializeMemver();
            this.EnabledColor = SelectedRangeDraw.EnabledColorDefaultValue;
            this.UnenabledColor = SelectedRangeDraw.UnenabledColorDefaultValue;
            this._EnabledLinePen = new Pen(SelectedRangeDraw.EnabledColorDefaultValue);
            this._UnenabledLinePen = new Pen(SelectedRangeDraw.UnenabledColorDefaultValue);
            this.StartPoint = double.NaN;
            this.EndPoint = double.NaN;
            this.DrawDirection = SelectedRangeDraw.DrawDirectionDefaultValue;
            this.UpperLimit = double.NaN;
            this.LowerLimit = double.NaN;
            this.SelectedLinePosition = SelectedPosition.None;
        }

        protected override void InitializeEvent()
        {
            base.InitializeEvent();
            this._MouseMoveStart = new MouseEventHandler(this.Chart_MouseMoveStart);
            this._MouseMoveEnd = new MouseEventHandler(this.Chart_MouseMoveEnd);
            this._MouseUpStart = new MouseEventHandler(this.Chart_MouseUpStart);
            this._MouseUpEnd = new MouseEventHandler(this.Chart_MouseUpEnd);
            // Each entry pairs a position with a resize cursor, its move handlers and its up
            // handlers. The None entry reuses the End handlers, so after a press away from both
            // lines (which collapses start and end onto the press point) a drag moves EndPoint and
            // stretches the selection from there.
            this._MouseEventArray = new MouseEventArray[]{new MouseEventArray(SelectedPosition.Start,Cursors.SizeWE,new MouseEventHandler[]{this._MouseMoveStart},new MouseEventHandler[]{this._MouseUpStart}),
                                                          new MouseEventArray(SelectedPosition.End,Cursors.SizeWE,new MouseEventHandler[]{this._MouseMoveEnd},new MouseEventHandler[]{this._MouseUpEnd}),
                                                          new MouseEventArray(SelectedPosition.None,Cursors.SizeWE,new MouseEventHandler[]{this._MouseMoveEnd},new MouseEventHandler[]{this._MouseUpEnd})};
        }

        public Color EnabledColor
        {
            get { return this._EnabledColor; }
            set
            {
                this._EnabledColor = value;
                this.ThrowEvent(EventID.UpdateEnabledColor, value);
            }
        }
        public Pen EnabledLinePen
        {
            get { return this._EnabledLinePen; }
            set
            {
                this._EnabledLinePen = value;
                this.ThrowEvent(EventID.UpdateEnabledLinePen, value);
            }
        }
        public Color UnenabledColor
        {
            get { return this._UnenabledColor; }
            set
            {
                this._UnenabledColor = value;
                this.ThrowEvent(EventID.UpdateUnenabledColor, value);
            }
        }
        public Pen UnenabledLinePen
        {
            get { return this._UnenabledLinePen; }
            set
            {
                this._UnenabledLinePen = value;
                this.ThrowEvent(EventID.UpdateUnenabledLinePen, value);
            }
        }
        public double StartPoint
        {
            get { return this._StartPoint; }
            set
            {
                this._StartPoint = value;
                this.ThrowEvent(EventID.UpdateStartPoint, value);
            }
        }
        public double EndPoint
        {
            get { return this._EndPoint; }
            set
            {
                this._EndPoint = value;
                this.ThrowEvent(EventID.UpdateEndPoint, value);
            }
        }
        public SelectRangeDrawDirection DrawDirection
        {
            get { return this._DrawDirection; }
            set
            {
                this._DrawDirection = value;
                this.ThrowEvent(EventID.UpdateDrawDirection, value);
            }
        }
        public double UpperLimit
        {
            get { return this._UpperLimit; }
            set
            {
                this._UpperLimit = value;
                this.ThrowEvent(EventID.UpdateUpperLimit, value);
            }
        }
        public double LowerLimit
        {
            get { return this._LowerLimit; }
            set
            {
                this._LowerLimit = value;
                this.ThrowEvent(EventID.UpdateLowerLimit, value);
            }
        }
        private SelectedPosition SelectedLinePosition
        {
            get { return this._SelectedLinePosition; }
            set { this._SelectedLinePosition = value; }
        }

        /// <summary>
        /// Does nothing when hidden; otherwise picks the enabled or unenabled pen and color, then
        /// draws the lines before the fill.
        /// </summary>
        public override void Draw(Graphics g)
        {
            if (this.Visible == true)
            {
                Pen p;
                Color c;
                if (this.Enabled == true)
                {
                    p = this.EnabledLinePen;
                    c = this.EnabledColor;
                }
                else
                {
                    p = this.UnenabledLinePen;
                    c = this.UnenabledColor;
                }
                // The clip is replaced twice below, so the caller's clip is saved and restored at
                // the end.
                RectangleF gDefaultClip = g.ClipBounds;
                g.SetClip(this.JalderiaChart.Frame.ViewRectangle);
                this.DrawVerticalLine(g, this.StartPoint, p);
                this.DrawVerticalLine(g, this.EndPoint, p);
                // Empty means the range lies wholly outside the shown scales or a lookup failed;
                // then only the two lines are drawn.
                RectangleF gRange = this.GetDrawRangeRectangle();
                if (gRange != RectangleF.Empty)
                {
                    g.SetClip(gRange);
                    this.DrawRange(g, c);
                }
                g.SetClip(gDefaultClip);
            }
        }

        /// <summary>
        /// Skips the fill when either end is NaN, and swallows JalderiaException so a failed data
        /// or scale lookup only leaves the band out.
        /// </summary>
        private void DrawRange(Graphics g, Color color)
        {
            try
            {
                if (double.IsNaN(this.StartPoint) == true || double.IsNaN(this.EndPoint) == true)
                {
                    return;
                }
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                PointF[] polygonPoints;
                // GetDrawRange expects start not greater than end, so a reversed selection is
                // passed in swapped order.
                if (this.StartPoint > this.EndPoint)
                {
                    polygonPoints = this.GetDrawRange(this.EndPoint, this.StartPoint, data, scale);
                }
                else
                {
                    polygonPoints = this.GetDrawRange(this.StartPoint, this.EndPoint, data, scale);
                }
                if (polygonPoints != null)
                {
                    using (Brush b = new SolidBrush(color))
                    {
                        g.FillPolygon(b, polygonPoints);
                    }
                }
            }
            catch (JalderiaException e)
            { }
        }

        /// <summary>
        /// Builds the clip rectangle for the band: it starts at the full view rectangle, and each
        /// range edge that falls strictly inside the shown scale replaces the matching side.
        /// </summary>
        private RectangleF GetDrawRangeRectangle()
        {
            RectangleF returnValue;
            try
            {
                returnValue = (RectangleF)this.JalderiaChart.Frame.ViewRectangle;
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                float topPixel = this.JalderiaChart.Frame.ViewRectangle.Top;
                float bottomPixel = this.JalderiaChart.Frame.ViewRectangle.Bottom;
                float leftPixel = this.JalderiaChart.Frame.ViewRectangle.Left;
                float rightPixel = this.JalderiaChart.Frame.ViewRectangle.Right;
                double upperLimit = this.UpperLimit, lowerLimit = this.LowerLimit, startPoint = this.StartPoint, endPoint = this.EndPoint;
                // Local copies are sorted so that upperLimit is not below lowerLimit and
                // startPoint is not after endPoint; the stored properties stay as set.
                if (this.UpperLimit < this.LowerLimit)
                {
                    upperLimit = this.LowerLimit;
                    lowerLimit = this.UpperLimit;
                }
                if (this.StartPoint > this.EndPoint)
                {
                    startPoint = this.EndPoint;
                    endPoint = this.StartPoint;
                }
                // Returns Empty when the range does not overlap the shown area at all. With NaN
                // limits or points these tests are all false, so NaN never causes Empty here.
                if (upperLimit <= scale.YScale.ShowMin || lowerLimit >= scale.YScale.ShowMax || endPoint <= scale.XScale.ShowMin || startPoint >= scale.XScale.ShowMax)
                {
                    return RectangleF.Empty;
                }
                // An edge inside the shown span is converted to pixels and moved one pixel inward,
                // keeping the band off the pixel where that edge lies. An edge outside the span
                // leaves the view edge in place.
                if (upperLimit < scale.YScale.ShowMax && upperLimit > scale.YScale.ShowMin)
                {
                    float viewportValue = (float)Utility.ConvertViewportFromValue(upperLimit, scale.YScale.ShowMin, scale.YScale.ShowMax);
                    topPixel = XeChartCanvas.ConvertPixelFromViewportY(viewportValue) + 1;
                }
                if (lowerLimit > scale.YScale.ShowMin && lowerLimit < scale.YScale.ShowMax)
                {
                    float viewportValue = (float)Utility.ConvertViewportFromValue(lowerLimit, scale.YScale.ShowMin, scale.YScale.ShowMax);
                    bottomPixel = XeChartCanvas.ConvertPixelFromViewportY(viewportValue) - 1;
                }
                if (endPoint < scale.XScale.ShowMax && endPoint > scale.XScale.ShowMin)
                {
                    float viewportValue = (float)Utility.ConvertViewportFromValue(endPoint, scale.XScale.ShowMin, scale.XScale.ShowMax);
                    rightPixel = XeChartCanvas.ConvertPixelFromViewportX(viewportValue) - 1;
                }
                if (startPoint < scale.XScale.ShowMax && startPoint > scale.XScale.ShowMin)
                {
                    float viewportValue = (float)Utility.ConvertViewportFromValue(startPoint, scale.XScale.ShowMin, scale.XScale.ShowMax);
                    leftPixel = XeChartCanvas.ConvertPixelFromViewportX(viewportValue) + 1;
                }
                returnValue.Y = topPixel;
                returnValue.Height = bottomPixel - topPixel;
                returnValue.X = leftPixel;
                returnValue.Width = rightPixel - leftPixel;
            }
            catch (JalderiaException e)
            {
                returnValue = RectangleF.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the band polygon in pixels: one point per data sample from start to end,
        /// followed by two closing points on the chosen edge. Returns null when the range covers
        /// one sample or fewer.
        /// </summary>
        private PointF[] GetDrawRange(double start, double end, XeChartData data, JalderiaChartScale scale)
        {
            // Sample count between the two indices, inclusive. Example: XCaribration 0.5, start
            // 2.0, end 4.2 gives (int)8.4 − (int)4.0 + 1 = 8 − 4 + 1 = 5 samples, indices 4 to 8.
            int width = (int)(end / data.XCaribration) - (int)(start / data.XCaribration) + 1;
            if (width <= 1)
            {
                return null;
            }
            // Slots 0 to width−1 hold the data points, slot width is the closing point under the
            // last sample and slot width+1 the one under the first, so FillPolygon walks the curve
            // and returns along the edge. In the example, seven points.
            PointF[] polygonPoints = new PointF[width + 2];
            for (int i = 0; i < width; i++)
            {
                // The index comes from the sample grid, so start and end must map to indices that
                // exist in MainData.
                int index = (int)(start / data.XCaribration) + i;
                float viewportX = (float)Utility.ConvertViewportFromValue(index * data.XCaribration, scale.XScale.ShowMin, scale.XScale.ShowMax);
                float viewportY = (float)Utility.ConvertViewportFromValue(data.MainData[index] * data.YCaribration, scale.YScale.ShowMin, scale.YScale.ShowMax);
                polygonPoints[i] = XeChartCanvas.ConvertPixelFromViewport(new PointF(viewportX, viewportY));
                // The data point is moved one pixel away from the curve toward the fill edge (down
                // for UnderData, up for OnData).
                if (this.DrawDirection == SelectRangeDrawDirection.UnderData)
                {
                    polygonPoints[i].Y += 1;
                }
                else
                {
                    polygonPoints[i].Y -= 1;
                }
                // The first sample also sets the closing point at its X on the fill edge, and both
                // are moved one pixel right so the band stays inside the start line.
                if (i == 0)
                {
                    if (this.DrawDirection == SelectRangeDrawDirection.UnderData)
                    {
                        polygonPoints[width + 1] = XeChartCanvas.ConvertPixelFromViewport(new PointF(viewportX, 0));
                    }
                    else
                    {
                        polygonPoints[width + 1] = XeChartCanvas.ConvertPixelFromViewport(new PointF(viewportX, 1));
                    }
                    polygonPoints[width + 1].X += 1;
                    polygonPoints[0].X += 1;
                }
                // The last sample mirrors this, moving its points one pixel left of the end line.
                if (i == width - 1)
                {
                    if (this.DrawDirection == SelectRangeDrawDirection.UnderData)
                    {
                        polygonPoints[width] = XeChartCanvas.ConvertPixelFromViewport(new PointF(viewportX, 0));
                    }
                    else
                    {
                        polygonPoints[width] = XeChartCanvas.ConvertPixelFromViewport(new PointF(viewportX, 1));
                    }
                    polygonPoints[width].X -= 1;
                    polygonPoints[width - 1].X -= 1;
                }
            }
            return polygonPoints;
        }

        /// <summary>
        /// While enabled and inside the view, switches the cursor when the pointer is over either
        /// line; other moves are ignored.
        /// </summary>
        protected override void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Enabled == false)
                {
                    return;
                }
                if (this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y) == false)
                {
                    return;
                }
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                // CheckMousePosition returns a boxed enum as object, so Equals compares values
                // where == would compare references.
                if (this.CheckMousePosition(new Point(e.X, e.Y), scale).Equals(SelectedPosition.None) == false)
                {
                    this.SetCursor(new Point(e.X, e.Y), scale);
                }
            }
            catch (JalderiaException exception)
            { }
        }

        /// <summary>
        /// Marks Start as dragged, moves StartPoint to the X under the mouse and redraws. The
        /// current StartPoint is passed to GetXValueFromMovePotision alongside e.X.
        /// </summary>
        private void Chart_MouseMoveStart(object sender, MouseEventArgs e)
        {
            this.SelectedLinePosition = SelectedPosition.Start;
            this.StartPoint = this.GetXValueFromMovePotision(e.X, this.StartPoint);
            this.JalderiaChart.UpdateDraw(this);
        }

        /// <summary>
        /// Same as the start handler but for EndPoint; the None entry also lands here.
        /// </summary>
        private void Chart_MouseMoveEnd(object sender, MouseEventArgs e)
        {
            this.SelectedLinePosition = SelectedPosition.End;
            this.EndPoint = this.GetXValueFromMovePotision(e.X, this.EndPoint);
            this.JalderiaChart.UpdateDraw(this);
        }

        /// <summary>
        /// Runs only while enabled and inside the view; MoveInProportionToMouse is called first
        /// with the press point.
        /// </summary>
        protected override void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Enabled == false)
                {
                    return;
                }
                if (this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y) == false)
                {
                    return;
                }
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                
                this.MoveInProportionToMouse(new Point(e.X, e.Y), scale);

                // A press away from both lines begins a new selection: both ends collapse to the
                // pressed X, ready for the End drag handler to stretch it.
                if (this.CheckMousePosition(new Point(e.X, e.Y), scale).Equals(SelectedPosition.None) == true)
                {
                    this.StartPoint = this.GetXValueFromMovePotision(e.X, this.StartPoint);
                    this.EndPoint = this.StartPoint;
                    this.JalderiaChart.UpdateDraw(this);
                }
            }
            catch (JalderiaException exception)
            { }
        }
        /// <summary>
        /// Releasing after a Start drag passes the Start handlers to SetMoveEvent with false and
        /// clears the dragged line, so ExecuteScroll stops moving it.
        /// </summary>
        private void Chart_MouseUpStart(object sender, MouseEventArgs e)
        {
            this.SetMoveEvent(new MouseEventHandler[]{this._MouseMoveStart}, new MouseEventHandler[]{this._MouseUpStart},false);
            this.SelectedLinePosition = SelectedPosition.None;
        }
        private void Chart_MouseUpEnd(object sender, MouseEventArgs e)
        {
            this.SetMoveEvent(new MouseEventHandler[]{this._MouseMoveEnd}, new MouseEventHandler[]{this._MouseUpEnd}, false);
            this.SelectedLinePosition = SelectedPosition.None;
        }

        /// <summary>
        /// Hit-tests the Start line before the End line, so when both share an X (right after a
        /// press collapses them) Start wins. A NaN line can never be hit. The enabled pen width
        /// serves as the tolerance in either state.
        /// </summary>
        protected override Object CheckMousePosition(Point mousePosition, JalderiaChartScale scale)
        {
            if (double.IsNaN(this.StartPoint) == false &&
                this.ContainsLine(this.StartPoint, double.NaN, this.EnabledLinePen.Width, float.NaN, mousePosition, scale) == true)
            {
                return SelectedPosition.Start;
            }
            else if (double.IsNaN(this.EndPoint) == false &&
                this.ContainsLine(this.EndPoint, double.NaN, this.EnabledLinePen.Width, float.NaN, mousePosition, scale) == true)
            {
                return SelectedPosition.End;
            }
            return SelectedPosition.None;
        }

        /// <summary>
        /// On horizontal scroll while a line is dragged, moves that line to the visible edge in the
        /// scroll direction. Example: X shown 0 to 100 and a positive scroll with Start dragged
        /// derives StartPoint from 100; a negative one derives it from 0. Vertical-only scrolls and
        /// JalderiaException do nothing.
        /// </summary>
        protected override void ExecuteScroll(int scrollHorizontalValue, int scrollVerticalValue)
        {
            try
            {
                if (scrollHorizontalValue == 0)
                {
                    return;
                }
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                double startPoint = scale.XScale.ShowMax;
                if (scrollHorizontalValue < 0)
                {
                    startPoint = scale.XScale.ShowMin;
                }
                if (this.SelectedLinePosition.Equals(SelectedPosition.Start) == true)
                {
                    this.StartPoint = this.GetXValueFromMovePotision(startPoint, data, scale);
                }
                else if (this.SelectedLinePosition.Equals(SelectedPosition.End) == true)
                {
                    this.EndPoint = this.GetXValueFromMovePotision(startPoint, data, scale);
                }
            }
            catch (JalderiaException exception)
            { }
        }
    }
}
