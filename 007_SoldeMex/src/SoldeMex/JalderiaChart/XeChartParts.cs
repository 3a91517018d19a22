/*
 * Base class for the chart's drawable parts, each tied to one chart and drawn through its abstract
 * Draw. Besides the overlay members Key, Visible and Matrix, it gives subclasses shared helpers.
 * These are: looking up the chart's selected scale and its X and Y items, finding the pixel
 * position of a point along either axis line, and factories that map position and style values to
 * placement objects. The axis-position helpers read the opposite scale: the Y scale's intersection
 * sets where the horizontal X axis sits, and the X scale's intersection sets where the Y axis
 * sits.
 */
using System.Drawing;
using System.Windows.Forms;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// グラフ描画用要素
    /// </summary>
    internal abstract class XeChartParts:JalderiaUpdate,IOverlay
    {
        #region Value of Parts
            /// <summary>
            /// The owning chart, set once in the constructor and read through the JalderiaChart
            /// property. No setter replaces it.
            /// </summary>
            private JalderiaChart _Chart;
        #endregion

        #region Default Values
            private static readonly string KeyDefaultValue = "";
            private static readonly bool VisibleDefaultValue = true;
        #endregion

        #region Constructor
            /// <summary>
            /// 初期化
            /// </summary>
            /// <param name="chart">親コントローク</param>
            internal XeChartParts(JalderiaChart chart)
            {
                _Chart = chart;
                // This runs after the field initializer has already created _Matrix, so resetting
                // the matrix here is valid.
                InitializeMember();
            }

            #region Abstract Methods
                /// <summary>
                /// 描画
                /// </summary>
                /// <param name="g">Graphics</param>
                public abstract void Draw(Graphics g);
            #endregion
        #endregion

        #region Initialize Method
            /// <summary>
            /// メンバー初期化
            /// </summary>
            public void InitializeMember()
            {
                _Key = KeyDefaultValue;
                _Visible = VisibleDefaultValue;
                _Matrix.Reset();
            }
        #endregion

        #region Public Property
            /// <summary>
            /// 親コントロール
            /// </summary>
            internal JalderiaChart JalderiaChart
            {
                get { return _Chart; }
            }
        #endregion

        #region Implimention of IOverlay interface
            string _Key;
            /// <summary>
            /// 重ね順識別キー
            /// </summary>
            public string Key
            {
                get { return _Key; }
                set { _Key = value; }
            }

            bool _Visible;
            /// <summary>
            /// 重ねる可能か
            /// </summary>
            public bool Visible
            {
                get { return _Visible; }
                set { _Visible = value; }
            }

            /// <summary>
            /// オーバーレイ開始前処理
            /// </summary>
            /// <param name="parent"></param>
            public void SetUp(object parent)
            {
                //何もしない
            }

            /// <summary>
            /// オーバーレイ終了後処理
            /// </summary>
            /// <param name="parent"></param>
            public void TearDown(object parent)
            {
                //何もしない
            }
        #endregion

        #region Additional Properties of IOverlay interface
            /// <summary>
            /// Created together with the part. The setter replaces the object, and InitializeMember
            /// resets whichever object is held at that time.
            /// </summary>
            System.Drawing.Drawing2D.Matrix _Matrix = new System.Drawing.Drawing2D.Matrix();
            /// <summary>
            /// 描画位置調整用座標変換オブジェクト
            /// </summary>
            public virtual System.Drawing.Drawing2D.Matrix Matrix
            {
                get { return _Matrix; }
                set { _Matrix = value; }
            }
        #endregion

        #region Others
            #region Common Methods
                /// <summary>
                /// 現在選択されている軸位置取得
                /// </summary>
                /// <returns>選択されている軸</returns>
                internal JalderiaChartScale GetSelectedScale()
                {
                    // Returns whatever the chart finds for SelectedScaleKey. The X and Y helpers
                    // below return null when this is null.
                    return this.JalderiaChart.GetJalderiaChartScale(this.JalderiaChart.SelectedScaleKey);
                }

                /// <summary>
                /// 現在選択されているX軸の位置取得
                /// </summary>
                /// <returns>選択されているX軸</returns>
                internal JalderiaChartScaleItem GetSelectedXScale()
                {
                    JalderiaChartScale scale = this.GetSelectedScale();
                    if(scale != null)
                    {
                        return scale.XScale;
                    }
                    return null;
                }

                /// <summary>
                /// 現在選択されているY軸の位置取得
                /// </summary>
                /// <returns>選択されているY軸</returns>
                internal JalderiaChartScaleItem GetSelectedYScale()
                {
                    JalderiaChartScale scale = this.GetSelectedScale();
                    if (scale != null)
                    {
                        return scale.YScale;
                    }
                    return null;
                }

                /// <summary>
                /// X軸の位置を取得
                /// </summary>
                /// <param name="viewportPosition">ビューポート座標(0~1)</param>
                /// <returns>ビューポート座標(ビューポートの存在する座標系)</returns>
                internal PointF GetXAxisPosition(float viewportPosition)
                {
                    // The X axis is horizontal, so its height is taken from the Y scale item's
                    // intersection. With no selected scale, a JalderiaException carrying
                    // NoSetViewScale is thrown, and AxisDraw rewraps it.
                    JalderiaChartScaleItem scaleItem = this.GetSelectedYScale();
                    if(scaleItem == null)
                    {
                        throw new JalderiaException(ErrorInformation.NoSetViewScale);
                    }

                    PointF xAxisPosition = PointF.Empty;
                    // The requested 0 or 1 goes straight into X, giving the left or right end of
                    // the axis in viewport units.
                    xAxisPosition.X = viewportPosition;
                    xAxisPosition.Y = 0;

                    // Absolutely maps a data value into the 0 to 1 range: ShowMin 0, ShowWidth 100
                    // and Intersection 25 give 0.25. A ShowWidth of zero or less, or any other
                    // style, leaves Y at 0.
                    if (scaleItem.IntersectionStyle == IntersectionStyle.Absolutely && scaleItem.ShowWidth > 0)
                    {
                        xAxisPosition.Y = (float)((scaleItem.Intersection - scaleItem.ShowMin) / scaleItem.ShowWidth);
                    }
                    else if(scaleItem.IntersectionStyle == IntersectionStyle.Relative)
                    {
                        // Relative uses Intersection directly as the viewport fraction.
                        xAxisPosition.Y = (float)scaleItem.Intersection;
                    }
                    // The value goes through Utility.CheckRange with bounds 0 and 1 before it is
                    // mirrored or converted.
                    xAxisPosition.Y = (float)Utility.CheckRange<float>(xAxisPosition.Y, 0, 1);

                    if (this.JalderiaChart.XAxis.Position == AxisPosition.TopRight)
                    {
                        // With the axis at TopRight the fraction is mirrored, so 0.25 becomes
                        // 0.75.
                        xAxisPosition.Y = 1 - xAxisPosition.Y;
                    }
                    
                    // A new canvas is built on each call to convert the viewport point into chart
                    // pixels.
                    JalderiaChartCanvas canvas = new JalderiaChartCanvas(this.JalderiaChart);
                    PointF position = canvas.ConvertPixelFromViewport(xAxisPosition);
                    return position;
                }

                /// <summary>
                /// Y軸の位置を取得
                /// </summary>
                /// <param name="viewportPosition">ビューポート座標(0~1)</param>
                /// <returns>ビューポート座標(ビューポートの存在する座標系)</returns>
                internal PointF GetYAxisPosition(float viewportPosition)
                {
                    // Mirrors GetXAxisPosition: the vertical Y axis takes its horizontal place
                    // from the X scale item's intersection, and the same Absolutely, Relative,
                    // range and mirroring steps are applied to X.
                    JalderiaChartScaleItem scaleItem = this.GetSelectedXScale();
                    if(scaleItem == null)
                    {
                        throw new JalderiaException(ErrorInformation.NoSetViewScale);
                    }

                    PointF yAxisPosition = PointF.Empty;
                    yAxisPosition.X = 0;
                    // Here the requested 0 or 1 goes into Y and names the two ends of the vertical
                    // axis.
                    yAxisPosition.Y = viewportPosition;

                    if (scaleItem.IntersectionStyle == IntersectionStyle.Absolutely && scaleItem.ShowWidth > 0)
                    {
                        yAxisPosition.X = (float)((scaleItem.Intersection - scaleItem.ShowMin) / scaleItem.ShowWidth);
                    }
                    else if(scaleItem.IntersectionStyle == IntersectionStyle.Relative)
                    {
                        yAxisPosition.X = (float)scaleItem.Intersection;
                    }
                    yAxisPosition.X = (float)Utility.CheckRange<float>(yAxisPosition.X, 0, 1);

                    if (this.JalderiaChart.YAxis.Position == AxisPosition.TopRight)
                    {
                        yAxisPosition.X = 1 - yAxisPosition.X;
                    }

                    JalderiaChartCanvas canvas = new JalderiaChartCanvas(this.JalderiaChart);
                    PointF position = PointF.Empty;
                    position = canvas.ConvertPixelFromViewport(yAxisPosition);
                    return position;
                }

                /// <summary>
                /// 目盛データ表示位置指定オブジェクト
                /// </summary>
                /// <param name="position">目盛データ位置</param>
                /// <returns>目盛データ表示位置指定オブジェクト</returns>
                internal IScaleLabelPosition GetScaleLabelPosition(ScaleLabelPosition position)
                {
                    // Each of the four ScaleLabelPosition values gets a new placement object bound
                    // to this part. Any other value yields null.
                    if (position == ScaleLabelPosition.TopRight)
                    {
                        return new ScaleLabelPositionTopRight(this);
                    }
                    else if (position == ScaleLabelPosition.BottomLeft)
                    {
                        return new ScaleLabelPositionBottomLeft(this);
                    }
                    else if (position == ScaleLabelPosition.BottomLeftOfAxis)
                    {
                        return new ScaleLabelPositionBottomLeftOfAxis(this);
                    }
                    else if (position == ScaleLabelPosition.TopRightOfAxis)
                    {
                        return new ScaleLabelPositionTopRightOfAxis(this);
                    }

                    return null;
                }

                /// <summary>
                /// 軸ラベル描画位置指定オブジェクト取得
                /// </summary>
                /// <param name="axisLabelStyle">軸ラベル描画位置</param>
                /// <returns>軸ラベル描画位置指定オブジェクト</returns>
                internal IAxisLabelStyle GetAxisLabelStyle(AxisLabelStyle axisLabelStyle)
                {
                    // Only TopRight and BottomLeft have placement classes. Any other value, None
                    // included, returns null; AxisLabelDraw tests for None before calling.
                    if (axisLabelStyle == AxisLabelStyle.TopRight)
                    {
                        return new AxisLabelStyleTopRight(this);
                    }
                    else if(axisLabelStyle == AxisLabelStyle.BottomLeft)
                    {
                        return new AxisLabelStyleBottomLeft(this);
                    }
                    return null;
                }
            #endregion
        #endregion
    }
}
