using System.Windows.Forms;
using ControlManager;
using DataManager;

namespace TemplateManager
{
    /// <summary>
    /// 解析の設定ファイルへのインターフェイス
    /// </summary>
    public interface IAnalysisComponent
    {
        #region 関数

        /// <summary>
        /// 解析を行う
        /// </summary>
        /// <param name="dataManager">データ管理クラス</param>
        /// <param name="fileName">ファイルパス名</param>
        /// <returns>解析終了フラグ</returns>
        bool Analyze(DataManager.Manager dataManager, string fileName);
        /// <summary>
        /// 解析した結果を更新する
        /// </summary>
        /// <param name="controlFinder">コントロール検索インターフェイス</param>
        bool UpdateResult(IFindControl controlFinder);
        #endregion
    }
}
