/*
 * Handles SetRange:<max>/<min>/<redraw>, passing max and min unparsed to the bitmap reader and
 * returning the redraw flag, which is false unless it reads as a boolean true.
 */
using System;
using System.Text.RegularExpressions;

namespace HeightImageViewer.Command
{
    class CommandSetRange : CommandBase
    {
        protected override bool ExecImpl(Match match, CommandQueue manager)
        {
            String high = match.Groups["max"].Value;
            String low = match.Groups["min"].Value;

            String isRedrawText = match.Groups["isRedraw"].Value;

            BitmapReader.Instance.SetRange(high, low);

            bool isRedraw = false;
            Boolean.TryParse(isRedrawText, out isRedraw);
            return isRedraw;
        }

        protected override Regex MakeRegex()
        {
            return new Regex(@"^SetRange:(?<max>.+)/(?<min>.+)/(?<isRedraw>.+)$");
        }

    }
}
