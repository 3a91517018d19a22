using System;
using System.Drawing;
using SoldeMex.JalderiaChart;
using SoldeMex.JalderiaOverlay;
using Xunit;

namespace Tests.SoldeMexTests
{
    public class ChartTests
    {
        private static JalderiaChart MakeChart()
        {
            var chart = new JalderiaChart { Size = new Size(400, 300) };
            chart.CreateXeChartScale("mm");
            chart.SelectedScaleKey = "mm";
            var wave = new double[50];
            var ramp = new double[50];
            for (int i = 0; i < 50; i++)
            {
                wave[i] = 5 * Math.Sin(i / 5.0);
                ramp[i] = i / 10.0 - 2;
            }
            AddSeries(chart, "wave", wave, Color.Red);
            AddSeries(chart, "ramp", ramp, Color.Blue);
            return chart;
        }

        private static void AddSeries(JalderiaChart chart, string key, double[] values, Color color)
        {
            XeChartData data = chart.CreateXeChartData(key);
            data.ScaleKey = "mm";
            data.Pen = new Pen(color, 2);
            data.MainData = values;
            data.Visible = true;
        }

        private static int CountPixels(JalderiaChart chart, Color color)
        {
            using (var bitmap = new Bitmap(chart.Width, chart.Height))
            {
                chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
                Rectangle frame = chart.Frame.ViewRectangle;
                int count = 0;
                for (int x = frame.Left; x < frame.Right; x++)
                    for (int y = frame.Top; y < frame.Bottom; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                            count++;
                return count;
            }
        }

        [Fact]
        public void TwoVisibleSeriesAreDrawnInTheirPensInsideTheFrame()
        {
            using (var chart = MakeChart())
            {
                JalderiaChartScale scale = chart.GetJalderiaChartScale("mm");
                scale.XScale.SetShowMinMax(0, 49);
                scale.YScale.SetShowMinMax(-6, 6);
                Assert.True(CountPixels(chart, Color.Red) > 100);
                Assert.True(CountPixels(chart, Color.Blue) > 100);

                chart.GetXeChartData("ramp").Visible = false;
                Assert.True(CountPixels(chart, Color.Red) > 100);
                Assert.Equal(0, CountPixels(chart, Color.Blue));
            }
        }

        [Fact]
        public void ScaleLimitsFitTheDataOfItsSeries()
        {
            using (var chart = MakeChart())
            {
                JalderiaChartScale scale = chart.GetJalderiaChartScale("mm");
                Assert.Equal(0, scale.XScale.Min);
                Assert.Equal(49, scale.XScale.Max);
                Assert.Equal(-5, scale.YScale.Min);
                Assert.Equal(5, scale.YScale.Max);

                chart.GetXeChartData("wave").MainData = new[] { 0.5, 12.2, -0.5 };
                Assert.Equal(49, scale.XScale.Max);
                Assert.Equal(-2, scale.YScale.Min);
                Assert.Equal(13, scale.YScale.Max);
            }
        }

        [Fact]
        public void DuplicateKeysAreRefused()
        {
            using (var chart = MakeChart())
            {
                Assert.Null(chart.CreateXeChartData("wave"));
                Assert.Equal(2, chart.DataCount);
                Assert.Null(chart.CreateXeChartScale("mm"));
                Assert.Equal(1, chart.ScaleCount);
                Assert.True(chart.AddOverlay(new DrawLine("line")));
                Assert.False(chart.AddOverlay(new DrawLine("line")));
                Assert.Equal(1, chart.OverlayCount);
            }
        }
    }
}
