/*
 * Converts between the chart's pixel positions and a normalized viewport space, and from data
 * values through that viewport into pixels. Every conversion reads the rectangle from the chart's
 * Frame.ViewRectangle at call time, so results follow the current layout and nothing is cached.
 * Viewport X runs from 0 at pixel Left to 1 at Right-1, and viewport Y runs upward from 0 at
 * Bottom-1 to 1 at Top. Value conversions pass the value with the scale's ShowMin and ShowMax to
 * JalderiaLibrary.Utility.ConvertViewportFromValue, mirror the result for a reversed axis, then
 * hand it to the viewport-to-pixel methods. CheckXPixel and CheckYPixel clamp a pixel into the
 * same rectangle.
 */
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart {
    /// <summary>
    /// JalderiaChartのピクセルとValueの座標系を管理するクラスです。
    /// </summary>
    public class JalderiaChartCanvas {
        /// <summary>
        /// Chart whose frame supplies the rectangle; it is held by reference and read again on
        /// every conversion.
        /// </summary>
        private JalderiaChart _Chart;

        /// <summary>
        /// JalderiaChartCanvasクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="chart"></param>
        public JalderiaChartCanvas(JalderiaChart chart) {
            _Chart = chart;
        }

        #region パブリック メソッド
        /// <summary>
        /// JalderiaChartPixel座標系からXfwChartViewport座標系に変換します。(Y反転)
        /// </summary>
        /// <param name="pixelPoint">Pixel座標系の点</param>
        /// <returns>変換されたViewport座標系の値ポイント</returns>
        public PointF ConvertViewportFromPixel(Point pixelPoint) {
            PointF result = PointF.Empty;
            // With a zero width or height the method returns PointF.Empty, (0,0), rather than the
            // NaN that the per-axis methods give.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0) {
                result.X = ConvertViewportFromPixelX(pixelPoint.X);
                result.Y = ConvertViewportFromPixelY(pixelPoint.Y);
            }
            return result;
        }

        /// <summary>
        /// JalderiaChartPixel座標系のXからXfwChartViewport座標系に変換します。
        /// </summary>
        /// <param name="pixelPointX">Pixel座標系のX</param>
        /// <returns>変換されたViewport座標系のX</returns>
        public float ConvertViewportFromPixelX(int pixelPointX) {
            if (ClientRectangle.Width == 0) {
                return float.NaN;
            }
            // A one-pixel-wide rectangle would make the divisor below zero, so the offset from
            // Left is returned unscaled, and only pixel Left maps to 0.
            if (ClientRectangle.Width == 1) {
                return pixelPointX - ClientRectangle.Left;
            }
            // Dividing by Width-1 makes the last column map to exactly 1; for example, with
            // Left=10 and Width=101, pixel 10 gives 0, pixel 60 gives 0.5 and pixel 110 gives 1.
            return (float)(pixelPointX - ClientRectangle.Left) / (ClientRectangle.Width - 1);
        }

        /// <summary>
        /// JalderiaChartPixel座標系のYからXfwChartViewport座標系に変換します。
        /// </summary>
        /// <param name="pixelPointY">Pixel座標系のY</param>
        /// <returns>変換されたViewport座標系(Y反転)のY</returns>
        public float ConvertViewportFromPixelY(int pixelPointY) {
            if (ClientRectangle.Height == 0) {
                return float.NaN;
            }
            if (ClientRectangle.Height == 1) {
                return ClientRectangle.Bottom - 1 - pixelPointY;
            }
            // Measures upward from the bottom row; for example, with Top=0 and Height=201
            // (Bottom=201), pixel 200 gives 0, pixel 100 gives 0.5 and pixel 0 gives 1.
            return (float)(ClientRectangle.Bottom - 1 - pixelPointY) / (ClientRectangle.Height - 1);
        }

        /// <summary>
        /// JalderiaChartViewport座標系からXfwChartPixel座標系に変換します。
        /// </summary>
        /// <param name="viewportPoint">Viewport座標系の点(Y反転)</param>
        public PointF ConvertPixelFromViewport(PointF viewportPoint) {
            PointF result = PointF.Empty;
            // As in the reverse direction, a zero width or height gives (0,0) instead of NaN.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0) {
                result.X = ConvertPixelFromViewportX(viewportPoint.X);
                result.Y = ConvertPixelFromViewportY(viewportPoint.Y);
            }
            return result;
        }

        /// <summary>
        /// JalderiaChartViewport座標系のXからXfwChartPixel座標系に変換します。
        /// </summary>
        /// <param name="viewportPointX">Viewport座標系のX</param>
        public float ConvertPixelFromViewportX(float viewportPointX) {
            if (ClientRectangle.Width == 0) {
                return float.NaN;
            }
            if (ClientRectangle.Width == 1) {
                return viewportPointX + ClientRectangle.Left;
            }
            // This inverts ConvertViewportFromPixelX, so with Left=10 and Width=101, viewport 0.5
            // gives 60; values outside 0..1 land outside the rectangle because nothing clamps
            // them.
            return viewportPointX * (ClientRectangle.Width - 1) + ClientRectangle.Left;
        }

        /// <summary>
        /// ビューポートのY値からピクセルのY値に変換します。
        /// </summary>
        /// <param name="viewportPointY">Viewport座標系のY</param>
        public float ConvertPixelFromViewportY(float viewportPointY) {
            if (ClientRectangle.Height == 0) {
                return float.NaN;
            }
            if (ClientRectangle.Height == 0) {
                return ClientRectangle.Bottom - 1 - viewportPointY;
            }
            // This inverts ConvertViewportFromPixelY, so with Top=0 and Height=201, viewport 0.5
            // gives 100 and viewport 1 gives 0.
            return ClientRectangle.Bottom - 1 - viewportPointY * (ClientRectangle.Height - 1);
        }

        /// <summary>
        /// JalderiaChartValue座標系からXfwChartPixel座標系に変換します。
        /// </summary>
        public PointF ConvertPixelFromValue(double xValue, double yValue, XeChartData data, JalderiaChartScale scale) {
            double viewportX = JalderiaLibrary.Utility.ConvertViewportFromValue(xValue, scale.XScale.ShowMin, scale.XScale.ShowMax);
            // Reverse mirrors the position about the viewport centre as v becomes 1-v, so 0.25
            // becomes 0.75; X and Y are mirrored independently.
            if (scale.XScale.Reverse) {
                viewportX = 1 - viewportX;
            }
            double viewportY = JalderiaLibrary.Utility.ConvertViewportFromValue(yValue, scale.YScale.ShowMin, scale.YScale.ShowMax);
            if (scale.YScale.Reverse) {
                viewportY = 1 - viewportY;
            }
            return ConvertPixelFromViewport(new PointF((float)viewportX, (float)viewportY));
        }

        /// <summary>
        /// JalderiaChartValue座標系のXをXfwChartPixel座標系のXに変換します。
        /// </summary>
        public float ConvertPixelFromValueX(double xValue, XeChartData data, JalderiaChartScale scale) {
            // This follows the same X path as ConvertPixelFromValue without computing Y.
            double viewportX = JalderiaLibrary.Utility.ConvertViewportFromValue(xValue, scale.XScale.ShowMin, scale.XScale.ShowMax);
            if (scale.XScale.Reverse) {
                viewportX = 1 - viewportX;
            }
            return ConvertPixelFromViewportX((float)viewportX);
        }

        /// <summary>
        /// JalderiaChartValue座標系のYをXfwChartPixel座標系のYに変換します。
        /// </summary>
        public float ConvertPixelFromValueY(double yValue, XeChartData data, JalderiaChartScale scale) {
            double viewportY = JalderiaLibrary.Utility.ConvertViewportFromValue(yValue, scale.YScale.ShowMin, scale.YScale.ShowMax);
            if (scale.YScale.Reverse) {
                viewportY = 1 - viewportY;
            }
            return ConvertPixelFromViewportY((float)viewportY);
        }

        /// <summary>
        /// 指定されたPixelのX値チェックを行います。
        /// </summary>
        public int CheckXPixel(int movePixel) {
            // Right is exclusive, so Right-1 is the last column inside the rectangle; Left itself
            // is inclusive.
            if (movePixel > ClientRectangle.Right - 1) {
                return ClientRectangle.Right - 1;
            } else if (movePixel < ClientRectangle.Left) {
                return ClientRectangle.Left;
            }
            return movePixel;
        }

        /// <summary>
        /// 指定されたPixelのY値チェックを行います。
        /// </summary>
        public int CheckYPixel(int movePixel) {
            // Bottom is exclusive in the same way, so Bottom-1 is the lowest row kept.
            if (movePixel > ClientRectangle.Bottom - 1) {
                return ClientRectangle.Bottom - 1;
            } else if (movePixel < ClientRectangle.Top) {
                return ClientRectangle.Top;
            }
            return movePixel;
        }

        /// <summary>
        /// 規定されたRectangleを取得する。
        /// </summary>
        private Rectangle ClientRectangle {
            get {
                // The rectangle is fetched fresh on each access, so a resize takes effect on the
                // next conversion.
                return _Chart.Frame.ViewRectangle;
            }
        }
        #endregion
    }
}
