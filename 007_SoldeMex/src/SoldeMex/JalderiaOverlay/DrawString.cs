/*
 * Draws a text string in a box with a background fill at a pixel position in the chart's client
 * area, and lets the user place and drag it. The string uses the font and background for the
 * enabled state or for the disabled state. Each successful draw records the measured text box, and
 * CheckMousePosition hit-tests against that recorded box to choose the single Start row of the
 * mouse event table. A first press while StartPoint is still (0,0) places the text at the cursor;
 * later presses go to the base drag logic, whose move handler sets StartPoint and redraws.
 * Positions here are pixels, so the scale passed to the base calls is null.
 */
using System;

using System.Drawing;

using System.Windows.Forms;



using SoldeMex.JalderiaLibrary;

using SoldeMex.JalderiaChart;



namespace SoldeMex.JalderiaOverlay

{

    /// <summary>

    /// 绘制字符串覆盖物

    /// </summary>

    public class DrawString : JalderiaChartOverlay

    {
        #region Const



        /// <summary>

        /// 启用覆盖物的背景默认值

        /// </summary>

        public static readonly Color EnabledBackgroundDefaultValue = Color.Empty;



        /// <summary>

        /// 未启用覆盖物的背景默认值

        /// </summary>

        public static readonly Color UnenabledBackgroundDefaultValue = Color.Empty;



        /// <summary>

        /// 字符串的开始位置默认值

        /// </summary>

        public static readonly Point StartPointDefaultValue = Point.Empty;



        #endregion



        #region 构造函数



        /// <summary>

        /// 初始化绘制字符串的覆盖物类

        /// </summary>

        /// <param name="key">覆盖物的键</param>

        public DrawString(string key) : base(key) { }



        #endregion



        #region 枚举



        /// <summary>
        /// Hit-test results for the text box. Start is the only value with a row in the mouse event
        /// table; None means the pointer is outside the box.
        /// </summary>
        private enum SelectedPosition

        {

            None, // 没有区域

            Start // 字符串的开始位置

        }



        #endregion



        #region 属性域



        /// <summary>

        /// 启用覆盖层覆盖物的背景

        /// </summary>

        private Color _EnabledBackground;



        /// <summary>

        /// 启用覆盖层覆盖物的字体

        /// </summary>

        private XeChartFont _EnabledFont;



        /// <summary>

        /// 未启用覆盖层覆盖物的背景

        /// </summary>

        private Color _UnenabledBackground;



        /// <summary>

        /// 未启用覆盖层覆盖物的字体

        /// </summary>

        private XeChartFont _UnenabledFont;



        /// <summary>

        /// 覆盖物起始位置

        /// </summary>

        private Point _StartPoint;



        /// <summary>

        /// 显示的文本数据内容

        /// </summary>

        private string _Text;



        /// <summary>

        /// 文本框的范围

        /// </summary>

        private RectangleF _RectangleText;



        /// <summary>

        /// 鼠标开始移动时处理的事件

        /// </summary>

        private MouseEventHandler _MouseMoveStart;



        #endregion

        /// <summary>

        /// 鼠标开始提起时处理的事件

        /// </summary>

        private MouseEventHandler _MouseUpStart;
        #region 公共属性操作



        /// <summary>
        /// Resets colors, fonts, position and text after the base reset. Both background defaults
        /// are Color.Empty, whose ARGB value is 0 and fully transparent, so by default the
        /// background fill paints nothing visible.
        /// </summary>
        public override void InitializeMemver()

        {

            base.InitializeMemver();



            // 初始化启用覆盖物的背景

            this.EnabledBackground = EnabledBackgroundDefaultValue;



            // 初始化非启用覆盖物的背景

            this.UnenabledBackground = UnenabledBackgroundDefaultValue;



            // 初始化启用覆盖物的字体族

            if (this.EnabledFont == null)

            {

                // The field is assigned directly because EnabledFont has no setter, so no update
                // event is raised for the font.
                this._EnabledFont = new XeChartFont();

            }

            else

            {

                // An existing font object is reset in place rather than replaced, so any code
                // holding this reference sees the reset values.
                this.EnabledFont.InitializeMember();

            }



            // 初始化非启用覆盖物的字体族

            if (this.UnenabledFont == null)

            {

                this._UnenabledFont = new XeChartFont();

            }

            else

            {

                this.UnenabledFont.InitializeMember();

            }



            // 初始化开始的位置

            this.StartPoint = StartPointDefaultValue;



            // 初始化文本的内容

            this.Text = string.Empty;

        }



