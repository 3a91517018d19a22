using System.Collections.Generic;
using System.Windows.Forms;
using ControlManager;

namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the layout of a report: for each page of the tab control, its serializable
    /// child controls in their z-order.
    /// </summary>
    internal class LayoutTemplater : ITemplate
    {
        private TabControl _TabControl;

        public void Initialize(TabControl tabControl)
        {
            _TabControl = tabControl;
        }

        public bool Serialize(string fileName)
        {
            if (_TabControl == null)
            {
                return false;
            }

            List<ISerializableControl[]> layout = new List<ISerializableControl[]>();
            foreach (TabPage tabPage in _TabControl.TabPages)
            {
                layout.Add(GetSerializableControls(tabPage).ToArray());
            }
            return TemplateLibrary.DefaultSerialize(fileName, layout);
        }

        /// <summary>
        /// Puts the saved controls on the pages in order, in place of the serializable controls
        /// they hold; pages beyond the saved ones keep theirs.
        /// </summary>
        public bool Deserialize(string fileName)
        {
            if (_TabControl == null)
            {
                return false;
            }

            object target;
            if (!TemplateLibrary.DefaultDeserialize(fileName, out target))
            {
                return false;
            }
            if (!TemplateLibrary.IsObject<List<ISerializableControl[]>>(target))
            {
                return false;
            }

            List<ISerializableControl[]> layout = (List<ISerializableControl[]>)target;
            for (int i = 0; i < layout.Count && i < _TabControl.TabPages.Count; i++)
            {
                TabPage tabPage = _TabControl.TabPages[i];
                foreach (ISerializableControl control in GetSerializableControls(tabPage))
                {
                    tabPage.Controls.Remove(control.Control);
                }
                foreach (ISerializableControl control in layout[i])
                {
                    tabPage.Controls.Add(control.Control);
                }
            }
            return true;
        }

        private static List<ISerializableControl> GetSerializableControls(Control parent)
        {
            List<ISerializableControl> controls = new List<ISerializableControl>();
            foreach (Control control in parent.Controls)
            {
                if (ControlManagerLibrary.IsSerializeControl(control))
                {
                    controls.Add((ISerializableControl)control);
                }
            }
            return controls;
        }
    }
}
