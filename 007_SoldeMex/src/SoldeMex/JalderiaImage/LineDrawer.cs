/*
 * Lets the user draw straight lines over a JalderiaImage with the mouse and paints them as an
 * overlay. While Enabled is true, the drawer listens to the image's mouse down, move and up events
 * and passes each one to the ILine object chosen by DrawLineStyle. The DrawKind that object
 * returns decides whether the line in progress is refreshed or a finished line is stored, and
 * either way the image is invalidated. Draw then paints the stored lines with Pen and the line in
 * progress with DrawingPen. The handlers and the ILine object bind to whatever image is attached
 * when Enabled and DrawLineStyle are set, and SetUp sets both again after attaching.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// 画像上にLineを描くクラス
    /// </summary>
    public class LineDrawer : JalderiaImageOverlay, IDisposable
    {
        /// <summary>
        /// ラインを描くかどうか
        /// </summary>
        protected bool _Enabled;
        /// <summary>
        /// ラインを描くペン
        /// </summary>
        protected Pen _Pen;
        /// <summary>
        /// ラインを描く中のペン
        /// </summary>
        protected Pen _DrawingPen;
        /// <summary>
        /// 引かれたライン
        /// </summary>
        protected List<DrawPoint> _DrawnPoints;
        /// <summary>
        /// 引いている最中のライン
        /// </summary>
        protected DrawPoint _DrawingPoints;
        /// <summary>
        /// ラインを引くためのインターフェイス
        /// </summary>
        protected ILine _Line;
        /// <summary>
        /// 複数のラインを残すかどうか
        /// </summary>
        protected bool _MultiLine;
        /// <summary>
        /// The selected drawing style, which starts as TwoPoint; SetLineStyle turns it into the
        /// ILine object held in _Line.
        /// </summary>
        protected LineStyle _LineStyle;
        #region プロパティ

        /// <summary>
        /// Setting true attaches the mouse handlers to the current image and false detaches them,
        /// and the change is then reported through ThrowEvent. With no image attached only the flag
        /// changes, so SetUp assigns the value again to apply it.
        /// </summary>
        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                _Enabled = value;
                SetEvent(value);
                ThrowEvent(JalderiaLibrary.EventID.UpdateEnabled, value);
            }
        }


        /// <summary>
        /// The pen for finished lines. The setter does not dispose the pen it replaces; Dispose
        /// releases whichever pen is current at that time.
        /// </summary>
        public Pen Pen
        {
            get { return _Pen; }
            set
            {
                _Pen = value;
                ThrowEvent(JalderiaLibrary.EventID.UpdateLineDrawerPen, value);
            }
        }

        public Pen DrawingPen
        {
            get { return _DrawingPen; }
            set
            {
                _DrawingPen = value;
                ThrowEvent(JalderiaLibrary.EventID.UpdateLineDrawerDrawingPen, value);
            }
        }

        /// <summary>
        /// When false, every Drawing or Drawn result clears the stored lines first, so only one
        /// finished line is kept, and it vanishes as soon as a new line starts to preview.
        /// </summary>
        public bool MultiLine
        {
            get { return _MultiLine; }
            set
            {
                _MultiLine = value;
                ThrowEvent(JalderiaLibrary.EventID.UpdateMultiLine, value);
            }
        }

        public LineStyle DrawLineStyle
        {
            get { return _LineStyle; }
            set
            {
                _LineStyle = value;
                // _Line is rebuilt against the current JalderiaImage; SetUp reassigns
                // DrawLineStyle so the line object is recreated once the image is attached.
                SetLineStyle(value);
                ThrowEvent(JalderiaLibrary.EventID.UpdateLineDrawerDrawLineStyle, value);
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">キー</param>
        public LineDrawer(string key)
            : base(key)
        {
        }

        /// <summary>
        /// The defaults are a red pen for finished lines, a black pen for the line in progress, no
        /// stored lines, multiple lines kept and the two-point style. _Line is not created here; it
        /// is built only when DrawLineStyle is assigned.
        /// </summary>
        protected override void InitializeMember()
        {
            base.InitializeMember();
            _Enabled = Default.Enabled;
            _Pen = new Pen(Color.Red);
            _DrawingPen = new Pen(Color.Black);
            _DrawnPoints = new List<DrawPoint>();
            _DrawingPoints = null;
            _MultiLine = true;
            _LineStyle = LineStyle.TwoPoint;
        }

        /// <summary>
        /// The three handlers are always removed before they are optionally added, so setting
        /// Enabled to true again never subscribes the same handler twice. Removing a handler that
        /// was never added does nothing for standard .NET events.
        /// </summary>
        private void SetEvent(bool isAdd)
        {
            if (JalderiaImage != null)
            {
                JalderiaImage.MouseDown -= new MouseEventHandler(ImageViewer_MouseDown);
                JalderiaImage.MouseMove -= new MouseEventHandler(ImageViewer_MouseMove);
                JalderiaImage.MouseUp -= new MouseEventHandler(ImageViewer_MouseUp);
                if (isAdd)
                {
                    JalderiaImage.MouseDown += new MouseEventHandler(ImageViewer_MouseDown);
                    JalderiaImage.MouseMove += new MouseEventHandler(ImageViewer_MouseMove);
                    JalderiaImage.MouseUp += new MouseEventHandler(ImageViewer_MouseUp);
                }
            }
        }

        public override void SetUp(object parent)
        {
            // Detaches handlers from any previously attached image before base.SetUp changes
            // JalderiaImage, so the old image stops feeding mouse events to this drawer.
            TearDown();
            base.SetUp(parent);
            // Assigning the property to itself runs its setter again, which attaches the mouse
            // handlers to the image that base.SetUp has just set.
            Enabled = Enabled;
            DrawLineStyle = DrawLineStyle;
        }

        public override void TearDown(object parent)
        {
            // base.TearDown runs first and the handlers are removed afterwards, so this relies on
            // JalderiaImage still being reachable after the base call.
            base.TearDown(parent);
            TearDown();
        }

        /// <summary>
        /// Detaches the mouse handlers from the current image and does nothing if no image is
        /// attached.
        /// </summary>
        private void TearDown()
        {
            if (JalderiaImage != null)
            {
                SetEvent(false);
            }
        }

        #region 画像上にフォーカスが当たっている時の処理
        #region フォーカス時の処理
        /// <summary>
        /// Each mouse handler passes the event to the current ILine and acts on the result. Drawing
        /// refreshes the line in progress, Drawn stores a finished line, and None changes nothing
        /// and causes no repaint. These handlers rely on _Line having been created by the
        /// DrawLineStyle setter.
        /// </summary>
        private void ImageViewer_MouseDown(object sender, MouseEventArgs e)
        {

            switch (_Line.MouseDown(sender, e))
            {
                case DrawKind.Drawing:
                    GetDrawingPoint();
                    break;
                case DrawKind.Drawn:
                    GetDrawnPoint();
                    break;
                default:
                    break;
            }
        }

        private void ImageViewer_MouseMove(object sender, MouseEventArgs e)
        {
            switch (_Line.MouseMove(sender, e))
            {
                case DrawKind.Drawing:
                    GetDrawingPoint();
                    break;
                case DrawKind.Drawn:
                    GetDrawnPoint();
                    break;
                default:
                    break;
            }
        }

        private void ImageViewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Each ILine implementation here returns None from MouseUp, so lines are drawn with
            // clicks rather than drags. The first left click starts a line, moving the mouse
            // previews it, and a second left click finishes it.
            switch (_Line.MouseUp(sender, e))
            {
                case DrawKind.Drawing:
                    GetDrawingPoint();
                    break;
                case DrawKind.Drawn:
                    GetDrawnPoint();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces the line in progress with a new snapshot from _Line. GetDrawPoint builds a new
        /// DrawPoint on each call, so later moves cannot change a snapshot that has been stored.
        /// </summary>
        private void GetDrawingPoint()
        {
            if (!_MultiLine)
            {
                _DrawnPoints.Clear();
            }
            _DrawingPoints = _Line.GetDrawPoint();
            JalderiaImage.Invalidate();
        }

        /// <summary>
        /// Stores the finished line and clears the line in progress, so Draw paints it only once,
        /// using Pen rather than DrawingPen.
        /// </summary>
        private void GetDrawnPoint()
        {
            if (!_MultiLine)
            {
                _DrawnPoints.Clear();
            }
            _DrawnPoints.Add(_Line.GetDrawPoint());
            _DrawingPoints = null;
            JalderiaImage.Invalidate();
        }
        #endregion
        #endregion

        #region 描画時の処理
        /// <summary>
        /// Lines are painted only while Visible is true, and only after the base overlay has drawn.
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if (Visible)
            {
                DrawLine(g);
            }
        }

        private void DrawLine(Graphics g)
        {
            // The current clip is saved here and restored at the end, so the clip limited to the
            // viewer area does not affect later drawing on the same Graphics.
            RectangleF tmpClip = g.ClipBounds;
            // The clip is a rectangle at the origin whose size is the viewer size passed through
            // ConvertOriginalCoordinate, the same conversion applied to the points below. Any part
            // of a line beyond the viewer area is therefore cut off.
            g.SetClip(new Rectangle(new Point(0, 0), JalderiaImage.ConvertOriginalCoordinate(JalderiaImage.Viewer.Size)));
            foreach (DrawPoint points in _DrawnPoints)
            {
                // Stored points are in the coordinates returned by ConvertCoordinate, and
                // ConvertOriginalCoordinate maps them back for painting. Every DrawPoint built
                // here holds two points, the minimum that DrawLines accepts.
                g.DrawLines(Pen, JalderiaImage.ConvertOriginalCoordinate(points.GetPoints()));
            }
            if (_DrawingPoints != null)
            {
                g.DrawLines(DrawingPen, JalderiaImage.ConvertOriginalCoordinate(_DrawingPoints.GetPoints()));
            }
            g.SetClip(tmpClip);
        }
        #endregion

        /// <summary>
        /// Disposes both pens currently held, including any assigned through Pen or DrawingPen. It
        /// does not remove the mouse handlers; TearDown does that.
        /// </summary>
        public void Dispose()
        {
            if (_Pen != null)
            {
                _Pen.Dispose();
            }
            if (_DrawingPen != null)
            {
                _DrawingPen.Dispose();
            }
        }

        #region LineStyle
        /// <summary>
        /// Creates a new ILine bound to the current JalderiaImage, so any half-drawn state in the
        /// old object is dropped. A style not listed here leaves _Line unchanged.
        /// </summary>
        private void SetLineStyle(LineStyle style)
        {
            switch (style)
            {
                case LineStyle.TwoPoint:
                    _Line = new DrawLineFrom2Point(JalderiaImage);
                    break;
                case LineStyle.Horizontal:
                    _Line = new DrawHorizontalLine(JalderiaImage);
                    break;
                case LineStyle.Vertical:
                    _Line = new DrawVerticalLine(JalderiaImage);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Interface,class
        /// <summary>
        /// 画像に引いた描画の情報を格納するクラス
        /// </summary>
        public class DrawPoint
        {
            /// <summary>
            /// Points in drawing order; each ILine here supplies exactly two, the start and the
            /// end.
            /// </summary>
            public List<Point> Points;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DrawPoint()
            {
                Points = new List<Point>();
            }

            /// <summary>
            /// Copies the given array into the list, so later changes to that array do not affect
            /// this DrawPoint.
            /// </summary>
            public DrawPoint(Point[] points)
                : this()
            {
                Points.AddRange(points);
            }

            /// <summary>
            /// Returns a new array on each call, since DrawLines takes an array.
            /// </summary>
            public Point[] GetPoints()
            {
                return Points.ToArray();
            }
        }

        /// <summary>
        /// 線を引くInterface
        /// </summary>
        public interface ILine
        {
            /// <summary>
            /// マウスが押されているかどうか
            /// </summary>
            /// <param name="sender">送信先</param>
            /// <param name="e">マウスにかかわるイベントデータ</param>
            /// <returns></returns>
            DrawKind MouseDown(object sender, MouseEventArgs e);
            /// <summary>
            /// マウスが押されながら動いているかどうか
            /// </summary>
            /// <param name="sender">送信先</param>
            /// <param name="e">マウスにかかわるイベントデータ</param>
            /// <returns></returns>
            DrawKind MouseMove(object sender, MouseEventArgs e);
            /// <summary>
            /// マウスが押されなくなったかどうか
            /// </summary>
            /// <param name="sender">送信先</param>
            /// <param name="e">マウスにかかわるイベントデータ</param>
            /// <returns></returns>
            DrawKind MouseUp(object sender, MouseEventArgs e);
            /// <summary>
            /// 描画しているポイントを取得する
            /// </summary>
            /// <returns>描画ポイント</returns>
            DrawPoint GetDrawPoint();
        }

        /// <summary>
        /// ラインを引く上での状態
        /// </summary>
        public enum DrawKind
        {
            /// <summary>
            /// There is nothing to redraw, and the drawer keeps its current state.
            /// </summary>
            None,
            /// <summary>
            /// A line has been finished and should be stored.
            /// </summary>
            Drawn,
            /// <summary>
            /// The line in progress has changed and should be previewed.
            /// </summary>
            Drawing
        }

        /// <summary>
        /// ２点を指定して線を引くクラス
        /// </summary>
        public class DrawLineFrom2Point : ILine
        {
            /// <summary>
            /// True between the first and the second left click, while the end point follows the
            /// mouse.
            /// </summary>
            private bool _Move;
            private Point _Start;
            private Point _End;
            private JalderiaImage _XeImage;

            public DrawLineFrom2Point(JalderiaImage imageViewer)
            {
                _Move = false;
                _Start = Point.Empty;
                _End = Point.Empty;
                _XeImage = imageViewer;
            }

            /// <summary>
            /// A left click with no line under way stores the start point and returns None, so
            /// nothing is drawn until the mouse moves. A left click while a line is under way fixes
            /// the end point and returns Drawn. Any other button resets both ends to Point.Empty
            /// and returns Drawing, so the drawer's preview becomes a zero-length line at (0,0).
            /// </summary>
            public DrawKind MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (_Move)
                    {
                        _Move = false;
                        _End = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                        return DrawKind.Drawn;
                    }
                    else
                    {
                        _Move = true;
                        _Start = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                        return DrawKind.None;
                    }
                }
                else
                {
                    _Move = false;
                    _Start = Point.Empty;
                    _End = Point.Empty;    
                    return DrawKind.Drawing;
                }
                
            }

            /// <summary>
            /// The end point is updated, and a preview requested, only while a line is under way.
            /// </summary>
            public DrawKind MouseMove(object sender, MouseEventArgs e)
            {
                if (_Move)
                {
                    _End = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                    return DrawKind.Drawing;
                }
                return DrawKind.None;
            }

            public DrawKind MouseUp(object sender, MouseEventArgs e)
            {
                return DrawKind.None;
            }

            public DrawPoint GetDrawPoint()
            {
                return new DrawPoint(new Point[] { _Start, _End });
            }

        }

        /// <summary>
        /// 横線を引くクラス
        /// </summary>
        public class DrawHorizontalLine : ILine
        {
            private bool _Move;
            private Point _Start;
            private Point _End;
            private JalderiaImage _XeImage;

            public DrawHorizontalLine(JalderiaImage imageViewer)
            {
                _XeImage = imageViewer;
                _Move = false;
                _Start = Point.Empty;
                _End = Point.Empty;
            }

            /// <summary>
            /// The clicked point supplies only Y; the line always runs from X 0 to the viewer width
            /// minus one. For a viewer 640 wide and a click converted to (120, 85), the line goes
            /// from (0,85) to (639,85). With no image in the viewer, the press is ignored.
            /// </summary>
            public DrawKind MouseDown(object sender, MouseEventArgs e)
            {
                if (_XeImage.Viewer.Image == null)
                {
                    return DrawKind.None;
                }
                if (e.Button == MouseButtons.Left)
                {
                    Point moveStart = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                    if (_Move)
                    {
                        _Move = false;
                        _Start = new Point(0, moveStart.Y);
                        _End = new Point(_XeImage.Viewer.Size.Width - 1, moveStart.Y);
                        return DrawKind.Drawn;
                    }
                    else
                    {
                        // The first click already places the full-width line, but None is
                        // returned, so the line is shown only after the mouse moves.
                        _Move = true;
                        _Start = new Point(0, moveStart.Y);
                        _End = new Point(_XeImage.Viewer.Size.Width - 1, moveStart.Y);
                        return DrawKind.None;
                    }
                }
                else
                {
                    _Move = false;
                    _Start = Point.Empty;
                    _End = Point.Empty;    
                    return DrawKind.Drawing;
                }
                
            }

            /// <summary>
            /// While a line is under way, the line follows the pointer's Y. The image check comes
            /// first, so no conversion happens when there is no image.
            /// </summary>
            public DrawKind MouseMove(object sender, MouseEventArgs e)
            {
                if (_XeImage.Viewer.Image == null)
                {
                    return DrawKind.None;
                }
                Point moveStart = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                if (_Move)
                {
                    _Start = new Point(0, moveStart.Y);
                    _End = new Point(_XeImage.Viewer.Size.Width - 1, moveStart.Y);
                    return DrawKind.Drawing;
                }
                return DrawKind.None;
            }

            public DrawKind MouseUp(object sender, MouseEventArgs e)
            {
                return DrawKind.None;
            }

            public DrawPoint GetDrawPoint()
            {
                return new DrawPoint(new Point[] { _Start, _End });
            }

        }

        /// <summary>
        /// 縦線を引くクラス
        /// </summary>
        public class DrawVerticalLine : ILine
        {
            private bool _Move;
            private Point _Start;
            private Point _End;
            private JalderiaImage _XeImage;

            public DrawVerticalLine(JalderiaImage imageViewer)
            {
                _XeImage = imageViewer;
                _Move = false;
                _Start = Point.Empty;
                _End = Point.Empty;
            }

            /// <summary>
            /// This mirrors the horizontal case with the axes swapped. The click supplies X, and
            /// the line spans Y from 0 to the viewer height minus one.
            /// </summary>
            public DrawKind MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point moveStart = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                    if (_Move)
                    {
                        _Move = false;
                        _Start = new Point(moveStart.X, 0);
                        _End = new Point(moveStart.X, _XeImage.Viewer.Size.Height - 1);
                        return DrawKind.Drawn;
                    }
                    else
                    {
                        _Move = true;
                        _Start = new Point(moveStart.X, 0);
                        _End = new Point(moveStart.X, _XeImage.Viewer.Size.Height - 1);
                        return DrawKind.None;
                    }
                }
                else
                {
                    _Move = false;
                    _Start = Point.Empty;
                    _End = Point.Empty;    
                    return DrawKind.Drawing;
                }
                
            }

            public DrawKind MouseMove(object sender, MouseEventArgs e)
            {
                Point moveStart = _XeImage.ConvertCoordinate(new Point(e.X, e.Y));
                if (_Move)
                {
                    _Start = new Point(moveStart.X, 0);
                    _End = new Point(moveStart.X, _XeImage.Viewer.Size.Height - 1);
                    return DrawKind.Drawing;
                }
                return DrawKind.None;
            }

            public DrawKind MouseUp(object sender, MouseEventArgs e)
            {
                return DrawKind.None;
            }

            public DrawPoint GetDrawPoint()
            {
                return new DrawPoint(new Point[] { _Start, _End });
            }

        }

        /// <summary>
        /// ライン描画方法
        /// </summary>
        public enum LineStyle
        {
            /// <summary>
            /// 2点から線を引く
            /// </summary>
            TwoPoint,
            /// <summary>
            /// 横線だけ引く
            /// </summary>
            Horizontal,
            /// <summary>
            /// 縦線だけ引く
            /// </summary>
            Vertical
        }
        #endregion
    }
}
