/*
 * A Windows Forms timer that also carries a horizontal and a vertical scroll value, both set to
 * zero at construction and only stored and returned here, so whatever handles the timer's ticks
 * decides what they mean.
 */
using System.Windows.Forms;

namespace SoldeMex.JalderiaOverlay
{
    internal class JalderiaChartOverlayScrollTimer : Timer
    {
        private int _ScrollHorizontalValue;
        public JalderiaChartOverlayScrollTimer()
        {
            this._ScrollHorizontalValue = 0;
            this._ScrollVerticalValue = 0;
        }

        internal int ScrollHorizontalValue
        {
            get
            {
                return this._ScrollHorizontalValue;
            }
            set
            {
                this._ScrollHorizontalValue = value;
            }
        }
        private int _ScrollVerticalValue;
        internal int ScrollVerticalValue
        {
            get
            {
                return this._ScrollVerticalValue;
            }
            set
            {
                this._ScrollVerticalValue = value;
            }
        }
    }
}
