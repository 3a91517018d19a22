/*
 * Int constants 0 to 2 naming the MovieFormatType choices.
 */
namespace AX3DVIEWERLib
{
    public enum MovieFormatType : int
    {
        FORMAT_AUTO = 0,
        FORMAT_NOCOMPRESS = 1,
        FORMAT_COMPRESS = 2
    }
}
