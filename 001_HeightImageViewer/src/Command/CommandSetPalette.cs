/*
 * Handles SetPalette:<palette>/<redraw>: sets the main form's current palette on the UI thread
 * when the first part is an integer, and returns the second part as the redraw flag.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HeightImageViewer.Command
{
    class CommandSetPalette : CommandBase
    {
        protected override bool ExecImpl(Match match, CommandQueue manager)
        {
            String paletteType = match.Groups["paletteType"].Value;
            // Because the paletteType group is greedy, the split falls at the last '/'.
            String isRedrawText = match.Groups["isRedraw"].Value;

            int iPaletteType = 0;
            if (Int32.TryParse(paletteType, out iPaletteType))
            {
                MethodInvoker mi = null;
                if (manager.MainForm.InvokeRequired)
                {
                    manager.MainForm.Invoke(mi = () =>
                    {
                        manager.MainForm.CurrentColorPalette = iPaletteType;
                    });
                }
                else
                {
                    manager.MainForm.CurrentColorPalette = iPaletteType;
                }
            }

            bool isRedraw = false;
            // A flag that is not True or False in any case gives false; e.g. SetPalette:x/true
            // leaves the palette unchanged but still redraws.
            Boolean.TryParse(isRedrawText, out isRedraw);
            return isRedraw;
        }

        protected override Regex MakeRegex()
        {
            return new Regex(@"^SetPalette:(?<paletteType>.+)/(?<isRedraw>.+)$");
        }

    }
}
