using System.Windows.Forms;
using System.Xml.Serialization;
using ControlManager;
using DataManager;
using TemplateManager;

namespace Plugin
{
    /// <summary>
    /// This is the host interface handed to plug-ins. It exposes the control and data managers,
    /// opens report files, and looks up a plug-in by file extension.
    /// </summary>
    public interface IPluginHost
    {
        #region プロパティ

        /// <summary>
        /// ControlManager
        /// </summary>
        ControlManager.Manager ControlManager { get; }
        /// <summary>
        /// DataManager
        /// </summary>
        DataManager.Manager DataManager { get; }
        #endregion
        #region 関数

        /// <summary>
        /// レポートファイルを開き子ウィンドウで表示する関数
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="templateFileName">テンプレートファイル名</param>
        bool OpenFile(string fileName, string templateFileName);
        /// <summary>
        /// 拡張子に対応したPluginを取得する
        /// </summary>
        /// <param name="extention">拡張子</param>
        IPlugin GetPlugin(string extention);
        #endregion
    }
}
