/*
 * Base for the axis scale painters: it maps scale values to pixel positions for tick marks and
 * their labels, formats label text, and builds automatic tick lists. A value becomes a fraction of
 * the selected scale's shown range, is mirrored when the scale is reversed, and is then turned
 * into pixels by the axis position helpers or by an IScaleLabelPosition strategy. The constructor
 * subscribes to the chart's EventManager, so scale and data change events call the subclasses'
 * AutoMin, AutoMax and step methods. Positioning failures are rethrown as JalderiaException with
 * an X or Y message wrapping the cause.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// スケール描画時の基底クラス
    /// </summary>
    abstract class ScaleDraw : XeChartParts
    {
        /// <summary>
        /// 自動描画機能が有効な時の最小値を求める
        /// </summary>
        protected abstract void AutoMin(JalderiaChartScaleItem scaleItem);
        /// <summary>
        /// The data-series overloads run on data, X/Y minimum and scale key changes; the scale-item
        /// overloads run on changes to a single scale item.
        /// </summary>
        protected abstract void AutoMin(XeChartData data);

        /// <summary>
        /// 自動描画機能が有効な時の最大値を求める
        /// </summary>
        protected abstract void AutoMax(JalderiaChartScaleItem scaleItem);
        protected abstract void AutoMax(XeChartData data);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chart"></param>
        internal ScaleDraw(JalderiaChart chart) : base(chart)
        {
            // Every instance subscribes at construction, so the chart's EventManager must exist
            // before any ScaleDraw is created; this class never removes the handler.
            this.JalderiaChart.EventManager.UpdateEvent += new UpdateEventHandler(EventManager_UpdateEvent);
        }

        /// <summary>
        /// X Scaleの描画開始、終了座標をGraphics座標で返す
        /// </summary>
        /// <param name="xValue">xValue</param>
        /// <param name="scaleLength">scaleLength</param>
        /// <param name="style">style</param>
        /// <returns>描画座標</returns>
        protected PointF[] GetXScalePosition(double xValue, int scaleLength, ScaleStyle style)
        {
            try
            {
                // Start is the tick's point on the axis; the end moves from it by scaleLength
                // pixels along Y depending on style, and any style not handled below leaves a
                // zero-length segment.
                PointF startPoint = GetXScalePosition(xValue);
                PointF endPoint = startPoint;

                if (style == ScaleStyle.Inward)
                {
                    // Inward ticks point into the plot. LeftOrTop is BottomLeft, the X axis at the
                    // bottom, so they go up in pixels there and down with the axis at the top.
                    if (JalderiaChart.XAxis.Position == AxisPosition.LeftOrTop)  //始点が上にある
                    {
                        endPoint.Y -= scaleLength;
                    }
                    else    //終点が下にある
                    {
                        endPoint.Y += scaleLength;
                    }
                }
                else if (style == ScaleStyle.Outward)
                {
                    if (JalderiaChart.XAxis.Position == AxisPosition.LeftOrTop)  //始点が上にある
                    {
                        endPoint.Y += scaleLength;
                    }
                    else
                    {
                        endPoint.Y -= scaleLength;
                    }
                }
                else if (style == ScaleStyle.Intersect)
                {
                    // Intersect ticks straddle the axis, spanning 2 * scaleLength pixels in total.
                    startPoint.Y -= scaleLength;
                    endPoint.Y += scaleLength;
                }
                return new PointF[] { startPoint, endPoint };
            }
            catch (JalderiaException ex)
            {
                // The one-argument overload already wraps its failures, so a failure from it
                // arrives here wrapped twice under the same X message.
                JalderiaException publishEx = new JalderiaException(ErrorInformation.ErrorSetDrawScaleX, ex);
                throw publishEx;
            }
        }

        /// <summary>
        /// 指定値に対応したX Scaleの位置をGraphics座標で返す
        /// </summary>
        /// <param name="xValue">xValue</param>
        /// <returns>描画座標</returns>
        protected PointF GetXScalePosition(double xValue)
        {
            try
            {
                JalderiaChartScaleItem selectedXScale = GetSelectedXScale();

                // A zero shown width would divide by zero below, so it is reported as equal Min
                // and Max instead.
                if (selectedXScale.ShowWidth == 0)
                {   //スケールが2点で定義されている場合は描画範囲が0でOK
                    throw new JalderiaException(ErrorInformation.ErrorSetScaleEqualMinMax);
                }

                // Fraction of the shown range, e.g. ShowMin 0, ShowWidth 100 and xValue 25 give
                // 0.25, or 0.75 when reversed; values outside the range give fractions below 0 or
                // above 1 and are not clamped.
                double posValue = (xValue - selectedXScale.ShowMin) / selectedXScale.ShowWidth;
                if (selectedXScale.Reverse == true)
                {   //反転ON時
                    posValue = 1f - posValue;
                }

                return GetXAxisPosition((float)posValue);
            }
            catch (JalderiaException ex)
            {
                JalderiaException publishEx = new JalderiaException(ErrorInformation.ErrorSetDrawScaleX, ex);
                throw publishEx;
            }
        }

        /// <summary>
        /// Y Scaleの描画開始、終了座標をGraphics座標で返す
        /// </summary>
        /// <param name="yValue">yValue</param>
        /// <param name="scaleLength">scaleLength</param>
        /// <param name="style">style</param>
        /// <returns>描画座標</returns>
        protected PointF[] GetYScalePosition(double yValue, int scaleLength, ScaleStyle style)
        {
            try
            {
                PointF startPoint = GetYScalePosition(yValue);
                PointF endPoint = startPoint;

                if (style == ScaleStyle.Inward)
                {
                    // For a Y axis at LeftOrTop, inward ticks point right into the plot; with the
                    // axis on the other side they point left, and Outward reverses both cases.
                    if (JalderiaChart.YAxis.Position == AxisPosition.LeftOrTop)  //始点が上にある
                    {
                        endPoint.X += scaleLength;
                    }
                    else
                    {
                        endPoint.X -= scaleLength;
                    }
                }
                else if (style == ScaleStyle.Outward)
                {
                    if (JalderiaChart.YAxis.Position == AxisPosition.LeftOrTop)  //始点が上にある
                    {
                        endPoint.X -= scaleLength;
                    }
                    else
                    {
                        endPoint.X += scaleLength;
                    }
                }
                else if (style == ScaleStyle.Intersect)
                {
                    startPoint.X -= scaleLength;
                    endPoint.X += scaleLength;
                }
                return new PointF[] { startPoint, endPoint };
            }
            catch (JalderiaException ex)
            {
                JalderiaException publishEx = new JalderiaException(ErrorInformation.ErrorSetDrawScaleY, ex);
                throw publishEx;
            }
        }

        /// <summary>
        /// 指定値に対応したY Scaleの位置をGraphics座標で返す
        /// </summary>
        /// <param name="yValue">yValue</param>
        /// <returns>描画座標</returns>
        protected PointF GetYScalePosition(double yValue)
        {
            try
            {
                JalderiaChartScaleItem selectedYScale = GetSelectedYScale();

                if (selectedYScale.ShowWidth == 0)
                {   //スケールが2点で定義されている場合は描画範囲が0でOK
                    throw new JalderiaException(ErrorInformation.ErrorSetScaleEqualMinMax);
                }

                // Same fraction as the X case, taken over the Y scale's shown range and mirrored
                // the same way.
                double posValue = (yValue - selectedYScale.ShowMin) / selectedYScale.ShowWidth;
                if (selectedYScale.Reverse == true)
                {   //反転ON時
                    posValue = 1f - posValue;
                }

                return GetYAxisPosition((float)posValue);
            }
            catch (JalderiaException ex)
            {
                JalderiaException publishEx = new JalderiaException(ErrorInformation.ErrorSetDrawScaleY, ex);
                throw publishEx;
            }
        }

        /// <summary>
        /// X ScaleLabelの描画位置を返す
        /// </summary>
        /// <param name="xValue">xValue</param>
        /// <param name="stringSize">ラベルの文字列描画サイズ</param>
        /// <returns>ラベル描画位置</returns>
        protected RectangleF GetXScaleLabelPosition(double xValue, SizeF stringSize)
        {
            try
            {
                JalderiaChartScaleItem selectedXScale = GetSelectedXScale();
                if (selectedXScale.ShowWidth == 0)
                {   //スケールが2点で定義されている場合は描画範囲が0でOK
                    throw new JalderiaException(ErrorInformation.ErrorSetScaleEqualMinMax);
                }

                double posValue = (xValue - selectedXScale.ShowMin) / selectedXScale.ShowWidth;
                if (selectedXScale.Reverse == true)
                {   //反転ON時
                    posValue = 1f - posValue;
                }

                // The label strategy is chosen by the scale's ScaleLabelPosition; a null strategy
                // is reported as a failure rather than left to throw later.
                IScaleLabelPosition scaleLabelPosition = GetScaleLabelPosition(selectedXScale.ScaleLabelPosition);
                if (scaleLabelPosition == null)
                {
                    throw new JalderiaException(ErrorInformation.ErrorGetScaleLabelPosition);
                }

                // X labels sit 5 pixels from their reference edge or axis and Y labels 10 pixels;
                // the strategy receives the viewport fraction, not pixels.
                return scaleLabelPosition.GetXScaleLabelPosition(stringSize, posValue, 5, selectedXScale.ScaleLabelAlignment);
            }
            catch (JalderiaException ex)
            {
                JalderiaException publishEx = new JalderiaException(ErrorInformation.ErrorSetDrawScaleLabelX, ex);
                throw publishEx;
            }
        }

        /// <summary>
        /// Y ScaleLabelの描画位置を返す
        /// </summary>
        /// <param name="yValue">yValue</param>
        /// <param name="stringSize">ラベルの文字列描画サイズ</param>
        /// <returns>ラベル描画位置</returns>
        protected RectangleF GetYScaleLabelPosition(double yValue, SizeF stringSize)
        {
            try
            {
                JalderiaChartScaleItem selectedYScale = GetSelectedYScale();
                if (selectedYScale.ShowWidth == 0)
                {   //スケールが2点で定義されている場合は描画範囲が0でOK
                    throw new JalderiaException(ErrorInformation.ErrorSetScaleEqualMinMax);
                }

                double posValue = (yValue - selectedYScale.ShowMin) / selectedYScale.ShowWidth;
                if (selectedYScale.Reverse == true)
                {   //反転ON時
                    posValue = 1f - posValue;
                }

                IScaleLabelPosition scaleLabelPosition = GetScaleLabelPosition(selectedYScale.ScaleLabelPosition);
                if (scaleLabelPosition == null)
                {
                    throw new JalderiaException(ErrorInformation.ErrorGetScaleLabelPosition);
                }

                return scaleLabelPosition.GetYScaleLabelPosition(stringSize, posValue, 10, selectedYScale.ScaleLabelAlignment);
            }
            catch (JalderiaException ex)
            {
                JalderiaException publishEx = new JalderiaException(ErrorInformation.ErrorSetDrawScaleLabelY, ex);
                throw publishEx;
            }
        }

        /// <summary>
        /// 自動描画時のスケール幅を求める
        /// </summary>
        protected virtual void AutoScaleStep(JalderiaChartScaleItem scaleItem)
        {
        }

        /// <summary>
        /// 自動描画時のスケール幅を求める
        /// </summary>
        protected virtual void AutoSubScaleStep(JalderiaChartScaleItem scaleItem)
        {
        }

        /// <summary>
        /// Draws the labels of the ticks in the scale's shown range, each where position places it
        /// for its size.
        /// </summary>
        protected void DrawScaleLabels(Graphics g, List<double> scaleStepPoint, JalderiaChartScaleItem scaleItem, Func<double, SizeF, RectangleF> position)
        {
            // One brush serves all labels and is disposed afterwards; because the try wraps the
            // whole loop, the first failure silently stops the remaining labels.
            using (Brush drawText = JalderiaChart.TextFont.GetBrush())
            {
                try
                {
                    foreach (double scaleValue in scaleStepPoint)
                    {
                        // 表示範囲外の場合、処理を行わない
                        if (scaleValue < scaleItem.ShowMin || scaleValue > scaleItem.ShowMax)
                            continue;
                        // Each label is measured first so the position delegate can align it by
                        // its size.
                        string label = GetScaleLabel(scaleValue, scaleItem);
                        SizeF labelSize = g.MeasureString(label, JalderiaChart.TextFont.Font);
                        // The delegate receives the value in scale units together with the
                        // measured size and returns the rectangle to draw into.
                        g.DrawString(label, JalderiaChart.TextFont.Font, drawText, position(scaleValue, labelSize));
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// スケールラベルの文字列を取得する
        /// </summary>
        /// <param name="scaleValue">scaleValue</param>
        /// <param name="scaleItem">scaleItem</param>
        /// <returns>文字列</returns>
        protected string GetScaleLabel(double scaleValue, JalderiaChartScaleItem scaleItem)
        {
            object label = null;
            // UnitStyle.All appends UnitLabel to every label, and UnitStyle.Last only to a value
            // whose next step passes ShowMax: with ShowMax 100 and step 10, 90 stays bare because
            // 90 + 10 is not above 100, while 100 gets the unit. With the default format f2, 25
            // becomes 25.00.
            if (scaleItem.UnitStyle == UnitStyle.All)
            {
                label = scaleValue.ToString(scaleItem.Format) + scaleItem.UnitLabel;
            }
            else if (scaleItem.UnitStyle == UnitStyle.Last)
            {
                if (scaleValue + scaleItem.ScaleStep > scaleItem.ShowMax)
                {
                    label = scaleValue.ToString(scaleItem.Format) + scaleItem.UnitLabel;
                }
                else
                {
                    label = scaleValue.ToString(scaleItem.Format);
                }
            }
            else
            {
                label = scaleValue.ToString(scaleItem.Format);
            }
            return (string)label;
        }

        /// <summary>
        /// EventManagerのUpdateEventの受信処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void EventManager_UpdateEvent(object sender, UpdateEventArgs e)
        {
            try
            {
                // Scale-item events recompute only the matching property of that item, and data
                // events recompute both minimum and maximum from the series. The sender must be of
                // the type cast for its event, and only ApplicationException and types derived
                // from it are swallowed here.
                switch (e.EventID)
                {
                    case EventID.UpdateAutoMin:
                        AutoMin((JalderiaChartScaleItem)sender);
                        break;
                    case EventID.UpdateAutoMax:
                        AutoMax((JalderiaChartScaleItem)sender);
                        break;
                    case EventID.UpdateAutoScaleStep:
                        AutoScaleStep((JalderiaChartScaleItem)sender);
                        break;
                    case EventID.UpdateAutoSubScaleStep:
                        AutoSubScaleStep((JalderiaChartScaleItem)sender);
                        break;
                    case EventID.UpdateData:
                        AutoMin((XeChartData)sender);
                        AutoMax((XeChartData)sender);
                        break;
                    case EventID.UpdateXMin:
                        AutoMin((XeChartData)sender);
                        AutoMax((XeChartData)sender);
                        break;
                    case EventID.UpdateYMin:
                        AutoMin((XeChartData)sender);
                        AutoMax((XeChartData)sender);
                        break;
                    case EventID.UpdateScaleKey:
                        AutoMin((XeChartData)sender);
                        AutoMax((XeChartData)sender);
                        break;
                    default:
                        break;
                }
            }
            catch (ApplicationException)
            {
            }
        }

        /// <summary>
        /// Autoの時の目盛データを作成する
        /// </summary>
        /// <param name="scale">scale</param>
        /// <param name="minPixelWidth">最小ピクセル幅</param>
        /// <param name="width">幅</param>
        /// <returns></returns>
        protected static List<double> CreateAutoScalePoints(JalderiaChartScaleItem scale, int minPixelWidth, int width)
        {
            // Example: ShowMin 3, ShowMax 47, width 440 and minPixelWidth 40 allow at most 11
            // steps at 0.1 per pixel, CalcTickStep picks 5, and the list becomes 3, 10, 15, 20,
            // 25, 30, 35, 40, 47.
            double min = scale.ShowMin;
            double max = scale.ShowMax;

            /*
             * 1目盛表示のために必要となる最小のピクセル数
             * 1目盛当たりで必要となる最小のピクセル数
             */
            int minTickCount = (int)(width / minPixelWidth);

            /*
             * １ピクセルあたりで表される値を算出する
             * 最小値と最大値の値からデータの幅を算出し、幅をピクセル数で割る
             */
            double unitPerPixel = (max - min) / width;

            /*
             * 軸の目盛りの間隔を算出する
             * この段階では目盛りの間隔は整数値になっているだけで、目盛が1ピクセル以下になる可能性がある
             */
            double tickStep = CalcTickStep(unitPerPixel, minPixelWidth);

            // width / minPixelWidth is integer division, so minPixelWidth must be nonzero; when
            // the nice step would give more steps than that count, the step is widened to fit
            // exactly that many, e.g. a range of 100 with 5 allowed steps turns step 10 into 20.
            if (minTickCount < (max - min) / tickStep)
            {
                /*
                 * 目盛を表示する上で必要な最小個数より、表示可能な目盛個数が少ない場合
                 */
                /* 
                 * データの最大と最小に目盛を配置文可能な幅になるように、目盛の幅を調整する
                 */
                tickStep = (max - min) / minTickCount;
            }

            // 誤差が出るため、0にならないための処理です。
            tickStep = Math.Max(tickStep, 0.001);

            // The list runs upward from min to max, with both ends always present as labels.
            List<double> points = new List<double>();
            //最小値にも目盛を描画する。
            points.Add(min);

            /*
             * 目盛の中央から目盛を描画する
             * min～maxの区間に目盛を描画するように設定する
             * 目盛の開始値が目盛のベース幅の整数倍になるように調整する
             * ex) 10.0～209.0で目盛のベース幅が100.0になった場合は目盛は100からになる
             */
            double startTick = min;
            // Interior ticks lie on multiples of the step and keep at least half a step from min
            // and max so they do not crowd the end labels, e.g. 5 and 45 are dropped for min 3 and
            // max 47 because each is 2 from an end.
            double tick2 = tickStep / 2;
            if (startTick % tickStep != 0)
            {
                // C#'s % keeps the sign of the dividend, so for a negative min this rounds toward
                // zero, above min, and the loop then advances past min plus half a step, e.g. min
                // -7 with step 5 goes to -5 and then to 0.
                startTick = startTick - startTick % tickStep; //あまりを引くことで、0に一番近い目盛の座標を程く
                while (startTick < min + tick2)　// 切り捨てているので足すことにでデータの幅内におさめることができる。
                {
                    startTick = startTick + tickStep;
                }
            }
            double d = startTick;
            // Ticks are accumulated by repeated addition, so with fractional steps they can drift
            // slightly from exact multiples.
            while (d <= max - tick2)
            {
                points.Add(d);
                d = d + tickStep;
            }

            //最大値にも目盛を描画する。
            points.Add(max);

            return points;
        }

        /// <summary>
        /// 目盛の間隔を計算する
        /// </summary>
        /// <param name="unitPerPixel">1ピクセルあたりで何Unit進むか</param>
        /// <param name="minPixelWidth">最小目盛ピクセル幅</param>
        /// <returns>目盛の間隔</returns>
        protected static double CalcTickStep(double unitPerPixel, int minPixelWidth)
        {
            // どのくらいの大きさのくくりである誰のが、ミリ（0.001秒など）,10ミリ(0.01秒), 100ミリ、1秒単位なども
            double tickUnit = minPixelWidth * unitPerPixel; //最小目盛ピクセル幅あたりの値
            //Unitをもとに、目盛単位を取得する
            int n = (int)Math.Floor(Math.Log10(tickUnit));
            // tickUnit is the value covered by minPixelWidth pixels; n is its power of ten and d1
            // its mantissa in [1, 10), which is rounded up to 1, 2, 5 or 10, e.g. tickUnit 4 gives
            // 5, 0.03 gives 0.05 and 7 gives 10. tickUnit must be positive for the logarithm to be
            // defined.
            double d1 = tickUnit / Math.Pow(10, n);
            int standardTickStep;
            if (d1 <= 1)
            {
                standardTickStep = 1;
            }
            else if (d1 <= 2)
            {
                standardTickStep = 2;
            }
            else if (d1 <= 5)
            {
                standardTickStep = 5;
            }
            else
            {
                standardTickStep = 10;
            }
            return Math.Pow(10, n) * standardTickStep;
        }
    }
}
