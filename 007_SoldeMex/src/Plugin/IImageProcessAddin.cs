using System;
using System.Windows.Forms;

namespace Plugin
{
    /// <summary>
    /// 画像処理アドインのインターフェイス
    /// </summary>
    public interface IImageProcessAddin : IAddin, IDisposable
    {
        /// <summary>
        /// Formを取得します。
        /// </summary>
        Form Form { get; }
    }
}
