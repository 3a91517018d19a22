/*
 * Fixed message strings for failures to get, add or remove an overlay and to load an image file.
 * They are readonly fields rather than constants, so other code reads them when it runs.
 */
namespace SoldeMex.JalderiaImage
{
    public static class ErrorInformation
    {
        /// <summary>
        /// Messages passed to JalderiaException when an operation fails.
        /// </summary>
        public static readonly string ImageViewerGetOverlay = "Falied to Get XeImageOverlay!";
        public static readonly string ImageViewerAddOverlay = "Falied to Add XeImageOverlay!";
        public static readonly string ImageViewerRemoveOverlay = "Falied to Remove XeImageOverlay!";

        public static readonly string ImageLoaderSetImage = "Falied to Set Image From File!";
    }
}
