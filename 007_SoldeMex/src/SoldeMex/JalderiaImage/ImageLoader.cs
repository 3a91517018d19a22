/*
 * Shows one image, either loaded from a file or assigned directly, drawn at the Graphics origin
 * with a clamped alpha on top of what the base class draws. Assigning a different image disposes
 * the previous one, and each assignment raises UpdateImage. The Alpha setter raises UpdateAlpha
 * with the clamped value.
 */
using System;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// JalderiaImageにImageとして表示するためのクラス．透明度を指定することもできる．
    /// </summary>
    public class ImageLoader : JalderiaViewer {

        #region パラメータ達

        protected float _Alpha;
        /// <summary>
        /// 透明度を取得，設定する．
        /// </summary>
        public float Alpha {
            get { return _Alpha; }
            set {
                _Alpha = ImageControlLibrary.CheckAlpha(value);
                ThrowEvent(EventID.UpdateAlpha, _Alpha);
            }
        }

        #endregion

        public ImageLoader(string key) : base(key) { }

        protected override void InitializeMember() {
            base.InitializeMember();
            _Alpha = Default.Alpha;
        }

        public override Image Image {
            get { return _Image; }
            set {
                if (_Image != null && value != null)
                    if (!_Image.Equals(value))
                        _Image.Dispose();
                _Image = value;
                ThrowEvent(EventID.UpdateImage, value);
            }
        }

        public override void Draw(Graphics g) {
            // The base drawing happens first, so the image is painted over it, and only while
            // Visible is set.
            base.Draw(g);
            if (Visible)
                DrawImage(g);
        }

        protected virtual void DrawImage(Graphics g) {
            if (Image != null)
                ImageControlLibrary.DrawFadedImage(g, Image, Alpha);
        }

        /// <summary>
        /// Any failure from file loading is rethrown as JalderiaException with the cause as inner
        /// exception.
        /// </summary>
        public void SetImage(string FileName) {
            try {
                // With Image.FromFile the file stays locked while the image is alive; it is
                // released when a later assignment through this setter disposes the image.
                Image = Image.FromFile(FileName);
            }
            catch (Exception e) {
                throw new JalderiaException(ErrorInformation.ImageLoaderSetImage, e);
            }
        }
    }
}
