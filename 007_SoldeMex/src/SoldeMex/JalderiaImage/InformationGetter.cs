/*
 * Overlay that answers a mouse click on the attached JalderiaImage. It converts the click point
 * into image coordinates and asks the current Viewer for the colour and the value at that point.
 * It then raises GetInformation with both packed into a Parameter. The mouse handler is attached
 * by SetUp and removed by TearDown, and Enabled switches it on and off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    public class InformationGetter : JalderiaImageOverlay {

        #region パラメータ達

        protected bool _Enabled;
        /// <summary>
        /// InformationGetterを有効にするか設定する．
        /// </summary>
        public bool Enabled {
            get { return _Enabled; }
            set {
                _Enabled = value;
                SetEvent(value);
                ThrowEvent(EventID.UpdateEnabled, value);
            }
        }

        #endregion

        public InformationGetter(string key) : base(key) { }

        protected override void InitializeMember() {
            base.InitializeMember();
            _Enabled = Default.Enabled;
        }

        protected void SetEvent(bool isAdd) {
            if (this.JalderiaImage != null) {
                // Removing before adding keeps repeated calls from subscribing the handler twice.
                this.JalderiaImage.MouseDown -= new MouseEventHandler(ImageViewer_MouseDown);
                if (isAdd)
                    this.JalderiaImage.MouseDown += new MouseEventHandler(ImageViewer_MouseDown);
            }
        }

        public override void SetUp(object parent) {
            // The handler is first removed from any image it was attached to, so setting up on a
            // new parent leaves no handler on the old one.
            TearDown();
            base.SetUp(parent);
            // Reassigning the stored flag reattaches the handler to the new image and raises
            // UpdateEnabled.
            Enabled = Enabled;
        }

        public override void TearDown(object parent) {
            base.TearDown(parent);
            // The handler is removed after base teardown, while JalderiaImage still references the
            // viewer.
            TearDown();
        }

        private void TearDown() {
            if (this.JalderiaImage != null) {
                SetEvent(false);
            }
        }

        private void ImageViewer_MouseDown(object sender, MouseEventArgs e) {
            Point location = this.JalderiaImage.ConvertCoordinate(new Point(e.X, e.Y));
            Color color = this.JalderiaImage.Viewer.GetColor(location);
            // With a DataLoader as viewer, this is the raw double under the point, or NaN outside
            // the image or data.
            object information = this.JalderiaImage.Viewer.GetInformation(location);
            ThrowEvent(EventID.GetInformation, new Parameter(color, information));
        }

        public class Parameter {
            public Color Color;
            public object Information;

            public Parameter(Color color, object information) {
                Color = color;
                Information = information;
            }
            public override string ToString() {
                // Example output: the colour's text, then " / ", then the value's text.
                return String.Format("{0} / {1}", Color, Information);
            }
        }
    }
}
