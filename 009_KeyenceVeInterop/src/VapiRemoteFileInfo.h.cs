/*
 * Byte counts of name and extension data, each one below its buffer's width.
 */
namespace Keyence.Ve.Interop
{
    public partial class VapiRemoteFileInfo
    {
        public enum ColumnBytes
        {
            FILE_NAME_BYTES = 9, // ファイル名カラムのデータバイト数,
            FILE_EXTENSION_BYTES = 3, // 拡張子数カラムのデータバイト数,
        }
    }
}
