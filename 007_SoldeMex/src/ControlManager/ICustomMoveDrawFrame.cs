using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ControlManager
{
    /// <summary>
    /// <see cref="Control"/>に予め線を描画するメソッドを実装するインターフェイス
    /// </summary>
    public interface ICustomMoveDrawFrame
    {
        /// <summary>
        /// 選択状態に応じて、<see cref="Control"/>の枠線を描画する
        /// </summary>
        /// <param name="g">描画に使うgraphics</param>
        /// <param name="selectedStatus">選択状態</param>
        void DrawFrame(Graphics g, SelectedStatus selectedStatus);
    }
}
