using System.Drawing;

namespace ControlManager
{
    /// <summary>
    /// マウスの位置する場所を調べることが必要な<see cref="Control"/>に実装するインターフェイス
    /// </summary>
    public interface ICustomMovePositionOnControl
    {
        /// <summary>
        /// 渡された座標が描画領域の上にあるのかを返す
        /// </summary>
        /// <param name="position">座標</param>
        /// <returns>引数の型の列挙を返す</returns>
        PositionOnControl GetPositionOnControl(Point position);
    }
}
