// Stand-in for V3D_Library.ThreeDViewer of the 3D renderer library. The library draws the height
// tables of a data manager as a 3D surface; this stand-in draws them as a plain 2D top view: each
// height through the palette over the palette range, the invalid colour where there is no height,
// and the gray texture blended over it by TextureAlpha1. The wheel and a middle drag zoom, a right
// drag moves, a left drag turns the view, and a double click resets it.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataManager;

namespace V3D_Library
{
    public class ThreeDViewer
    {
        /// <summary>
        /// Longest side of the drawn top view in samples; larger tables are sampled more thinly.
        /// </summary>
        private const int MAX_VIEW_SAMPLES = 1024;

        private readonly string _dataBaseName;
        private readonly ThreeDViewError _errorManager = new ThreeDViewError();
        private readonly TopView _view = new TopView();
        private readonly object _drawLock = new object();
        private Manager _manager;
        private Size _maxSize = new Size(2048, 4096);
        private int _thinOutInterval1 = 1;
        private float _textureAlpha1;
        private Frame _frame;

        /// <summary>
        /// The samples last read from the tables, before the gray blend.
        /// </summary>
        private class Frame
        {
            public int Width;
            public int Height;
            public int[] Colors;
            public byte[] Mask;
            public byte[] Grays;
            public Color InvalidColor;
            public Color[] Palette;
            public int RangeMax;
            public int RangeMin;
            public int Scale = 1;
            public float PitchX = 1f;
            public float PitchY = 1f;
            public string Message;
        }

        private ThreeDViewer(string dataBaseName)
        {
            _dataBaseName = dataBaseName;
        }

        /// <summary>
        /// A viewer of the tables kept under the given data manager name.
        /// </summary>
        public static ThreeDViewer GetThreeDViewer(string dataManagerName)
        {
            return new ThreeDViewer(dataManagerName);
        }

        public ThreeDViewError ErrorManager
        {
            get { return _errorManager; }
        }

        public Control Control
        {
            get { return _view; }
        }

        /// <summary>
        /// Empties the view and puts it in its first position.
        /// </summary>
        public void Initialize(int minimumDiv)
        {
            _frame = null;
            _view.ResetPosition();
            _view.SetFrame(null, null);
        }

        /// <summary>
        /// Largest table drawn; a table of more pixels shows the resolution error instead.
        /// </summary>
        public Size MAX_SIZE
        {
            set { _maxSize = value; }
        }

