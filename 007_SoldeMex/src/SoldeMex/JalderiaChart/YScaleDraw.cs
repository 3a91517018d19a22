/*
 * Draws the vertical-axis decorations of the selected scale and refits its Y range from the data,
 * mirroring the X drawer with horizontal grid lines. Draw builds the main tick values and derives
 * the sub tick values from them or from a fixed step. It then paints sub grid lines, main grid
 * lines, sub ticks, main ticks, labels and the unit in that order, so later items cover earlier
 * ones. The grid-line and tick helpers skip values outside ShowMin..ShowMax, so tick values may
 * span the whole Min..Max range while only the visible part is painted. AutoMin and AutoMax set
 * Min and Max to whole numbers that enclose every data set keyed to the scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// Draws the Y-axis sub-ticks, ticks, grid lines, scale labels and unit label, and fits the Y
    /// range to the data.
    /// </summary>
    internal class YScaleDraw : ScaleDraw
    {
        #region 初期化
        /// <summary>
        /// The class holds no state of its own; every call reads the selected scale, frame, axes
        /// and font from the chart passed to the base class.
        /// </summary>
        internal YScaleDraw(JalderiaChart chart)
            : base(chart)
        { }
        #endregion

        #region 描画
        /// <summary>
        /// 目盛を描画する
        /// </summary>
        /// <param name="g">the graphics</param>
        public override void Draw(Graphics g)
        {
            // 描画しない場合、終了
            if (!Visible)
                return;
            // 選択されているスケールを取得
            JalderiaChartScale scale = GetSelectedScale();
            // スケールが取得できなかった場合は、終了
            if (scale == null)
                return;
            // 目盛幅の目盛座標を取得
            List<double> scaleStepPoint = CreateScaleStepPoints(g);
            // 補助目盛幅の目盛座標を取得
            List<double> subScaleStepPoint = CreateSubScaleStepPoints(g);
            // 補助目盛線を描画
            DrawYScaleLine(
                g,
                scale.YScale.VisibleSubScaleLine,
                false,
                subScaleStepPoint,
                scale.YScale.SubScaleLinePen,
                null
            );
            // 目盛線を描画
            DrawYScaleLine(
                g,
                scale.YScale.VisibleScaleLine,
                scale.YScale.VisibleScaleIntersectionLine,
                scaleStepPoint,
                scale.YScale.ScaleLinePen,
                scale.YScale.ScaleIntersectionLinePen
            );
            // 補助目盛を描画
            DrawYScale(
                g,
                subScaleStepPoint,
                5,
                scale.YScale.SubScaleStyle
            );
            // 目盛を描画
            DrawYScale(
                g,
                scaleStepPoint,
                10,
                scale.YScale.ScaleStyle
            );
            // 目盛ラベルを描画
            DrawScaleLabels(g, scaleStepPoint, scale.YScale, GetYScaleLabelPosition);
            // 単位を描画
            DrawYUnit(g);
        }
        /// <summary>
        /// 目盛を描画
        /// </summary>
        /// <param name="g">the graphics</param>
        /// <param name="scalePoints">描画する座標</param>
        /// <param name="scaleLength">目盛の長さ</param>
        /// <param name="style">目盛スタイル</param>
        private void DrawYScale(Graphics g, List<double> scalePoints, int scaleLength, ScaleStyle style)
        {
            // 選択されているY目盛を取得
            JalderiaChartScaleItem yScale = GetSelectedYScale();
            // 取得できなかった場合、終了
            if (yScale == null || style == ScaleStyle.None)
                return;
            // 処理
            try
            {
                // グラフ目盛のペンを取得
                Pen scalePen = JalderiaChart.YAxis.Pen;
                // 表示する最小値を取得
                double showMin = yScale.ShowMin;
                // 表示する最大値を取得
                double showMax = yScale.ShowMax;
                // 表示する位置で
                foreach (double position in scalePoints)
                {
                    // 座標を取得
                    double drawPosition = (double)position;
                    // 表示範囲外の場合、処理を行わないようにし
                    if (drawPosition < showMin || drawPosition > showMax)
                        continue;
                    // 表示位置を取得
                    PointF[] scalePosition = GetYScalePosition(drawPosition, scaleLength, style);
                    // 描画する
                    g.DrawLines(scalePen, scalePosition);
                }
                // ペンの初期化
                scalePen = null;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 目盛線を描画
        /// </summary>
        /// <param name="g">The graphics</param>
        /// <param name="lineVisible">目盛線可視化</param>
        /// <param name="intersectionLineVisible">交点線可視化</param>
        /// <param name="scalePoints">描画する座標</param>
        /// <param name="linePen">目盛線</param>
        /// <param name="intersectionLinePen">交点線</param>
        private void DrawYScaleLine(Graphics g, bool lineVisible, bool intersectionLineVisible, List<double> scalePoints, Pen linePen, Pen intersectionLinePen)
        {
            // 選択されているY目盛を取得
            JalderiaChartScaleItem yScale = GetSelectedYScale();
            // 取得できなかった場合、終了
            if (yScale == null)
                return;
            // 描画しない場合、終了
            if (!lineVisible)
                return;
            // 処理
            try
            {
                // フレーム枠の左右端点を取得
                float scaleLineStart = JalderiaChart.Frame.ViewRectangle.Left;
                // Each grid line spans the full plot width, from the frame's left edge to its
                // right edge, at the Y coordinate of its value. A value exactly equal to
                // Intersection gets intersectionLinePen when intersectionLineVisible is true, and
                // no line otherwise. Draw passes false for the sub-line pass, so no sub line
                // appears at the intersection value.
                float scaleLineEnd = JalderiaChart.Frame.ViewRectangle.Right;
                // 表示する最小値を取得
                double showMin = yScale.ShowMin;
                // 表示する最大値を取得
                double showMax = yScale.ShowMax;
                // 交点位置を取得
                double intersection = yScale.Intersection;
                // 表示する位置で
                foreach (double position in scalePoints)
                {
                    // 座標を取得
                    double drawPosition = (double)position;
                    // 表示範囲外の場合、処理を行わないようにし
                    if (drawPosition < showMin || drawPosition > showMax)
                        continue;
                    // 表示位置を取得
                    PointF scaleLinePosition = GetYScalePosition(drawPosition);
                    // 交点と目盛線の位置が一致しない場合
                    if (drawPosition != intersection)
                        // 目盛線を描画する
                        g.DrawLine(
                            linePen,
                            scaleLineStart,
                            scaleLinePosition.Y,
                            scaleLineEnd,
                            scaleLinePosition.Y
                        );
                    // 交点と目盛線の位置が一致し、交点線を描画可能である場合
                    else
                        if (intersectionLineVisible)
                            // 交点線を描画する
                            g.DrawLine(
                                intersectionLinePen,
                                scaleLineStart,
                                scaleLinePosition.Y,
                                scaleLineEnd,
                                scaleLinePosition.Y
                            );
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 座標点の値に単位を描画
        /// </summary>
        /// <param name="g">the graphics</param>
        private void DrawYUnit(Graphics g)
        {
            // 選択されているY目盛を取得
            JalderiaChartScaleItem yScale = GetSelectedYScale();
            // 取得できない場合、終了
            if (yScale == null)
                return;
            // ブラシを取得
            using (Brush drawText = JalderiaChart.TextFont.GetBrush())
            {
                // 処理を行う
                try
                {
                    // 部分的に表示するスタイルの場合
                    if (yScale.UnitStyle == UnitStyle.All || yScale.UnitStyle == UnitStyle.Last)
                        // 何もせず終了
                        return;
                    // スタイルがY軸上端の場合
                    else if (yScale.UnitStyle == UnitStyle.AxisTopRight && JalderiaChart.YAxis.Visible)
                    {
                        // Y軸上端位置を取得する
                        PointF yAxisTopRightPosition = GetYAxisPosition(1);
                        // テキストサイズを取得する
                        SizeF textSize = g.MeasureString(yScale.UnitLabel, JalderiaChart.TextFont.Font);
                        // テキスト描画位置を取得する
                        PointF textPosition = PointF.Empty;
                        // テキスト位置X座標をY軸の位置で変える
                        textPosition.X =
                            JalderiaChart.YAxis.Position == AxisPosition.BottomLeft ?
                            yAxisTopRightPosition.X :
                            yAxisTopRightPosition.X - textSize.Width;
                        // テキスト位置Y座標を上端に合わせる
                        textPosition.Y = yAxisTopRightPosition.Y - textSize.Height;
                        // テキストを描画する
                        g.DrawString(yScale.UnitLabel, JalderiaChart.TextFont.Font,
                            drawText, textPosition);
                    }
                    // スタイルがフレーム上部右端の場合
                    else if (yScale.UnitStyle == UnitStyle.FrameTopRight)
                    {
                        // テキストサイズを取得する
                        SizeF textSize = g.MeasureString(yScale.UnitLabel, JalderiaChart.TextFont.Font);
                        // テキスト描画位置を取得する
                        PointF textPosition = PointF.Empty;
                        // テキスト位置X座標をY軸の位置で変える
                        textPosition.X = JalderiaChart.YAxis.Position == AxisPosition.BottomLeft ?
                            JalderiaChart.Frame.ViewRectangle.Left :
                            JalderiaChart.Frame.ViewRectangle.Right - textSize.Width;
                        // テキスト位置Y座標を上端に合わせる
                        textPosition.Y =
                            JalderiaChart.Frame.ViewRectangle.Top - textSize.Height;

                        // In FrameTopRight the text sits above the frame's top edge. It aligns to
                        // the frame's left edge when the Y axis is at BottomLeft and otherwise
                        // ends at the right edge, so a 30-wide label with Right 400 starts at 370.
                        // In AxisTopRight the same left or right choice is made around the axis
                        // end point, and only while the Y axis is visible. UnitStyle All and Last
                        // returned above without drawing, and the using block still disposes the
                        // brush.
                        g.DrawString(
                            yScale.UnitLabel,
                            JalderiaChart.TextFont.Font,
                            drawText,
                            textPosition
                        );
                    }
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region オートスケール
        /// <summary>
        /// 最小値をオートスケールで取得
        /// </summary>
        /// <param name="scaleItem"></param>
        protected override void AutoMin(JalderiaChartScaleItem scaleItem)
        {
            // オートスケールではない場合、終了
            if (!scaleItem.AutoMin)
                return;
            // 最小値を取得
            double min = scaleItem.Min;
            // 一番目の場合
            bool first = true;
            // データ分行う
            foreach (XeChartData data in JalderiaChart.DataList)
            {
                // 違うスケールの場合、次のデータへ
                if (!scaleItem.Key.Equals(data.ScaleKey))
                    continue;
                // データメイン値がない場合、次のデータへ
                if (!data.HasMainData)
                    continue;
                // 一番目の場合
                if (first)
                {
                    // The first matching data set seeds min in place of the stored Min. The stored
                    // Min therefore survives only when no data set has this key and main data, and
                    // then SetMin is skipped because min is unchanged.
                    min = data.YMin;
                    // The seeded value passes the <= test below and is floored, so a first YMin of
                    // -1.4 becomes -2. A later -1.8 fails -1.8 <= -2 and keeps -2, while -2.3
                    // lowers it to -3.
                    first = false;
                }
                // 最小値より小さい場合
                if (data.YMin <= min)
                    // 最小値を取得
                    min = Math.Floor(data.YMin);
            }
            // オートスケール後の値が現在の値と違う場合、最小値を更新する
            if (scaleItem.Min != min)
                scaleItem.SetMin(min);
        }
        /// <summary>
        /// データからオートスケールで取得
        /// </summary>
        /// <param name="data"></param>
        protected override void AutoMin(XeChartData data)
        {
            // Finds the scale whose key matches the data's ScaleKey and refits that scale's Y
            // item, which need not be the selected scale.
            JalderiaChartScale scale = JalderiaChart.GetJalderiaChartScale(data.ScaleKey);
            // With no scale for that key, nothing is refitted.
            if (scale == null)
                return;
            // The refit scans every data set keyed to that scale and does nothing unless the
            // item's AutoMin is on.
            AutoMin(scale.YScale);
        }
        /// <summary>
        /// 最大値をオートスケールで取得                               
        /// </summary>
        /// <param name="scaleItem"></param>
        protected override void AutoMax(JalderiaChartScaleItem scaleItem)
        {
            // オートスケールではない場合、終了
            if (!scaleItem.AutoMax)
                return;
            // 最大値を取得
            double max = scaleItem.Max;
            // 一番目の場合
            bool first = true;
            // データ分行う
            foreach (XeChartData data in JalderiaChart.DataList)
            {
                // 違うスケールの場合、次のデータへ
                if (!scaleItem.Key.Equals(data.ScaleKey))
                    continue;
                // データメイン値がない場合、次のデータへ
                if (!data.HasMainData)
                    continue;
                // 一番目の場合
                if (first)
                {
                    // The first matching data set seeds max in place of the stored Max. With no
                    // matching data set, max keeps the stored value and SetMax is skipped.
                    max = data.YMax;
                    // The seeded value passes the >= test and is raised with Math.Ceiling, so YMax
                    // 4.1 gives 5. A later 4.9 fails 4.9 >= 5 and keeps 5, while 5.2 raises it to
                    // 6.
                    first = false;
                }
                // 最大値より大きい場合
                if (data.YMax >= max)
                    // 少数点切り上げ値
                    max = Math.Ceiling(data.YMax);
            }
            // オートスケール後の値が現在の値と違う場合、最大値を更新する
            if (scaleItem.Max != max)
                scaleItem.SetMax(max);
        }

        /// <summary>
        /// データからオートスケールで取得                               
        /// </summary>                                                    
        /// <param name="data"></param>                                   
        protected override void AutoMax(XeChartData data)
        {
            // Finds the scale for the data's key and refits that scale's Y maximum from all of its
            // data.
            JalderiaChartScale scale = JalderiaChart.GetJalderiaChartScale(data.ScaleKey);
            // With an unknown key, nothing is refitted.
            if (scale == null)
                return;
            // Does nothing unless the item's AutoMax is on.
            AutoMax(scale.YScale);
        }
        /// <summary>
        /// 目盛座標を作成（画面高さが０の場合、空を返す）
        /// </summary>
        /// <param name="minPixelWidth">目盛を描画可能する最小の画面幅</param>
        /// <returns>目盛座標</returns>
        private List<double> CreateAutoScalePoints(int minPixelWidth)
        {
            // 画面高さが０の場合終了
            if (JalderiaChart.Frame.ViewRectangle.Height == 0)
                return new List<double>();
            // 選択されているY目盛を取得
            JalderiaChartScaleItem yScale = GetSelectedYScale();
            // 目盛座標を取得
            List<double> scaleStepPoint = CreateAutoScalePoints(yScale, minPixelWidth, JalderiaChart.Frame.ViewRectangle.Height);
            // 目盛座標を返す
            return scaleStepPoint;
        }
        /// <summary>
        /// 目盛座標を作成
        /// </summary>
        /// <param name="g">the graphic</param>
        /// <returns>目盛座標</returns>
        private List<double> CreateScaleStepPoints(Graphics g)
        {
            // 選択されているY目盛を取得
            JalderiaChartScaleItem yScale = GetSelectedYScale();
            // 取得できない場合、終了
            if (yScale == null)
                return new List<double>();
            // オートステップの場合
            if (yScale.AutoScaleStep)
            {
                // 遠い間隔の場合
                if (yScale.AutoScaleStepInterval == AutoScaleStepInterval.Far)
                {
                    // 最大と最小で大きい方で目盛ラベルを作成する
                    string scaleLabel = GetScaleLabel(
                        Math.Max(yScale.Max, yScale.ShowMax), yScale
                    );
                    // 目盛ラベル文字列の大きさを取得する
                    SizeF scaleLabelSize = g.MeasureString(scaleLabel, JalderiaChart.TextFont.Font);
                    // 目盛幅取得できた場合、返す
                    return CreateAutoScalePoints((int)Math.Ceiling(scaleLabelSize.Width) * 2);
                }
                // 近い間隔の場合
                else
                {
                    // 目盛間の座標を取得できた場合、返す
                    return CreateAutoScalePoints(JalderiaChart.TextFont.Font.Height * 2);
                }
            }
            else
            {
                // 目盛幅が０以下の場合、終了
                if (yScale.ScaleStep <= 0)
                    return new List<double>();
            }
            // 座標作成
            List<double> scaleStepPoint = new List<double>();
            // 目盛幅の目盛を追加する
            for (double scalePoint = yScale.Min; scalePoint <= yScale.Max;
                 scalePoint += yScale.ScaleStep)
            {
                // Auto-step mode returned earlier. Far passes twice the measured width of the
                // label for the larger of Max and ShowMax as minPixelWidth, and any other interval
                // passes twice the font height. This is the reverse of the X drawer, which tests
                // for Near, so an interval other than these two gets the font height here but the
                // label width on X. The base CreateAutoScalePoints works over the frame height and
                // returns empty when it is 0. Fixed-step mode starts at Min and adds ScaleStep
                // until past Max, so Min -5, Max 5 and step 5 give -5, 0 and 5. A step of zero or
                // less returned empty above, which keeps this loop finite.
                scaleStepPoint.Add(scalePoint);
            }
            // 目盛幅の座標を返す
            return scaleStepPoint;
        }
        /// <summary>
        /// 補助目盛座標を作成
        /// </summary>
        /// <param name="g">the graphic</param>
        /// <returns>補助目盛座標</returns>
        private List<double> CreateSubScaleStepPoints(Graphics g)
        {
            // 座標作成
            List<double> subScaleStepPoint = new List<double>();
            // 選択されているY目盛を取得
            JalderiaChartScaleItem yScale = GetSelectedYScale();
            // 取得できない場合、終了
            if (yScale == null)
                return subScaleStepPoint;
            // オートステップの場合
            if (yScale.AutoSubScaleStep)
            {
                // 目盛座標を取得
                List<double> scaleStepPoint = CreateScaleStepPoints(g);
                // Y目盛分行う
                for (int i = 0; i < scaleStepPoint.Count; i++)
                {
                    // 一つ目ではない場合、前座標と現座標の間の座標を追加する
                    if (i > 0)
                        subScaleStepPoint.Add((scaleStepPoint[i - 1] + scaleStepPoint[i]) / 2);
                    // 目盛座標を追加する
                    subScaleStepPoint.Add(scaleStepPoint[i]);
                }
                // Auto sub values are the main values plus each midpoint, so main values -5, 0 and
                // 5 give -5, -2.5, 0, 2.5 and 5. A single main value yields just that value, and
                // no main values yield an empty list.
                return subScaleStepPoint;
            }
            else
            {
                // 目盛幅が０以下の場合、終了
                if (yScale.SubScaleStep <= 0)
                    return new List<double>();
            }
            // 補助目盛幅の目盛を追加する
            for (double scalePoint = yScale.Min; scalePoint <= yScale.Max;
                 scalePoint += yScale.SubScaleStep)
            {
                // Fixed sub step follows the same rule as the main values: Min 0, Max 2 and
                // SubScaleStep 0.5 give 0, 0.5, 1, 1.5 and 2. A step of zero or less returned
                // empty before the loop.
                subScaleStepPoint.Add(scalePoint);
            }
            // 補助目盛幅の座標を返す
            return subScaleStepPoint;
        }
        #endregion
    }
}
