using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 指定した位置による座標を算出するインターフェイス
    /// </summary>
    public interface IAxisLabelStyle
    {
        /// <summary>
        /// X目盛ラベル位置を計算する
        /// </summary>
        /// <param name="stringSize">ラベル文字列の大きさ</param>
        /// <param name="offset">目盛線からのオフセット量</param>
        /// <returns>目盛ラベル文字列描画位置</returns>
        RectangleF GetXScaleLabePosition(SizeF stringSize, int offset);
        /// <summary>
        /// Y目盛ラベル位置を計算する
        /// </summary>
        /// <param name="stringSize">ラベル文字列の大きさ</param>
        /// <param name="offset">目盛線からのオフセット量</param>
        /// <returns>目盛ラベル文字列描画位置</returns>
        RectangleF GetYScaleLabePosition(SizeF stringSize, int offset);
    }
}
