using System.Drawing;
using System.Windows.Forms;

namespace VisionRemocon
{
    /// <summary>
    /// Check box cell that, when not Enabled, is drawn as a greyed-out check box
    /// (the rows of controllers that are already registered).
    /// </summary>
    public class CustomizeDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>Size of the drawn check box</summary>
        private const int CHECKBOX_SIZE = 13;

        /// <summary>Whether the check box is drawn enabled</summary>
        private bool _enabled = true;

        /// <summary>
        /// Whether the check box is drawn enabled
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public override object Clone()
        {
            CustomizeDataGridViewCheckBoxCell cell = (CustomizeDataGridViewCheckBoxCell)base.Clone();
            cell.Enabled = this._enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (_enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // Background in the selection colour when the row is selected, as the other cells
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                bool isSelected = (elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
                using (SolidBrush brush = new SolidBrush(isSelected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // Greyed-out check box in the middle of the cell, showing the cell's value
            if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
            {
                Rectangle rect = new Rectangle(
                    cellBounds.X + (cellBounds.Width - CHECKBOX_SIZE) / 2,
                    cellBounds.Y + (cellBounds.Height - CHECKBOX_SIZE) / 2,
                    CHECKBOX_SIZE, CHECKBOX_SIZE);
                ButtonState state = ButtonState.Inactive;
                if (value is bool && (bool)value)
                {
                    state |= ButtonState.Checked;
                }
                ControlPaint.DrawCheckBox(graphics, rect, state);
            }
        }
    }
}
