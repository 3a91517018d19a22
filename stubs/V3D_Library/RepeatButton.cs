// Stand-in for V3D_Library.RepeatButton.RepeatButton of the 3D renderer library: a button that
// repeats its Click while it is held down.
using System;
using System.Windows.Forms;

namespace V3D_Library.RepeatButton
{
    public class RepeatButton : Button
    {
        private Timer _timer = new Timer();

        /// <summary>
        /// Milliseconds from the press to the first repeated Click.
        /// </summary>
        public int Delay { get; set; } = 400;

        /// <summary>
        /// Milliseconds between repeated Clicks.
        /// </summary>
        public int Interval { get; set; } = 100;

        public RepeatButton()
        {
            _timer.Tick += (sender, e) =>
            {
                _timer.Interval = Math.Max(1, Interval);
                OnClick(EventArgs.Empty);
            };
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left)
            {
                _timer.Interval = Math.Max(1, Delay);
                _timer.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _timer.Stop();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _timer.Stop();
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
