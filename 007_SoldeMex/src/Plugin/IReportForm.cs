namespace Plugin
{
    /// <summary>
    ///　各レポートフォームが実装するインターフェース
    /// </summary>
    public interface IReportForm
    {
        #region プロパティ

        /// <summary>
        /// ドキュメントを識別するためのキーワード
        /// </summary>
        string KeyWord { get; set; }
        /// <summary>
        /// ロードもしくは保存するファイルのパス名
        /// </summary>
        string FilePath { get; set; }
        /// <summary>
        /// テンプレートファイルのパス名
        /// </summary>
        string TemplateFilePath { get; set; }
        /// <summary>
        /// ファイルの容量を格納する
        /// </summary>
        double FileSize { get; set; }
        /// <summary>
        /// メモリ使用率を格納する
        /// </summary>
        double UseMemoryRatio { get; set; }
        /// <summary>
        /// Closeメッセージを出さないフラグ
        /// </summary>
        bool WithOutCloseMessage { get; set; }
        #endregion
        #region メソッド

        /// <summary>
        /// フォーム作成直後実行
        /// </summary>
        void InitializeReportForm();
        /// <summary>
        /// フォームを表示した直後を実行
        /// </summary>
        void ShowedReportForm();
        /// <summary>
        /// 選択しているレポートファイルタブで無効なパネルを非表示にする
        /// </summary>
        void SetInvisibleControlOnSelectedReportPage();
        #endregion
    }
}
