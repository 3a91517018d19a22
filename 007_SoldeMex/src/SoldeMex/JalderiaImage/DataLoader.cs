/*
 * Turns a flat array of doubles into a bitmap by mapping each value through a colour palette
 * between a minimum and a maximum, then draws that bitmap with an alpha. The data is row-major:
 * element i lands at pixel (i % width, i / width), and GetInformation reverses that to return the
 * raw value under a pixel. Changing the palette or either bound rebuilds the image at the current
 * image size, but only once an image exists, so the first image has to come from SetData. Property
 * setters announce each change through ThrowEvent.
 */
using System;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// Dataと配色パレットを利用して画像を生成し，表示するクラス．　
    /// </summary>
    public class DataLoader : JalderiaViewer {

        #region パラメータ達

        private float _Alpha;
        /// <summary>
        /// 透明度を取得，設定する．
        /// </summary>
        public float Alpha {
            get { return _Alpha; }
            set {
                // Alpha is clamped to 0..1 before it is stored, and the event carries the clamped
                // value.
                _Alpha = ImageControlLibrary.CheckAlpha(value);
                ThrowEvent(EventID.UpdateAlpha, _Alpha);
            }
        }

        private double _MinimumValueOfColorPallet;
        /// <summary>
        /// 配色デザインを利用して生成する色合いの最小値．
        /// コンターズの最小値設定に相当する．
        /// </summary>
        public double MinimumValueOfColorPallet {
            get { return _MinimumValueOfColorPallet; }
            set {
                _MinimumValueOfColorPallet = value;
                ChangedParameter();
                ThrowEvent(EventID.UpdateMinimumValueOfColorPallet, value);
            }
        }

        private double _MaximumValueOfColorPallet;
        /// <summary>
        /// 配色デザインを利用して生成する色合いの最大値．
        /// コンターズの最大値設定に相当する．
        /// </summary>
        public double MaximumValueOfColorPallet {
            get { return _MaximumValueOfColorPallet; }
            set {
                _MaximumValueOfColorPallet = value;
                ChangedParameter();
                ThrowEvent(EventID.UpdateMaximumValueOfColorPallet, value);
            }
        }
        
        private Color[] _ColorPallet;
        /// <summary>
        /// 配色デザインを指定する．　
        /// </summary>
        public Color[] ColorPallet {
            get { return _ColorPallet; }
            set {
                _ColorPallet = value;
                ChangedParameter();
                ThrowEvent(EventID.UpdateColorPallet, value);
            }
        }

        private double[] _Data;
        /// <summary>
        /// 画像を生成する生データ．
        /// </summary>
        internal double[] Data {
            get { return _Data; }
            set {
                if (value == null)
                    _Data = new double[0];
                else
                    _Data = value;
                // The field never holds null, but the event still passes the value as given, which
                // may be null.
                ThrowEvent(EventID.UpdateData, value);
            }
        }

        #endregion

        public DataLoader(string key) : base(key) { }
        protected override void InitializeMember() {
            base.InitializeMember();
            _Alpha = Default.Alpha;
            _ColorPallet = null;
            _MinimumValueOfColorPallet = Default.MinimumValueOfColorPallet;
            _MaximumValueOfColorPallet = Default.MaximumValueOfColorPallet;
            _Data = new double[0];
        }

        public override Image Image {
            get { return _Image; }
            set {
                // The old image is disposed only when a different, non-null image replaces it;
                // assigning the same instance again keeps it.
                if (_Image != null && value != null)
                    if (!_Image.Equals(value))
                        _Image.Dispose();
                _Image = value;
                ThrowEvent(EventID.UpdateImage, value);
            }
        }
        public override void Draw(Graphics g) {
            base.Draw(g);
            if (Visible)
                DrawImage(g);
        }
        protected virtual void DrawImage(Graphics g) {
            if (Image != null)
                ImageControlLibrary.DrawFadedImage(g, Image, Alpha);
        }

        private void ChangedParameter() {
            if (Image == null)
                return;
            // The current properties are passed back into SetData, so only the palette change
            // itself is new; the width and height of the existing image are kept.
            SetData(Data, Image.Width, Image.Height, MinimumValueOfColorPallet, MaximumValueOfColorPallet);
        }
        
        /// <summary>
        /// Dataを外部から指定し，画像生成の用意をする．
        /// </summary>
        public void SetData(double[] data, int width, int height, double minimum, double maximum) {
            // Fields are written directly rather than through the setters, so no UpdateData or
            // bound events are raised here and ChangedParameter is not re-entered; only
            // UpdateImage fires, from MakeImage.
            _Data = data;
            _MinimumValueOfColorPallet = minimum;
            _MaximumValueOfColorPallet = maximum;
            MakeImage(width, height);
        }
        
        private void MakeImage(int width, int height) {
            // Pixels past the end of Data keep the new bitmap's initial value.
            Bitmap buf = new Bitmap(width, height);
            for (int i = 0; i < Data.Length; i++) {
                Point pt = ConvertLocation(i, width, height);
                buf.SetPixel(pt.X, pt.Y, GetColorFromColorPallet(Data[i]));
            }
            Image = buf;
        }
        //Dataの要素番号から座標を算出
        private Point ConvertLocation(int index, int width, int height) {
            Point returnValue = Point.Empty;
            // Example: width 4 and index 9 give X = 1, Y = 2.
            returnValue.X = index % width;
            returnValue.Y = index / width;
            return returnValue;
        }
        //Dataから合った色を作り出す．
        private Color GetColorFromColorPallet(double data) {
            // With equal bounds or no palette, every pixel gets Color.Empty. NaN bounds never
            // compare equal; their NaN ratio is clamped to 0 (CompareTo puts NaN below 0), so every
            // pixel gets the first colour.
            if (_MaximumValueOfColorPallet == _MinimumValueOfColorPallet || ColorPallet == null || ColorPallet.Length == 0)
                return Color.Empty;

            // Example: minimum 0, maximum 10 and a five-colour palette; data 7 gives 0.7, then 0.7
            // × 4 = 2.8, truncated to index 2. Data 12 gives 1.2, clamped to 1, so index 4.
            // Because of the truncation, only a value at or above the maximum reaches the last
            // colour.
            double rooOfData = (data - _MinimumValueOfColorPallet) / (_MaximumValueOfColorPallet - _MinimumValueOfColorPallet);
            rooOfData = Utility.CheckRange(rooOfData, 0, 1);
            int index = (int)(rooOfData * (ColorPallet.Length-1));
            return ColorPallet[index];
        }

        // location=(width, height) から，data上の要素番号を割り出す
        private int ConvertIndex(Point location) {
            if (Image != null)
                if(ImageControlLibrary.ContainsImage(Image, location))
                    return Image.Width * location.Y + location.X;
            return -1;
        }
        public override object GetInformation(Point location) {
            int index = ConvertIndex(location);
            // NaN is returned both for points outside the image and for pixels with no matching
            // data element.
            if (index > Data.Length - 1 || index == -1)
                return Double.NaN;
            return Data[index];
        }
    }
}
