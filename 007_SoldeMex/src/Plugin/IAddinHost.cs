using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using TemplateManager;

namespace Plugin
{
    /// <summary>
    /// IAddinHost
    /// </summary>
    public interface IAddinHost
    {
        /// <summary>
        /// IPluginHost
        /// </summary>
        IPluginHost IPluginHost { get; }
        /// <summary>
        /// ToolStrip
        /// </summary>
        ToolStrip StartUpToolStrip { get; }
        /// <summary>
        /// MenuStrip
        /// </summary>
        MenuStrip StartUpMenuStrip { get; }
        /// <summary>
        /// アドインの型
        /// </summary>
        Type TypeOfAddin { get; }
        /// <summary>
        /// ファイル名
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// ファイルパス
        /// </summary>
        string FilePath { get; set; }
        /// <summary>
        /// テンプレートファイルパス
        /// </summary>
        string TemplateFilePath { get; set; }
        /// <summary>
        /// TemplateManager
        /// </summary>
        Manager TemplateManager { get; }
        /// <summary>
        /// 一時ファイルが作られる作業ディレクトリパス.
        /// </summary>
        string TemporaryDirectoryPath { get; }
        /// <summary>
        /// アドイン・プラグインの実行
        /// </summary>
        /// <param name="addinName">プラグイン・アドインの名前</param>
        void ExecuteAddin(string addinName);
        /// <summary>
        /// アドイン・プラグインの名前一覧
        /// </summary>
        string[] AddinNames { get; }
    }
}
