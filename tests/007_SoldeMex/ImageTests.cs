/*
 * Tests an image viewer control and its overlays by setting images, zoom and view styles, raising
 * protected mouse handlers by reflection, and checking both coordinate conversion and rendered
 * pixels. HalfAndHalf makes a picture whose colour tells which half a point is in. Viewer wraps
 * such a picture in a control of a given size through its ImageLoader viewer. ConvertCoordinate
 * maps a control point to an image point, and ConvertOriginalCoordinate maps an image size to its
 * shown size. Most assertions read zoom and scrolling from these two conversions and from Render's
 * pixels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ControlManager;
using SoldeMex.JalderiaImage;
using SoldeMex.JalderiaLibrary;
using Xunit;

namespace Tests.SoldeMexTests
{
    public class ImageTests
    {
        /// <summary>A width x height picture: left half blue, right half green.</summary>
        private static Bitmap HalfAndHalf(int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                // For an odd width the green half gets the extra column. Width 5 gives blue at
                // 0..1 and green at 2..4.
                g.FillRectangle(Brushes.Blue, 0, 0, width / 2, height);
                g.FillRectangle(Brushes.Lime, width / 2, 0, width - width / 2, height);
            }
            return bitmap;
        }

        /// <summary>
        /// Casts the viewer's default Viewer to ImageLoader and assigns the bitmap directly,
        /// without loading a file.
        /// </summary>
        private static JalderiaImage Viewer(int width, int height, Bitmap image)
        {
            var viewer = new JalderiaImage { Size = new Size(width, height) };
            ((ImageLoader)viewer.Viewer).Image = image;
            return viewer;
        }

        /// <summary>What the control shows, as the user sees it.</summary>
        private static Bitmap Render(Control control)
        {
            var shot = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
            return shot;
        }

        /// <summary>Raises a mouse event the way the window would (OnMouseDown, OnMouseWheel, ...).</summary>
        private static void Mouse(Control control, string handler, MouseButtons button, int x, int y, int delta = 0)
        {
            // The handler is looked up on Control, where OnMouseDown and the others are declared.
            // Invoking a virtual method this way runs the viewer's override. The click count is
            // always 1.
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, delta) });
        }

        [Fact]
        public void LoadedImageIsDrawnAndZoomChangesTheCoordinateConversion()
        {
            // A uniquely named temporary PNG lets SetImage load the picture from disk. The finally
            // block deletes it even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "image-tests-" + Guid.NewGuid() + ".png");
            using (var source = HalfAndHalf(100, 80))
                source.Save(file);
            try
            {
                using (var viewer = new JalderiaImage { Size = new Size(200, 100) })
                {
                    ((ImageLoader)viewer.Viewer).SetImage(file);
                    Assert.Equal(new Size(100, 80), viewer.Viewer.Size);
                    // At zoom 1, control and image points coincide. (60, 40) is right of the
                    // 50-pixel split, so it is lime.
                    Assert.Equal(new Point(60, 40), viewer.ConvertCoordinate(new Point(60, 40)));
                    using (var shot = Render(viewer))
                        Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(60, 40).ToArgb());

                    viewer.ZoomRate = new SizeF(2, 2);
                    // At zoom 2, a control point halves to an image point and an image size
                    // doubles. (60, 40) now shows image (30, 20), which is blue, and the split
                    // moves to control x 100, so (150, 40) is lime.
                    Assert.Equal(new Point(30, 20), viewer.ConvertCoordinate(new Point(60, 40)));
                    Assert.Equal(new Size(20, 10), viewer.ConvertOriginalCoordinate(new Size(10, 5)));
                    using (var shot = Render(viewer))
                    {
                        Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(60, 40).ToArgb());
                        Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(150, 40).ToArgb());
                    }

                    // Each axis is clamped on its own: 50 is brought down to the width maximum and
                    // 0 up to the height minimum.
                    viewer.ZoomRate = new SizeF(50, 0);
                    Assert.Equal(new SizeF(Constant.ZOOM_RATE_WIDTH_MAXIMUM, Constant.ZOOM_RATE_HEIGHT_MINIMUM), viewer.ZoomRate);

                    // Stretch ignores the zoom rate and fits the image to the control.
                    viewer.ViewStyle = ViewStyle.ST_Stretch;
                    // With the aspect ratio kept, a 100 by 80 image in a 200 by 100 control is
                    // limited by height. The factor 100 / 80 = 1.25 gives 125 by 100. With
                    // AspectRation off, each axis fills the control on its own.
                    Assert.Equal(new Size(125, 100), viewer.ConvertOriginalCoordinate(new Size(100, 80)));
                    viewer.AspectRation = false;
                    Assert.Equal(new Size(200, 100), viewer.ConvertOriginalCoordinate(new Size(100, 80)));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ScrollValueCentresARectangleAndDraggingMovesTheView()
        {
            using (var viewer = Viewer(100, 80, HalfAndHalf(100, 80)))
            {
                viewer.ViewStyle = ViewStyle.ST_AutoScroll;
                viewer.ZoomRate = new SizeF(2, 2);
                // The rectangle's centre is image (80, 40). After the render, that point lies
                // under the control's centre, (50, 40).
                viewer.SetScrollValue(new Rectangle(70, 30, 20, 20));
                Render(viewer).Dispose();
                Assert.Equal(new Point(80, 40), viewer.ConvertCoordinate(new Point(50, 40)));

                // Sets the left button as the one that drags the image.
                viewer.ImageGripButton = MouseButtons.Left;
                Mouse(viewer, "OnMouseDown", MouseButtons.Left, 50, 40);
                Mouse(viewer, "OnMouseMove", MouseButtons.Left, 90, 60);
                Mouse(viewer, "OnMouseUp", MouseButtons.Left, 90, 60);
                using (var shot = Render(viewer))
                {
                    // The image followed the pointer 40 right and 20 down: image (60,30) is now under (50,40).
                    Assert.Equal(new Point(60, 30), viewer.ConvertCoordinate(new Point(50, 40)));
                    // The blue-green split at image x 50 now falls at control x 50 + (50 - 60) × 2
                    // = 30. So x 32 is lime and x 28 is blue.
                    Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(32, 40).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(28, 40).ToArgb());
                }
            }
        }

        [Fact]
        public void DoubleClickFitsAndTheWheelStepsFromThereButNotBelowTheFit()
        {
            using (var viewer = Viewer(200, 160, HalfAndHalf(100, 100)))
            {
                // MouseEventArgs derives from EventArgs, so OnDoubleClick can receive one carrying
                // the right button and a position. Fitting a 100 by 100 image into 200 by 160
                // takes the smaller factor, 160 / 100 = 1.6.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(viewer, new object[] { new MouseEventArgs(MouseButtons.Right, 2, 10, 10, 0) });
                Assert.Equal(new SizeF(1.6f, 1.6f), viewer.ZoomRate);

                // One notch is SystemInformation.MouseWheelScrollDelta, and a positive delta zooms
                // in: 1.6 goes to 2. The step down from 2 would give 1.5, which is below the 1.6
                // fit, so it is refused until CanZoomOutOverFit is set.
                Mouse(viewer, "OnMouseWheel", MouseButtons.None, 10, 10, SystemInformation.MouseWheelScrollDelta);
                Assert.Equal(new SizeF(2f, 2f), viewer.ZoomRate);
                Mouse(viewer, "OnMouseWheel", MouseButtons.None, 10, 10, -SystemInformation.MouseWheelScrollDelta);
                Assert.Equal(new SizeF(2f, 2f), viewer.ZoomRate);

                viewer.CanZoomOutOverFit = true;
                Mouse(viewer, "OnMouseWheel", MouseButtons.None, 10, 10, -SystemInformation.MouseWheelScrollDelta);
                Assert.Equal(new SizeF(1.5f, 1.5f), viewer.ZoomRate);
            }
        }

        [Fact]
        public void LineDrawerOverlayDrawsInImageCoordinatesUntilRemoved()
        {
            using (var viewer = Viewer(120, 80, HalfAndHalf(100, 60)))
            {
                var line = new LineDrawer("line");
                viewer.AddOverlay(line);
                Assert.Same(line, viewer.GetOverlay("line"));
                viewer.ZoomRate = new SizeF(2, 2);
                // Each press is kept in image coordinates, halved at zoom 2, so the line survives
                // the change back to zoom 1.
                Mouse(viewer, "OnMouseDown", MouseButtons.Left, 10, 20);
                Mouse(viewer, "OnMouseDown", MouseButtons.Left, 90, 20);

                // Drawn from image (5,10) to (45,10): at zoom 1 the line sits at y 10, x 5..45.
                viewer.ZoomRate = new SizeF(1, 1);
                using (var shot = Render(viewer))
                {
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(25, 10).ToArgb());
                    // (60, 10) lies past the line's end at x 45.
                    Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(60, 10).ToArgb());
                }

                // Once the overlay is removed, new presses draw nothing, and the line drawn
                // earlier is no longer shown either.
                viewer.RemoveOverlay(line);
                Mouse(viewer, "OnMouseDown", MouseButtons.Left, 10, 30);
                Mouse(viewer, "OnMouseDown", MouseButtons.Left, 90, 30);
                using (var shot = Render(viewer))
                {
                    Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(25, 10).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(25, 30).ToArgb());
                }
            }
        }

        [Fact]
        public void InformationGetterReportsTheDataValueAndColourOfAnOblongDataImage()
        {
            using (var viewer = new JalderiaImage { Size = new Size(100, 60) })
            {
                var data = new DataLoader("data") { ColorPallet = new[] { Color.Black, Color.Gray, Color.White } };
                viewer.Viewer = data;
                // 4 wide, 2 high, row by row.
                data.SetData(new double[] { 0, 1, 2, 3, 4, 5, 6, 8 }, 4, 2, 0, 8);
                Assert.Equal(new Size(4, 2), data.Size);
                // Point (3, 1) is index 1 × 4 + 3 = 7, which holds 8, the largest value. It is
                // shown in the palette's last colour, white.
                Assert.Equal(Color.White.ToArgb(), data.GetColor(new Point(3, 1)).ToArgb());

                var info = new InformationGetter("info");
                InformationGetter.Parameter clicked = null;
                // Only GetInformation events are kept. Their first parameter holds the value and
                // the colour under the press.
                info.UpdateEvent += (sender, e) => { if (e.EventID == EventID.GetInformation) clicked = (InformationGetter.Parameter)e.Parameters[0]; };
                viewer.AddOverlay(info);
                viewer.ZoomRate = new SizeF(10, 10);
                // At zoom 10, control (15, 15) is data point (1, 1), index 1 × 4 + 1 = 5, which
                // holds the value 5.
                Mouse(viewer, "OnMouseDown", MouseButtons.Left, 15, 15);

                Assert.Equal(5.0, clicked.Information);
                Assert.Equal(Color.Gray.ToArgb(), clicked.Color.ToArgb());
            }
        }

        [Fact]
        public void OverlayAndImageErrorsThrowJalderiaException()
        {
            using (var viewer = new JalderiaImage())
            {
                viewer.AddOverlay(new LineDrawer("same"));
                // Overlay keys must be unique across overlay types. A failing file load keeps its
                // cause as the inner exception.
                Assert.Throws<JalderiaException>(() => viewer.AddOverlay(new InformationGetter("same")));
                Assert.Throws<JalderiaException>(() => viewer.GetOverlay("none"));
                Assert.Throws<JalderiaException>(() => viewer.RemoveOverlay(new LineDrawer("other")));
                Assert.Throws<JalderiaException>(() => new LineDrawer("orphan").SetUp(new Panel()));
                var missing = Assert.Throws<JalderiaException>(() => ((ImageLoader)viewer.Viewer).SetImage("no-such-image.png"));
                Assert.NotNull(missing.InnerException);
            }
        }

        [Fact]
        public void ReplacingTheViewerTearsDownTheOldOneAndDrawsTheNew()
        {
            var first = HalfAndHalf(40, 40);
            using (var viewer = Viewer(60, 60, first))
            {
                var old = (ImageLoader)viewer.Viewer;
                // Assigning a new viewer clears the old loader's image, and the new 60 by 60
                // picture is drawn. (45, 10) lies in its green right half, x 30..59.
                viewer.Viewer = new ReportImageViewer("report") { Image = HalfAndHalf(60, 60) };
                Assert.Null(old.Image);
                using (var shot = Render(viewer))
                    Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(45, 10).ToArgb());
            }
        }
    }
}
