/*
 * Loads the height and gray bitmaps named by a Model.CameraInfo into the shared HeightImageData,
 * HeightExtractedImageData and GrayImageData instances, cropped to a rectangle and passed the one
 * ThinRate value. Each loader opens the file, checks its size with isValidSizeBmp and picks a
 * branch by pixel format: 24-bit RGB for height, 8-bit indexed for gray. A file in any other
 * format gets a blank image instead. Argument and out-of-memory failures are absorbed by blanking,
 * while any other exception blanks and is rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace HeightImageViewer
{
    class BitmapReader
    {
        /// <summary>
        /// Created lazily by Instance on first read; every caller shares this object and so shares
        /// ThinRate.
        /// </summary>
        private static BitmapReader _it;

        public static BitmapReader Instance
        {
            get {
                if (_it == null) {
                    _it = new BitmapReader();
                }
                return _it;
            }
        }

        /// <summary>
        /// Divisor in isValidSizeBmp, so 0 throws DivideByZeroException there. Larger values raise
        /// the minimum size: a rate of 4 needs at least 8 pixels per side, because 7 / 4 is 1.
        /// </summary>
        private int _thinRate = 1;

        private BitmapReader()
        { }

        public int ThinRate {
            get { return _thinRate; }
            set {
                _thinRate = value; }
        }

        public void SelectHeightImageFile(Model.CameraInfo camInfo) {
            try {
                if (!camInfo.HasHeightImage) {
                    // Without a height path nothing is touched, so the data from the previous
                    // selection stays in place.
                    return;
                }

                using (Bitmap bmp = new Bitmap(camInfo.HeightImageFilePath)) {
                    if (!isValidSizeBmp(bmp)) {
                        // A bad size blanks both height and gray data, not only height.
                        SetEmptyImage();
                        return;
                    }

                    System.Diagnostics.Trace.Assert(bmp.PixelFormat == PixelFormat.Format24bppRgb);
                    if (bmp.PixelFormat == PixelFormat.Format24bppRgb)
                    {
                        Rectangle imgRect = camInfo.ImageRect;
                        // An empty rectangle means the whole bitmap, and it is written back to
                        // camInfo so a later SelectGrayImageFile for the same camera crops the
                        // same area.
                        if (imgRect.IsEmpty) {
                            imgRect = new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height);
                            camInfo.ImageRect = imgRect;
                        }
                        // View type and range limits go to HeightImageData before either SetImage
                        // call, even when the pixels go to HeightExtractedImageData.
                        HeightImageData.GetInstance().ViewType = camInfo.ViewType;
                        HeightImageData.GetInstance().RangeLimitHigh = camInfo.RangeLimitHigh;
                        HeightImageData.GetInstance().RangeLimitLow = camInfo.RangeLimitLow;

                        // A positive Gain, e.g. 3, is stored as HeightExtractGain and the pixels
                        // load there; 0 or a negative gain loads into HeightImageData.
                        if (0 < camInfo.Gain)
                        {
                            HeightExtractedImageData.GetInstance().HeightExtractGain = camInfo.Gain;
                            HeightExtractedImageData.GetInstance().SetImage(bmp, imgRect, _thinRate);
                        }
                        else {
                            HeightImageData.GetInstance().SetImage(bmp, imgRect, _thinRate);
                        }
                    }
                    else {
                        Rectangle imgRect = camInfo.ImageRect;
                        if (imgRect.IsEmpty) {
                            imgRect = new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height);
                        }
                        Size sz = imgRect.Size;
                        // A non-RGB file gets a blank sized to the crop rectangle, not the maximum
                        // blank size that SetEmptyImage uses.
                        HeightImageData.GetInstance().SetEmptyImage(sz, _thinRate);
                    }
                }
            }
            catch (ArgumentNullException) {
                // new Bitmap reports a missing or unreadable file as ArgumentException, and GDI+
                // reports an unsupported format as OutOfMemoryException; both are swallowed after
                // blanking.
                SetEmptyImage();
            }
            catch (ArgumentException) {
                SetEmptyImage();
            }
            catch (OutOfMemoryException) {
                SetEmptyImage();
            }
            catch (Exception) {
                // Any other failure still blanks both images before it reaches the caller.
                SetEmptyImage();
                throw;
            }
        }

        public void SelectGrayImageFile(Model.CameraInfo camInfo) {
            try {
                if (!camInfo.HasGrayImage) {
                    return;
                }

                using (Bitmap bmp = new Bitmap(camInfo.GrayImageFilePath)) {
                    if (!isValidSizeBmp(bmp)) {
                        SetEmptyGrayImage();
                        return;
                    }

                    if (bmp.PixelFormat == PixelFormat.Format8bppIndexed)
                    {
                        // Unlike the height path, a defaulted rectangle is not stored back into
                        // camInfo.
                        Rectangle imgRect = camInfo.ImageRect;
                        if (imgRect.IsEmpty) {
                            imgRect = new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height);
                        }
                        GrayImageData.GetInstance().SetImage(bmp, imgRect, _thinRate);
                    }
                    else {
                        Rectangle imgRect = camInfo.ImageRect;
                        if (imgRect.IsEmpty) {
                            imgRect = new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height);
                        }
                        GrayImageData.GetInstance().SetEmptyImage(new Size(imgRect.Width, imgRect.Height), _thinRate);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                SetEmptyGrayImage();
            }
            catch (ArgumentException)
            {
                SetEmptyGrayImage();
            }
            catch (OutOfMemoryException)
            {
                SetEmptyGrayImage();
            }
            catch (Exception)
            {
                SetEmptyGrayImage();
                throw;
            }
        }

        /// <summary>
        /// Rejects a bitmap that is empty, or has fewer than 2 thinned pixels on either side, or is
        /// wider or taller than the IMAGE maximums, or has more pixels than the EMPTY_IMAGE width
        /// times height. With rate 1, a 1 x 500 bitmap fails because 1 / 1 is under 2.
        /// </summary>
        private bool isValidSizeBmp(Bitmap bmp) {
            bool isValid = true;
            Size sz = bmp.Size;
            if (sz.IsEmpty) {
                return false;
            }
            int width = bmp.Size.Width;
            int height = bmp.Size.Height;
            if (((height / _thinRate) < 2)
                || ((width / _thinRate) < 2)
                || (HeightImageData.IMAGE_WIDTH_MAX < width)
                || (HeightImageData.IMAGE_HEIGHT_MAX < height)
                || (HeightImageData.EMPTY_IMAGE_WIDTH_MAX * HeightImageData.EMPTY_IMAGE_HEIGHT_MAX < width * height))
            {
                isValid = false;
            }
            return isValid;
        }
        
        public void SetEmptyImage() {
            SetEmptyHeightImage();
            SetEmptyGrayImage();
        }
        public void SetEmptyHeightImage() {
            System.Drawing.Size size = GetImageEmptyMaxSize();
            HeightImageData.GetInstance().SetEmptyImage(size, _thinRate);
        }

        /// <summary>
        /// Loads a gray bitmap with no camera record and no size check. For an 8-bit indexed file
        /// it also resets height data to a flat image of the same size; any other format blanks
        /// only the gray data, at the bitmap size, and leaves height data as it was.
        /// </summary>
        public void SetGrayImageFileOnly(string imageFilePath) {
            try {
                if (imageFilePath == string.Empty) {
                    // Throwing here routes an empty path to the catch below, which blanks the gray
                    // image.
                    throw new ArgumentNullException();
                }
                using (Bitmap bmp = new Bitmap(imageFilePath)) {
                    if (bmp.PixelFormat == PixelFormat.Format8bppIndexed) {
                        Rectangle imgRect = new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height);
                        HeightImageData.GetInstance().SetFlatImage(new Size(imgRect.Width, imgRect.Height), _thinRate);
                        GrayImageData.GetInstance().SetImage(bmp, imgRect, _thinRate);
                    }
                    else {
                        GrayImageData.GetInstance().SetEmptyImage(bmp.Size, _thinRate);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                SetEmptyGrayImage();
            }
            catch (ArgumentException)
            {
                SetEmptyGrayImage();
            }
            catch (OutOfMemoryException)
            {
                SetEmptyGrayImage();
            }
            catch (Exception)
            {
                SetEmptyGrayImage();
                throw;
            }
        }

        public void SetEmptyGrayImage() {
            System.Drawing.Size size = GetImageEmptyMaxSize();
            GrayImageData.GetInstance().SetEmptyImage(size, _thinRate);
        }

        /// <summary>
        /// Parses with invariant culture, so "12.5" gives 12.5 under any system locale; text that
        /// fails to parse, such as an empty string, stores null for that bound. Both bounds are set
        /// before UpdateRange runs once.
        /// </summary>
        public void SetRange(string max, string min) {
            double x = Double.NaN, n = Double.NaN;
            HeightImageData hid = HeightImageData.GetInstance();
            if (Double.TryParse(max, System.Globalization.NumberStyles.Any
                , System.Globalization.CultureInfo.InvariantCulture, out x))
            {
                hid.MMRangeValueMax = x;
            }
            else
            {
                hid.MMRangeValueMax = null;
            }
            if (Double.TryParse(min, System.Globalization.NumberStyles.Any
                , System.Globalization.CultureInfo.InvariantCulture, out n))
            {
                hid.MMRangeValueMin = n;
            }
            else
            {
                hid.MMRangeValueMin = null;
            }
            hid.UpdateRange(null);
        }

        static private System.Drawing.Size GetImageMaxSize() {
            return new System.Drawing.Size(HeightImageData.IMAGE_WIDTH_MAX, HeightImageData.IMAGE_HEIGHT_MAX);
        }
        static private System.Drawing.Size GetImageEmptyMaxSize() {
            return new System.Drawing.Size(HeightImageData.EMPTY_IMAGE_WIDTH_MAX, HeightImageData.EMPTY_IMAGE_HEIGHT_MAX);
        }
    }
}
