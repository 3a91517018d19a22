using System.Drawing;
using System.Windows.Forms;

namespace VisionRemocon.Windows.Forms
{
    /// <summary>
    /// Panel drawn with a one-pixel border in BorderColor (the frame of the IP address boxes).
    /// </summary>
    public class CustomizePanel : Panel
    {
        /// <summary>Border colour</summary>
        private Color _borderColor = SystemColors.ControlDark;

        public CustomizePanel()
        {
            this.ResizeRedraw = true;
        }

        /// <summary>
        /// Border colour
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(_borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }
    }
}
