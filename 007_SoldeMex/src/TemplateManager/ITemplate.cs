namespace TemplateManager
{
    /// <summary>
    /// テンプレートの保存・読込を行うインターフェイス
    /// </summary>
    internal interface ITemplate
    {
        /// <summary>
        /// 指定ファイルへ保存する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        bool Serialize(string fileName);
        /// <summary>
        /// 指定ファイルから読み込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        bool Deserialize(string fileName);
    }
}
