using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace ControlManager
{
    /// <summary>
    /// Serializable可能なグラフ図形に対応したインターフェイス
    /// </summary>
    public interface ISerializableControl : ISerializable
    {
        /// <summary>
        /// お互いにSerializableするのに使用する<see cref="Control"/>
        /// </summary>
        Control Control { get; }
    }
}
