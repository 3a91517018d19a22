/*
 * Draws a chart selection as two vertical lines at the X values StartPoint and EndPoint and two
 * horizontal lines at the Y values UpperLimit and LowerLimit, then fills the area between the
 * waveform and one side of the plot, clipped to the rectangle those lines bound. NaN marks a line
 * as unset, and every public setter stores its value and then raises a matching event.
 * CheckMousePosition names the edge or corner under the pointer, InitializeEvent maps that name to
 * a cursor and to move and up handlers, and the move handlers rewrite one value and redraw. While
 * a line is dragged, ExecuteScroll can push it to the edge of the visible scale.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using SoldeMex.JalderiaLibrary;
using SoldeMex.JalderiaChart;

namespace SoldeMex.JalderiaOverlay
{
    /// <summary>
    /// 選択範囲描写クラス
    /// </summary>
    public class SelectedRectangleDraw : JalderiaChartOverlay 
    {
        /// <summary>
        /// Where a point lies relative to the selection's four lines. CheckMousePosition returns
        /// it, InitializeEvent keys its handler table by it, and the two drag-state properties
        /// below hold Start, End, Upper, Lower or None.
        /// </summary>
        private enum RectanglePosition
        {
            None = 0,           //なし；
            Start = 1,          //開始線上
            End = 2,            //終了線上
            Upper = 3,          //上限線上
            Lower = 4,          //下限線上
            StartUpper = 5,     //開始と上限線の交点
            StartLower = 6,     //開始と下限線の交点
            EndUpper = 7,       //終了と上限線の交点
            EndLower = 8,       //終了と下限線の交点
        }
        /// <summary>
        /// 選択範囲描写方向
        /// </summary>
        public enum SelectRectangleDrawDirection
        {
            /// <summary>
            /// 波形より上部描写
            /// </summary>
            OnData,
            /// <summary>
            /// 波形より下部描写
            /// </summary>
            UnderData
        }
        /// <summary>
        /// 有効色の初期値
        /// </summary>
        public static readonly Color EnabledColorDefaultValue = Color.Yellow;
        /// <summary>
        /// Stays default(Color) until InitializeMemver assigns EnabledColorDefaultValue; Draw uses
        /// it to fill the range while Enabled is true.
        /// </summary>
        private Color _EnabledColor = default(Color);
        /// <summary>
        /// 有効色取得、設定メソッド
        /// </summary>
        public Color EnabledColor
        {
            get
            {
                return this._EnabledColor;
            }
            set
            {
                this._EnabledColor = value;
                // The value is stored before the event is raised, so a listener that reads
                // EnabledColor back sees the new color.
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateEnabledColor, value);
            }
        }
        /// <summary>
        /// Draws the four lines while Enabled is true. Its Width is also the hit tolerance in
        /// CheckMousePosition, which reads this pen whether or not the overlay is enabled, so it
        /// must be non-null whenever mouse handling runs.
        /// </summary>
        private Pen _EnabledLinePen = null;
        /// <summary>
        /// 有効線描写Pen取得、設定メソッド
        /// </summary>
        public Pen EnabledLinePen
        {
            get
            {
                return this._EnabledLinePen;
            }
            set
            {
                this._EnabledLinePen = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateEnabledLinePen, value);
            }
        }
        /// <summary>
        /// 無効色の初期値
        /// </summary>
        public static readonly Color UnenabledColorDefaultValue = Color.Blue;
        /// <summary>
        /// Fill color used by Draw while Enabled is false; default(Color) until InitializeMemver
        /// sets UnenabledColorDefaultValue.
        /// </summary>
        private Color _UnenabledColor = default(Color);
        /// <summary>
        /// 無効色取得、設定メソッド
        /// </summary>
        public Color UnenabledColor
        {
            get
            {
                return this._UnenabledColor;
            }
            set
            {
                this._UnenabledColor = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateUnenabledColor, value);
            }
        }
        /// <summary>
        /// Pen for the four lines while Enabled is false; unlike EnabledLinePen it plays no part in
        /// hit testing.
        /// </summary>
        private Pen _UnenabledLinePen = null;
        /// <summary>
        /// 無効線描写Pen取得、設定メソッド
        /// </summary>
        public Pen UnenabledLinePen
        {
            get
            {
                return this._UnenabledLinePen;
            }
            set
            {
                this._UnenabledLinePen = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateUnenabledLinePen, value);
            }
        }
        /// <summary>
        /// Start of the selection as an X scale value; NaN means no start line. It may be larger
        /// than EndPoint, since DrawRange and GetDrawRangeRectangle put the two in order before
        /// use.
        /// </summary>
        private double _StartPoint = Double.NaN;
        /// <summary>
        /// 選択範囲開始座標数値取得、設定メソッド
        /// </summary>
        public double StartPoint
        {
            get
            {
                return this._StartPoint;
            }
            set
            {
                this._StartPoint = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateStartPoint, value);
            }
        }
        /// <summary>
        /// End of the selection as an X value, under the same NaN and ordering rules as StartPoint.
        /// </summary>
        private double _EndPoint = Double.NaN;
        /// <summary>
        /// 選択範囲終了座標数値取得、設定メソッド
        /// </summary>
        public double EndPoint
        {
            get
            {
                return this._EndPoint;
            }
            set
            {
                this._EndPoint = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateEndPoint, value);
            }
        }
        /// <summary>
        /// 選択範囲描写方向初期値
        /// </summary>
        public static readonly SelectRectangleDrawDirection DrawDirectionDefaultValue = SelectRectangleDrawDirection.UnderData;
        /// <summary>
        /// UnderData by default, so GetDrawRange closes the fill toward viewport Y 0 unless
        /// changed.
        /// </summary>
        private SelectRectangleDrawDirection _DrawDirection = DrawDirectionDefaultValue;
        /// <summary>
        /// 選択範囲描写方向取得、設定メソッド
        /// </summary>
        public SelectRectangleDrawDirection DrawDirection
        {
            get
            {
                return this._DrawDirection;
            }
            set
            {
                this._DrawDirection = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateDrawDirection, value);
            }
        }
        /// <summary>
        /// Upper horizontal line as a Y scale value; NaN means unset. A drag can leave it below
        /// LowerLimit, and GetDrawRangeRectangle swaps the two when that happens.
        /// </summary>
        private double _UpperLimit = Double.NaN;
        /// <summary>
        /// 選択範囲上限線座標取得、設定メソッド
        /// </summary>
        public double UpperLimit
        {
            get
            {
                return this._UpperLimit;
            }
            set
            {
                this._UpperLimit = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateUpperLimit, value);
            }
        }
        /// <summary>
        /// Lower horizontal line as a Y value, under the same rules as UpperLimit.
        /// </summary>
        private double _LowerLimit = Double.NaN;
        /// <summary>
        /// 選択範囲下限線座標取得、設定メソッド
        /// </summary>
        public double LowerLimit
        {
            get
            {
                return this._LowerLimit;
            }
            set
            {
                this._LowerLimit = value;
                this.ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateLowerLimit, value);
            }
        }
        /// <summary>
        /// Which vertical line a drag is moving: the move handlers set it to Start or End and the
        /// matching up handler resets it to None. ExecuteScroll reads it to choose which value to
        /// push to the view edge, so without the reset a line would keep moving on scroll after its
        /// drag ended.
        /// </summary>
        private RectanglePosition _VerticalLinePosition = RectanglePosition.None;
        private RectanglePosition VerticalLinePosition
        {
            get
            {
                return this._VerticalLinePosition;
            }
            set
            {
                this._VerticalLinePosition = value;
            }
        }
        /// <summary>
        /// Horizontal counterpart of VerticalLinePosition, holding Upper or Lower during a drag;
        /// ExecuteScroll reads it for vertical scrolling.
        /// </summary>
        private RectanglePosition _HorizontalLinePosition = RectanglePosition.None;
        private RectanglePosition HorizontalLinePosition
        {
            get
            {
                return this._HorizontalLinePosition;
            }
            set
            {
                this._HorizontalLinePosition = value;
            }
        }

        /// <summary>
        /// One delegate per edge and action, created once in InitializeEvent, so the instances
        /// placed in _MouseEventArray are the same ones the up handlers hand to SetMoveEvent.
        /// </summary>
        private MouseEventHandler _MouseMoveStart = null;
        private MouseEventHandler _MouseUpStart = null;
        private MouseEventHandler _MouseMoveEnd = null;
        private MouseEventHandler _MouseUpEnd = null;
        private MouseEventHandler _MouseMoveUpper = null;
        private MouseEventHandler _MouseUpUpper = null;
        private MouseEventHandler _MouseMoveLower = null;
        private MouseEventHandler _MouseUpLower = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="key">キー値</param>
        public SelectedRectangleDraw(string key) : base(key)
        { 
        }
        /// <summary>
        /// メンバ初期化
        /// </summary>
        public override void InitializeMemver()
        {
            // Base initialization runs first and these values then override it; the colors go
            // through their setters, so each raises its update event.
            base.InitializeMemver();

            this.EnabledColor = SelectedRectangleDraw.EnabledColorDefaultValue;
            this.UnenabledColor = SelectedRectangleDraw.UnenabledColorDefaultValue;
            // Pens are assigned to the fields directly, so no pen update event is raised here, and
            // each call creates new pens in the default colors.
            this._EnabledLinePen = new Pen(SelectedRectangleDraw.EnabledColorDefaultValue);
            this._UnenabledLinePen =  new Pen(SelectedRectangleDraw.UnenabledColorDefaultValue);
            // Resetting all four values to NaN leaves no line to hit-test and makes DrawRange skip
            // the fill.
            this.StartPoint = Double.NaN;
            this.EndPoint = Double.NaN;
            this.DrawDirection = DrawDirectionDefaultValue;
            this.UpperLimit = Double.NaN;
            this.LowerLimit = Double.NaN;
        }
        /// <summary>
        /// イベント初期化
        /// </summary>
        protected override void InitializeEvent()
        {
            base.InitializeEvent();

            this._MouseMoveStart = new MouseEventHandler(this.Chart_MouseMoveStart);
            this._MouseMoveEnd = new MouseEventHandler(this.Chart_MouseMoveEnd);
            this._MouseUpStart = new MouseEventHandler(this.Chart_MouseUpStart);
            this._MouseUpEnd = new MouseEventHandler(this.Chart_MouseUpEnd);

            this._MouseMoveUpper = new MouseEventHandler(this.Chart_MouseMoveUpper);
            this._MouseMoveLower = new MouseEventHandler(this.Chart_MouseMoveLower);
            this._MouseUpUpper = new MouseEventHandler(this.Chart_MouseUpUpper);
            this._MouseUpLower = new MouseEventHandler(this.Chart_MouseUpLower);
            // Each row pairs a position from CheckMousePosition with a cursor and the move and up
            // handlers to run. Single-edge rows list one handler; corner rows list one vertical
            // and one horizontal handler, so a StartUpper drag runs Chart_MouseMoveStart and
            // Chart_MouseMoveUpper on a move, setting StartPoint from e.X and UpperLimit from e.Y
            // together.
            this._MouseEventArray = new MouseEventArray[] { new MouseEventArray(RectanglePosition.Start, Cursors.SizeWE, new MouseEventHandler[]{this._MouseMoveStart}, new MouseEventHandler[]{this._MouseUpStart}), 
                                                            new MouseEventArray(RectanglePosition.End, Cursors.SizeWE, new MouseEventHandler[]{this._MouseMoveEnd}, new MouseEventHandler[]{this._MouseUpEnd}), 
                                                            new MouseEventArray(RectanglePosition.Upper, Cursors.SizeNS, new MouseEventHandler[]{this._MouseMoveUpper}, new MouseEventHandler[]{this._MouseUpUpper}), 
                                                            new MouseEventArray(RectanglePosition.Lower, Cursors.SizeNS, new MouseEventHandler[]{this._MouseMoveLower}, new MouseEventHandler[]{this._MouseUpLower}), 
                                                            new MouseEventArray(RectanglePosition.StartUpper, Cursors.SizeAll, new MouseEventHandler[]{this._MouseMoveStart, this._MouseMoveUpper}, new MouseEventHandler[]{this._MouseUpStart, this._MouseUpUpper}), 
                                                            new MouseEventArray(RectanglePosition.StartLower, Cursors.SizeAll, new MouseEventHandler[]{this._MouseMoveStart, this._MouseMoveLower}, new MouseEventHandler[]{this._MouseUpStart, this._MouseUpLower}), 
                                                            new MouseEventArray(RectanglePosition.EndUpper, Cursors.SizeAll, new MouseEventHandler[]{this._MouseMoveEnd, this._MouseMoveUpper}, new MouseEventHandler[]{this._MouseUpEnd, this._MouseUpUpper}), 
                                                            new MouseEventArray(RectanglePosition.EndLower, Cursors.SizeAll, new MouseEventHandler[]{this._MouseMoveEnd, this._MouseMoveLower}, new MouseEventHandler[]{this._MouseUpEnd, this._MouseUpLower}), 
                                                            new MouseEventArray(RectanglePosition.None, Cursors.SizeAll, new MouseEventHandler[]{this._MouseMoveEnd, this._MouseMoveLower}, new MouseEventHandler[]{this._MouseUpEnd, this._MouseUpLower})};

        }

        /// <summary>
        /// 描画呼出しメソッド
        /// </summary>
        /// <param name="g">グラフィックス</param>
        public override void Draw(Graphics g)
        {
            // An invisible overlay draws nothing, neither lines nor fill.
            if (!this.Visible)
            {
                return;
            }

            Pen p = null;
            Color color = default(Color);
            // The pen draws the lines and the color fills the range; they are chosen separately,
            // so the pen's color need not match EnabledColor or UnenabledColor.
            if (this.Enabled)
            {
                p = this.EnabledLinePen;
                color = this.EnabledColor;
            }
            else
            {
                p = this.UnenabledLinePen;
                color = this.UnenabledColor;
            }

            // The caller's clip is saved here and restored at the end, so later drawing on the
            // same Graphics is not confined to the view or the selection.
            RectangleF clip = g.ClipBounds;
            // Lines are clipped to the view rectangle, so a line whose value lies outside the
            // visible scale range draws nothing outside the plot area.
            g.SetClip(this.JalderiaChart.Frame.ViewRectangle);
            this.DrawVerticalLine(g, this.StartPoint, p);
            this.DrawVerticalLine(g, this.EndPoint, p);
            this.DrawHorizontalLine(g, this.UpperLimit, p);
            this.DrawHorizontalLine(g, this.LowerLimit, p);

            // Empty when the selection lies wholly outside the visible scale or when the data or
            // scale lookup fails; then only the lines are drawn.
            RectangleF dest = this.GetDrawRangeRectangle();
            if (dest != RectangleF.Empty)
            {
                // DrawRange fills a polygon spanning every sample, so this clip is what limits the
                // fill to the selected X and Y range.
                g.SetClip(dest);
                this.DrawRange(g, color);
            }
            g.SetClip(clip);
        }

        /// <summary>
        /// Fills the region between the waveform and the plot edge with a solid brush. It returns
        /// without drawing when either vertical line is NaN, and a JalderiaException from the data
        /// or scale lookup is swallowed, so a failed lookup only skips the fill.
        /// </summary>
        private void DrawRange(Graphics g, Color color)
        {
            try
            {
                if (Double.IsNaN(this.StartPoint) || Double.IsNaN(this.EndPoint))
                {
                    return;
                }
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                PointF[] points = null;
                // Start and end are passed in ascending order; for example, StartPoint 80 and
                // EndPoint 20 go in as 20 and 80.
                if (this.StartPoint > this.EndPoint)
                {
                    points = this.GetDrawRange(this.EndPoint, this.StartPoint, data, scale);
                }
                else
                {
                    points = this.GetDrawRange(this.StartPoint, this.EndPoint, data, scale);
                }
                // GetDrawRange returns null for fewer than two samples, and then nothing is
                // filled.
                if (points != null)
                {
                    // The brush is created and disposed on each draw.
                    using (Brush b = new SolidBrush(color))
                    {
                        g.FillPolygon(b, points);
                    }
                }
            }
            catch (JalderiaException)
            {
            }
        }
        /// <summary>
        /// Returns the pixel rectangle of the selection, cut to the view. Empty is returned when
        /// the selection is outside the view or when lookup of the data or scale throws an
        /// JalderiaException.
        /// </summary>
        private RectangleF GetDrawRangeRectangle()
        {
            RectangleF r = RectangleF.Empty; 
            try
            {
                r = (RectangleF)this.JalderiaChart.Frame.ViewRectangle;
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);

                // Defaults are the view edges. Despite the names, height and width hold the bottom
                // and right pixel coordinates, not sizes, until the subtraction at the end turns
                // them into sizes.
                float y = (float)this.JalderiaChart.Frame.ViewRectangle.Top;
                float height = (float)this.JalderiaChart.Frame.ViewRectangle.Bottom;
                float x = (float)this.JalderiaChart.Frame.ViewRectangle.Left;
                float width = (float)this.JalderiaChart.Frame.ViewRectangle.Right;
                // Local copies let the limits be reordered without changing the properties or
                // raising their events.
                double upper = this.UpperLimit;
                double lower = this.LowerLimit;
                double start = this.StartPoint;
                double end = this.EndPoint;
                // Swap so upper holds the larger Y value; a NaN on either side makes the
                // comparison false, so no swap happens.
                if (this.UpperLimit < this.LowerLimit)
                {
                    upper = this.LowerLimit;
                    lower = this.UpperLimit;
                }
                if (this.StartPoint > this.EndPoint)
                {
                    start = this.EndPoint;
                    end = this.StartPoint;
                }

                // Rejects a selection lying wholly outside the visible scale. Example with Y
                // ShowMin 0 and ShowMax 100: upper 120 and lower 110 give lower >= ShowMax and an
                // empty rectangle. A NaN makes every comparison false, so a NaN value never causes
                // rejection here.
                if (upper <= scale.YScale.ShowMin ||
                    lower >= scale.YScale.ShowMax ||
                    end <= scale.XScale.ShowMin ||
                    start >= scale.XScale.ShowMax)
                {
                    return RectangleF.Empty;
                }

                // Only a value strictly inside the visible range moves an edge; a value at or past
                // the scale limit, or NaN, leaves that edge on the view border, which cuts the
                // rectangle to the view. The one-pixel offsets here and below set each edge one
                // pixel away from its line's own pixel.
                if (upper < scale.YScale.ShowMax && upper > scale.YScale.ShowMin)
                {
                    float viewportPosition = (float)Utility.ConvertViewportFromValue(upper, scale.YScale.ShowMin, scale.YScale.ShowMax);
                    y = XeChartCanvas.ConvertPixelFromViewportY(viewportPosition) + 1;
                }
                if (lower > scale.YScale.ShowMin && lower < scale.YScale.ShowMax)
                {
                    float viewportPosition = (float)Utility.ConvertViewportFromValue(lower, scale.YScale.ShowMin, scale.YScale.ShowMax);
                    height = XeChartCanvas.ConvertPixelFromViewportY(viewportPosition) - 1;
                }
                // X example: if start maps to pixel 50 and end to pixel 200, x becomes 51 and
                // width, the right edge, becomes 199.
                if (end < scale.XScale.ShowMax && end > scale.XScale.ShowMin)
                {
                    float viewportPosition = (float)Utility.ConvertViewportFromValue(end, scale.XScale.ShowMin, scale.XScale.ShowMax);
                    width = XeChartCanvas.ConvertPixelFromViewportX(viewportPosition) - 1;
                }
                if (start < scale.XScale.ShowMax && start > scale.XScale.ShowMin)
                {
                    float viewportPosition = (float)Utility.ConvertViewportFromValue(start, scale.XScale.ShowMin, scale.XScale.ShowMax);
                    x = XeChartCanvas.ConvertPixelFromViewportX(viewportPosition) + 1;
                }

                // Edge coordinates become sizes here: y 101 and bottom 300 give Height 199. After
                // a click collapses the selection, equal upper and lower values mapping to pixel
                // 150 give y 151 and bottom 149, so Height is -2.
                r.Y = y;
                r.Height = height - y;
                r.X = x;
                r.Width = width - x;
            }
            catch (JalderiaException)
            {
                // Any JalderiaException from the lookups yields Empty, which Draw treats as
                // nothing to fill.
                r = RectangleF.Empty;
            }
            return r;
        }
        /// <summary>
        /// Builds a closed polygon of length + 2 points: the waveform points in sample order, then
        /// a point under the last sample and one under the first, both at viewport Y 0 for
        /// UnderData or 1 for OnData. For 3 samples the array is s0, s1, s2, base under s2, base
        /// under s0, so the outline runs along the data and back along the edge. Each sample's X
        /// value is its index times XCaribration, and its Y value is MainData[i] times
        /// YCaribration.
        /// </summary>
        private PointF[] GetDrawRange(double start, double end, XeChartData data, JalderiaChartScale scale)
        {
            int length = data.DataLength;
            // With zero or one sample no area can be enclosed, so null is returned and DrawRange
            // skips the fill.
            if (length <= 1)
            {
                return null;
            }
            PointF[] points = new PointF[length + 2];
            for (int i = 0; i < length; i++)
            {
                float x = (float)JalderiaLibrary.Utility.ConvertViewportFromValue(i * data.XCaribration, scale.XScale.ShowMin, scale.XScale.ShowMax);
                float y = (float)JalderiaLibrary.Utility.ConvertViewportFromValue(data.MainData[i] * data.YCaribration, scale.YScale.ShowMin, scale.YScale.ShowMax);
                points[i] = XeChartCanvas.ConvertPixelFromViewport(new PointF(x, y));
                // The one-pixel shift applies only to waveform points; the two base points set
                // below are not shifted.
                if (this.DrawDirection == SelectRectangleDrawDirection.UnderData)
                {
                    points[i].Y += 1;
                }
                else
                {
                    points[i].Y -= 1;
                }

                // The base points reuse the X viewport value of the first and last samples, so the
                // closing edge spans exactly the data's X extent; since length is at least 2,
                // these two branches hit different samples.
                if (i == 0)
                {
                    if (this.DrawDirection == SelectRectangleDrawDirection.UnderData)
                    {
                        points[length + 1] = XeChartCanvas.ConvertPixelFromViewport(new PointF(x, 0));
                    }
                    else
                    {
                        points[length + 1] = XeChartCanvas.ConvertPixelFromViewport(new PointF(x, 1));
                    }
                }
                if (i == length - 1)
                {
                    if (this.DrawDirection == SelectRectangleDrawDirection.UnderData)
                    {
                        points[length] = XeChartCanvas.ConvertPixelFromViewport(new PointF(x, 0));
                    }
                    else
                    {
                        points[length] = XeChartCanvas.ConvertPixelFromViewport(new PointF(x, 1));
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// マウス位置チェック
        /// </summary>
        /// <param name="mousePosition">マウス座標</param>
        /// <param name="scale">スケール情報</param>
        /// <returns></returns>
        protected override object CheckMousePosition(Point mousePosition, JalderiaChartScale scale)
        {
            // Corners are tested before single lines, so a pointer near both the start and upper
            // lines reports StartUpper rather than Start. Every test uses EnabledLinePen.Width as
            // its tolerance and skips any line whose value is NaN. The result is a boxed
            // RectanglePosition, and callers compare it with Equals, which compares the enum
            // values.
            if (!Double.IsNaN(this.StartPoint) && !Double.IsNaN(this.UpperLimit) && this.ContainsLine(this.StartPoint, this.UpperLimit, this.EnabledLinePen.Width, this.EnabledLinePen.Width, mousePosition, scale))
            {
                //開始線と上限線が交わる外延部
                return RectanglePosition.StartUpper;
            }
            if (!Double.IsNaN(this.StartPoint) && !Double.IsNaN(this.LowerLimit) && this.ContainsLine(this.StartPoint, this.LowerLimit, this.EnabledLinePen.Width, this.EnabledLinePen.Width, mousePosition, scale))
            {
                //開始線と下限線が交わる外延部
                return RectanglePosition.StartLower;
            }
            if (!Double.IsNaN(this.EndPoint) && !Double.IsNaN(this.UpperLimit) && this.ContainsLine(this.EndPoint, this.UpperLimit, this.EnabledLinePen.Width, this.EnabledLinePen.Width, mousePosition, scale))
            {
                //終了線と上限線が交わる外延部
                return RectanglePosition.EndUpper;
            }
            if (!Double.IsNaN(this.EndPoint) && !Double.IsNaN(this.LowerLimit) && this.ContainsLine(this.EndPoint, this.LowerLimit, this.EnabledLinePen.Width, this.EnabledLinePen.Width, mousePosition, scale))
            {
                //終了線と下限線が交わる外延部
                return RectanglePosition.EndLower;
            }
            // For a single line, the coordinate and tolerance of the other axis are passed to
            // ContainsLine as NaN.
            if (!Double.IsNaN(this.StartPoint) && this.ContainsLine(this.StartPoint, Double.NaN, this.EnabledLinePen.Width, float.NaN, mousePosition, scale))
            {
                //開始線の外延部
                return RectanglePosition.Start;
            }
            if (!Double.IsNaN(this.EndPoint) && this.ContainsLine(this.EndPoint, Double.NaN, this.EnabledLinePen.Width, float.NaN, mousePosition, scale))
            {
                //終了線の外延部
                return RectanglePosition.End;
            }
            if (!Double.IsNaN(this.UpperLimit) && this.ContainsLine(Double.NaN, this.UpperLimit, float.NaN, this.EnabledLinePen.Width, mousePosition, scale))
            {
                //上限線の外延部
                return RectanglePosition.Upper;
            }
            if (!Double.IsNaN(this.LowerLimit) && this.ContainsLine(Double.NaN, this.LowerLimit, float.NaN, this.EnabledLinePen.Width, mousePosition, scale))
            {
                //下限線の外延部
                return RectanglePosition.Lower;
            }
            //どこでもない
            return RectanglePosition.None;
        }

        /// <summary>
        /// マウスの通常移動イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベント</param>
        protected override void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            // Only adjusts the cursor: when the overlay is enabled and the pointer is inside the
            // view, the pointer position is classified and SetCursor is called if it is on a line
            // or corner. A failed data or scale lookup ends the handler quietly.
            try
            {
                if (!this.Enabled)
                {
                    return;
                }

                if(!this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))
                {
                    return;
                }

                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                if (!this.CheckMousePosition(new Point(e.X, e.Y), scale).Equals(RectanglePosition.None))
                {
                    this.SetCursor(new Point(e.X, e.Y), scale);
                }
            }
            catch (JalderiaException)
            {
                return;
            }
        }
        /// <summary>
        /// マウスの押下イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベント名</param>
        protected override void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Handles a press inside the view while enabled. MoveInProportionToMouse runs first
            // with the press position; then, if the press is on no line, all four values collapse
            // onto the press point. For example, a press converting to X 12.5 and Y 3 sets
            // StartPoint and EndPoint to 12.5 and UpperLimit and LowerLimit to 3, each setter
            // raising its event before the redraw.
            try
            {
                if (!this.Enabled)
                {
                    return;
                }

                if (!this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))
                {
                    return;
                }

                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                this.MoveInProportionToMouse(new Point(e.X, e.Y), scale);
                if (this.CheckMousePosition(new Point(e.X, e.Y), scale).Equals(RectanglePosition.None))
                {
                    double xvalue = this.GetXValueFromMovePotision(e.X, this.StartPoint);
                    double yvalue = this.GetYValueFromMovePotision(e.Y, this.StartPoint);
                    this.StartPoint = xvalue;
                    this.EndPoint = xvalue;
                    this.UpperLimit = yvalue;
                    this.LowerLimit = yvalue;

                    this.JalderiaChart.UpdateDraw(this);
                }
            }
            catch (JalderiaException)
            {
                return;
            }
        }
        /// <summary>
        /// Runs while the start line is dragged: it marks Start as the moving vertical line for
        /// ExecuteScroll, converts the pointer X into a value with the current StartPoint passed
        /// along, and redraws. Start may pass End, because drawing reorders the two.
        /// </summary>
        private void Chart_MouseMoveStart(object sender, MouseEventArgs e)
        {
            this.VerticalLinePosition = RectanglePosition.Start;
            this.StartPoint = this.GetXValueFromMovePotision(e.X, this.StartPoint);
            this.JalderiaChart.UpdateDraw(this);
        }
        /// <summary>
        /// Same as Chart_MouseMoveStart, for the end line.
        /// </summary>
        private void Chart_MouseMoveEnd(object sender, MouseEventArgs e)
        {
            this.VerticalLinePosition = RectanglePosition.End;
            this.EndPoint = this.GetXValueFromMovePotision(e.X, this.EndPoint);
            this.JalderiaChart.UpdateDraw(this);
        }
        /// <summary>
        /// Upper-line counterpart, driven by the pointer Y and recorded in HorizontalLinePosition.
        /// </summary>
        private void Chart_MouseMoveUpper(object sender, MouseEventArgs e)
        {
            this.HorizontalLinePosition = RectanglePosition.Upper;
            this.UpperLimit = this.GetYValueFromMovePotision(e.Y, this.UpperLimit);
            this.JalderiaChart.UpdateDraw(this);
        }
        /// <summary>
        /// Lower-line counterpart, driven by the pointer Y.
        /// </summary>
        private void Chart_MouseMoveLower(object sender, MouseEventArgs e)
        {
            this.HorizontalLinePosition = RectanglePosition.Lower;
            this.LowerLimit = this.GetYValueFromMovePotision(e.Y, this.LowerLimit);
            this.JalderiaChart.UpdateDraw(this);
        }
        /// <summary>
        /// Ends a start-line drag: it hands its move and up handlers to SetMoveEvent with false and
        /// clears VerticalLinePosition, so scrolling no longer moves the start line. Corner rows
        /// list two up handlers, one per axis, and each clears only its own position.
        /// </summary>
        private void Chart_MouseUpStart(object sender, MouseEventArgs e)
        {
            MouseEventHandler[] moveEvents = new MouseEventHandler[] { this._MouseMoveStart };
            this.SetMoveEvent(moveEvents, new MouseEventHandler[] { this._MouseUpStart }, false);
            this.VerticalLinePosition =  RectanglePosition.None;
        }
        /// <summary>
        /// Ends an end-line drag the same way.
        /// </summary>
        private void Chart_MouseUpEnd(object sender, MouseEventArgs e)
        {
            MouseEventHandler[] moveEvents = new MouseEventHandler[] { this._MouseMoveEnd };
            this.SetMoveEvent(moveEvents, new MouseEventHandler[] { this._MouseUpEnd }, false);
            this.VerticalLinePosition = RectanglePosition.None;
        }
        /// <summary>
        /// Ends an upper-line drag, clearing HorizontalLinePosition.
        /// </summary>
        private void Chart_MouseUpUpper(object sender, MouseEventArgs e)
        {
            MouseEventHandler[] moveEvents = new MouseEventHandler[] { this._MouseMoveUpper };
            this.SetMoveEvent(moveEvents, new MouseEventHandler[] { this._MouseUpUpper }, false);
            this.HorizontalLinePosition = RectanglePosition.None;
        }
        /// <summary>
        /// Ends a lower-line drag, clearing HorizontalLinePosition.
        /// </summary>
        private void Chart_MouseUpLower(object sender, MouseEventArgs e)
        {
            MouseEventHandler[] moveEvents = new MouseEventHandler[] { this._MouseMoveLower };
            this.SetMoveEvent(moveEvents, new MouseEventHandler[] { this._MouseUpLower }, false);
            this.HorizontalLinePosition = RectanglePosition.None;
        }
        /// <summary>
        /// スクロール実行
        /// </summary>
        /// <param name="scrollHorizontalValue">横スクロールの方向（正：右/負：左）</param>
        /// <param name="scrollVerticalValue">縦スクロールの方向（正：下/負：上）</param>
        protected override void ExecuteScroll(int scrollHorizontalValue, int scrollVerticalValue)
        {
            // Pushes the dragged line to the visible limit in the scroll direction. Horizontally,
            // a negative value picks XScale.ShowMin and a positive one ShowMax, converted through
            // GetXValueFromMovePotision; vertically, a positive (downward) value picks
            // YScale.ShowMin and a negative one ShowMax, assigned unchanged. Zero leaves that axis
            // alone, and nothing moves unless a drag has set the position properties.
            try
            {
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);
                if (scrollHorizontalValue != 0)
                {
                    double horizontalLimit = scale.XScale.ShowMax;
                    if (scrollHorizontalValue < 0)
                    {
                        horizontalLimit = scale.XScale.ShowMin;
                    }
                    if (this.VerticalLinePosition == RectanglePosition.Start)
                    {
                        this.StartPoint = this.GetXValueFromMovePotision(horizontalLimit, data, scale);
                    }
                    else if (this.VerticalLinePosition == RectanglePosition.End)
                    {
                        this.EndPoint = this.GetXValueFromMovePotision(horizontalLimit, data, scale);
                    }
                }
                if (scrollVerticalValue != 0)
                {
                    // Example: while the upper line is dragged, scrollVerticalValue 1 with Y
                    // ShowMin 0 sets UpperLimit to 0; with -1 and ShowMax 100, it becomes 100.
                    double veticalLimit = scale.YScale.ShowMax;
                    if (scrollVerticalValue > 0)
                    {
                        veticalLimit = scale.YScale.ShowMin;
                    }
                    if (this.HorizontalLinePosition == RectanglePosition.Upper)
                    {
                        this.UpperLimit = veticalLimit;
                    }
                    else if (this.HorizontalLinePosition == RectanglePosition.Lower)
                    {
                        this.LowerLimit = veticalLimit;
                    }
                }
            }
            catch (JalderiaException)
            {
            }
        }
    }
}
