using System.Windows.Forms;

namespace ControlManager
{
    /// <summary>
    /// 動的にカーソルの形を変更できる<see cref="Control"/>に実装するインターフェイス
    /// </summary>
    public interface ICustomMoveCursor
    {
        /// <summary>
        /// マウスが<see cref="Control"/>上とその周囲のどこにあるのかによって、対応するカーソルを返す
        /// </summary>
        /// <param name="positionOnControl">マウスがコントロールのどこにあるか</param>
        /// <returns><see cref="Control"/>に設定するマウスポインタ</returns>
        Cursor GetCursor(PositionOnControl positionOnControl);
    }    
}