        /// <summary>
        /// Builds the move and up handlers once and stores them, so the same delegate objects are
        /// used in the table and in Chart_MouseUpStart.
        /// </summary>
        protected override void InitializeEvent()

        {

            base.InitializeEvent();

            this._MouseMoveStart = new MouseEventHandler(this.Chart_MouseMoveStart);

            this._MouseUpStart = new MouseEventHandler(this.Chart_MouseUpStart);

            // There is one row: dragging anywhere inside the text box shows the four-way move
            // cursor and moves the start point.
            this._MouseEventArray = new JalderiaChartOverlay.MouseEventArray[]

            {

                new JalderiaChartOverlay.MouseEventArray(DrawString.SelectedPosition.Start, Cursors.SizeAll,new MouseEventHandler[]{this._MouseMoveStart},new MouseEventHandler[]{this._MouseUpStart})

            };

        }



        #region 属性

        /// <summary>

        /// 启用覆盖层覆盖物的背景

        /// </summary>

        public Color EnabledBackground

        {

            get

            {

                return this._EnabledBackground;

            }

            set

            {

                // Like each setter in this class, it stores the value and then raises its update
                // event with the value wrapped in a one-element array.
                this._EnabledBackground = value;



                // 通知发生变更事件

                this.ThrowEvent(EventID.UpdateEnabledBackground, new object[] { value });

            }

        }



        /// <summary>

        /// 未启用覆盖层覆盖物的背景

        /// </summary>

        public Color UnenabledBackground

        {

            get

            {

                return this._UnenabledBackground;

            }

            set

            {

                this._UnenabledBackground = value;



                // 通知发生变更事件

                this.ThrowEvent(EventID.UpdateUnenabledBackground, new object[] { value });

            }

        }



        /// <summary>

        /// 启用覆盖层覆盖物的字体属性

        /// </summary>

        public XeChartFont EnabledFont

        {

            get

            {

                return this._EnabledFont;

            }

        }



        /// <summary>

        /// 未启用覆盖层覆盖物的字体属性

        /// </summary>

        public XeChartFont UnenabledFont

        {

            get

            {

                return this._UnenabledFont;

            }

        }



        /// <summary>

        /// 覆盖物起始位置

        /// </summary>

        public Point StartPoint

        {

            get

            {

                return this._StartPoint;

            }

            set

            {

                // This is the top-left corner of the text box in chart client pixels. Point.Empty,
                // (0,0), counts as not yet placed in Chart_MouseDown, so text dragged exactly to
                // (0,0) is placed again at the cursor on the next press.
                this._StartPoint = value;



                // 通知事件发生变更

                this.ThrowEvent(EventID.UpdateStartPoint, new object[] { value });

            }

        }



        /// <summary>

        /// 显示的文本数据内容

        /// </summary>

        public string Text

        {

            get

            {

                return this._Text;

            }

            set

            {

                // A null value is stored as given; InitializeMemver uses an empty string.
                this._Text = value;



                // 通知事件发生变更

                this.ThrowEvent(EventID.UpdateText, new object[] { value });

            }

        }



        /// <summary>

        /// 文本框的范围

        /// </summary>

        private RectangleF RectangleText

        {

            // This is written only by DrawText and read only by CheckMousePosition. Its default is
            // an empty rectangle that contains no point, so nothing can be hit before the first
            // successful draw.
            get

            {

                return this._RectangleText;

            }

            set

            {

                this._RectangleText = value;

            }

        }

        #endregion

        #endregion



        #region 公共操作界面

        /// <summary>

        /// 绘制文本覆盖物

        /// </summary>

        /// <param name="g">图形对象</param>

        public override void Draw(Graphics g)

        {

            // A hidden overlay skips DrawText, so RectangleText keeps the box from the last draw
            // and hit testing still uses it.
            if (this.Visible)

            {

                // 选择应该用启用字体和背景

                XeChartFont font;

                Color background;

                // The enabled state selects both the font and the background as a pair.
                if (this.Enabled)

                {

                    font = this.EnabledFont;

                    background = this.EnabledBackground;

                }

                else

                {

                    font = this.UnenabledFont;

                    background = this.UnenabledBackground;

                }



                // 绘制文本

                this.DrawText(g, font, background);

            }

        }

        #endregion



        #region 私有操作界面

        /// <summary>

        /// 绘制文本

        /// </summary>

        /// <param name="g">图形对象</param>

        /// <param name="font">字体属性</param>

        /// <param name="background">背景颜色</param>

        private void DrawText(Graphics g, XeChartFont font, Color background)

