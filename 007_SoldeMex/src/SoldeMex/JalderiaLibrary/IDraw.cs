using System.Drawing.Drawing2D;
using System.Drawing;

namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// 代表描画クラスが公開するメソッドのインターフェイス
    /// </summary>
    public interface IDraw
    {
        /// <summary>
        /// 代表描画メソッド
        /// </summary>
        /// <param name="g">描画に使用する<see cref="Graphics"/></param>
        void Draw(Graphics g);
        /// <summary>
        /// Matrixの取得、Matrixの設定
        /// </summary>
        Matrix Matrix { get; set; }
    }
}
