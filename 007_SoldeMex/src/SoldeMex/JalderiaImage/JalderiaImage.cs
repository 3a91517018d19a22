using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// Image viewer control: draws its Viewer through the zoom, scroll and stretch matrices of
    /// its workers, and its overlays on top in control coordinates.
    /// </summary>
    public class JalderiaImage : UserControl
    {
        private HScrollBar _HScrollBar;
        private VScrollBar _VScrollBar;
        private IViewer _Viewer;
        private ViewStyle _ViewStyle;
        private bool _AspectRation;
        private bool _CanZoomOutOverFit;
        private float _ZoomRateWidth;
        private float _ZoomRateHeight;
        private Point _MousePoint;
        private List<IOverlay> _Overlays;
        private UpdateEventHandler _UpdateEventHandler;

        private ZoomWorker _ZoomWorker;
        private ScrollWorker _ScrollWorker;
        private StretchWorker _StretchWorker;
        private DragScrollWorker _DragScrollWorker;

        /// <summary>
        /// Constructor
        /// </summary>
        public JalderiaImage()
        {
            InitializeComponent();
            InitializeMember();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            _HScrollBar = new HScrollBar();
            _HScrollBar.Dock = DockStyle.Bottom;
            _HScrollBar.Visible = false;
            _VScrollBar = new VScrollBar();
            _VScrollBar.Dock = DockStyle.Right;
            _VScrollBar.Visible = false;
            this.Controls.Add(_HScrollBar);
            this.Controls.Add(_VScrollBar);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.Name = "JalderiaImage";
            this.ResumeLayout(false);
        }

        private void InitializeMember()
        {
            _ViewStyle = Default.ViewStyle;
            _AspectRation = Default.AspectRation;
            _ZoomRateWidth = Default.ZoomRateWidth;
            _ZoomRateHeight = Default.ZoomRateHeight;
            _Overlays = new List<IOverlay>();
            _UpdateEventHandler = new UpdateEventHandler(Overlay_UpdateEvent);

            _ZoomWorker = new ZoomWorker(this);
            _ScrollWorker = new ScrollWorker(this);
            _StretchWorker = new StretchWorker(this);
            _DragScrollWorker = new DragScrollWorker(this);

            // The viewer starts as an empty image loader, so the workers always have a size to read.
            Viewer = new ImageLoader("Viewer");
        }

        #region Properties

        /// <summary>
        /// Horizontal scroll bar (shown in AutoScroll while the pointer is near the bottom edge)
        /// </summary>
        public HScrollBar HScrollBar
        {
            get { return _HScrollBar; }
        }

        /// <summary>
        /// Vertical scroll bar (shown in AutoScroll while the pointer is near the right edge)
        /// </summary>
        public VScrollBar VScrollBar
        {
            get { return _VScrollBar; }
        }

        /// <summary>
        /// The viewer drawn under the overlays; the previous one is torn down on replacement.
        /// </summary>
        public IViewer Viewer
        {
            get { return _Viewer; }
            set
            {
                if (_Viewer != null)
                {
                    _Viewer.UpdateEvent -= _UpdateEventHandler;
                    _Viewer.TearDown(this);
                }
                _Viewer = value;
                if (_Viewer != null)
                {
                    _Viewer.SetUp(this);
                    _Viewer.UpdateEvent += _UpdateEventHandler;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Display style: fixed, scrolling or stretched to the control
        /// </summary>
        public ViewStyle ViewStyle
        {
            get { return _ViewStyle; }
            set
            {
                _ViewStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Keep the aspect ratio when stretching
        /// </summary>
        public bool AspectRation
        {
            get { return _AspectRation; }
            set
            {
                _AspectRation = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Allow zooming out below the size that fits the control
        /// </summary>
        public bool CanZoomOutOverFit
        {
            get { return _CanZoomOutOverFit; }
            set { _CanZoomOutOverFit = value; }
        }

        /// <summary>
        /// Zoom rate of both axes, each kept within Constant.ZOOM_RATE_*
        /// </summary>
        public SizeF ZoomRate
        {
            get { return new SizeF(_ZoomRateWidth, _ZoomRateHeight); }
            set
            {
                ZoomRateWidth = value.Width;
                ZoomRateHeight = value.Height;
            }
        }

        public float ZoomRateWidth
        {
            get { return _ZoomRateWidth; }
            set
            {
                _ZoomRateWidth = Utility.CheckRange(value, Constant.ZOOM_RATE_WIDTH_MINIMUM, Constant.ZOOM_RATE_WIDTH_MAXIMUM);
                Invalidate();
            }
        }

        public float ZoomRateHeight
        {
            get { return _ZoomRateHeight; }
            set
            {
                _ZoomRateHeight = Utility.CheckRange(value, Constant.ZOOM_RATE_HEIGHT_MINIMUM, Constant.ZOOM_RATE_HEIGHT_MAXIMUM);
                Invalidate();
            }
        }

        /// <summary>
        /// Mouse button that drags the image (with AutoScroll); None turns dragging off
        /// </summary>
        public MouseButtons ImageGripButton
        {
            get { return _DragScrollWorker.ImageGripButton; }
            set { _DragScrollWorker.ImageGripButton = value; }
        }

        /// <summary>
        /// Last mouse position in control coordinates
        /// </summary>
        public Point MousePoint
        {
            get { return _MousePoint; }
        }

        internal ScrollWorker ScrollWorker
        {
            get { return _ScrollWorker; }
        }

        #endregion

        #region Scroll

        /// <summary>
        /// Scrolls so the centre of the given image rectangle is at the centre of the control.
        /// </summary>
        public void SetScrollValue(Rectangle rect)
        {
            Size center = ConvertOriginalCoordinate(new Size(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
            _ScrollWorker.SetScrollValue(new Point(center.Width - ClientSize.Width / 2, center.Height - ClientSize.Height / 2));
            Invalidate();
        }

        #endregion

        #region Coordinate conversion

        /// <summary>
        /// Image to control matrix: scroll, then zoom, then stretch.
        /// </summary>
        private Matrix GetMatrix()
        {
            Matrix matrix = _StretchWorker.SetStretch(Viewer).Clone();
            matrix.Multiply(_ZoomWorker.SetZoom());
            matrix.Multiply(_ScrollWorker.Matrix);
            return matrix;
        }

        /// <summary>
        /// Control coordinates to image coordinates
        /// </summary>
        public Point ConvertCoordinate(Point location)
        {
            using (Matrix matrix = GetMatrix())
            {
                if (!matrix.IsInvertible)
                    return location;
                matrix.Invert();
                PointF[] points = new PointF[] { location };
                matrix.TransformPoints(points);
                return new Point((int)Math.Floor(points[0].X), (int)Math.Floor(points[0].Y));
            }
        }

        /// <summary>
        /// Image size to control size
        /// </summary>
        public Size ConvertOriginalCoordinate(Size size)
        {
            using (Matrix matrix = GetMatrix())
            {
                PointF[] vectors = new PointF[] { new PointF(size.Width, size.Height) };
                matrix.TransformVectors(vectors);
                return Size.Round(new SizeF(vectors[0]));
            }
        }

        /// <summary>
        /// Image coordinates to control coordinates
        /// </summary>
        public Point[] ConvertOriginalCoordinate(Point[] locations)
        {
            using (Matrix matrix = GetMatrix())
            {
                PointF[] points = Array.ConvertAll(locations, p => (PointF)p);
                matrix.TransformPoints(points);
                return Array.ConvertAll(points, Point.Round);
            }
        }

        #endregion

        #region Overlays

        /// <summary>
        /// Adds an overlay; its key must be new.
        /// </summary>
        public void AddOverlay(IOverlay overlay)
        {
            try
            {
                foreach (IOverlay item in _Overlays)
                {
                    if (item.Key.Equals(overlay.Key))
                        throw new JalderiaException(JalderiaLibrary.ErrorInformation.OverlayKeyExist);
                }
                overlay.SetUp(this);
                _Overlays.Add(overlay);
                overlay.UpdateEvent += _UpdateEventHandler;
                Invalidate();
            }
            catch (Exception exception)
            {
                throw new JalderiaException(ErrorInformation.ImageViewerAddOverlay, exception);
            }
        }

        /// <summary>
        /// The overlay with the given key; throws when there is none.
        /// </summary>
        public IOverlay GetOverlay(string key)
        {
            foreach (IOverlay overlay in _Overlays)
            {
                if (overlay.Key == key)
                    return overlay;
            }
            throw new JalderiaException(ErrorInformation.ImageViewerGetOverlay);
        }

        /// <summary>
        /// Tears down and removes an overlay added before.
        /// </summary>
        public void RemoveOverlay(IOverlay overlay)
        {
            if (!_Overlays.Contains(overlay))
                throw new JalderiaException(ErrorInformation.ImageViewerRemoveOverlay);
            overlay.UpdateEvent -= _UpdateEventHandler;
            overlay.TearDown(this);
            _Overlays.Remove(overlay);
            Invalidate();
        }

        private void Overlay_UpdateEvent(object sender, UpdateEventArgs e)
        {
            Invalidate();
        }

        #endregion

        #region Events and drawing

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _MousePoint = e.Location;
            _ScrollWorker.UpdateScrollbarVisible(e.Location, ViewStyle == ViewStyle.ST_AutoScroll);
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Viewer == null)
                return;
            Graphics g = e.Graphics;
            // The scroll worker reads the zoom and stretch through the conversions; its own
            // matrix is rebuilt from the scroll bars here.
            _ScrollWorker.SetScrollBar(_ZoomWorker.MousePoint);
            using (Matrix backUp = g.Transform)
            {
                using (Matrix matrix = GetMatrix())
                    ImageControlLibrary.ApplayMatrix(ref g, matrix);
                Viewer.Draw(g);
                g.Transform = backUp;

                // Overlays draw in control coordinates, converting their own points.
                foreach (IOverlay overlay in _Overlays)
                {
                    ImageControlLibrary.ApplayMatrix(ref g, overlay.Matrix);
                    overlay.Draw(g);
                    g.Transform = backUp;
                }
            }
        }

        #endregion
    }
}
