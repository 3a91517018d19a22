using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 目盛ラベルの描画位置を算出するインターフェイス
    /// </summary>
    public interface IScaleLabelPosition
    {
        /// <summary>
        /// X目盛ラベル位置を計算する
        /// </summary>
        /// <param name="stringSize">ラベル文字列の大きさ</param>
        /// <param name="viewportValue">目盛の描画座標</param>
        /// <param name="offset">目盛線からのオフセット量</param>
        /// <param name="alignment">ラベルの揃え位置</param>
        /// <returns>目盛ラベル文字列描画位置</returns>
        RectangleF GetXScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment);
        /// <summary>
        /// Y目盛ラベル位置を計算する
        /// </summary>
        /// <param name="stringSize">ラベル文字列の大きさ</param>
        /// <param name="viewportValue">目盛の描画座標</param>
        /// <param name="offset">目盛線からのオフセット量</param>
        /// <param name="alignment">ラベルの揃え位置</param>
        /// <returns>目盛ラベル文字列描画位置</returns>
        RectangleF GetYScaleLabelPosition(SizeF stringSize, double viewportValue, int offset, ScaleLabelAlignment alignment);
    }
}
