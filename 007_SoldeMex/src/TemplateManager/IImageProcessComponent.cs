/*
 * Exposes a name and explanation lines, plus a Process method that takes a DataManager.Manager and
 * a file name and returns bool.
 */
using DataManager;

namespace TemplateManager
{
    /// <summary>
    /// 画像処理の各設定ファイルのインターフェイス
    /// </summary>
    public interface IImageProcessComponent
    {
        #region プロパティ

        string Name { get; }
        string[] Explanation { get; }
        #endregion
        #region メソッド

        /// <summary>
        /// アドインBitmap処理
        /// </summary>
        bool Process(DataManager.Manager dataManager, string fileName);
        #endregion
    }
}
