/*
 * Handles the exact command Clear: blanks the bitmap reader's image, empties the camera list and
 * always asks for a redraw.
 */
using System.Text.RegularExpressions;

namespace HeightImageViewer.Command
{
    class CommandClear : CommandBase
    {
        protected override bool ExecImpl(Match match, CommandQueue manager)
        {
            BitmapReader.Instance.SetEmptyImage();
            manager.CameraListSource.Clear();
            return true;
        }

        protected override Regex MakeRegex()
        {
            return new Regex(@"^Clear$");
        }
    }
}
