using System.Collections.Generic;
using System.Drawing;

namespace ControlManager
{
    /// <summary>
    /// カスタムの矩形を使いたい<see cref="Control"/>に実装するインターフェイス
    /// </summary>
    /// Strategyパターンの要素
    public interface ICustomMoveGetLineBounds
    {
        /// <summary>
        /// コントロールのパラメータを元に新しい座標値を返す
        /// </summary>
        /// <param name="dragPosition">ドラッグ位置</param>
        /// <param name="dragStart">ドラッグスタート座標</param>
        /// <param name="dragEnd">ドラッグエンド座標</param>
        /// <param name="moveableRectangle">移動可能な矩形 Paent.VertualRectangleとParent.ViewRectangleの交わり矩形を取得</param>
        /// <returns>矩形の配列</returns>
        List<Point[]> GetLineBounds(PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle);
    }
}