        public void SetDataManager(Manager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Step between the drawn pixels of the first target.
        /// </summary>
        public int ThinOutInterval1
        {
            set { _thinOutInterval1 = Math.Max(1, value); }
        }

        /// <summary>
        /// The top view has no second target.
        /// </summary>
        public int ThinOutInterval2
        {
            set { }
        }

        /// <summary>
        /// 0 shows the heights only, 1 the gray texture only; the view is blended again at once.
        /// </summary>
        public float TextureAlpha1
        {
            set
            {
                _textureAlpha1 = Math.Max(0f, Math.Min(1f, value));
                Compose();
            }
        }

        public float TextureAlpha2
        {
            set { }
        }

        /// <summary>
        /// Shows the range values beside the height bar.
        /// </summary>
        public bool HeightBarFontVisible
        {
            set
            {
                _view.HeightBarFontVisible = value;
                _view.Invalidate();
            }
        }

        public bool EnableDrawingOnPaint
        {
            get { return _view.EnableDrawingOnPaint; }
            set { _view.EnableDrawingOnPaint = value; }
        }

        public void ResetPosition1()
        {
            _view.ResetPosition();
        }

        /// <summary>
        /// Reads the tables again and redraws. It may be called from any thread; the view takes the
        /// new picture on its own thread.
        /// </summary>
        public void Update3DViewer(int thinRate)
        {
            if (_manager == null)
            {
                return;
            }
            Frame frame = new Frame();
            try
            {
                Image32Table table = DataManagerUtility.GetData<Image32Table>(_manager, Image32Table.GetDataBaseName(_dataBaseName, Image32TableKind.Default), Image32Table.ID);
                Image24Table gray = DataManagerUtility.GetData<Image24Table>(_manager, Image24Table.GetDataBaseName(_dataBaseName, Image24TableKind.HasPallet), Image24Table.ID);
                MeasureConditionTable measure = DataManagerUtility.GetData<MeasureConditionTable>(_manager, _dataBaseName, MeasureConditionTable.ID);
                if (measure != null)
                {
                    frame.Scale = Math.Max(1, measure.Scale);
                    frame.PitchX = measure.XLength > 0 ? measure.XLength : 1f;
                    frame.PitchY = measure.YLength > 0 ? measure.YLength : 1f;
                }
                if (table == null)
                {
                    frame = null;
                }
                else
                {
                    lock (table)
                    {
                        if (table.Data == null)
                        {
                            frame = null;
                        }
                        else if ((long)table.Width * table.Height > (long)_maxSize.Width * _maxSize.Height)
                        {
                            frame.Message = _errorManager.GetMessage(ThreeDViewError.ErrorMessageMap.ID_ERROR_NONSUPPORT_PIXELRESOLUTION);
                        }
                        else
                        {
                            ReadHeights(frame, table);
                        }
                    }
                }
                if (frame != null && frame.Colors != null && gray != null)
                {
                    lock (gray)
                    {
                        ReadGrays(frame, gray);
                    }
                }
            }
            catch (Exception)
            {
                frame = new Frame();
                frame.Message = _errorManager.GetMessage(ThreeDViewError.ErrorMessageMap.UNKNOWN_ERROR);
            }
            _frame = frame;
            Compose();
        }

        private void ReadHeights(Frame frame, Image32Table table)
        {
            int step = Math.Max(_thinOutInterval1, (Math.Max(table.Width, table.Height) + MAX_VIEW_SAMPLES - 1) / MAX_VIEW_SAMPLES);
            frame.Width = (table.Width + step - 1) / step;
            frame.Height = (table.Height + step - 1) / step;
            frame.PitchX *= step;
            frame.PitchY *= step;
            frame.Colors = new int[frame.Width * frame.Height];
            frame.Mask = new byte[frame.Colors.Length];
            frame.InvalidColor = table.InvalidColor;
            frame.Palette = (Color[])table.ColorPaletteTable.Palette.Clone();
            frame.RangeMax = table.PaletteRangeMax;
            frame.RangeMin = table.PaletteRangeMin;
            long span = (long)frame.RangeMax - frame.RangeMin;
            byte[] mask = table.ColorizeDataMask;
            int i = 0;
            for (int y = 0; y < frame.Height; y++)
            {
                for (int x = 0; x < frame.Width; x++, i++)
                {
                    int index = y * step * table.Width + x * step;
                    int value = table.Data[index];
                    if ((mask != null && mask.Length > index) ? mask[index] == 0 : value == table.InvalidValue)
                    {
                        frame.Colors[i] = frame.InvalidColor.ToArgb();
                        continue;
                    }
                    long level = span > 0 ? ((long)value - frame.RangeMin) * 255 / span : (value >= frame.RangeMax ? 255 : 0);
                    frame.Colors[i] = frame.Palette[(int)Math.Max(0, Math.Min(255, level))].ToArgb();
                    frame.Mask[i] = 1;
                }
            }
        }

        /// <summary>
        /// The gray image is stretched over the height image when their sizes differ.
        /// </summary>
        private static void ReadGrays(Frame frame, Image24Table gray)
        {
            UnmngdMem.Rgb_Array data = gray.Data;
            if (data == null || data.Width <= 0 || data.Height <= 0)
            {
                return;
            }
            frame.Grays = new byte[frame.Colors.Length];
            int i = 0;
            for (int y = 0; y < frame.Height; y++)
            {
                int gy = (int)((long)y * data.Height / frame.Height);
                for (int x = 0; x < frame.Width; x++, i++)
                {
                    int gx = (int)((long)x * data.Width / frame.Width);
                    frame.Grays[i] = data[(gy * data.Width + gx) * data.BitDepth];
                }
            }
        }

        /// <summary>
        /// Blends the last frame with its gray texture and hands the picture to the view.
        /// </summary>
        private void Compose()
        {
            lock (_drawLock)
            {
                Frame frame = _frame;
                Bitmap bitmap = null;
                if (frame != null && frame.Colors != null)
                {
                    int[] pixels = frame.Colors;
                    if (frame.Grays != null && _textureAlpha1 > 0f)
                    {
                        pixels = new int[frame.Colors.Length];
                        float alpha = _textureAlpha1;
                        for (int i = 0; i < pixels.Length; i++)
                        {
                            Color c = Color.FromArgb(frame.Colors[i]);
                            if (frame.Mask[i] == 0)
                            {
                                pixels[i] = frame.Colors[i];
                                continue;
                            }
                            float gray = frame.Grays[i] * alpha;
                            pixels[i] = Color.FromArgb((int)(c.R * (1f - alpha) + gray), (int)(c.G * (1f - alpha) + gray), (int)(c.B * (1f - alpha) + gray)).ToArgb();
                        }
                    }
                    bitmap = new Bitmap(frame.Width, frame.Height, PixelFormat.Format32bppArgb);
                    BitmapData data = bitmap.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                    for (int y = 0; y < frame.Height; y++)
                    {
                        Marshal.Copy(pixels, y * frame.Width, data.Scan0 + y * data.Stride, frame.Width);
                    }
                    bitmap.UnlockBits(data);
                }
                HandOver(frame, bitmap);
            }
        }

        private void HandOver(Frame frame, Bitmap bitmap)
        {
            MethodInvoker set = () => _view.SetFrame(frame, bitmap);
            if (_view.IsHandleCreated && _view.InvokeRequired)
            {
                try
                {
                    _view.BeginInvoke(set);
                }
                catch (InvalidOperationException)
                {
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                    }
                }
            }
            else
            {
                set();
            }
        }

