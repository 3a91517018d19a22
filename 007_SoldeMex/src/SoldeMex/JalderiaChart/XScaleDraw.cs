/*
 * Draws the horizontal-axis decorations of the selected scale and refits its X range from the
 * data. Draw builds the main tick values once and derives the sub tick values from them or from a
 * fixed step. It then paints sub grid lines, main grid lines, sub ticks, main ticks, labels and
 * the unit in that order, so later items cover earlier ones. The grid-line and tick helpers skip
 * values outside ShowMin..ShowMax, so tick values may span the whole Min..Max range while only the
 * visible part is painted. The AutoMin and AutoMax overrides set Min and Max to whole numbers that
 * enclose every data set keyed to the scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// Draws the X-axis sub-ticks, ticks, grid lines, scale labels and unit label, and fits the X
    /// range to the data.
    /// </summary>
    internal class XScaleDraw : ScaleDraw
    {
        #region 初期化
        /// <summary>
        /// The class holds no state of its own; every call reads the selected scale, frame, axes
        /// and font from the chart passed to the base class.
        /// </summary>
        internal XScaleDraw(JalderiaChart chart)
            : base(chart)
        { }
        #endregion

        #region 描画
        /// <summary>
        /// Returns without painting when the drawer is hidden or no scale is selected. The sub
        /// grid-line pass passes false for the intersection flag, so a sub value equal to
        /// Intersection draws nothing and the main pass decides what appears there. Sub ticks get
        /// length 5 and main ticks 10. Auto sub values include every main value, so main ticks are
        /// painted over sub ticks at the same places.
        /// </summary>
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
            DrawXScaleLine(
                g,
                scale.XScale.VisibleSubScaleLine,
                false,
                subScaleStepPoint,
                scale.XScale.SubScaleLinePen,
                null
            );
            // 目盛線を描画
            DrawXScaleLine(
                g,
                scale.XScale.VisibleScaleLine,
                scale.XScale.VisibleScaleIntersectionLine,
                scaleStepPoint,
                scale.XScale.ScaleLinePen,
                scale.XScale.ScaleIntersectionLinePen
            );
            // 補助目盛を描画
            DrawXScale(
                g,
                subScaleStepPoint,
                5,
                scale.XScale.SubScaleStyle
            );
            // 目盛を描画
            DrawXScale(
                g,
                scaleStepPoint,
                10,
                scale.XScale.ScaleStyle
            );
            // 目盛ラベルを描画
            DrawScaleLabels(g, scaleStepPoint, scale.XScale, GetXScaleLabelPosition);
            // 単位を描画
            DrawXUnit(g);
        }
        /// <summary>
        /// 目盛を描画
        /// </summary>
        /// <param name="g">The graphics</param>
        /// <param name="scalePoints">描画する座標</param>
        /// <param name="scaleLength">目盛の長さ</param>
        /// <param name="style">目盛スタイル</param>
        private void DrawXScale(Graphics g, List<double> scalePoints, int scaleLength, ScaleStyle style)
        {
            // 選択されているX目盛を取得
            JalderiaChartScaleItem xScale = GetSelectedXScale();
            // 取得できなかった場合、終了
            if (xScale == null || style == ScaleStyle.None)
                return;
            // 処理
            try
            {
                // 表示する最小値を取得
                double showMin = xScale.ShowMin;
                // 表示する最大値を取得
                double showMax = xScale.ShowMax;
                // グラフ目盛のペンを取得
                Pen scalePen = JalderiaChart.XAxis.Pen;
                // 表示する位置で
                foreach (double position in scalePoints)
                {
                    // 座標を取得
                    double drawPosition = (double)position;
                    // 表示範囲外の場合、処理を行わないようにし
                    if (drawPosition < showMin || drawPosition > showMax)
                        continue;
                    // 表示位置を取得
                    PointF[] scalePosition = GetXScalePosition(drawPosition, scaleLength, style);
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
        private void DrawXScaleLine(Graphics g, bool lineVisible, bool intersectionLineVisible, List<double> scalePoints, Pen linePen, Pen intersectionLinePen)
        {
            // 選択されているX目盛を取得
            JalderiaChartScaleItem xScale = GetSelectedXScale();
            // 取得できなかった場合、終了
            if (xScale == null)
                return;
            // 描画しない場合、終了
            if (!lineVisible)
                return;
            // 処理
            try
            {
                // 表示する最小値を取得
                double showMin = xScale.ShowMin;
                // 表示する最大値を取得
                double showMax = xScale.ShowMax;
                // 交点を取得
                double intersection = xScale.Intersection;
                // フレーム枠の上下端点を取得
                float scaleLineBottom = JalderiaChart.Frame.ViewRectangle.Bottom;
                // Each grid line spans the full plot height, from the frame's bottom edge to its
                // top edge, at the X coordinate of the converted tick value. A value exactly equal
                // to Intersection gets intersectionLinePen when intersectionLineVisible is true,
                // and no line otherwise.
                float scaleLineTop = JalderiaChart.Frame.ViewRectangle.Top;
                // 表示する位置で
                foreach (double position in scalePoints)
                {
                    // 座標を取得
                    double drawPosition = (double)position;
                    // 表示範囲外の場合、処理を行わないようにし
                    if (drawPosition < showMin || drawPosition > showMax)
                        continue;
                    // 表示位置を取得
                    PointF scaleLinePosition = GetXScalePosition(drawPosition);
                    // 交点と目盛線の位置が一致しない場合
                    if (drawPosition != intersection)
                        // 目盛線を描画する
                        g.DrawLine(
                            linePen,
                            scaleLinePosition.X,
                            scaleLineBottom,
                            scaleLinePosition.X,
                            scaleLineTop
                        );
                    // 交点と目盛線の位置が一致し、交点線を描画可能である場合
                    else
                        if (intersectionLineVisible)
                            // 交点線を描画する
                            g.DrawLine(
                                intersectionLinePen,
                                scaleLinePosition.X,
                                scaleLineBottom,
                                scaleLinePosition.X,
                                scaleLineTop
                            );
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 座標点の値に単位を描画
        /// </summary>
        /// <param name="g">the graphics</param>
        private void DrawXUnit(Graphics g)
        {
            // 選択されているX目盛を取得
            JalderiaChartScaleItem xScale = GetSelectedXScale();
            // 取得できない場合、終了
            if (xScale == null)
                return;
            // ブラシを取得
            using (Brush drawText = JalderiaChart.TextFont.GetBrush())
            {
                // 処理を行う
                try
                {
                    // 部分的に表示するスタイルの場合
                    if (xScale.UnitStyle == UnitStyle.All || xScale.UnitStyle == UnitStyle.Last)
                        // 何もせず終了
                        return;
                    // スタイルがX軸右上の場合
                    else if (xScale.UnitStyle == UnitStyle.AxisTopRight && JalderiaChart.XAxis.Visible)
                    {
                        // X軸右端位置を取得する
                        PointF xAxisTopRightPosition = GetXAxisPosition(1);
                        // テキストサイズを取得する
                        SizeF textSize = g.MeasureString(xScale.UnitLabel, JalderiaChart.TextFont.Font);
                        // テキストを描画
                        g.DrawString(xScale.UnitLabel, JalderiaChart.TextFont.Font, drawText,
                            xAxisTopRightPosition.X,
                            xAxisTopRightPosition.Y - textSize.Height / 2
                        );
                    }
                    // スタイルがフレーム右上の場合
                    else if (xScale.UnitStyle == UnitStyle.FrameTopRight)
                    {
                        // テキストサイズを取得する
                        SizeF textSize = g.MeasureString(xScale.UnitLabel, JalderiaChart.TextFont.Font);
                        // テキスト位置X座標を横軸右端に合わせる
                        PointF textPosition = PointF.Empty;
                        // The label starts at the frame's right edge, so it sits just right of the
                        // plot. Its vertical centre goes on the bottom or top frame edge according
                        // to the X axis position: a 14-pixel-high label with the axis at
                        // BottomLeft gets Y = Bottom - 7. Unlike the AxisTopRight branch, this one
                        // does not need the X axis to be visible; UnitStyle All and Last returned
                        // above without drawing, and the using block still disposes the brush.
                        textPosition.X = JalderiaChart.Frame.ViewRectangle.Right;
                        // テキスト位置Y座標をX軸の位置で変える
                        textPosition.Y = JalderiaChart.XAxis.Position == AxisPosition.BottomLeft ?
                            JalderiaChart.Frame.ViewRectangle.Bottom - textSize.Height / 2 :
                            JalderiaChart.Frame.ViewRectangle.Top - textSize.Height / 2;

                        // テキストを描画する
                        g.DrawString(xScale.UnitLabel, JalderiaChart.TextFont.Font, drawText,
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
                    // then SetMin is skipped because min still equals it.
                    min = data.XMin;
                    // The seeded value then passes the <= test below and is floored, so a first
                    // XMin of 3.7 becomes 3. A later XMin of 3.2 fails 3.2 <= 3 and leaves 3,
                    // while 2.5 lowers it to 2.
                    first = false;
                }
                // 最小値より小さい場合
                if (data.XMin <= min)
                    // 最小値を取得
                    min = Math.Floor(data.XMin);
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
            // Finds the scale whose key matches the data's ScaleKey and refits that scale's X
            // item, which need not be the selected scale.
            JalderiaChartScale scale = JalderiaChart.GetJalderiaChartScale(data.ScaleKey);
            // With no scale for that key, nothing is refitted.
            if (scale == null)
                return;
            // The refit scans every data set keyed to that scale, not only this one, and does
            // nothing unless the item's AutoMin is on.
            AutoMin(scale.XScale);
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
                    max = data.XMax;
                    // The seeded value passes the >= test and is raised with Math.Ceiling, so XMax
                    // 7.2 gives 8. A later 7.9 fails 7.9 >= 8 and keeps 8, while 8.4 raises it to
                    // 9.
                    first = false;
                }
                // 最大値より大きい場合
                if (data.XMax >= max)
                    // 少数点切り上げ値
                    max = Math.Ceiling(data.XMax);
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
            // Finds the scale for the data's key and refits that scale's X maximum from all of its
            // data.
            JalderiaChartScale scale = JalderiaChart.GetJalderiaChartScale(data.ScaleKey);
            // With an unknown key, nothing is refitted.
            if (scale == null)
                return;
            // Does nothing unless the item's AutoMax is on.
            AutoMax(scale.XScale);
        }
        /// <summary>
        /// 目盛座標を作成（画面幅が０の場合、空を返す）
        /// </summary>
        /// <param name="minPixelWidth">目盛を描画可能する最小の画面幅</param>
        /// <returns>目盛座標</returns>
        private List<double> CreateAutoScalePoints(int minPixelWidth)
        {
            // 画面幅が０の場合終了
            if (JalderiaChart.Frame.ViewRectangle.Width == 0)
                return new List<double>();
            // 選択されているX目盛を取得
            JalderiaChartScaleItem xScale = GetSelectedXScale();
            // 目盛座標を取得
            List<double> scaleStepPoint = CreateAutoScalePoints(xScale, minPixelWidth, JalderiaChart.Frame.ViewRectangle.Width);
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
            // 選択されているX目盛を取得
            JalderiaChartScaleItem xScale = GetSelectedXScale();
            // 取得できない場合、終了
            if (xScale == null)
                return new List<double>();
            // オートステップの場合
            if (xScale.AutoScaleStep)
            {
                // 近い間隔の場合
                if (xScale.AutoScaleStepInterval == AutoScaleStepInterval.Near)
                    // 目盛間の座標を取得できた場合、返す
                    return CreateAutoScalePoints(JalderiaChart.TextFont.Font.Height * 2);
                // 最大と最小で大きい方で目盛ラベルを作成する
                string scaleLabel = GetScaleLabel(
                    Math.Max(xScale.Max, xScale.ShowMax), xScale
                );
                // 目盛ラベル文字列の大きさを取得する
                SizeF scaleLabelSize = g.MeasureString(scaleLabel, JalderiaChart.TextFont.Font);
                // 目盛幅取得できた場合、返す
                return CreateAutoScalePoints((int)Math.Ceiling(scaleLabelSize.Width) * 2);
            }
            else
            {
                // 目盛幅が０以下の場合、終了
                if (xScale.ScaleStep <= 0)
                    return new List<double>();
            }
            // 座標作成
            List<double> scaleStepPoint = new List<double>();
            // 目盛幅の目盛を追加する
            for (double scalePoint = xScale.Min; scalePoint <= xScale.Max;
                 scalePoint += xScale.ScaleStep)
            {
                // Auto-step mode returned earlier. Near passes twice the font height as
                // minPixelWidth; any other interval passes twice the measured width of the label
                // for the larger of Max and ShowMax. The base CreateAutoScalePoints then works
                // over the frame width and returns empty when that width is 0. Fixed-step mode
                // starts at Min and adds ScaleStep until past Max, so Min 0, Max 10 and step 2.5
                // give 0, 2.5, 5, 7.5 and 10. A step of zero or less returned empty above, which
                // keeps this loop finite.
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
            // 選択されているX目盛を取得
            JalderiaChartScaleItem xScale = GetSelectedXScale();
            // 取得できない場合、終了
            if (xScale == null)
                return subScaleStepPoint;
            // オートステップの場合
            if (xScale.AutoSubScaleStep)
            {
                // 目盛座標を取得
                List<double> scaleStepPoint = CreateScaleStepPoints(g);
                // X目盛分行う
                for (int i = 0; i < scaleStepPoint.Count; i++)
                {
                    // 一つ目ではない場合、前座標と現座標の間の座標を追加する
                    if (i > 0)
                        subScaleStepPoint.Add((scaleStepPoint[i - 1] + scaleStepPoint[i]) / 2);
                    // 目盛座標を追加する
                    subScaleStepPoint.Add(scaleStepPoint[i]);
                }
                // Auto sub values are the main values plus each midpoint, so main values 0, 10 and
                // 20 give 0, 5, 10, 15 and 20. A single main value yields just that value, and no
                // main values yield an empty list.
                return subScaleStepPoint;
            }
            else
            {
                // 目盛幅が０以下の場合、終了
                if (xScale.SubScaleStep <= 0)
                    return new List<double>();
            }
            // 補助目盛幅の目盛を追加する
            for (double scalePoint = xScale.Min; scalePoint <= xScale.Max;
                 scalePoint += xScale.SubScaleStep)
            {
                // Fixed sub step follows the same rule as the main values: Min 0, Max 1 and
                // SubScaleStep 0.25 give 0, 0.25, 0.5, 0.75 and 1. A step of zero or less returned
                // empty before the loop.
                subScaleStepPoint.Add(scalePoint);
            }
            // 補助目盛幅の座標を返す
            return subScaleStepPoint;
        }
        #endregion
    }
}
