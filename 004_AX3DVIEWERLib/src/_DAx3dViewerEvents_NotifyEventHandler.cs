/*
 * Handler shape for the Notify event: an Update3DCBMsg code plus two VARIANT payloads boxed as
 * object.
 */
using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    [ComVisible(false)]
    public delegate void _DAx3dViewerEvents_NotifyEventHandler([In] Update3DCBMsg lCode, [In][MarshalAs(UnmanagedType.Struct)] object varParam1, [In][MarshalAs(UnmanagedType.Struct)] object varParam2);
}
