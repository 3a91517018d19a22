using ControlManager;
using DataManager;

namespace TemplateManager
{
    /// <summary>
    /// プラグインで使うデータベースの設定ファイルへのインターフェイス
    /// </summary>
    public interface IDataComponent
    {
        #region プロパティ
        /// <summary>
        /// 設定ファイルのシリアル番号
        /// </summary>
        int Number { get; }
        /// <summary>
        /// ファイル名
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// 設定ファイルのID
        /// </summary>
        string ID { get; }
        #endregion
        #region メソッド
        /// <summary>
        /// データベース構造を作成する
        /// </summary>
        /// <param name="dataManager">データマネージャ</param>
        /// <param name="controlManager">コントロールマネージャ</param>
        void Setup(DataManager.Manager dataManager, ControlManager.Manager controlManager);
        /// <summary>
        /// テンプレートファイルからデータベースの名前を取得する
        /// </summary>
        /// <param name="fileName">テンプレートファイル名</param>
        string GetDataBaseName(string fileName);
        #endregion
    }
}
