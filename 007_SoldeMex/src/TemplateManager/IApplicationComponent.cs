/*
 * Declares Store and Recovery, each taking a DataManager.Manager and a file name and returning a
 * bool result.
 */
using ControlManager;
using DataManager;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TemplateManager
{
    public interface IApplicationComponent
    {
        /// <summary>
        /// 処理
        /// </summary>
        bool Store(DataManager.Manager dataManager, string fileName);
        bool Recovery(DataManager.Manager dataManager, string fileName);
    }
}
