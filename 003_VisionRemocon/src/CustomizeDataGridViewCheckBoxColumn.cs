using System.Windows.Forms;

namespace VisionRemocon
{
    /// <summary>
    /// Check box column whose cells can be disabled (CustomizeDataGridViewCheckBoxCell).
    /// </summary>
    public class CustomizeDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public CustomizeDataGridViewCheckBoxColumn()
        {
            this.CellTemplate = new CustomizeDataGridViewCheckBoxCell();
        }
    }
}
