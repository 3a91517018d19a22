/*
 * Draws one straight line over a chart, either vertical at a value on the X scale or horizontal at
 * a value on the Y scale, and lets the user place it and drag it with the mouse. Both positions
 * start as NaN, meaning not yet placed. The first press inside the view rectangle places the line
 * chosen by DrawDirection at the cursor, and later presses go to the base class drag logic.
 * CheckMousePosition picks a row of the mouse event table built in InitializeEvent, which supplies
 * the cursor and the move and up handlers. Each move handler rewrites the stored value and asks
 * the chart to redraw this overlay, and Draw paints only the line for the current direction,
 * clipped to the chart frame's view rectangle.
 */
using System;


using System.Drawing;

using System.Windows.Forms;



using SoldeMex.JalderiaLibrary;

using SoldeMex.JalderiaChart;



namespace SoldeMex.JalderiaOverlay

{
    /// <summary>

    /// 直线覆盖图层

    /// </summary>

    public class DrawLine : JalderiaChartOverlay

    {

        #region 构造函数



        /// <summary>

        /// 初始化直线覆盖物实例

        /// </summary>

        /// <param name="key">覆盖物的键</param>

        public DrawLine(string key) : base(key) { }



        #endregion



        #region 属性域



        /// <summary>

        /// 启用覆盖层覆盖物的线笔

        /// </summary>

        private Pen _EnabledLinePen;



        /// <summary>

        /// 未启用覆盖层覆盖物的线笔

        /// </summary>

        private Pen _UnenabledLinePen;



        /// <summary>

        /// 垂直坐标值

        /// </summary>

        private double _VerticalPoint;



        /// <summary>

        /// 水平坐标值

        /// </summary>

        private double _HorizontalPoint;



        /// <summary>

        /// 垂直线随鼠标移动时处理的事件

        /// </summary>

        private MouseEventHandler _MouseMoveVertical;



        /// <summary>

        /// 水平线随鼠标移动时处理的事件

        /// </summary>

        private MouseEventHandler _MouseMoveHorizontal;



        /// <summary>

        /// 垂直线鼠标弹起时处理的事件

        /// </summary>

        private MouseEventHandler _MouseUpVertical;



        /// <summary>

        /// 水平线鼠标弹起时处理的事件

        /// </summary>

        private MouseEventHandler _MouseUpHorizontal;



        /// <summary>

        /// 绘制线条的方向

        /// </summary>

        private DrawLine.DrawLineStyle _DrawLineStyle;



        /// <summary>

        /// 绘制线条的方向枚举的默认值

        /// </summary>

        public static readonly DrawLine.DrawLineStyle DrawDirectionDefaultValue = DrawLine.DrawLineStyle.Horizontal;



        #endregion



        #region 私有成员及方法



        /// <summary>
        /// Hit-test result returned by CheckMousePosition and used as the key of the mouse event
        /// table. It is kept apart from DrawLineStyle because it also needs None, the result when
        /// the pointer is over neither line.
        /// </summary>
        private enum DrawLinePosition

        {

            None, // 无

            Vertical, // 垂直 |

            Horizontal // 水平 —

        }



        /// <summary>

        /// 绘制线条的方向

        /// </summary>

        public enum DrawLineStyle

        {

            /// <summary>
            /// Chooses which of the two stored positions Draw paints and which one the first mouse
            /// press places; InitializeMemver sets it to Horizontal.
            /// </summary>
            Vertical, // 垂直 |

            Horizontal // 水平 —

        }



        #endregion



        #region 公共属性操作



        /// <summary>
        /// Resets the overlay after the base reset. Each pen is a clone of the shared default pen,
        /// so changing this overlay's width or color leaves Default.Pen and other overlays
        /// unchanged. Setting both positions to NaN marks them as unplaced; Chart_MouseDown checks
        /// this to choose between placing and dragging, and CheckMousePosition checks it to skip
        /// hit testing. Going through the properties means every reset also raises its update
        /// event.
        /// </summary>
        public override void InitializeMemver()

