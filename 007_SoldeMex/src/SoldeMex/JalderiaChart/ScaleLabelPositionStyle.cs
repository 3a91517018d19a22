/*
 * Four label placement strategies behind IScaleLabelPosition, each turning a tick's viewport
 * fraction and the measured label size into the rectangle the label is drawn in. The BottomLeft
 * and TopRight classes anchor labels to the edges of the frame's view rectangle and convert the
 * fraction with a new JalderiaChartCanvas on every call. The OfAxis classes anchor them to the
 * axis line through the owning part's GetXAxisPosition and GetYAxisPosition. Offset pushes a label
 * away from its anchor, and alignment shifts it along the axis: Center centers it on the tick,
 * BottomRight ends it at the tick, and any other value starts it there.
 */
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// チャートの横幅基準に配置
    /// </summary>
    class ScaleLabelPositionBottomLeft : IScaleLabelPosition
    {
        /// <summary>
        /// 描画に必要な情報
        /// </summary>
        private XeChartParts _graphParts = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="XeChartParts">描画に必要な情報を持ったXeChartPartsクラス</param>
        internal ScaleLabelPositionBottomLeft(XeChartParts XeChartParts)
        {
            // The part supplies the chart for the canvas and frame, and is held for every later
            // position request.
            _graphParts = XeChartParts;
        }

        /// <summary>
        /// X Scale Labelの描画位置を返す
        /// エリア内で横方向に水平に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetXScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            JalderiaChartCanvas canvas = new JalderiaChartCanvas(_graphParts.JalderiaChart);

            float x = canvas.ConvertPixelFromViewportX((float)viewportValue);
            // X labels hang below the frame bottom whatever the X axis position, e.g. Bottom 300
            // and offset 5 put the label's top at 305.
            float y = _graphParts.JalderiaChart.Frame.ViewRectangle.Bottom + offset;

            if (alignment == ScaleLabelAlignment.Center)
            {
                // Centering a 40-pixel-wide label on a tick at x 120 moves its left edge to 100;
                // BottomRight would move it to 80.
                x -= stringSize.Width / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                x -= stringSize.Width;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }


        /// <summary>
        /// Y Scale Labelの描画位置を返す
        /// エリア内で縦方向に水平に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetYScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            JalderiaChartCanvas canvas = new JalderiaChartCanvas(_graphParts.JalderiaChart);

            // Y labels end offset pixels left of the frame, e.g. Left 60, width 30 and offset 10
            // give x 20, so the right edge sits at 50.
            float x = _graphParts.JalderiaChart.Frame.ViewRectangle.Left - stringSize.Width - offset;
            float y = canvas.ConvertPixelFromViewportY((float)viewportValue);

            if (alignment == ScaleLabelAlignment.Center)
            {
                // Center puts the label's middle on the tick and BottomRight its bottom edge; any
                // other value hangs the label below the tick.
                y -= stringSize.Height / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                y -= stringSize.Height;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }
    }

    /// <summary>
    /// 軸の位置を基準に配置
    /// </summary>
    class ScaleLabelPositionBottomLeftOfAxis : IScaleLabelPosition
    {
        /// <summary>
        /// 描画に必要な情報
        /// </summary>
        private XeChartParts _graphParts = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="XeChartParts">描画に必要な情報を持ったXeChartPartsクラス</param>
        internal ScaleLabelPositionBottomLeftOfAxis(XeChartParts XeChartParts)
        {
            _graphParts = XeChartParts;
        }

        /// <summary>
        /// X Scale Labelの描画位置を返す
        /// X軸の位置に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetXScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            // Anchored on the X axis line that GetXAxisPosition reports rather than on the frame
            // edge, with the label's top offset pixels below it.
            PointF point = _graphParts.GetXAxisPosition((float)viewportValue);

            float x = point.X;
            float y = point.Y + offset;

            if (alignment == ScaleLabelAlignment.Center)
            {
                x -= stringSize.Width / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                x -= stringSize.Width;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }


        /// <summary>
        /// Y Scale Labelの描画位置を返す
        /// Y軸の位置に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetYScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            PointF point = _graphParts.GetYAxisPosition((float)viewportValue);

            // The label's right edge ends offset pixels left of the Y axis line, at point.X -
            // offset.
            float x = point.X - stringSize.Width - offset;
            float y = point.Y;

            if (alignment == ScaleLabelAlignment.Center)
            {
                y -= stringSize.Height / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                y -= stringSize.Height;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }
    }

    /// <summary>
    /// チャートの横幅基準に配置
    /// </summary>
    class ScaleLabelPositionTopRight : IScaleLabelPosition
    {
        /// <summary>
        /// 描画に必要な情報
        /// </summary>
        private XeChartParts _graphParts = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="XeChartParts">描画に必要な情報を持ったXeChartPartsクラス</param>
        internal ScaleLabelPositionTopRight(XeChartParts XeChartParts)
        {
            _graphParts = XeChartParts;
        }

        /// <summary>
        /// X Scale Labelの描画位置を返す
        /// エリア内で横方向に水平に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetXScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            JalderiaChartCanvas canvas = new JalderiaChartCanvas(_graphParts.JalderiaChart);

            float x = canvas.ConvertPixelFromViewportX((float)viewportValue);
            // Above the frame top: the label's bottom edge lands offset pixels above
            // ViewRectangle.Y, e.g. Y 40, height 12 and offset 5 give a top of 23.
            float y = _graphParts.JalderiaChart.Frame.ViewRectangle.Y - stringSize.Height - offset;

            if (alignment == ScaleLabelAlignment.Center)
            {
                x -= stringSize.Width / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                x -= stringSize.Width;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }

        /// <summary>
        /// Y Scale Labelの描画位置を返す
        /// エリア内で縦方向に水平に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetYScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            JalderiaChartCanvas canvas = new JalderiaChartCanvas(_graphParts.JalderiaChart);

            // Y labels start offset pixels right of the frame's right edge and extend rightward
            // from there.
            float x = _graphParts.JalderiaChart.Frame.ViewRectangle.Right + offset;
            float y = canvas.ConvertPixelFromViewportY((float)viewportValue);

            if (alignment == ScaleLabelAlignment.Center)
            {
                y -= stringSize.Height / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                y -= stringSize.Height;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }
    }

    /// <summary>
    /// 軸の位置を基準に配置
    /// </summary>
    class ScaleLabelPositionTopRightOfAxis : IScaleLabelPosition
    {
        /// <summary>
        /// 描画に必要な情報
        /// </summary>
        private XeChartParts _graphParts = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="XeChartParts">描画に必要な情報を持ったXeChartPartsクラス</param>
        internal ScaleLabelPositionTopRightOfAxis(XeChartParts XeChartParts)
        {
            _graphParts = XeChartParts;
        }

        /// <summary>
        /// X Scale Labelの描画位置を返す
        /// X軸の位置に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetXScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            PointF point = _graphParts.GetXAxisPosition((float)viewportValue);

            float x = point.X;
            // The label's bottom edge sits offset pixels above the X axis line, mirroring the
            // bottom-left axis variant.
            float y = point.Y - offset - stringSize.Height;

            if (alignment == ScaleLabelAlignment.Center)
            {
                x -= stringSize.Width / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                x -= stringSize.Width;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }


        /// <summary>
        /// Y Scale Labelの描画位置を返す
        /// Y軸の位置に配置
        /// </summary>
        /// <param name="stringSize">描画する文字列のサイズ</param>
        /// <param name="viewportValue">描画するスケールのView座標位置</param>
        /// <param name="offset">表示方向にどれだけずらして描くかのオフセット描画距離</param>
        /// <param name="alignment">配置するラベルの位置</param>
        /// <returns>Label描画位置</returns>
        public RectangleF GetYScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment)
        {
            PointF point = _graphParts.GetYAxisPosition((float)viewportValue);

            // The label's left edge starts offset pixels right of the Y axis line, so the text
            // extends away from the plot side the axis faces.
            float x = point.X + offset;
            float y = point.Y;

            if (alignment == ScaleLabelAlignment.Center)
            {
                y -= stringSize.Height / 2;
            }
            else if (alignment == ScaleLabelAlignment.BottomRight)
            {
                y -= stringSize.Height;
            }

            return new RectangleF(x, y, stringSize.Width, stringSize.Height);
        }
    }
}
