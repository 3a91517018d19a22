using System.Windows.Forms;

namespace ControlManager
{
    /// <summary>
    /// ドラッグによる移動に対応している<see cref="Control"/>に実装するインターフェイス
    /// </summary>
    public interface IDragData
    {
        /// <summary>
        /// ドラッグに使用するためのデータ型にする。
        /// </summary>
        /// <returns>データ型</returns>
        DataObject GetDataObject();
    }
}