        {

            base.InitializeMemver();



            // 启用的时候的线段属性

            _EnabledLinePen = (Pen)SoldeMex.JalderiaChart.Default.Pen.Clone();



            // 未启用的时候的线段属性

            _UnenabledLinePen = (Pen)SoldeMex.JalderiaChart.Default.Pen.Clone();



            // 绘制的垂直数据

            VerticalPoint = Double.NaN;



            // 绘制的水平数据

            HorizontalPoint = Double.NaN;



            // 初始化绘制为水平线条

            DrawDirection = DrawDirectionDefaultValue;

        }



        /// <summary>
        /// The four handlers are created once and kept in fields, so the table below and the
        /// mouse-up handlers hand the same delegate objects to the base class.
        /// </summary>
        protected override void InitializeEvent()

        {

            base.InitializeEvent();

            this._MouseMoveVertical = new MouseEventHandler(this.Chart_MouseMoveVertical);

            this._MouseMoveHorizontal = new MouseEventHandler(this.Chart_MouseMoveHorizontal);

            this._MouseUpVertical = new MouseEventHandler(this.Chart_MouseUpVertical);

            this._MouseUpHorizontal = new MouseEventHandler(this.Chart_MouseUpHorizontal);

            // Maps each non-None result of CheckMousePosition to a cursor and a handler set: the
            // vertical line gets the left-right resize cursor and drags along X; the horizontal
            // line gets the up-down cursor and drags along Y. None has no row.
            this._MouseEventArray = new JalderiaChartOverlay.MouseEventArray[]

            {

                new JalderiaChartOverlay.MouseEventArray(DrawLine.DrawLinePosition.Vertical, Cursors.SizeWE,new MouseEventHandler[]{this._MouseMoveVertical},new MouseEventHandler[]{this._MouseUpVertical}),

                new JalderiaChartOverlay.MouseEventArray(DrawLine.DrawLinePosition.Horizontal, Cursors.SizeNS,new MouseEventHandler[]{this._MouseMoveHorizontal},new MouseEventHandler[]{this._MouseUpHorizontal})

            };

        }



        #region 属性

        /// <summary>

        /// 启用覆盖层覆盖物的线笔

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

