/*
 * Extends IAddin with a read-only TabPage, and restates IDisposable, which IAddin already
 * inherits.
 */
using System;
using System.Windows.Forms;
using TemplateManager;

namespace Plugin
{
    /// <summary>
    /// 計測アドインのインターフェイス
    /// </summary>
    public interface IMeasureAddin : IAddin, IDisposable
    {
        /// <summary>
        /// TabPage
        /// </summary>
        TabPage TabPage
        {
            get;
        }
    }
}
