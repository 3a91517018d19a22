using System;
using System.Drawing;
using System.IO;
using SoldeMex.JalderiaImage;

namespace Examples
{
    /// <summary>007: an image loaded into the image viewer control, zoomed and scrolled, drawn to image.png.</summary>
    public static class ImageExample
    {
        public static void Run()
        {
            // A 160x120 test picture: four coloured quarters and a white cross at its centre.
            string file = Path.Combine(Path.GetTempPath(), "image-example-source.png");
            using (var source = new Bitmap(160, 120))
            using (var g = Graphics.FromImage(source))
            {
                g.FillRectangle(Brushes.RoyalBlue, 0, 0, 80, 60);
                g.FillRectangle(Brushes.Orange, 80, 0, 80, 60);
                g.FillRectangle(Brushes.SeaGreen, 0, 60, 80, 60);
                g.FillRectangle(Brushes.Crimson, 80, 60, 80, 60);
                g.FillRectangle(Brushes.White, 78, 40, 4, 40);
                g.FillRectangle(Brushes.White, 60, 58, 40, 4);
                source.Save(file);
            }

            using (var viewer = new JalderiaImage { Size = new Size(240, 180), ViewStyle = ViewStyle.ST_AutoScroll })
            {
                var loader = (ImageLoader)viewer.Viewer;
                loader.SetImage(file);
                viewer.ZoomRate = new SizeF(3, 3);
                // Scroll the 40x40 square around the cross (image 80,60) to the middle of the view.
                viewer.SetScrollValue(new Rectangle(60, 40, 40, 40));
                using (var shot = new Bitmap(viewer.Width, viewer.Height))
                {
                    viewer.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    shot.Save("image.png");
                }
                Point middle = viewer.ConvertCoordinate(new Point(120, 90));
                Console.WriteLine("image " + loader.Size.Width + "x" + loader.Size.Height + ", zoom " + viewer.ZoomRate.Width
                    + ", scroll " + viewer.HScrollBar.Value + "," + viewer.VScrollBar.Value);
                Console.WriteLine("view centre shows image pixel " + middle + " " + loader.GetColor(middle).Name
                    + "; image (0,0) is drawn at " + viewer.ConvertOriginalCoordinate(new[] { Point.Empty })[0]);
                Console.WriteLine("wrote image.png");
            }
        }
    }
}
