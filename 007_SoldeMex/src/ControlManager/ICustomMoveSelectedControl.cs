using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ControlManager
{
    /// <summary>
    /// 既に<see cref="Control"/>が選択されているかのプロパティを用意するインターフェイス
    /// </summary>
    public interface ICustomMoveSelectedControl
    {
        /// <summary>
        /// <see cref="Control"/>が選択されているかを取得する。
        /// </summary>
        bool SelectedControl { get; }
    }
}
