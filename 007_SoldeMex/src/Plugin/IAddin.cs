using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using TemplateManager;

namespace Plugin
{
    /// <summary>
    /// プラグイン・アドインのインターフェイス
    /// </summary>
    public interface IAddin : IDisposable
    {
        /// <summary>
        /// プラグイン・アドインの名前
        /// </summary>
        string Name { get; }
        /// <summary>
        /// ToolStrip
        /// </summary>
        ToolStrip StartUpToolStrip { get; }
        /// <summary>
        /// ToolStripItem
        /// </summary>
        ToolStripItem StartUpToolStripItem { get; }
        /// <summary>
        /// MenuStrip
        /// </summary>
        MenuStrip StartUpMenuStrip { get; }
        /// <summary>
        /// ToolStripMenuItem
        /// </summary>
        ToolStripItem StartUpMenuStripItem { get; }
        /// <summary>
        /// 初期化する
        /// </summary>
        /// <param name="iAddinHost">IAddinHost</param>
        void Initialize(IAddinHost iAddinHost);
    }
}
