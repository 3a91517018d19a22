/*
 * Builds a scale matrix that stretches a real-size rectangle onto the control rectangle, and maps
 * rectangles through that matrix. Each DoZoom call first resets both rates to 1 and the matrix to
 * identity, then computes the rate of one or both axes from the chosen style. The returned matrix
 * is the same instance exposed by Matrix, so a caller holding it sees later zooms too.
 * ConvertZoomRectangle uses whatever matrix the last DoZoom left.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SoldeMex.JalderiaGrid
{
    //ZOOM機能．
    internal class ZoomController {

        internal Matrix Matrix { get { return _Matrix; } }

        private Matrix _Matrix = new Matrix();

        //内部でのみ利用するパラメータ達
        private float _HorizontalZoomRate;
        private float _VerticalZoomRate;

        //コンストラクタ
        internal ZoomController() {
            InitializeMember();
        }
        private void InitializeMember() {
            _VerticalZoomRate = 1;
            _HorizontalZoomRate = 1;
            ClearZoom();
        }

        //実行
        internal Matrix DoZoom(ResizeStyle style, RectangleF controlRectangle, RectangleF realRectangle) {
            ResetParameter();
            if (style == ResizeStyle.ZoomVertical)
                _VerticalZoomRate = CalculateZoomVertical(controlRectangle, realRectangle);
            if (style == ResizeStyle.ZoomHorizontal)
                _HorizontalZoomRate = CalculateZoomHorizontal(controlRectangle, realRectangle);
            if (style == ResizeStyle.ZoomAll) {
                _VerticalZoomRate = CalculateZoomVertical(controlRectangle, realRectangle);
                _HorizontalZoomRate = CalculateZoomHorizontal(controlRectangle, realRectangle);
            }

            // Scale multiplies onto the current matrix, so the reset in ResetParameter is what
            // keeps zooms from compounding; a style other than the three above leaves both rates
            // at 1 and the identity matrix.
            _Matrix.Scale(_HorizontalZoomRate, _VerticalZoomRate);

            return _Matrix;
        }
        private void ClearZoom() {
            _Matrix.Reset();
        }
        private void ResetParameter() {
            InitializeMember();
        }

        internal RectangleF ConvertZoomRectangle(RectangleF rectangle) {
            RectangleF returnValue = rectangle;
            // Only the two corners are transformed, and the size comes from their difference; with
            // rates (2, 0.5), rectangle (10, 10, 20, 20) gives corners (20, 5) and (60, 15), so
            // the result is (20, 5, 40, 10).
            PointF[] buf = { new PointF(rectangle.Left, rectangle.Top), new PointF(rectangle.Right, rectangle.Bottom) };
            _Matrix.TransformPoints(buf);
            returnValue.X = buf[0].X;
            returnValue.Y = buf[0].Y;
            returnValue.Width = buf[1].X - buf[0].X;
            returnValue.Height = buf[1].Y - buf[0].Y;


            return returnValue;
        }

        //float値を返す計算用メソッド達
        private float CalculateZoomVertical(RectangleF controlRectangle, RectangleF realRectangle) {
            // Example: control height 200 and real height 99 give 200 / 100 = 2.
            return (controlRectangle.Height) / (realRectangle.Height + 1);
        }
        private float CalculateZoomHorizontal(RectangleF controlRectangle, RectangleF realRectangle) {
            return (controlRectangle.Width) / (realRectangle.Width + 1);
        }
    }
}
