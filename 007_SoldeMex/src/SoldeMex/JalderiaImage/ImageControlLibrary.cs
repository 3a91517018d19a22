/*
 * Static drawing helpers shared by the viewers. They draw an image with a given alpha through a
 * colour matrix, clamp alpha to 0..1, test whether a pixel lies inside an image, return an image
 * size with a null guard, and forward matrix application to Utility.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    public static class ImageControlLibrary
    {
        public static void DrawFadedImage(Graphics g, Image img, float alpha) {
            // The image is drawn at the origin at its own pixel size, so any zoom or scroll must
            // already be on the Graphics transform.
            g.DrawImage(
                img,
                new Rectangle(0, 0, img.Width, img.Height),
                0, 0, img.Width, img.Height,
                GraphicsUnit.Pixel,
                GetImageAttributes(alpha));
        }
        public static ImageAttributes GetImageAttributes(float alpha) {
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix00 = 1;
            cm.Matrix11 = 1;
            cm.Matrix22 = 1;
            // All other diagonal terms are 1, so colours pass unchanged and only alpha is scaled;
            // alpha 0.5 halves each pixel's opacity.
            cm.Matrix33 = alpha; // alpha値
            cm.Matrix44 = 1;
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(cm);
            return ia;
        }

        public static float CheckAlpha(float alpha) {
            return Utility.CheckRange(alpha, 0, 1);
        }

        public static Size GetImageSize(Image image) {
            if (image == null)
                return Size.Empty;
            return image.Size;
        }

        public static bool ContainsImage(Image image, Point location) {
            // Valid columns are 0 to Width - 1; with width 100, X = 100 is outside.
            if (location.X < 0 || location.X >= image.Width)
                return false;
            if (location.Y < 0 || location.Y >= image.Height)
                return false;
            return true;
        }

        public static void ApplayMatrix(ref Graphics g, Matrix matrix) {
            Utility.ApplayMatrix(ref g, matrix);
        }

    }
}
