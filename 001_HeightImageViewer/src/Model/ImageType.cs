/*
 * Image kinds with fixed numbers: none 0, height 1, contrast 2.
 */
using System.Data.Common;
using System.Windows.Forms;

namespace HeightImageViewer.Model
{
    public enum ImageType
    {
        None = 0,
        Height = 1,
        Contrast = 2
    }
}
