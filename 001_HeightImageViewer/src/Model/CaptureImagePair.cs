/*
 * Holds the two file paths of one capture, a height image and a contrast image, with an empty
 * string marking a missing half. GetImageTypeByDepth decides from the pixel format which half a
 * file fills. Add fills a half only once and reports when both halves are present.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace HeightImageViewer.Model
{
    class CaptureImagePair
    {
        /// <summary>
        /// Markers at which CaptureImagePairList cuts file names to find the part shared by a pair.
        /// </summary>
        public const string FILE_UNIQUE_KEY_HEIGHT = "_height_";
        public const string FILE_UNIQUE_KEY_CONTRAST_0 = "_intensity_";
        public const string FILE_UNIQUE_KEY_CONTRAST_1 = "_contrast_";

        private string _height = string.Empty;
        public string Height {
            get { return _height;  }
            set { _height = value; }
        }
        
        private string _mono = string.Empty;
        public string Mono {
            get { return _mono;  }
            set { _mono = value; }
        }

        /// <summary>
        /// Returns true when both halves are set after the call. E.g. Height "a_height_.bmp"
        /// returns false, then Contrast "a_intensity_.bmp" returns true; a second Height only sets
        /// isExist and keeps the old path. ImageType.None changes nothing.
        /// </summary>
        public bool Add(ImageType imageType, string imgFilePath, out bool isExist) {
            isExist = false;
            switch (imageType)
            {
                case ImageType.Height:
                    if (IsExist(ImageType.Height))
                    {
                        // error
                        isExist = true;
                    }
                    else
                    {
                        Height = imgFilePath;
                    }
                    break;
                case ImageType.Contrast:
                    if (IsExist(ImageType.Contrast))
                    {
                        // error
                        isExist = true;
                    }
                    else
                    {
                        Mono = imgFilePath;
                    }
                    break;
            }

            return (IsExist(ImageType.Height) && IsExist(ImageType.Contrast));
        }

        private bool IsExist(ImageType imageType)
        {
            switch (imageType)
            {
                case ImageType.Height:
                    return (Height.Length > 0);
                case ImageType.Contrast:
                    return (Mono.Length > 0);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 24-bit RGB gives Height and 8-bit indexed gives Contrast. Any other format, or an
        /// IOException such as a missing file, gives None; other decoding exceptions propagate.
        /// </summary>
        public static ImageType GetImageTypeByDepth(string imgFilePath) {
            ImageType runValue = ImageType.None;
            try
            {
                // The stream stays open as long as the image does, because Image.FromStream needs
                // it while the image is in use.
                using (System.IO.FileStream fs = System.IO.File.OpenRead(imgFilePath))
                using (System.Drawing.Image picture = System.Drawing.Image.FromStream(fs))
                {
                    switch (picture.PixelFormat)
                    {
                        case PixelFormat.Format24bppRgb:
                            runValue = ImageType.Height;
                            break;
                        case PixelFormat.Format8bppIndexed:
                            runValue = ImageType.Contrast;
                            break;
                    }
                }
            }
            catch (System.IO.IOException)
            {
            }

            return runValue;
        }
    }
}