        {

            // Measures the text, fills the measured box, draws the text in it and records the box.
            // For example, StartPoint (10,20) and a measured size of 50×12 give a box from (10,20)
            // to (60,32). Any exception skips the rest of the steps, and because the box is
            // recorded last, RectangleText then keeps its previous value.
            try

            {

                // Both brushes are created for each draw and disposed when it ends.
                using (Brush brush = font.GetBrush())

                {

                    using (Brush backgroundBrush = new SolidBrush(background))

                    {

                        // 测量文本的尺寸

                        SizeF size = g.MeasureString(this.Text, font.Font);



                        // 创建文本所占的矩形

                        RectangleF overlayRectangle = new RectangleF(this.StartPoint, size);



                        // 在文本所占的矩形内填充背景色

                        g.FillRectangle(backgroundBrush, overlayRectangle);



                        // 绘制文本

                        g.DrawString(this.Text, font.Font, brush, overlayRectangle);



                        // 将该矩形设置为文本覆盖物的范围

                        RectangleText = overlayRectangle;

                    }

                }

            }

            catch { }

        }



        /// <summary>

        /// 鼠标移动时设置光标的事件

        /// </summary>

        /// <param name="sender">事件的来源</param>

        /// <param name="e">事件数据</param>

        protected override void Chart_MouseMove(object sender, MouseEventArgs e)

        {

            // Tests against the whole client rectangle and passes a null scale, because the text
            // position is in pixels and not in data values.
            try

            {

                if (!this.Enabled)// 覆盖物状态不可用时

                {

                    return;

                }

                if (!this.JalderiaChart.ClientRectangle.Contains(e.X, e.Y))

                {

                    return;

                }

                // 根据鼠标位置设置光标

                this.SetCursor(new Point(e.X, e.Y), (JalderiaChartScale)null);

            }

            catch (JalderiaException) { }

        }

        /// <summary>

        /// 绘制字符串覆盖物开始移动时的事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Chart_MouseMoveStart(object sender, MouseEventArgs e)

        {

            // The text box's top-left corner jumps to the pointer instead of keeping the offset
            // from where the text was grabbed.
            this.StartPoint = new Point(e.X, e.Y);



            // 刷新绘图

            this.JalderiaChart.UpdateDraw(this);

        }

        /// <summary>

        /// 鼠标在字符串上按下的时候

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        protected override void Chart_MouseDown(object sender, MouseEventArgs e)

        {

            // A first press while StartPoint is (0,0) places the text there; otherwise the base
            // class starts a drag with a null scale. Disabled overlays and presses outside the
            // client rectangle are ignored.
            try

            {

                // 覆盖物状态不可用时

                if (!this.Enabled)

                {

                    return;

                }

                if (!this.JalderiaChart.ClientRectangle.Contains(e.X, e.Y))

                {

                    return;

                }

                // 初始没有设置过绘制的位置

                if (PointF.Empty == this.StartPoint)

                {

                    // 设置覆盖物的绘制开始位置

                    this.StartPoint = new Point(e.X, e.Y);



                    // 刷新绘图

                    this.JalderiaChart.UpdateDraw(this);

                }

                else

                {

                    // 按鼠标位置移动覆盖物

                    this.MoveInProportionToMouse(new Point(e.X, e.Y), null);

                }

            }

            catch (JalderiaException) { }

        }



        /// <summary>

        /// 绘制覆盖物对象中止移动的事件

        /// </summary>

        /// <param name="sender"></param>

        /// <param name="e"></param>

        private void Chart_MouseUpStart(object sender, MouseEventArgs e)

        {

            // 设置鼠标移动和弹起时的处理

            this.SetMoveEvent(new MouseEventHandler[] { this._MouseMoveStart }, new MouseEventHandler[] { this._MouseUpStart }, false);

        }

        /// <summary>

        /// 检测鼠标所在的位置

        /// </summary>

        /// <param name="mousePosition">鼠标的位置</param>

        /// <param name="scale">坐标轴刻度</param>

        /// <returns>没有操作返回枚举值None</returns>

        protected override object CheckMousePosition(Point mousePosition, JalderiaChartScale scale)

        {

            // Uses the box from the last draw. With the box from (10,20) to (60,32), a pointer at
            // (30,25) returns Start, but (60,25) misses because the right and bottom edges are not
            // part of the rectangle.
            if (this.RectangleText.Contains(mousePosition))

            {

                return DrawString.SelectedPosition.Start;

            }

            return DrawString.SelectedPosition.None;

        }





        #endregion

    }

}
