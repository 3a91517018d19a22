using System.Drawing;

namespace ControlManager
{
    /// <summary>
    /// <see cref="Control"/>領域内にいるかを調べるメソッドを用意するインターフェイス
    /// </summary>
    public interface ICustomMoveContains
    {
        /// <summary>
        /// <paramref name="point"/>が領域内かをチェックする
        /// </summary>
        /// <param name="point">Formの左上が原点とした時の座標</param>
        bool Contains(Point point);
    }
}