        /// <summary>
        /// The control the viewer draws in: the picture fitted to the control left of a height bar.
        /// </summary>
        private class TopView : Control
        {
            private const int BAR_WIDTH = 16;
            private const int BAR_AREA_WIDTH = 80;

            private Frame _frame;
            private Bitmap _bitmap;
            private float _zoom = 1f;
            private float _angle;
            private PointF _offset;
            private Point _dragStart;
            private MouseButtons _dragButton = MouseButtons.None;

            public bool HeightBarFontVisible = true;
            public bool EnableDrawingOnPaint = true;

            public TopView()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
                BackColor = Color.Black;
                ForeColor = Color.White;
            }

            public void SetFrame(Frame frame, Bitmap bitmap)
            {
                if (IsDisposed)
                {
                    return;
                }
                Bitmap old = _bitmap;
                _frame = frame;
                _bitmap = bitmap;
                if (old != null)
                {
                    old.Dispose();
                }
                Invalidate();
            }

            public void ResetPosition()
            {
                _zoom = 1f;
                _angle = 0f;
                _offset = PointF.Empty;
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Frame frame = _frame;
                if (!EnableDrawingOnPaint || frame == null)
                {
                    return;
                }
                Graphics g = e.Graphics;
                Rectangle area = new Rectangle(0, 0, Math.Max(1, Width - BAR_AREA_WIDTH), Height);
                if (frame.Message != null)
                {
                    TextRenderer.DrawText(g, frame.Message, Font, area, ForeColor, TextFormatFlags.WordBreak);
                    return;
                }
                if (_bitmap != null)
                {
                    float w = frame.Width * frame.PitchX;
                    float h = frame.Height * frame.PitchY;
                    float scale = Math.Min(area.Width / w, area.Height / h) * _zoom;
                    GraphicsState state = g.Save();
                    g.SetClip(area);
                    g.TranslateTransform(area.Width / 2f + _offset.X, area.Height / 2f + _offset.Y);
                    g.RotateTransform(_angle);
                    g.ScaleTransform(scale * frame.PitchX, scale * frame.PitchY);
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    g.DrawImage(_bitmap, -frame.Width / 2f, -frame.Height / 2f, frame.Width, frame.Height);
                    g.Restore(state);
                }
                DrawHeightBar(g, frame, new Rectangle(area.Right + 8, 20, BAR_WIDTH, Math.Max(1, Height - 40)));
            }

            /// <summary>
            /// The palette from the top of the range (above) to its bottom, with both ends in mm.
            /// </summary>
            private void DrawHeightBar(Graphics g, Frame frame, Rectangle bar)
            {
                if (frame.Palette == null)
                {
                    return;
                }
                for (int y = 0; y < bar.Height; y++)
                {
                    int level = 255 - y * 256 / bar.Height;
                    using (Pen pen = new Pen(frame.Palette[level]))
                    {
                        g.DrawLine(pen, bar.Left, bar.Top + y, bar.Right - 1, bar.Top + y);
                    }
                }
                if (HeightBarFontVisible)
                {
                    string max = ((double)frame.RangeMax / frame.Scale).ToString("0.000");
                    string min = ((double)frame.RangeMin / frame.Scale).ToString("0.000");
                    TextRenderer.DrawText(g, max, Font, new Point(bar.Right + 2, bar.Top - 6), ForeColor);
                    TextRenderer.DrawText(g, min, Font, new Point(bar.Right + 2, bar.Bottom - 8), ForeColor);
                }
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);
                _zoom *= e.Delta > 0 ? 1.25f : 0.8f;
                Invalidate();
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                _dragStart = e.Location;
                _dragButton = e.Button;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                int dx = e.X - _dragStart.X;
                int dy = e.Y - _dragStart.Y;
                switch (_dragButton)
                {
                    case MouseButtons.Left:
                        _angle += dx * 0.5f;
                        break;
                    case MouseButtons.Middle:
                        _zoom = Math.Max(0.05f, _zoom * (1f - dy * 0.01f));
                        break;
                    case MouseButtons.Right:
                        _offset = new PointF(_offset.X + dx, _offset.Y + dy);
                        break;
                    default:
                        return;
                }
                _dragStart = e.Location;
                Invalidate();
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                _dragButton = MouseButtons.None;
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                ResetPosition();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && _bitmap != null)
                {
                    _bitmap.Dispose();
                    _bitmap = null;
                }
                base.Dispose(disposing);
            }
        }
    }
}
