/*
 * Lets the user pick a region of a chart with the mouse, draws it as a rectangle, and on release
 * narrows the chart scale's shown X and Y range to that region. A left press inside the frame's
 * view rectangle sets _Selected. In Rectangle mode the press records the start point, and later
 * moves and the release record the end point. In Zoom mode every event recenters a fixed-size
 * window on the cursor. The four coordinates are data values, with NaN meaning unset, and every
 * property setter raises an update event through ThrowEvent.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;
using SoldeMex.JalderiaChart;

namespace SoldeMex.JalderiaOverlay
{
    /// <summary>
    /// Zoom図形オーバーレイクラス
    /// </summary>
    [Serializable]
    public class ZoomChart : JalderiaChartOverlay
    {
        #region 列挙
        /// <summary>
        /// Zoom種別列挙
        /// </summary>
        public enum ZoomStyle { Rectangle, Zoom }
        #endregion
        #region 定数
        /// <summary>
        /// Defaults applied by InitializeMemver: Rectangle dragging and a zoom factor of 1.0 on
        /// both axes.
        /// </summary>
        public static readonly ZoomStyle ZoomStyleDefaultValue = ZoomStyle.Rectangle;
        public static readonly double ZoomDefaultValue = 1.0;
        #endregion
        #region 部品
        /// <summary>
        /// Enabled描画線描画用ペン
        /// </summary>
        private Pen _EnabledLinePen;
        /// <summary>
        /// Zoom種別
        /// </summary>
        private ZoomStyle _ZoomKind;
        /// <summary>
        /// XZoom率
        /// </summary>
        private double _XZoom;
        /// <summary>
        /// YZoom率
        /// </summary>
        private double _YZoom;
        /// <summary>
        /// X始点座標値
        /// </summary>
        private double _XStart;
        /// <summary>
        /// Y始点座標値
        /// </summary>
        private double _YStart;
        /// <summary>
        /// X終点座標値
        /// </summary>
        private double _XEnd;
        /// <summary>
        /// Y終点座標値
        /// </summary>
        private double _YEnd;
        /// <summary>
        /// 選択中フラグ
        /// </summary>
        private bool _Selected;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">キー</param>
        public ZoomChart(string key)
            : base(key)
        {
        }
        #endregion
        #region 初期化メソッド
        /// <summary>
        /// メンバ変数初期化
        /// </summary>
        public override void InitializeMemver()
        {
            base.InitializeMemver();
            // Cloning gives this overlay its own pen, so changing its width or color leaves the
            // shared default pen unchanged.
            _EnabledLinePen = (Pen)SoldeMex.JalderiaChart.Default.Pen.Clone();
            this.XZoom = ZoomDefaultValue;
            this.YZoom = ZoomDefaultValue;
            this.ZoomKind = ZoomStyleDefaultValue;
            // NaN marks a coordinate as unset; CheckStartPosition and CheckEndPosition test for
            // it, so Draw paints nothing until a drag sets all four values.
            this.XStart = double.NaN;
            this.YStart = double.NaN;
            this.XEnd = double.NaN;
            this.YEnd = double.NaN;
            _Selected = false;
        }
        /// <summary>
        /// イベント初期化
        /// </summary>
        protected override void InitializeEvent()
        {
            base.InitializeEvent();
            // There is one entry per ZoomStyle, pairing Rectangle with the SizeAll cursor and Zoom
            // with Hand; CheckMousePosition returns ZoomKind, which matches these first arguments.
            _MouseEventArray = new MouseEventArray[]
            {
                new JalderiaChartOverlay.MouseEventArray(ZoomStyle.Rectangle, Cursors.SizeAll, null, null)
                ,
                new JalderiaChartOverlay.MouseEventArray(ZoomStyle.Zoom, Cursors.Hand, null, null)
            };
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Enabled描画線描画用ペン
        /// </summary>
        public Pen EnabledLinePen
        {
            get
            {
                return _EnabledLinePen;
            }
            set
            {
                _EnabledLinePen = value;
                // The setter has no equality check, so every assignment, even one with the same
                // value, raises the update event; the other property setters below follow the same
                // pattern.
                ThrowEvent(EventID.UpdateEnabledLinePen, value);    // イベント発信
            }
        }
        /// <summary>
        /// XZoom率
        /// </summary>
        public double XZoom
        {
            get
            {
                return _XZoom;
            }
            set
            {
                // XZoom divides the shown X width in SetZoomPosition: with ShowWidth 100 and XZoom
                // 2, the window is 50 wide.
                _XZoom = value;
                ThrowEvent(EventID.UpdateXZoom, value);              // イベント発信
            }
        }
        /// <summary>
        /// YZoom率
        /// </summary>
        public double YZoom
        {
            get
            {
                return _YZoom;
            }
            set
            {
                _YZoom = value;
                ThrowEvent(EventID.UpdateYZoom, value);              // イベント発信
            }
        }
        /// <summary>
        /// Zoom種別
        /// </summary>
        public ZoomStyle ZoomKind
        {
            get
            {
                return _ZoomKind;
            }
            set
            {
                _ZoomKind = value;
                ThrowEvent(EventID.UpdateZoomKind, value);              // イベント発信
            }
        }
        /// <summary>
        /// X始点座標値
        /// </summary>
        public double XStart
        {
            get
            {
                return _XStart;
            }
            set
            {
                _XStart = value;
                ThrowEvent(EventID.UpdateXStart, value);              // イベント発信
            }
        }
        /// <summary>
        /// Y始点座標値
        /// </summary>
        public double YStart
        {
            get
            {
                return _YStart;
            }
            set
            {
                _YStart = value;
                ThrowEvent(EventID.UpdateYStart, value);              // イベント発信
            }
        }
        /// <summary>
        /// X終点座標値
        /// </summary>
        public double XEnd
        {
            get
            {
                return _XEnd;
            }
            set
            {
                _XEnd = value;
                ThrowEvent(EventID.UpdateXEnd, value);              // イベント発信
            }
        }
        /// <summary>
        /// Y終点座標値
        /// </summary>
        public double YEnd
        {
            get
            {
                return _YEnd;
            }
            set
            {
                _YEnd = value;
                ThrowEvent(EventID.UpdateYEnd, value);              // イベント発信
            }
        }
        #endregion
        #region 描画等メソッド
        /// <summary>
        /// 描画メソッド
        /// </summary>
        /// <param name="g">描画に使用する<see cref="Graphics"/></param>
        public override void Draw(Graphics g)
        {
            // Both Visible and Enabled must be true; if either is false the rectangle is hidden
            // but its coordinates are kept.
            if (!(Visible && Enabled))
            {
                return;
            }
            if(CheckStartPosition() && CheckEndPosition())
            {
                // The current clip is saved and restored, so the rectangle is confined to the
                // frame's view rectangle without affecting later drawing on the same Graphics.
                RectangleF clip = g.ClipBounds;
                g.SetClip(JalderiaChart.Frame.ViewRectangle);
                this.DrawSelectedRectangle(g);
                g.SetClip(clip);
            }
        }
        /// <summary>
        /// Selectedな矩形を描画
        /// </summary>
        private void DrawSelectedRectangle(Graphics g)
        {
            XeChartData chartData;
            JalderiaChartScale scale;
            PointF tmpStart;
            PointF tmpEnd;

            try
            {
                // If the chart data or scale cannot be resolved, the JalderiaException is caught and
                // nothing is drawn for this frame.
                chartData = this.GetXeChartData();
                scale = this.GetJalderiaChartScale(chartData.ScaleKey);
                // Data values are converted to pixels using this overlay's chart data and scale.
                // Point.Ceiling then rounds each coordinate up to whole pixels before the
                // rectangle is built from the two corners.
                tmpStart = XeChartCanvas.ConvertPixelFromValue(this.XStart, this.YStart, chartData, scale);
                tmpEnd = XeChartCanvas.ConvertPixelFromValue(this.XEnd, this.YEnd, chartData, scale);

                g.DrawRectangle(this.EnabledLinePen, JalderiaLibrary.Utility.GetRectangleFromPoint(Point.Ceiling(tmpStart), Point.Ceiling(tmpEnd)));
            }
            catch (JalderiaException)
            {
                return;
            }
        }
        /// <summary>
        /// 始点が設定されているかのチェック
        /// </summary>
        private bool CheckStartPosition()
        {
            // Both X and Y must be set; a single NaN makes the point count as unset.
            return !(double.IsNaN(XStart)) && !(double.IsNaN(YStart));
        }
        /// <summary>
        /// 終点が設定されているかのチェック
        /// </summary>
        private bool CheckEndPosition()
        {
            return !(double.IsNaN(XEnd)) && !(double.IsNaN(YEnd));
        }
        #endregion
        #region マウスイベント
        /// <summary>
        /// チャートのマウスカーソル位置チェック
        /// </summary>
        protected override object CheckMousePosition(Point mousePosition, JalderiaChartScale scale)
        {
            // The result depends only on ZoomKind, so the mouse position never changes the value
            // returned.
            return this.ZoomKind;
        }
        /// <summary>
        /// チャートのマウスムーブイベント
        /// </summary>
        protected override void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (_Selected)
            {
                // Moves outside the view rectangle are ignored, so the end point or zoom window
                // keeps its last in-view position until the button is released.
                if (this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))
                {
                    this.SetCursor(Point.Empty, null);
                    switch (this.ZoomKind)
                    {
                        case ZoomStyle.Rectangle:
                            {
                                // Rectangle mode moves only the end corner, keeping the start
                                // fixed from the press.
                                SetEndValue(e.X, e.Y);

                                break;
                            }
                        case ZoomStyle.Zoom:
                            {
                                SetZoomPosition(e.X, e.Y);

                                break;
                            }
                        default:
                            { break; }
                    }

                    // Redraws after each in-view move so the rectangle follows the cursor.
                    this.JalderiaChart.UpdateDraw(this);
                }
            }
        }
        /// <summary>
        /// チャートのマウスボタンダウンイベント
        /// </summary>
        protected override void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // A disabled overlay, a press outside the view rectangle, or any button but the left
            // clears _Selected. The following moves are then ignored, and the release takes the
            // clearing path.
            if (!(Enabled) || !(this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y)) || e.Button != MouseButtons.Left)
            {
                _Selected = false;
                return;
            }
            this.SetCursor(Point.Empty, null);

            _Selected = true;

            switch (this.ZoomKind)
            {
                case ZoomStyle.Rectangle:
                    {
                        // Rectangle mode fixes the corner where the drag starts; the opposite
                        // corner comes from later moves and the release.
                        SetStartValue(e.X, e.Y);

                        break;
                    }
                case ZoomStyle.Zoom:
                    {
                        // Zoom mode places a window centered on the press at once, so a single
                        // click already gives a region that the release applies.
                        SetZoomPosition(e.X, e.Y);

                        break;
                    }
                default:
                    { break; }
            }
        }
        /// <summary>
        /// チャートのマウスボタンアップイベント
        /// </summary>
        protected override void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (_Selected && this.JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))
            {
                switch (this.ZoomKind)
                {
                    case ZoomStyle.Rectangle:
                        {
                            // The release position becomes the final end corner before the range
                            // check below.
                            SetEndValue(e.X, e.Y);

                            break;
                        }
                    case ZoomStyle.Zoom:
                        {
                            SetZoomPosition(e.X, e.Y);

                            break;
                        }
                    default:
                        { break; }
                }
                // The range is applied only when both extents are non-zero. A Rectangle click
                // without dragging gives XStart equal to XEnd and leaves the scale unchanged,
                // while the coordinates stay set.
                if (this.XStart != this.XEnd && this.YStart != this.YEnd)
                {
                    SetShowScale();
                }
            }
            else
            {
                // Releasing outside the view rectangle, or without an active selection, discards
                // the region so Draw stops painting it.
                this.XStart = double.NaN;
                this.YStart = double.NaN;
                this.XEnd = double.NaN;
                this.YEnd = double.NaN;
            }

            // Selection always ends on release, whichever branch ran.
            _Selected = false;

            this.JalderiaChart.UpdateDraw(this);
        }
        #endregion
        #region 独自メソッド
        /// <summary>
        /// 図形開始座標値の設定
        /// </summary>
        /// <param name="x">マウスX座標</param>
        /// <param name="y">マウスY座標</param>
        public void SetStartValue(int x, int y)
        {
            this.XStart = GetXValueFromMovePotision(x, this.XStart);
            this.YStart = GetYValueFromMovePotision(y, this.YStart);
        }
        /// <summary>
        /// 図形終了座標値の設定
        /// </summary>
        /// <param name="x">マウスX座標</param>
        /// <param name="y">マウスY座標</param>
        public void SetEndValue(int x, int y)
        {
            this.XEnd = GetXValueFromMovePotision(x, this.XEnd);
            this.YEnd = GetYValueFromMovePotision(y, this.YEnd);
        }
        /// <summary>
        /// Zoomの座標値を設定
        /// </summary>
        /// <param name="x">マウスX座標</param>
        /// <param name="y">マウスY座標</param>
        public void SetZoomPosition(int x, int y)
        {
            XeChartData chartData;
            JalderiaChartScale scale;
            double tmpX;
            double tmpY;

            try
            {
                chartData = this.GetXeChartData();
                scale = this.GetJalderiaChartScale(chartData.ScaleKey);
                // NaN is passed as the second argument here, whereas SetStartValue and SetEndValue
                // pass the coordinate's current value.
                tmpX = GetXValueFromMovePotision(x, double.NaN);
                tmpY = GetYValueFromMovePotision(y, double.NaN);
                this.SetZoomPosition(tmpX, tmpY, scale);
            }
            catch (JalderiaException)
            {
                // A JalderiaException from the lookups or conversions ends the call quietly.
                return;
            }
        }
        /// <summary>
        /// Zoomの座標値を設定
        /// </summary>
        /// <param name="x">指定X座標(データベースの座標系)</param>
        /// <param name="y">指定Y座標(データベースの座標系)</param>
        private void SetZoomPosition(double x, double y, JalderiaChartScale scale)
        {
            // The window is ShowWidth divided by the zoom factor, centered on the point. With x
            // 50, ShowWidth 100 and XZoom 2, XStart is 25 and XEnd is 75. The default zoom of 1
            // keeps the current width and only recenters.
            this.XStart = (x - ((scale.XScale.ShowWidth / this.XZoom) / 2.0));
            this.YStart = (y - ((scale.YScale.ShowWidth / this.YZoom) / 2.0));
            this.XEnd = (x + ((scale.XScale.ShowWidth / this.XZoom) / 2.0));
            this.YEnd = (y + ((scale.YScale.ShowWidth / this.YZoom) / 2.0));
        }
        /// <summary>
        /// 描画範囲の設定
        /// </summary>
        public void SetShowScale()
        {
            XeChartData chartData;
            JalderiaChartScale scale;

            try
            {
                chartData = this.GetXeChartData();
                scale = this.GetJalderiaChartScale(chartData.ScaleKey);

                // Min and Max keep ShowMin at or below ShowMax whichever way the drag went: XStart
                // 80 and XEnd 20 give ShowMin 20 and ShowMax 80.
                scale.XScale.ShowMin = Math.Min(this.XStart, this.XEnd);
                scale.XScale.ShowMax = Math.Max(this.XStart, this.XEnd);
                scale.YScale.ShowMin = Math.Min(this.YStart, this.YEnd);
                scale.YScale.ShowMax = Math.Max(this.YStart, this.YEnd);

                // Redraws so the new shown range takes effect on screen.
                this.JalderiaChart.UpdateDraw(this);
            }
            catch (JalderiaException)
            {
                return;
            }
        }
        #endregion
    }
}
