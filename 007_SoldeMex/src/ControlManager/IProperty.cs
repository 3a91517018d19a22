/*
 * Defines one method that sets properties and returns a DialogResult.
 */
using System.Windows.Forms;

namespace ControlManager
{
    public interface IProperty
    {
        DialogResult SetProperty();
    }
}