                // Keeps the caller's Pen reference without copying it, so later changes made to
                // that Pen object appear on the next draw.
                this.ThrowEvent(EventID.UpdateEnabledLinePen, value);

            }

        }



        /// <summary>

        /// 未启用覆盖层覆盖物的线笔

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

                this.ThrowEvent(EventID.UpdateUnenabledLinePen, value);

            }

        }



        /// <summary>

        /// 垂直坐标值

        /// </summary>

        public double VerticalPoint

        {

            get

            {

                return this._VerticalPoint;

            }

            set

            {

                this._VerticalPoint = value;

                // Holds a value on the X scale, not a pixel position, because Chart_MouseDown
                // converts it through XScale's ShowMin and ShowMax. NaN means the vertical line
                // has not been placed.
                this.ThrowEvent(EventID.UpdateVerticalPoint, value);

            }

        }



        /// <summary>

        /// 水平坐标值

        /// </summary>

        public double HorizontalPoint

        {

            get

            {

                return this._HorizontalPoint;

            }

            set

            {

                this._HorizontalPoint = value;

                // Holds a value on the Y scale, converted through YScale's ShowMin and ShowMax.
                // NaN means the horizontal line has not been placed.
                this.ThrowEvent(EventID.UpdateHorizontalPoint, value);

            }

        }



        /// <summary>

        /// 绘制线条的方向

        /// </summary>

        public DrawLine.DrawLineStyle DrawDirection

        {

            get

            {

                return this._DrawLineStyle;

            }

            set

            {

                this._DrawLineStyle = value;

                // Changing the direction leaves both stored positions as they are, and
                // CheckMousePosition still hit-tests both of them.
                ThrowEvent(EventID.UpdateDrawDirection, value);

            }

        }

        #endregion

        #endregion



        #region 公共操作界面

        /// <summary>

        /// 绘制直线覆盖物

        /// </summary>

        /// <param name="g">图形</param>

        public override void Draw(Graphics g)

        {

            // When the overlay is hidden nothing is painted and the clip region is not touched.
            if (this.Visible)

            {

                Pen linePen;



                // 使用的什么线段属性

                if (this.Enabled)

                {

                    // 启用时的线笔

                    linePen = this.EnabledLinePen;

                }

                else

                {

                    // 未启用时的线笔

                    linePen = this.UnenabledLinePen;

                }

                // The current clip is saved here so it can be put back after drawing, because the
                // same Graphics is used for whatever is drawn after this overlay.
                RectangleF oldRectangleF = g.ClipBounds;// 记录原来的剪切区域



                // Whatever extent the helper gives the line, nothing is painted outside the chart
                // frame's view rectangle.
                g.SetClip(this.JalderiaChart.Frame.ViewRectangle);



                // 按方向绘制线条

                if (this.DrawDirection == DrawLine.DrawLineStyle.Vertical)

                {

                    // In vertical mode only VerticalPoint is painted, even if HorizontalPoint also
                    // holds a value.
                    DrawVerticalLine(g, VerticalPoint, linePen);

                }

                else

                {

                    DrawHorizontalLine(g, HorizontalPoint, linePen);

                }

                // Puts the saved clip back; otherwise anything drawn later on this Graphics would
                // be confined to the view rectangle.
                g.SetClip(oldRectangleF);// 恢复原来的剪切区域

            }

        }

        #endregion



        #region 鼠标中断事件

        /// <summary>

        /// 鼠标移动时设置光标的事件

        /// </summary>

        /// <param name="sender">事件的来源</param>

        /// <param name="e">事件数据</param>

        protected override void Chart_MouseMove(object sender, MouseEventArgs e)

        {

            // JalderiaException is swallowed so a failed data or scale lookup leaves the cursor as
            // it was instead of ending the mouse event with an exception.
            try

            {

                // When the overlay is disabled, or the pointer is outside the view rectangle, the
                // method returns early and the cursor is left as it was.
                if (!this.Enabled)// 覆盖物状态不可用时

                {

                    return;

                }

                if (!this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))

                {

                    return;

                }

                // 获取XE图表数据

                XeChartData xeChartData = this.GetXeChartData();



                // 获取坐标轴刻度

                JalderiaChartScale scale = this.GetJalderiaChartScale(xeChartData.ScaleKey);

                // 根据鼠标位置设置光标

                this.SetCursor(new Point(e.X, e.Y), scale);

            }

            catch (JalderiaException) { }

        }



        /// <summary>

        /// 绘制垂直线覆盖物的移动事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Chart_MouseMoveVertical(object sender, MouseEventArgs e)

        {

            // 根据鼠标移动的位置设置保存的横坐标值

            this.VerticalPoint = this.GetXValueFromMovePotision(e.X, this.VerticalPoint);



            // 刷新绘图

            this.JalderiaChart.UpdateDraw(this);

        }



        /// <summary>

        /// 绘制水平线覆盖物的移动事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Chart_MouseMoveHorizontal(object sender, MouseEventArgs e)

        {

            // 根据鼠标移动的位置设置保存的纵坐标值

            this.HorizontalPoint = this.GetYValueFromMovePotision(e.Y, this.HorizontalPoint);



            // 刷新绘图

            this.JalderiaChart.UpdateDraw(this);

        }

        /// <summary>

        /// 鼠标在线条上按下的时候

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        protected override void Chart_MouseDown(object sender, MouseEventArgs e)

        {

            // A press has three outcomes: place the vertical line, place the horizontal line, or
            // start a drag. Disabled overlays and presses outside the view rectangle do nothing,
            // and a JalderiaException from the data or scale lookup is swallowed.
            try

            {

                // 覆盖物状态不可用时

                if (!this.Enabled)

                {

                    return;

                }

                if (!this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))

                {

                    return;

                }

                // 获取XE图表数据

                XeChartData xeChartData = this.GetXeChartData();



                // 获取坐标轴刻度

                JalderiaChartScale scale = this.GetJalderiaChartScale(xeChartData.ScaleKey);



                // 垂直线尚未设置位置时

                if (this.DrawDirection == DrawLine.DrawLineStyle.Vertical && Double.IsNaN(this.VerticalPoint))

                {

                    // This is the first press in vertical mode. The pixel is converted to viewport
                    // coordinates, and its X is then mapped to a value within the X scale's shown
                    // range, so the line appears under the cursor.
                    PointF pointF = XeChartCanvas.ConvertViewportFromPixel(new Point(e.X, e.Y));



                    // 根据鼠标位置换算横坐标值

                    double value = Utility.ConvertValueFromViewport(pointF.X, scale.XScale.ShowMin, scale.XScale.ShowMax);



                    // 横坐标数据

                    this.VerticalPoint = value;



                    // 刷新绘图

                    this.JalderiaChart.UpdateDraw(this);

                }

                else if (this.DrawDirection == DrawLine.DrawLineStyle.Horizontal && Double.IsNaN(this.HorizontalPoint))

                {

                    // The same placement for horizontal mode, using the viewport Y and the Y
                    // scale's shown range.
                    PointF pointF = XeChartCanvas.ConvertViewportFromPixel(new Point(e.X, e.Y));



                    // 根据鼠标位置换算纵坐标值

                    double value = Utility.ConvertValueFromViewport(pointF.Y, scale.YScale.ShowMin, scale.YScale.ShowMax);



                    // 纵坐标数据

                    this.HorizontalPoint = value;



                    // 刷新绘图

                    this.JalderiaChart.UpdateDraw(this);

                }

                else

                {

                    // 按鼠标位置移动覆盖物

                    this.MoveInProportionToMouse(new Point(e.X, e.Y), scale);

                }

            }

            catch (JalderiaException) { }

        }

        /// <summary>

        /// 鼠标的检测方式

        /// </summary>

        /// <param name="mousePosition"></param>

        /// <param name="scale"></param>

        /// <returns></returns>

        protected override object CheckMousePosition(Point mousePosition, JalderiaChartScale scale)

        {

            // Tests the vertical line first, using the enabled pen's width as the X tolerance and
            // NaN for the unused value and width. Where the two lines cross, a pointer over both
            // gets Vertical and the left-right cursor.
            if (!Double.IsNaN(this.VerticalPoint) &&

                           ContainsLine(

                                this.VerticalPoint,

                                Double.NaN,

                                this.EnabledLinePen.Width,

                                float.NaN,

                                mousePosition,

                                scale))

            {

                // This value selects the vertical row of the mouse event table.
                return DrawLinePosition.Vertical;

            }

            else if (!Double.IsNaN(this.HorizontalPoint) &&

                           ContainsLine(

                                Double.NaN,

                                this.HorizontalPoint,

                                Single.NaN,

                                this.EnabledLinePen.Width,

                                mousePosition,

                                scale))

            {

                // This value selects the horizontal row of the mouse event table.
                return DrawLinePosition.Horizontal;

            }

            // Returned when neither line is placed or the pointer is near neither; it has no row
            // in the table, so the pointer gets no drag handlers.
            return DrawLinePosition.None;

        }



        /// <summary>

        /// 垂直线上鼠标弹起时的事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Chart_MouseUpVertical(object sender, MouseEventArgs e)

        {

            // 设置鼠标移动和弹起时的处理

            this.SetMoveEvent(new MouseEventHandler[] { this._MouseMoveVertical }, new MouseEventHandler[] { this._MouseUpVertical }, false);

        }



        /// <summary>

        /// 水平线上鼠标弹起时的事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Chart_MouseUpHorizontal(object sender, MouseEventArgs e)

        {

            // 设置鼠标移动和弹起时的处理

            this.SetMoveEvent(new MouseEventHandler[] { this._MouseMoveHorizontal }, new MouseEventHandler[] { this._MouseUpHorizontal }, false);

        }



        #endregion

    }

}
