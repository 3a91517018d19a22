/*
 * Handler signature matching the Error event, hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    [ComVisible(false)]
    public delegate void _DAx3dViewerEvents_ErrorEventHandler([In] ErrorCode lCode);
}
