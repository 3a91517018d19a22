/*
 * Builds the scale matrix that fits the viewer content into the client area when the image uses
 * the stretch view style. In any other style, or when the viewer has zero width or height, the
 * matrix is left as the identity.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// 画像を拡大縮小させるクラス
    /// </summary>
    internal sealed class StretchWorker
    {
        /// <summary>
        /// イメージビューワ
        /// </summary>
        private JalderiaImage _JalderiaImage;
        /// <summary>
        /// マトリクス
        /// </summary>
        private Matrix _Matrix;


        /// <summary>
        /// マトリックス
        /// </summary>
        internal Matrix Matrix { get { return _Matrix; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imageViewer"></param>
        internal StretchWorker(JalderiaImage imageViewer)
        {
            _JalderiaImage = imageViewer;
            _Matrix = new Matrix();
        }

        /// <summary>
        /// 各イベントで呼び出し、変換行列作成
        /// </summary>
        internal Matrix SetStretch(IViewer viewer)
        {
            // The same Matrix instance is reset and returned on every call.
            ResetTransform();
            if (_JalderiaImage.ViewStyle == ViewStyle.ST_Stretch)
            {
                // This check keeps GetXScale and GetYScale from dividing by zero.
                if (viewer.Size.Width != 0 && viewer.Size.Height != 0)
                {
                    if (_JalderiaImage.AspectRation)
                    {
                        // Aspect-ratio mode applies the smaller of the two scales to both axes, so
                        // the whole viewer fits. A 400 by 400 viewer in an 800 by 600 client area
                        // gives scales of 2 and 1.5, so 1.5 is used.
                        float scale = Math.Min(GetXScale(viewer), GetYScale(viewer));
                        _Matrix.Scale(scale, scale);
                    }
                    else
                    {
                        _Matrix.Scale(GetXScale(viewer), GetYScale(viewer));
                    }
                }
            }
            
            return _Matrix;
        }

        /// <summary>
        /// 変換行列をリセットする
        /// </summary>
        internal void ResetTransform()
        {
            _Matrix.Reset();
        }

        /// <summary>
        /// X軸上のスケール値を求める
        /// </summary>
        /// <returns>X軸上のスケール値を求める</returns>
        private float GetXScale(IViewer viewer)
        {
            return (float)_JalderiaImage.ClientRectangle.Width / viewer.Size.Width;
        }

        /// <summary>
        /// Y軸上のスケール値を求める
        /// </summary>
        /// <returns>Y軸上のスケール値を求める</returns>
        private float GetYScale(IViewer viewer)
        {
            return (float)_JalderiaImage.ClientRectangle.Height / viewer.Size.Height;
        }
    }
}
