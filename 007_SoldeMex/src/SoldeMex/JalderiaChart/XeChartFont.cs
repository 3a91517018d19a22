/*
 * Holds a font and colour for chart text, starting from a clone of Default.Font so each instance
 * owns its Font. Setting Font to null restores a fresh default clone without raising UpdateFont,
 * while a non-null font is stored as given and reported.
 */
using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    public class XeChartFont : JalderiaLibrary.JalderiaUpdate
    {
        Font _Font;
        Color _Color;

        public XeChartFont()
        {
            InitializeMember();
        }

        public void InitializeMember()
        {
            _Font = (Font)Default.Font.Clone();
            _Color = Default.FontColor;
        }

        public Font Font
        {
            get { return _Font; }
            set
            {
                if (value == null)
                {
                    _Font = (Font)Default.Font.Clone();
                }
                else
                {
                    _Font = value;
                    ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateFont, _Font);
                }
            }
        }

        public Color Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateColor, value);
            }
        }

        /// <summary>
        /// Creates a new SolidBrush on every call; the caller owns it and must dispose it.
        /// </summary>
        public Brush GetBrush()
        {
            SolidBrush ret = new SolidBrush(Color);
            return ret;
        }
    }
}
