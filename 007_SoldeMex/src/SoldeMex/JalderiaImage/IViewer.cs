using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// Image Viewerが公開するメソッドのインターフェイス
    /// </summary>
    public interface IViewer : IOverlay, IDraw, IUpdate
    {
        /// <summary>
        /// 指定したLocation上にある色を取得する
        /// </summary>
        /// <param name="location">色彩情報を取得する座標の指定</param>
        /// <returns>指定座標の色彩情報</returns>
        Color GetColor(Point location);
        /// <summary>
        /// 指定したLocation上にある情報を取得する
        /// </summary>
        /// <param name="location">情報を取得する座標の指定</param>
        /// <returns>指定座標の情報</returns>
        object GetInformation(Point location);
        /// <summary>
        /// 現在のImageのサイズを取得する
        /// </summary>
        Size Size { get; }
        /// <summary>
        /// 現在表示しているImageへの参照を取得、Imageを設定する
        /// </summary>
        Image Image { get; set; }
    }
}
