using System;
using System.Windows.Forms;
using DataManager;
using TemplateManager;

namespace Plugin
{
    /// <summary>
    /// プラグインのためのインターフェイス
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// ドキュメントで割り当てられた番号
        /// </summary>
        int Number { get; }
        /// <summary>
        /// プラグインの通し番号
        /// </summary>
        /// <value>common</value>
        int Index { get; set; }
        /// <summary>
        /// ロードするファイルのフィルタ
        /// </summary>
        /// <value>common</value>
        string LoadFilter { get; }
        /// <summary>
        /// ロードするファイルの拡張子が含まれないファイル名及び拡張子
        /// </summary>
        /// <value>common</value>
        string LoadExtension { get; }
        /// <summary>
        /// ロードするファイルの説明
        /// </summary>
        /// <value>common</value>
        string LoadExplanation { get; }
        /// <summary>
        /// 保存するファイルのフィルタ
        /// </summary>
        /// <value>common</value>
        string SaveFilter { get; }
        /// <summary>
        /// 保存するファイルの拡張子が含まれないファイル名及び拡張子
        /// </summary>
        /// <value>common</value>
        string SaveExtension { get; }
        /// <summary>
        /// 保存するファイルの説明
        /// </summary>
        /// <value>common</value>
        string SaveExplanation { get; }
        /// <summary>
        /// ファイルの内容を識別する文字列
        /// </summary>
        string KeyWord { get; set; }
        /// <summary>
        /// レポートファイル名から、対応するレポートフォームを取得する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="TemplateFileName">テンプレートファイル名</param>
        Form GetReportForm(string fileName, string TemplateFileName);

        /// <summary>
        /// プラグインを初期化する
        /// </summary>
        void InitializePlugin(IPluginHost pluginHost);
        /// <summary>
        /// ロード用のメソッド レポートファイルから画像、文字情報を作成する
        /// </summary>
        /// <param name="dataManager">データ管理クラス</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="templateFileName">テンプレートファイル名</param>
        /// <param name="errorCheck">非アクティブチェック</param>
        /// <param name="TotalFileSize">ファイルサイズ</param>
        /// <param name="TotalFileCount">ファイルカウント</param>
        bool LoadFile(DataManager.Manager dataManager, string fileName, string templateFileName, bool errorCheck, double TotalFileSize, double TotalFileCount);
        /// <summary>
        /// セーブ用のメソッド 指定ファイルからデータベースを作成する
        /// </summary>
        /// <param name="dataManager">データ管理クラス</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="outputFileName">出力ファイル名</param>
        bool SaveFile(DataManager.Manager dataManager, string fileName, string outputFileName);
        /// <summary>
        /// プラグインが有効であるかをチェックを行う
        /// </summary>
        bool CheckPlugin();
    }
}
