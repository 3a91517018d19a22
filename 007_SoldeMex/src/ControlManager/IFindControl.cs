using System.Windows.Forms;

namespace ControlManager
{
    /// <summary>
    /// <see cref="Control"/>を探すインターフェイス
    /// </summary>
    public interface IFindControl
    {
        /// <summary>
        /// 指定した名前を持つ<see cref="Control"/>を検索する
        /// </summary>
        /// <param name="parentName">親の名前</param>
        /// <param name="controlName">Controlの名前</param>
        /// <returns>見つけた<see cref="Control"/></returns>
        Control FindControl(string parentName, string controlName);
        /// <summary>
        /// 指定した<see cref="Control"/>の結果を表示する
        /// </summary>
        /// <param name="control">対象の<see cref="Control"/></param>
        void DrawControl(Control control);
    }
}
