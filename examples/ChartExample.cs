/*
 * Builds a 400x300 line chart with two 50-point series that share the scale keyed "mm", fixes the
 * shown x and y ranges, adds a caption and axis labels, and renders the control to chart.png.
 * Afterwards it reads each series back by key to print its point count, pen colour and y range.
 */
using System;
using System.Drawing;
using SoldeMex.JalderiaChart;

namespace Examples
{
    /// <summary>007: a line chart with two series on one scale, drawn to chart.png.</summary>
    public static class ChartExample
    {
        public static void Run()
        {
            using (var chart = new JalderiaChart { Size = new Size(400, 300) })
            {
                // The key "mm" is how series find this scale: AddSeries sets the same string as
                // each series' ScaleKey.
                JalderiaChartScale scale = chart.CreateXeChartScale("mm");
                chart.SelectedScaleKey = "mm";
                var wave = new double[50];
                var ramp = new double[50];
                for (int i = 0; i < 50; i++)
                {
                    // sin(i/5) stays within -1..1, so the wave spans -5..5 and fits inside the y
                    // range of -6..6 set below.
                    wave[i] = 5 * Math.Sin(i / 5.0);
                    // The ramp runs from -2 at i=0 to 2.9 at i=49.
                    ramp[i] = i / 10.0 - 2;
                }
                AddSeries(chart, "wave", wave, Color.Red);
                AddSeries(chart, "ramp", ramp, Color.Blue);
                // 0..49 covers exactly the sample indices of the 50-point arrays.
                scale.XScale.SetShowMinMax(0, 49);
                scale.YScale.SetShowMinMax(-6, 6);
                scale.XScale.VisibleScaleLine = true;
                scale.YScale.VisibleScaleLine = true;
                chart.Caption.Caption = "two series";
                chart.Caption.CaptionPosition = CaptionPosition.Top;
                chart.XLabel.Label = "sample";
                chart.XLabel.AxisLabelStyle = AxisLabelStyle.BottomLeft;
                chart.YLabel.Label = "mm";
                chart.YLabel.AxisLabelStyle = AxisLabelStyle.BottomLeft;

                using (var bitmap = new Bitmap(chart.Width, chart.Height))
                {
                    // DrawToBitmap renders the control into the bitmap even though no window is
                    // shown.
                    chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                    bitmap.Save("chart.png");
                }
                Console.WriteLine("chart.png: caption '" + chart.Caption.Caption + "', frame " + chart.Frame.ViewRectangle
                    + ", scale '" + scale.Key + "' x " + scale.XScale.ShowMin + ".." + scale.XScale.ShowMax + ", y " + scale.YScale.ShowMin + ".." + scale.YScale.ShowMax);
                // These keys must match the ones given to AddSeries, or the lookup has no series
                // to read.
                foreach (string key in new[] { "wave", "ramp" })
                {
                    XeChartData data = chart.GetXeChartData(key);
                    Console.WriteLine("  " + key + ": " + data.MainData.Length + " points, " + data.Pen.Color.Name + ", y " + data.YMinReal.ToString("F2") + ".." + data.YMaxReal.ToString("F2"));
                }
            }
        }

        private static void AddSeries(JalderiaChart chart, string key, double[] values, Color color)
        {
            XeChartData data = chart.CreateXeChartData(key);
            // This must equal the key of the scale created in Run for the series to be drawn on
            // it.
            data.ScaleKey = "mm";
            data.Pen = new Pen(color, 2);
            data.MainData = values;
            // A series starts hidden.
            data.Visible = true;
        }
    }
}
