/*
 * Holds the drawing settings of the chart frame: its pen, visibility, background colour and view
 * rectangle, each setter reporting through ThrowEvent. The rectangle given at construction is kept
 * read-only so InitialzeMember can restore it, and each reset creates a new Pen from
 * Default.FrameLineColor rather than reusing the old one.
 */
using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    public class XeChartFrame : JalderiaLibrary.JalderiaUpdate
    {
        private readonly Rectangle ViewRectangleInitialValue;

        Pen _Pen;
        bool _Visible;
        Color _Background;
        Rectangle _ViewRectangle;

        internal XeChartFrame(Rectangle viewRectangle)
        {
            ViewRectangleInitialValue = viewRectangle;

            InitialzeMember();
        }

        public void InitialzeMember()
        {
            _Pen = new Pen(Default.FrameLineColor);
            _Visible = Default.FrameVisible;
            _Background = Default.FrameBackground;

            _ViewRectangle = ViewRectangleInitialValue;
        }

        public Pen Pen
        {
            get { return _Pen; }
            set 
            { 
                _Pen = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdatePen, value);
            }
        }

        public bool Visible
        {
            get { return _Visible; }
            set 
            {
                _Visible = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateColor, value);
            }
        }

        public Color Background
        {
            get { return _Background; }
            set 
            {
                _Background = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateBackGround, value);
            }
        }

        /// <summary>
        /// Rectangle is a struct, so callers get and store copies; changing a returned value moves
        /// nothing until it is assigned back here.
        /// </summary>
        public Rectangle ViewRectangle
        {
            get { return _ViewRectangle; }
            set 
            { 
                _ViewRectangle = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateViewRectangle, value);
            }
        }
    }
}
