/*
 * Base behaviour for overlays drawn on a JalderiaChart. SetUp binds the chart and creates the
 * mouse delegates, a canvas and a 100 ms auto-scroll timer, and Visible attaches or detaches the
 * move, down and up delegates on the chart. Subclasses supply Draw and CheckMousePosition and fill
 * _MouseEventArray, whose entries map the key that CheckMousePosition returns to a cursor and to
 * drag handlers. MoveInProportionToMouse swaps the overlay's own move delegate for a matching
 * entry's drag handlers, and SetMoveEvent with false stops the timer and swaps them back. While
 * dragging, the GetValueFromMovePotision helpers convert pixels to chart values and start the
 * timer when the pointer leaves the view rectangle, and each tick scrolls the chart and calls
 * ExecuteScroll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaChart;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaOverlay
{
    /// <summary>
    /// This is the base for chart overlays. SetUp must run before any member that uses JalderiaChart or
    /// the canvas, because both are null until then.
    /// </summary>
    public abstract class JalderiaChartOverlay : JalderiaUpdate, IOverlay, IDraw, IUpdate
    {
        /// <summary>
        /// Applied by InitializeMemver, so a new overlay starts hidden and enabled after each
        /// SetUp.
        /// </summary>
        public static readonly bool VisibleDefaultValue = false;
        public static readonly bool EnabledDefaultValue = true;

        #region 変数

        /// <summary>
        /// InitializeMemver copies this back into _Key, so a Key set before SetUp is replaced by
        /// the constructor's key.
        /// </summary>
        public readonly string KeyInitialValue;

        protected string _Key;

        protected bool _Visible;

        /// <summary>
        /// Set only by SetUp and cleared by TearDown; members that touch the chart throw while it
        /// is null.
        /// </summary>
        protected JalderiaChart.JalderiaChart _Chart;

        protected bool _Enabled;

        /// <summary>
        /// Key handed to JalderiaChart.GetXeChartData; an unmatched key makes GetXeChartData throw.
        /// </summary>
        protected string _DataKey;

        /// <summary>
        /// Created by InitializeMemver, so CancelTimer and the scroll checks need SetUp to have run
        /// first.
        /// </summary>
        private JalderiaChartOverlayScrollTimer _ScrollTimer;

        /// <summary>
        /// Built from the chart in InitializeMemver; it converts between viewport fractions and
        /// pixels for drawing and hit tests.
        /// </summary>
        protected JalderiaChartCanvas _Canvas;

        /// <summary>
        /// Reset by InitializeMemver; the Matrix setter replaces it and raises UpdateMatrix.
        /// </summary>
        private Matrix _Matrix = new Matrix();

        //イベント登録情報
        protected MouseEventHandler _MouseMove, _MouseDown, _MouseUp;

        /// <summary>
        /// マウスイベント登録情報クラス
        /// </summary>
        protected class MouseEventArray
        {
            /// <summary>
            /// Compared with Equals against the object that CheckMousePosition returns.
            /// </summary>
            private object _Key;

            /// <summary>
            /// Added to the chart's MouseMove while a drag on this entry runs.
            /// </summary>
            private MouseEventHandler[] _MoveEventHandlers;

            /// <summary>
            /// Added to the chart's MouseUp while a drag on this entry runs.
            /// </summary>
            private MouseEventHandler[] _UpEventHandlers;

            private Cursor _Cursor;

            /// <summary>
            /// The arrays are kept as given and are iterated by SetMoveEvent for both adding and
            /// removing.
            /// </summary>
            public MouseEventArray(object key, Cursor cusor, MouseEventHandler[] moveEventHandlers, MouseEventHandler[] upEventHandlers)
            {
                this._Key = key;
                this._Cursor = cusor;
                this._MoveEventHandlers = moveEventHandlers;
                this._UpEventHandlers = upEventHandlers;
            }

            public object Key
            {
                get
                {
                    return this._Key;
                }
            }

            public MouseEventHandler[] MoveEventHandlers
            {
                get
                {
                    return this._MoveEventHandlers;
                }
            }

            public MouseEventHandler[] UpEventHandlers
            {
                get
                {
                    return this._UpEventHandlers;
                }
            }

            public Cursor Cursor
            {
                get
                {
                    return this._Cursor;
                }
            }
        }

        /// <summary>
        /// Subclasses must assign this before SetCursor(Point, ...) or MoveInProportionToMouse run,
        /// because both iterate it.
        /// </summary>
        protected MouseEventArray[] _MouseEventArray;

        #endregion

        #region メソッド

        /// <summary>
        /// Called with the Graphics to paint on; the line helpers below convert values to pixels
        /// for it.
        /// </summary>
        public abstract void Draw(Graphics g);

        /// <summary>
        /// Returns a key identifying what lies under the pointer; entries in _MouseEventArray whose
        /// Key equals it are selected.
        /// </summary>
        protected abstract object CheckMousePosition(Point mousePosition, JalderiaChartScale scale);

        /// <summary>
        /// Only stores the key; the chart, canvas and timer stay null until SetUp.
        /// </summary>
        public JalderiaChartOverlay(string key)
        {
            this.KeyInitialValue = key;
            this._Key = key;
        }

        /// <summary>
        /// Writes the fields directly, so no update events are raised and no mouse handlers are
        /// attached here.
        /// </summary>
        public virtual void InitializeMemver()
        {
            this._Key = this.KeyInitialValue;
            this._Visible = VisibleDefaultValue;
            this._Enabled = EnabledDefaultValue;

            this._Matrix.Reset();

            // Needs _Chart set, which is why SetUp assigns the chart before calling this.
            this._Canvas = new JalderiaChartCanvas(this.JalderiaChart);

            // A fresh timer is created on each call, disabled, ticking every 100 ms into
            // ScrollTimer_Tick once enabled.
            this._ScrollTimer = new JalderiaChartOverlayScrollTimer();
            this._ScrollTimer.Enabled = false;
            this._ScrollTimer.Tick += new EventHandler(this.ScrollTimer_Tick);
            this._ScrollTimer.Interval = 100;
        }

        /// <summary>
        /// 各イベントを初期化する
        /// </summary>
        protected virtual void InitializeEvent()
        {
            // The delegates are kept in fields so Visible and SetMoveEvent add and remove these
            // same handlers; subclasses may override to supply others.
            this._MouseMove = new MouseEventHandler(this.Chart_MouseMove);
            this._MouseDown = new MouseEventHandler(this.Chart_MouseDown);
            this._MouseUp = new MouseEventHandler(this.Chart_MouseUp);
        }

        protected JalderiaChart.JalderiaChart JalderiaChart
        {
            get
            {
                return this._Chart;
            }
        }

        protected JalderiaChartCanvas XeChartCanvas
        {
            get
            {
                return this._Canvas;
            }
        }

        /// <summary>
        /// 更新される値で区別されるクラスがtrueのモノにしか影響を受けないようにするプロパティ
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                // The value is stored and UpdateEnabled is raised even when the value does not
                // change.
                this._Enabled = value;
                this.ThrowEvent(EventID.UpdateEnabled, value);
            }
        }

        /// <summary>
        /// このOverlayが参照するグラフキー
        /// </summary>
        public string DataKey
        {
            get
            {
                return _DataKey;
            }
            set
            {
                // UpdateDataKey is raised after the new key is stored.
                _DataKey = value;
                ThrowEvent(EventID.UpdateDataKey, value);
            }
        }

        /// <summary>
        /// DataKeyが参照するグラフデータを取得する
        /// </summary>
        /// <returns>DataKeyが参照するグラフデータ</returns>
        protected XeChartData GetXeChartData()
        {
            // Throws JalderiaException when DataKey matches no data; the drawing and value helpers
            // catch it and fall back.
            XeChartData data = JalderiaChart.GetXeChartData(this.DataKey);
            if (data == null)
            {
                throw new JalderiaException(SoldeMex.JalderiaChart.ErrorInformation.NoGraphData);
            }

            return data;
        }

        /// <summary>
        /// 指定キーのXfwChartScaleを取得する
        /// </summary>
        /// <param name="key">JalderiaChartScaleキー</param>
        /// <returns>指定キーのXfwChartScale</returns>
        protected JalderiaChartScale GetJalderiaChartScale(string key)
        {
            // Throws the same exception when the scale key is unknown, so one catch covers both
            // lookups.
            JalderiaChartScale scale = JalderiaChart.GetJalderiaChartScale(key);
            if (scale == null)
            {
                throw new JalderiaException(SoldeMex.JalderiaChart.ErrorInformation.NoGraphData);
            }

            return scale;
        }

        /// <summary>
        /// 更新される値で区別されるクラスの識別名となるプロパティ
        /// </summary>
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                // UpdateKey is raised after the new key is stored.
                _Key = value;
                ThrowEvent(EventID.UpdateKey, value);
            }
        }

        /// <summary>
        /// 表示・非表示・排他処理制御用プロパティ
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                // Removes the handlers first, so setting Visible to true again never attaches them
                // twice. This throws if SetUp has not run, because JalderiaChart is still null.
                this.JalderiaChart.MouseMove -= this._MouseMove;
                this.JalderiaChart.MouseDown -= this._MouseDown;
                this.JalderiaChart.MouseUp -= this._MouseUp;

                // Only true re-attaches the three delegates; false leaves them removed.
                if (value == true)
                {
                    this.JalderiaChart.MouseMove += this._MouseMove;
                    this.JalderiaChart.MouseDown += this._MouseDown;
                    this.JalderiaChart.MouseUp += this._MouseUp;
                }

                // The new value is stored and UpdateVisible raised only after the handlers have
                // been changed.
                _Visible = value;
                ThrowEvent(EventID.UpdateVisible, value);
            }
        }

        /// <summary>
        /// IOverlayのSetUp
        /// </summary>
        /// <param name="parent">オーバーレイ管理クラスのオブジェクト</param>
        public void SetUp(object parent)
        {
            //コンバーター
            this._Chart = parent as JalderiaChart.JalderiaChart;

            //コンバートエラー
            if (this._Chart == null)
            {
                // A parent that is not a JalderiaChart stops set-up before any handler or member
                // is created.
                throw new JalderiaException(SoldeMex.JalderiaLibrary.ErrorInformation.OverlaySetUp);
            }

            // The delegates are built before the members are reset, and both steps run after
            // _Chart is set.
            this.InitializeEvent();
            this.InitializeMemver();
        }

        /// <summary>
        /// IOverlayのTearDown
        /// </summary>
        /// <param name="parent">オーバーレイ管理クラスのオブジェクト</param>
        public void TearDown(object parent)
        {
            // Hiding first detaches the mouse delegates while the chart reference still exists.
            this.Visible = false;
            // Stops any auto-scroll and zeroes its directions before the references are dropped.
            this.CancelTimer();

            //クラスオブジェクトを手放す
            this._Canvas = null;
            // After this, Visible and the other chart members throw until SetUp runs again.
            this._Chart = null;
        }

        /// <summary>
        /// 画面サイズ変更・スクロールによる描画オブジェクトの行列
        /// </summary>
        public virtual Matrix Matrix
        {
            get
            {
                return _Matrix;
            }
            set
            {
                // The matrix is replaced by reference and UpdateMatrix is raised.
                _Matrix = value;
                ThrowEvent(EventID.UpdateMatrix, value);
            }
        }

        /// <summary>
        /// 垂直線の描画
        /// </summary>
        /// <param name="g">Graphicsクラス</param>
        /// <param name="point">左右移動させる値</param>
        /// <param name="pen">ペン</param>
        protected void DrawVerticalLine(Graphics g, double point, Pen pen)
        {
            try
            {
                // A NaN value draws nothing.
                if (!double.IsNaN(point))
                {
                    XeChartData data = GetXeChartData();
                    JalderiaChartScale scale = GetJalderiaChartScale(data.ScaleKey);

                    // Converts the value to its fraction of the shown X range: 50 with ShowMin 0
                    // and ShowMax 200 gives 0.25, and a reversed axis turns that into 0.75.
                    float point_ = (float)
                        Utility.ConvertViewportFromValue(point, scale.XScale.ShowMin, scale.XScale.ShowMax);

                    if (scale.XScale.Reverse)
                    {
                        point_ = 1 - point_;
                    }

                    // The fraction is paired with viewport Y values 0 and 1, so the line runs the
                    // full height of the canvas.
                    PointF startPT = this.XeChartCanvas.ConvertPixelFromViewport(new PointF(point_, 0));
                    PointF endPT = this.XeChartCanvas.ConvertPixelFromViewport(new PointF(point_, 1));

                    g.DrawLine(pen, startPT, endPT);
                }
            }
            catch (JalderiaException)
            {
            }
        }

        /// <summary>
        /// 水平線の描画
        /// </summary>
        /// <param name="g">Graphicsクラス</param>
        /// <param name="point">上下移動させる値</param>
        /// <param name="pen">ペン</param>
        protected void DrawHorizontalLine(Graphics g, double point, Pen pen)
        {
            // A missing data set or scale is caught below, so nothing is drawn instead of an
            // exception reaching the paint call.
            try
            {
                if (!double.IsNaN(point))
                {
                    XeChartData data = GetXeChartData();
                    JalderiaChartScale scale = GetJalderiaChartScale(data.ScaleKey);

                    // Same conversion as DrawVerticalLine on the Y scale; viewport X values 0 and
                    // 1 make the line span the full width.
                    float point_ = (float)
                        Utility.ConvertViewportFromValue(point, scale.YScale.ShowMin, scale.YScale.ShowMax);

                    if (scale.YScale.Reverse)
                    {
                        point_ = 1 - point_;
                    }

                    PointF startPT = this.XeChartCanvas.ConvertPixelFromViewport(new PointF(0, point_));
                    PointF endPT = this.XeChartCanvas.ConvertPixelFromViewport(new PointF(1, point_));

                    g.DrawLine(pen, startPT, endPT);
                }
            }
            catch (JalderiaException)
            {
            }
        }

        /// <summary>
        /// マウスカーソルを登録情報から探し出しカーソルを描画する
        /// </summary>
        /// <param name="mousePoint">マウスカーソルの座標</param>
        /// <param name="scale">スケール擦られた座標</param>
        protected void SetCursor(Point mousePoint, JalderiaChartScale scale)
        {
            // Every entry whose key matches sets the cursor, so when several match, the last one
            // in the array wins.
            object key = this.CheckMousePosition(mousePoint, scale);
            foreach (MouseEventArray eventArray in this._MouseEventArray)
            {
                if (eventArray.Key.Equals(key))
                {
                    this.SetCursor(eventArray.Cursor);
                }
            }
        }

        /// <summary>
        /// マウスカーソルを描画する
        /// </summary>
        /// <param name="cursor">マウスカーソルの描画内容</param>
        protected void SetCursor(Cursor cursor)
        {
            // Cursor.Current changes the cursor shown for the application right away.
            Cursor.Current = cursor;
        }

        /// <summary>
        /// マウスイベント登録情報からマウスの動きに比例して値を変更するMouseEventアクションを登録用
        /// </summary>
        /// <param name="mousePosition">マウスの位置</param>
        /// <param name="scale">スケール変換された現在の座標</param>
        protected void MoveInProportionToMouse(Point mousePosition, JalderiaChartScale scale)
        {
            // When no entry matches, nothing changes; each matching entry sets its cursor and
            // attaches its drag handlers.
            object key = this.CheckMousePosition(mousePosition, scale);
            foreach (MouseEventArray eventArray in this._MouseEventArray)
            {
                if (eventArray.Key.Equals(key))
                {
                    this.SetCursor(eventArray.Cursor);
                    this.SetMoveEvent(eventArray.MoveEventHandlers, eventArray.UpEventHandlers, true);
                }
            }
        }

        /// <summary>
        /// マウスドラッグ移動イベント用デリゲート
        /// </summary>
        protected virtual void Chart_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウスドラッグスタートイベント用デリゲート
        /// </summary>
        protected virtual void Chart_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウスドラッグ終了用デリゲート
        /// </summary>
        protected virtual void Chart_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウスのX座標からグラフの＋ー変換を含めたXVALUEを取得する
        /// </summary>
        /// <param name="movePixel">移動位置</param>
        /// <returns>指定位置のXVALUE。失敗するとNaN</returns>
        protected double GetXValueFromMovePotision(int movePixel, double initializeValue)
        {
            try
            {
                // May start or redirect auto-scroll before the pixel is clamped, so dragging past
                // the edge keeps the chart moving.
                this.CheckXScroll(movePixel);

                // The canvas clamps the pixel, so a pointer outside the view maps to the edge
                // value.
                int pixel = this.XeChartCanvas.CheckXPixel(movePixel);
                XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);

                // The pixel becomes a 0-to-1 fraction; a reversed axis flips it, so 0.2 becomes
                // 0.8.
                double viewport = this.XeChartCanvas.ConvertViewportFromPixelX(pixel);
                if (scale.XScale.Reverse)
                {
                    viewport = 1 - viewport;
                }
                double value = Utility.ConvertValueFromViewport(viewport, scale.XScale.ShowMin, scale.XScale.ShowMax);
                // Clamped to the data's X range scaled by XCaribration. If ShowMin equals ShowMax
                // the value is NaN, and CheckRange returns the lower bound because
                // double.CompareTo orders NaN below every number.
                value = Utility.CheckRange<double>(value, data.XMin * data.XCaribration, data.XMax * data.XCaribration);

                // The clamped value is snapped onto the XCaribration grid by the overload below.
                return this.GetXValueFromMovePotision(value, data, scale);
            }
            catch (JalderiaException)
            {
                // A missing data set or scale returns the caller's initializeValue unchanged.
                return initializeValue;
            }
        }

        protected double GetXValueFromMovePotision(double xValue, XeChartData data, JalderiaChartScale scale)
        {
            // Snaps to a multiple of XCaribration: with 0.5, a value of 3.7 gives 3.5 (floor) and
            // 4.0 (ceiling).
            double xValue1 = Math.Floor(xValue / data.XCaribration) * data.XCaribration;
            double xValue2 = Math.Ceiling(xValue / data.XCaribration) * data.XCaribration;
            // The lower multiple is used unless it falls below ShowMin, so with ShowMin 3.6 the
            // example returns 4.0.
            if (xValue1 < scale.XScale.ShowMin)
            {
                return xValue2;
            }

            return xValue1;
        }

        /// <summary>
        /// マウスのY座標からグラフの＋ー変換を含めたYVALUEを取得する
        /// </summary>
        /// <param name="movePixel">移動位置</param>
        /// <returns>指定位置のYVALUE。失敗するとNaN</returns>
        protected double GetYValueFromMovePotision(int movePixel, double initializeValue)
        {
	        try
	        {
                // Vertical auto-scroll is checked first, as in the X version.
                this.CheckYScroll(movePixel);

                int pixel = this.XeChartCanvas.CheckYPixel(movePixel);
		        XeChartData data = this.GetXeChartData();
                JalderiaChartScale scale = this.GetJalderiaChartScale(data.ScaleKey);

                double viewport = this.XeChartCanvas.ConvertViewportFromPixelY(pixel);
                if (scale.YScale.Reverse)
                {
                    viewport = 1 - viewport;
                }

                double value = Utility.ConvertValueFromViewport(viewport, scale.YScale.ShowMin, scale.YScale.ShowMax);
                // Unlike X, the value is clamped to the shown Y range and is not snapped to a
                // calibration grid.
                value = Utility.CheckRange<double>(value, scale.YScale.ShowMin, scale.YScale.ShowMax);

                return value;
	        }
	        catch (JalderiaException)
	        {
		        // On a missing data set or scale the caller's initializeValue is returned.
		        return initializeValue;
	        }
        }

        /// <summary>
        /// マウスのX座標による自動スクロールタイマーの制御を行う
        /// </summary>
        /// <param name="movePixel">移動位置</param>
        protected void CheckXScroll(int movePixel)
        {
	        // Without auto-scroll on the X axis, the timer is left as it is.
	        if(this.JalderiaChart.XScroll.IsAutoScroll == false)
	        {
		        return;
	        }

	        // A pointer past Right scrolls +1 per tick and one before Left scrolls -1; with Left
	        // 50 and Right 450, a pixel of 460 gives +1.
	        if (movePixel > this.JalderiaChart.Frame.ViewRectangle.Right)
	        {
		        this._ScrollTimer.Enabled = true;
                this._ScrollTimer.ScrollHorizontalValue = 1;
	        }
	        else if( movePixel < this.JalderiaChart.Frame.ViewRectangle.Left)
	        {
		        this._ScrollTimer.Enabled = true;
                this._ScrollTimer.ScrollHorizontalValue = -1;
	        }
	        else
	        {
                // Back inside the view, only the horizontal direction is zeroed; the timer stays
                // enabled, so vertical scrolling can continue.
                this._ScrollTimer.ScrollHorizontalValue = 0;
	        }
        }

        /// <summary>
        /// マウスのY座標による自動スクロールタイマーの制御を行う
        /// </summary>
        /// <param name="movePixel">移動位置</param>
        protected void CheckYScroll(int movePixel)
        {
	        if(this.JalderiaChart.YScroll.IsAutoScroll == false)
	        {
		        return;
	        }

	        // Rectangle.Bottom is one past the last row, so a pixel at or below Bottom counts as
	        // outside.
	        if (movePixel > this.JalderiaChart.Frame.ViewRectangle.Bottom - 1)
	        {
		        this._ScrollTimer.Enabled = true;
                this._ScrollTimer.ScrollVerticalValue = 1;
	        }
	        else if(movePixel < this.JalderiaChart.Frame.ViewRectangle.Top)
	        {
		        this._ScrollTimer.Enabled = true;
                this._ScrollTimer.ScrollVerticalValue = -1;
	        }
	        else
	        {
                // Inside the view, only the vertical direction is zeroed and the timer keeps
                // running.
                this._ScrollTimer.ScrollVerticalValue = 0;
	        }
        }

        /// <summary>
        /// マウスドラッグを登録する
        /// </summary>
        /// <param name="mouseMoveEventHandlers">マウスドラッグによる複数処理を行うハンドラ</param>
        protected void SetMoveEvent(MouseEventHandler[] mouseMoveEventHandlers, MouseEventHandler[] mouseUpEventHandlers, bool isAdd)
        {
	        //無条件に＋ー変換用の_MouseMoveを外す
	        this.JalderiaChart.MouseMove -= this._MouseMove;

	        // Only _MouseMove is removed beforehand, so adding the same arrays twice attaches
	        // their handlers twice; each add needs a matching call with false and the same arrays.
	        if (isAdd== true)
	        {
                // The overlay's own move handling is paused while the drag handlers receive the
                // moves.
                foreach (MouseEventHandler move in mouseMoveEventHandlers)
                {
                    this.JalderiaChart.MouseMove += move;
                }

                foreach (MouseEventHandler up in mouseUpEventHandlers)
                {
                    this.JalderiaChart.MouseUp += up;
                }
            }
	        else
	        {
		        //タイマーを停止する
		        this.CancelTimer();

                //＋ー変換用の_MouseMoveを復帰させる
                this.JalderiaChart.MouseMove += this._MouseMove;

                // _MouseMove is restored before the drag handlers are removed, and the timer has
                // already been cancelled.
                foreach (MouseEventHandler move in mouseMoveEventHandlers)
                {
                    this.JalderiaChart.MouseMove -= move;
                }

                foreach (MouseEventHandler up in mouseUpEventHandlers)
                {
                    this.JalderiaChart.MouseUp -= up;
                }
	        }
        }

        /// <summary>
        /// 水平線もしくは垂直線が存在するか調べる
        /// </summary>
        /// <param name="pointXValue">線が存在するか調べる垂直線のX値</param>
        /// <param name="pointYValue">線が存在するか調べる水平線のY値</param>
        /// <param name="xWidth">垂直方向のズレ許容幅</param>
        /// <param name="yWidth">水平方向のズレ許容幅</param>
        /// <param name="potision">現在のマウスの座標</param>
        /// <param name="scale">ChartCanvasにあるスケールのデータクラス</param>
        /// <returns>線が存在したら返す</returns> 
        protected bool ContainsLine(double pointXValue, double pointYValue, float xWidth, float yWidth, Point potision, JalderiaChartScale scale)
	    {
            // Starts true, so an axis given as NaN imposes no test; with both NaN the result is
            // true.
            bool flag = true;
		    //値が在るとき
		    if(double.IsNaN(pointXValue) == false)
		    {
			    if(flag)
			    {
                    flag = this.ContainsVerticalLine(pointXValue, xWidth, potision.X, scale.XScale);
			    }
		    }

		    // The horizontal test runs only if the vertical one passed, so both must hit when both
		    // values are given.
		    if(double.IsNaN(pointYValue) == false)
		    {
			    if(flag)
			    {
                    flag = this.ContainsHorizontalLine(pointYValue, yWidth, potision.Y, scale.YScale);
			    }
            }

            return flag;
	    }

        /// <summary>
        /// 水平線が存在するか調べる
        /// </summary>
        /// <param name="pointValue">線が存在するか調べる水平線のY値</param>
        /// <param name="yWidth">水平方向のズレ許容幅</param>
        /// <param name="pointMouse">マウスの位置</param>
        /// <param name="scaleItem">ChartCanvasにあるスケールのデータクラス</param>
        /// <returns>線が存在したら返す</returns>
        protected bool ContainsHorizontalLine(double pointValue, float yWidth, int pointMouse, JalderiaChartScaleItem scaleItem)
	    {
		    // The value becomes a viewport fraction on the Y scale and is flipped when the axis is
		    // reversed.
		    float value = (float)Utility.ConvertViewportFromValue
			    (pointValue, scaleItem.ShowMin, scaleItem.ShowMax);
		    if(scaleItem.Reverse == true)
		    {
			    value = 1 - value;
		    }

		    // The pixel position is truncated to an int before the tolerance test.
		    int y = (int)this.XeChartCanvas.ConvertPixelFromViewportY(value);

		    // The band is centred on the line and inclusive: a line at y 100 with yWidth 6 accepts
		    // pointer rows 97 through 103.
		    if(y - (yWidth * 0.5f) <= pointMouse && pointMouse <= y + (yWidth * 0.5f))
		    {
			    return true;
		    }

		    return false;
	    }

        /// <summary>
        /// 垂直線が存在するか調べる
        /// </summary>
        /// <param name="pointValue">線が存在するか調べる垂直線のX値</param>
        /// <param name="xWidth">垂直方向のズレ許容幅</param>
        /// <param name="pointMouse">マウスの位置</param>
        /// <param name="scaleItem">ChartCanvasにあるスケールのデータクラス</param>
        /// <returns>線が存在したら返す</returns>
        protected bool ContainsVerticalLine(double pointValue, float xWidth, int pointMouse, JalderiaChartScaleItem scaleItem)
	    {
		    // Same conversion on the X scale as ContainsHorizontalLine.
		    float value = (float)Utility.ConvertViewportFromValue
			    (pointValue, scaleItem.ShowMin, scaleItem.ShowMax);
		    if(scaleItem.Reverse == true)
		    {
			    value = 1 - value;
		    }

		    int x = (int)this.XeChartCanvas.ConvertPixelFromViewportX(value);

		    // Inclusive band of xWidth centred on the line: x 200 with xWidth 4 accepts 198
		    // through 202.
		    if(x - (xWidth * 0.5f) <= pointMouse && pointMouse <= x + (xWidth * 0.5f))
		    {
			    return true;
		    }

		    return false;

	    }

        /// <summary>
        /// 自動スクロールタイマーのONOFF制御と実行時処理の実行を担う直接起動型メソッド
        /// </summary>
        /// <param name="sender">イベント発信オブジェクト</param>
        /// <param name="e">イベントの引数</param>
	    private void ScrollTimer_Tick(object sender, EventArgs e)
	    {
            // Each axis scrolls one step by its direction sign, and only while that axis still has
            // auto-scroll on.
            if (this.JalderiaChart.XScroll.IsAutoScroll
                && this._ScrollTimer.ScrollHorizontalValue != 0)
            {
                this.JalderiaChart.ScrollX(this._ScrollTimer.ScrollHorizontalValue);
            }

            if (this.JalderiaChart.YScroll.IsAutoScroll
                && this._ScrollTimer.ScrollVerticalValue != 0)
            {
                this.JalderiaChart.ScrollY(this._ScrollTimer.ScrollVerticalValue);
            }

            // ExecuteScroll runs on every tick, even when both directions are 0, so subclasses can
            // update a dragged value after each scroll; the base version does nothing.
            this.ExecuteScroll(this._ScrollTimer.ScrollHorizontalValue, this._ScrollTimer.ScrollVerticalValue);
	    }

        /// <summary>
        /// 自動スクロールタイマーを停止する
        /// </summary>
	    protected void CancelTimer()
	    {
		    // Disabling alone would leave stale directions for the next drag, so both are zeroed
		    // as well.
		    this._ScrollTimer.Enabled = false;
		    this._ScrollTimer.ScrollHorizontalValue = 0;
		    this._ScrollTimer.ScrollVerticalValue = 0;
	    }

        /// <summary>
        /// 自動スクロールタイマーON（!自動スクロール開始）時の実行メソッド
        /// </summary>
        /// <param name="scrollHorizontalValue">水平スクロール値符号</param>
        /// <param name="scrollVerticalValue">垂直スクロール値符号</param>
	    protected virtual void ExecuteScroll(int scrollHorizontalValue,int scrollVerticalValue)
	    {
	    }
        #endregion
    }
}
