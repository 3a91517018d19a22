/*
 * Reads the program's images from the ImageResource resources embedded in the assembly, through
 * one ResourceManager created on first use; boot returns the "boot" entry for the culture held in
 * Culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace VisionRemocon
{
    /// <summary>
    /// Images of the program, read from ImageResource.resx.
    /// </summary>
    internal class ImageResource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("VisionRemocon.ImageResource", typeof(ImageResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// While null, GetObject looks up the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The splash image.
        /// </summary>
        internal static Bitmap boot
        {
            // A missing entry yields null.
            get { return (Bitmap)ResourceManager.GetObject("boot", Culture); }
        }
    }
}
