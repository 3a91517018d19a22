/*
 * Holds one camera entry's settings for BitmapReader: height and gray file paths, crop rectangle,
 * gain, view type and range limits, plus a display name.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace HeightImageViewer.Model
{
    class CameraInfo
    {
        private int _gain = 0;
        private int _viewType = 0;
        private Double _rangeLimitHigh;
        private Double _rangeLimitLow;
        public CameraInfo()
        { }

        private string _displayString = string.Empty;
        /// <summary>
        /// Bound views that read property descriptors label this property Name.
        /// </summary>
        [DisplayName("Name")]
        public string DisplayString
        {
            get { return _displayString; }
            set { _displayString = value; }
        }

        /// <summary>
        /// Empty by default, which BitmapReader treats as the whole bitmap and overwrites with that
        /// size when it loads a height image.
        /// </summary>
        private Rectangle _imageRect = new Rectangle();
        public Rectangle ImageRect {
            get { return _imageRect; }
            set { _imageRect = value;  }
        }

        private string _heightImageFilePath = string.Empty;
        public string HeightImageFilePath {
            get { return _heightImageFilePath; }
            set { _heightImageFilePath = value; }
        }
        /// <summary>
        /// True once a non-empty path is set; BitmapReader returns without loading when this is
        /// false.
        /// </summary>
        public bool HasHeightImage {
            get { return _heightImageFilePath.Length > 0; }
        }

        private string _grayImageFilePath = string.Empty;
        public string GrayImageFilePath {
            get { return _grayImageFilePath; }
            set { _grayImageFilePath = value; }
        }
        public bool HasGrayImage {
            get { return _grayImageFilePath.Length > 0; }
        }

        /// <summary>
        /// 0 by default, which loads height into HeightImageData; a positive value routes it to the
        /// extracted data.
        /// </summary>
        public int Gain {
            get { return _gain; }
            set { _gain = value; }
        }
        public int ViewType {
            get { return _viewType; }
            set { _viewType = value; }
        }

        public Double RangeLimitHigh {
            get { return _rangeLimitHigh; }
            set { _rangeLimitHigh = value; }
        }
        public Double RangeLimitLow {
            get { return _rangeLimitLow; }
            set { _rangeLimitLow = value; }
        }
    }
}
