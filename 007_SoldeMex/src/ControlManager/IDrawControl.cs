using System.Drawing;

namespace ControlManager
{
    /// <summary>
    /// 代表描画メソッドをもつ<see cref="Control"/>に実装し、
    /// <see cref="Control"/>のPaintイベントハンドラから呼び出すためのインターフェイス
    /// </summary>
    public interface IDrawControl
    {
        /// <summary>
        /// 代表となる描画メソッド
        /// </summary>
        /// <param name="g">描画に使用する<see cref="Graphics"/></param>
        void DrawControl(Graphics g);
        /// <summary>
        /// 印刷ページ表示時に呼び出される描画メソッド
        /// </summary>
        /// <param name="g">印刷に使用する<see cref="Graphics"/></param>
        /// <param name="isPrinter">
        ///     印刷呼び出しフラグ parentがPrintableControlならtrue
        ///     それ意外ならfalse
        /// </param>
        void PrintControl(Graphics g, bool isPrinter);
    }
}
