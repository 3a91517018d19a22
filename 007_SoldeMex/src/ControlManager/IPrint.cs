using System.Drawing;
using System.Drawing.Printing;

namespace ControlManager
{
    /// <summary>
    ///  印刷できる<see cref="Control"/>
    /// </summary>
    public interface IPrint
    {
        /// <summary>
        /// 印刷用の<see cref="PrintDocument"/>
        /// </summary>
        PrintDocument PrintDocument { get; }
        /// <summary>
        /// 印刷に使用できる<see cref="Size"/>
        /// </summary>
        Size PrintableSize { get; }
    }
}
