/*
 * Handles the exact command OpenBackupImage by having the height image data instance load its
 * image from backup data, and always asks for a redraw.
 */
using System.Text.RegularExpressions;

namespace HeightImageViewer.Command
{
    class CommandOpenBackupImage : CommandBase
    {
        protected override bool ExecImpl(Match match, CommandQueue manager)
        {
            HeightImageViewer.HeightImageData.GetInstance().SetImageFromBackupData();
            return true;
        }

        protected override Regex MakeRegex()
        {
            return new Regex(@"^OpenBackupImage$");
        }
    }
}
