/*
 * Checks a chart control by rendering it to bitmaps and counting or comparing pixels, so each
 * result comes from what is drawn and not from the chart's internals. MakeChart builds a 400 by
 * 300 chart with one scale keyed "mm" and two 50-point series on that scale, a red sine wave and a
 * blue ramp. Each test then changes a scale, a series or an overlay and draws again. CountPixels
 * counts one exact colour inside the frame's view rectangle. Draw and Changes take two renders and
 * list the pixels that differ in an area, which shows where a setting appears on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SoldeMex.JalderiaChart;
using SoldeMex.JalderiaOverlay;
using Xunit;

namespace Tests.SoldeMexTests
{
    public class ChartTests
    {
        /// <summary>
        /// Creates and selects the "mm" scale before adding the series that AddSeries ties to that
        /// key.
        /// </summary>
        private static JalderiaChart MakeChart()
        {
            var chart = new JalderiaChart { Size = new Size(400, 300) };
            chart.CreateXeChartScale("mm");
            chart.SelectedScaleKey = "mm";
            var wave = new double[50];
            var ramp = new double[50];
            for (int i = 0; i < 50; i++)
            {
                // sin(i / 5) runs over 0 to 9.8 radians, more than a full turn, so the wave comes
                // close to +5 and -5 but its samples never reach either exactly.
                wave[i] = 5 * Math.Sin(i / 5.0);
                // The ramp rises from -2 at i = 0 to 2.9 at i = 49.
                ramp[i] = i / 10.0 - 2;
            }
            AddSeries(chart, "wave", wave, Color.Red);
            AddSeries(chart, "ramp", ramp, Color.Blue);
            return chart;
        }

        /// <summary>
        /// Each series gets a pen 2 pixels wide in its own colour, which gives CountPixels enough
        /// exact-colour pixels to find.
        /// </summary>
        private static void AddSeries(JalderiaChart chart, string key, double[] values, Color color)
        {
            XeChartData data = chart.CreateXeChartData(key);
            data.ScaleKey = "mm";
            data.Pen = new Pen(color, 2);
            data.MainData = values;
            data.Visible = true;
        }

        /// <summary>
        /// Renders into a fresh bitmap and counts exact ARGB matches only inside the frame's view
        /// rectangle, so labels and borders outside it add nothing. A blended edge pixel whose
        /// colour differs from the pen is not counted.
        /// </summary>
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

        /// <summary>
        /// The caller owns the returned bitmap and must dispose it.
        /// </summary>
        private static Bitmap Draw(JalderiaChart chart)
        {
            var bitmap = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, chart.Size));
            return bitmap;
        }

        /// <summary>
        /// Both renders must be at least as large as area. It returns every point whose ARGB
        /// differs, and an empty area gives an empty list.
        /// </summary>
        private static List<Point> Changes(Bitmap before, Bitmap after, Rectangle area)
        {
            var changes = new List<Point>();
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (before.GetPixel(x, y).ToArgb() != after.GetPixel(x, y).ToArgb())
                        changes.Add(new Point(x, y));
            return changes;
        }

        /// <summary>
        /// The limits are set to 0..49 and -6..6 so both curves fit in the frame. More than 100
        /// pixels of each colour shows that the series was drawn. After the ramp is hidden, no blue
        /// may remain and the red wave must be unaffected.
        /// </summary>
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
        public void ScaleLabelsStandBelowAndBesideTheFrame()
        {
            using (var chart = MakeChart())
            {
                JalderiaChartScale scale = chart.GetJalderiaChartScale("mm");
                using (Bitmap labelled = Draw(chart))
                {
                    // The frame is read from the labelled layout. The empty diff over it therefore
                    // also requires that removing the labels leaves the plot inside the frame
                    // unchanged.
                    Rectangle frame = chart.Frame.ViewRectangle;
                    scale.XScale.ScaleLabelPosition = ScaleLabelPosition.None;
                    scale.YScale.ScaleLabelPosition = ScaleLabelPosition.None;
                    using (Bitmap unlabelled = Draw(chart))
                    {
                        // below runs from the frame's left edge to the chart's right edge, from
                        // the frame's bottom down. beside is the whole strip left of the frame.
                        // Each must change by more than 20 pixels when its labels go.
                        var below = new Rectangle(frame.Left, frame.Bottom, chart.Width - frame.Left, chart.Height - frame.Bottom);
                        var beside = new Rectangle(0, 0, frame.Left, chart.Height);
                        Assert.True(Changes(labelled, unlabelled, below).Count > 20);
                        Assert.True(Changes(labelled, unlabelled, beside).Count > 20);
                        Assert.Empty(Changes(labelled, unlabelled, frame));
                    }
                }
            }
        }

        /// <summary>
        /// A fixed step of 2.5 over -6..6 gives the labels -5, -2.5, 0, 2.5 and 5. Diffing renders
        /// taken before and after UnitStyle.Last shows which of these labels gain the unit text.
        /// </summary>
        [Fact]
        public void UnitStyleLastPutsTheUnitOnTheLastLabelOnly()
        {
            using (var chart = MakeChart())
            {
                JalderiaChartScale scale = chart.GetJalderiaChartScale("mm");
                scale.YScale.SetShowMinMax(-6, 6);
                scale.YScale.AutoScaleStep = false;
                scale.YScale.ScaleStep = 2.5;
                scale.YScale.UnitLabel = "mm";
                using (Bitmap none = Draw(chart))
                {
                    Rectangle frame = chart.Frame.ViewRectangle;
                    scale.YScale.UnitStyle = UnitStyle.Last;
                    using (Bitmap last = Draw(chart))
                    {
                        // Of the labels -5, -2.5, 0, 2.5 and 5 left of the frame, only the top one changes.
                        List<Point> changes = Changes(none, last, new Rectangle(0, 0, frame.Left, chart.Height));
                        Assert.NotEmpty(changes);
                        // -6..6 spans the frame height, so the 2.5 label sits (6 - 2.5) / 12 of
                        // the way down. For a frame 240 high that is 70 pixels below the top.
                        // Every changed pixel must lie above it, which leaves only the 5 label.
                        Assert.All(changes, p => Assert.True(p.Y < frame.Top + frame.Height * (6 - 2.5) / 12));
                    }
                }
            }
        }

        /// <summary>
        /// No limits are set here, so they come from the data. x is 0..49 from the 50-point series.
        /// y is asserted as whole numbers, -5 and 5, although the wave's samples only come close to
        /// those values.
        /// </summary>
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

                // With the wave cut to three points, y becomes -2..13. -2 is the ramp's low, and
                // 12.2 is raised to 13. x stays at 49 because the ramp still has 50 points.
                chart.GetXeChartData("wave").MainData = new[] { 0.5, 12.2, -0.5 };
                Assert.Equal(49, scale.XScale.Max);
                Assert.Equal(-2, scale.YScale.Min);
                Assert.Equal(13, scale.YScale.Max);
            }
        }

        /// <summary>
        /// A key already in use is refused. CreateXeChartData and CreateXeChartScale return null,
        /// AddOverlay returns false, and none of the counts grows.
        /// </summary>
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
