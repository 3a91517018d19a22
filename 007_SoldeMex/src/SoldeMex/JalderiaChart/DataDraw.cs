/*
 * Plots each chart data series as a polyline inside the plot area. Draw walks the chart's data
 * list and, for each series that has main data, first rebuilds its cached pixel points through
 * UpdateData and getPixelPoints. Only if the series is visible does it then draw those points in
 * DrawData. The DrawPointFs lists on the series and on its average and surround sets are the state
 * shared between the two passes, so drawing uses points computed just before on the same call.
 * DrawData clips to the area GetDataClip derives from the scale's Min and Max, and
 * DrawDataIndividual joins consecutive samples while treating NaN samples as gaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 波形データを描画する
    /// </summary>
    class DataDraw : XeChartParts
    {   
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chart"></param>
        internal DataDraw(JalderiaChart chart) : base(chart)
        {
        }

        /// <summary>
        /// グラフ波形データ描画
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            if (Visible == false)
            {
                return;
            }
            foreach (XeChartData data in this.JalderiaChart.DataList)
            {
                if (data.HasMainData == false)
                {
                    continue;
                }
                // Points are recomputed even for hidden series, so their cached DrawPointFs stay
                // in step with the current scale.
                UpdateData(data);
                if (data.Visible)
                {
                    DrawData(g, data);
                }
            }
        }

        private void DrawData(Graphics g, XeChartData data)
        {
            JalderiaChartScale scale = this.JalderiaChart.GetJalderiaChartScale(data.ScaleKey);
            // Same guard as UpdateData: without a scale, or with a zero-width shown range, there
            // are no mapped points to draw.
            if (scale == null || scale.XScale.ShowWidth == 0 || scale.YScale.ShowWidth == 0)
            {
                return;
            }

            // The saved state is restored in finally, so the clip set below never carries into
            // later chart parts, even when drawing throws.
            GraphicsState state = g.Save();
            try
            {
                // Intersecting a clone of the current clip keeps whatever clip is already on g, so
                // series are cut both by the caller's clip and by the scale's Min and Max.
                using (Region region = g.Clip.Clone())
                {
                    //波形データ描画エリアに限定する
                    region.Intersect(GetDataClip(scale));
                    g.Clip = region;

                    //主データの描画
                    Pen pen = (Pen)data.Pen.Clone();
                    // With optional data shown, the main line is dimmed by halving each RGB
                    // channel, e.g. (200, 100, 50) becomes (100, 50, 25); the three-value FromArgb
                    // gives an opaque color, so the pen's alpha is not kept.
                    if (data.VisibleOptionalData)
                    {
                        pen.Color = Color.FromArgb(
                            data.Pen.Color.R / 2,
                            data.Pen.Color.G / 2,
                            data.Pen.Color.B / 2);
                    }
                    DrawDataIndividual(g, data, data.MainData, data.DrawPointFs, pen);

                    //付加情報表示ONのとき、付加情報を描画する
                    Pen sp;
                    // Surround series use the same dimmed color as the main line, and the average
                    // is drawn last with an undimmed clone of the series pen, so it lies on top in
                    // full color.
                    if (data.VisibleOptionalData)
                    {
                        //周辺データを描画する
                        sp = (Pen)data.Pen.Clone();
                        sp.Color = Color.FromArgb(
                            data.Pen.Color.R / 2,
                            data.Pen.Color.G / 2,
                            data.Pen.Color.B / 2);
                        foreach (JalderiaDrawData sd in data.SurroundData)
                        {            
                            DrawDataIndividual(g, data, sd.Data, sd.DrawPointFs, sp);
                        }
                      
                        //平均データを描画する
                        Pen ap = (Pen)data.Pen.Clone();
                        DrawDataIndividual(g, data, data.AverageData.Data, data.AverageData.DrawPointFs, ap);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>
        /// Draws one sample array against its precomputed pixel points, indexing both by j. For
        /// reversed directions k mirrors j, because getPixelPoints built point j from sample
        /// Length-1-j, so the NaN test checks the sample that produced point j. The loop stops at
        /// the shorter of the two lists, which covers an empty point list when XCaribration is NaN.
        /// </summary>
        private void DrawDataIndividual(Graphics g, XeChartData data, double[] HeightData, List<PointF> DrawPointFs, Pen pen)
        {
            Rectangle viewRegion = this.JalderiaChart.Frame.ViewRectangle;

            // crtPoint ends up holding the last valid point, because on a NaN sample pointF is
            // left unchanged and copied again; start stays false until the first valid sample,
            // which only seeds crtPoint.
            PointF crtPoint = PointF.Empty;
            bool start = false;
            PointF pointF = new PointF();
            bool previousDataDrawable = true;
            for (int j = 0; j < HeightData.Length && j < DrawPointFs.Count; j++)
            {
                int k = (data.DataDirection == DataDirection.RightToLeft || data.DataDirection == DataDirection.TopToBottom) ? HeightData.Length - j - 1 : j;
                if (!double.IsNaN(HeightData[k]))
                {
                    pointF = DrawPointFs[j];
                    if (start)
                    {
                        try
                        {
                            if (previousDataDrawable)
                            {
                                // A segment is drawn when either end rounds into the view
                                // rectangle, or when it spans more than the view's width or
                                // height, which catches lines crossing the view with both ends
                                // outside; the clip trims the rest.
                                if (viewRegion.Contains(Point.Round(crtPoint)) || viewRegion.Contains(Point.Round(pointF)) || Math.Abs(crtPoint.X - pointF.X) > viewRegion.Width || Math.Abs(crtPoint.Y - pointF.Y) > viewRegion.Height)
                                {
                                    g.DrawLine(pen, crtPoint, pointF);
                                }
                            }
                            else
                            {
                                // After a NaN gap no line bridges it: only a 1x1 dot marks the
                                // first valid sample that follows, and only if it or the last
                                // valid point lies in view.
                                if (viewRegion.Contains(Point.Round(crtPoint)) || viewRegion.Contains(Point.Round(pointF)))
                                {
                                    g.FillEllipse(pen.Brush, pointF.X, pointF.Y, 1, 1);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        start = true;
                    }
                    // This flag tells the next valid sample whether the one before it was valid,
                    // choosing between a line and a dot.
                    previousDataDrawable = true;
                }
                else
                {
                    previousDataDrawable = false;
                }
                crtPoint = pointF;
            }
        }

        /// <summary>
        /// 波形データを更新する
        /// </summary>
        /// <param name="data">更新必要な波形データ</param>
        private void UpdateData(XeChartData data)
        {
            // Without a scale or with a zero shown width, the previous point lists are left as
            // they were.
            JalderiaChartScale scale = this.JalderiaChart.GetJalderiaChartScale(data.ScaleKey);
            if (scale == null || scale.XScale.ShowWidth == 0 || scale.YScale.ShowWidth == 0)
            {
                return;
            }

            // The main points are rebuilt on every pass that gets here; average and surround
            // points are rebuilt only while optional data is shown, and otherwise keep what they
            // held before.
            data.DrawPointFs.Clear();
            data.DrawPointFs = getPixelPoints(data, data.MainData, scale);

            //付加情報表示ONのとき、付加情報を描画する
            if (data.VisibleOptionalData)
            {
                //平均データ取得
                data.AverageData.DrawPointFs.Clear();
                data.AverageData.DrawPointFs = getPixelPoints(data, data.AverageData.Data, scale);

                //周辺データ取得
                foreach (JalderiaDrawData d in data.SurroundData)
                {
                    List<PointF> pList = getPixelPoints(data, d.Data, scale);
                    d.DrawPointFs = pList;
                }
            }
        }

        /// <summary>
        /// 物理量データと物理量は省略して、直接画面（グラフ）上のpixelデータ取得する
        /// </summary>
        /// <param name="data">目標データ</param>
        /// <param name="HeightData">この高度指定のデータより、ピクセルデータを取得する</param>
        /// <param name="scale">目標データに対応する物理量―pixel間の換算係数を取得するため</param>
        /// <returns>物理量に基づくピクセル位置のデータを返す</returns>
        private List<PointF> getPixelPoints(XeChartData data, double[] HeightData, JalderiaChartScale scale)
        {
            // Builds one pixel point per sample, so the result has HeightData.Length entries, or
            // none when XCaribration is NaN.
            List<PointF> pList = new List<PointF>();
            PointF pointF = PointF.Empty;
            //ここで、座標（X,Y）はグラフ座標（物理量）であり
            JalderiaChartCanvas cvs = new JalderiaChartCanvas(this.JalderiaChart);

            //物理量（グラフ座標上の小目盛）が定義かどうかをチェックする。
            if (double.IsNaN(data.XCaribration))
            {   //定義されていない場合
                return pList;
            }

            //格納データ列添字方向にプロットする
            double xstart = 0.0;
            double xend = 0.0;

            //格納データの第N番目と実座標で見る尺度サイズ（Xlen=0のとき特別措置をとるので、Xlen=0のとき差引はゼロになる）
            if (scale.XScale.DataIndex)
            {
                // With a data-index X scale, X is mapped against DataIndexMin..DataIndexMax
                // instead of the shown range; Y uses ShowMin..ShowMax in every direction.
                xstart = scale.XScale.DataIndexMin;
                xend = scale.XScale.DataIndexMax;
            }
            else
            {
                xstart = scale.XScale.ShowMin;
                xend = scale.XScale.ShowMax;
            }

            double ystart = scale.YScale.ShowMin;
            double yend = scale.YScale.ShowMax;

            for (int j = 0; j < HeightData.Length; j++)
            {
                double x = double.NaN;//..X物理量（デフォルトは格納データ添え字情報）
                double y = double.NaN;//..Y物理量（デフォルトは格納データ）

                switch (data.DataDirection)
                {
                    //デフォルト
                    case DataDirection.LeftToRight:
                        // The index scaled by XCaribration gives X, e.g. sample 3 with
                        // XCaribration 0.5 lands at X 1.5; a NaN sample already yields a NaN Y,
                        // which the block below turns into a gap marker.
                        x = j * data.XCaribration;
                        y = HeightData[j] * data.YCaribration;
                        if (double.IsNaN(HeightData[j]))
                        {
                            y = double.NaN;
                        }
                        break;
                    //物理量データと物理量尺度の正負
                    //ゼロ点に注意（データ0-デフォルト|||Reverse）
                    case DataDirection.RightToLeft:
                        // X still follows j, but samples are read from the end, so the last sample
                        // is plotted at X 0.
                        x = j * data.XCaribration;
                        y = HeightData[HeightData.Length - j - 1] * data.YCaribration;
                        if (double.IsNaN(HeightData[HeightData.Length - j - 1]))
                        {
                            // In the reversed and vertical directions a NaN sample still gets a
                            // point, pinned to the lower of the range start and the scaled data
                            // minimum; DrawDataIndividual skips it as a gap.
                            y = Math.Min(ystart, data.YMin * data.YCaribration);
                        }
                        break;
                    //添え字方向を縦方向に正負。
                    //ゼロ点に注意（データ0-Reverse|||汎用|||X尺度無視）
                    case DataDirection.BottomToTop:
                        // Vertical layouts swap roles: the sample value scaled by XCaribration
                        // becomes X, and the index scaled by YCaribration becomes Y.
                        x = HeightData[j] * data.XCaribration;
                        y = j * data.YCaribration;
                        if (double.IsNaN(HeightData[j]))
                        {
                            x = Math.Min(xstart, data.XMin * data.XCaribration);
                        }
                        break;
                    //添え字方向を縦方向に正負、物理量データと物理量尺度の正負
                    //ゼロ点に注意（データ0-（デフォルト＋Reverse）|||汎用|||X尺度無視）
                    case DataDirection.TopToBottom:
                        x = HeightData[HeightData.Length - j - 1] * data.XCaribration;
                        y = j * data.YCaribration;
                        if (double.IsNaN(HeightData[HeightData.Length - j - 1]))
                        {
                            x = Math.Min(xstart, data.XMin * data.XCaribration);
                        }
                        break;
                }

                //データをスケールラベルの考慮も含めて当該キャンバスpixelサイズで表示
                //グラフ座標からの相対位置に換算し，スケールラベルも含めたpixelサイズ換算する
                pointF = PointF.Empty;
                // Only a NaN Y reaches this branch, for example LeftToRight with a NaN sample; the
                // point gets viewport (0, -1), and DrawDataIndividual skips it because it rechecks
                // the sample for NaN.
                if (double.IsNaN(y))
                {
                    pointF.Y = -1;
                }
                else
                {
                    // Each coordinate is mapped into the viewport against its range, and a
                    // reversed axis is mirrored with 1 - v, the same flip ScaleDraw applies to
                    // tick positions.
                    pointF.X = (float)Utility.ConvertViewportFromValue(x, xstart, xend);
                    pointF.Y = (float)Utility.ConvertViewportFromValue(y, ystart, yend);
                    if (scale.XScale.Reverse)
                    {
                        pointF.X = 1f - pointF.X;
                    }
                    if (scale.YScale.Reverse)
                    {
                        pointF.Y = 1f - pointF.Y;
                    }
                }
                PointF p = cvs.ConvertPixelFromViewport(pointF);
                pList.Add(p);
            }
            return pList;
        }

        /// <summary>
        /// 波形データを描画する領域を取得する
        /// </summary>
        /// <param name="scale">チャートスケール</param>
        /// <returns></returns>
        private RectangleF GetDataClip(JalderiaChartScale scale)
        {
            // Starts from the whole viewport, 0 to 1 on each axis, and pulls an edge inward only
            // where the scale's Min or Max lies inside the shown range, so data beyond those
            // limits is clipped away.
            float minX = 0;
            float maxY = 1;
            float maxX = 1;
            float minY = 0;
            //指定されているMinを見え方Minに反映する
            if (scale.XScale.Min > scale.XScale.ShowMin)
            {
                minX = (float)Utility.ConvertViewportFromValue(scale.XScale.Min, scale.XScale.ShowMin, scale.XScale.ShowMax);
            }
            //指定されているMaxを見え方に反映する
            if (scale.XScale.Max < scale.XScale.ShowMax)
            {
                maxX = (float)Utility.ConvertViewportFromValue(scale.XScale.Max, scale.XScale.ShowMin, scale.XScale.ShowMax);
            }
            //指定されているMinを見え方Minに反映する
            if (scale.YScale.Min > scale.YScale.ShowMin)
            {
                minY = (float)Utility.ConvertViewportFromValue(scale.YScale.Min, scale.YScale.ShowMin, scale.YScale.ShowMax);
            }
            //指定されているMaxを見え方に反映する
            if (scale.YScale.Max < scale.YScale.ShowMax)
            {
                maxY = (float)Utility.ConvertViewportFromValue(scale.YScale.Max, scale.YScale.ShowMin, scale.YScale.ShowMax);
            }

            //反転の処理を行う
            if (scale.XScale.Reverse)
            {
                // Mirroring maps each edge through 1 - v and then swaps them so min stays below
                // max, e.g. minX 0.2 and maxX 0.9 become 0.1 and 0.8.
                minX = 1 - minX;
                maxX = 1 - maxX;
                float t = minX;
                minX = maxX;
                maxX = t;
            }
            if (scale.YScale.Reverse)
            {
                minY = 1 - minY;
                maxY = 1 - maxY;
                float t = minY;
                minY = maxY;
                maxY = t;
            }

            JalderiaChartCanvas cvs = new JalderiaChartCanvas(this.JalderiaChart);
            float x0 = cvs.ConvertPixelFromViewportX(minX);
            float x1 = cvs.ConvertPixelFromViewportX(maxX);
            // The top pixel edge comes from maxY and the bottom from minY, so the rectangle's
            // height is y1 - y0.
            float y0 = cvs.ConvertPixelFromViewportY(maxY);
            float y1 = cvs.ConvertPixelFromViewportY(minY);

            // The origin is floored and the size ceiled with one extra pixel and a floor of 1, so
            // edge pixels stay inside, e.g. x0 10.4 and x1 200.2 give X 10 and width ceil(190.8) =
            // 191.
            return new RectangleF(
                (float)Math.Floor(x0),
                (float)Math.Floor(y0),
                (float)Math.Ceiling(Math.Max(1, x1 - x0 + 1)),
                (float)Math.Ceiling(Math.Max(1, y1 - y0 + 1)));
        }

        /// <summary>
        /// 波形データ描画可否のチェック
        /// </summary>
        /// <param name="xValue">X値  Viewport,borderless</param>
        /// <param name="yValue">Y値  Viewport,borderless</param>
        /// <returns>描画可 True / 描画不可 False</returns>
        private bool CheckDrawData(double xValue, double yValue, JalderiaChartScale scale)
        {
            // Inclusive range test in scale units: a value exactly at ShowMin or ShowMax counts as
            // drawable, and a NaN value fails both comparisons and so returns true.
            if (xValue < scale.XScale.ShowMin || xValue > scale.XScale.ShowMax)
            {   //X値が表示範囲外だったら
                return false;   //描画は出来ない
            }
            if (yValue < scale.YScale.ShowMin || yValue > scale.YScale.ShowMax)
            {   //Y値が表示範囲外だったら
                return false;   //描画は出来ない
            }
            return true;    //描画可能
        }
    }
}
