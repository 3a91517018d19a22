/*
 * Handler shape for the Update event, with parameters identical to the Notify handler delegate's.
 */
using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    [ComVisible(false)]
    public delegate void _DAx3dViewerEvents_UpdateEventHandler([In] Update3DCBMsg lCode, [In][MarshalAs(UnmanagedType.Struct)] object varParam1, [In][MarshalAs(UnmanagedType.Struct)] object varParam2);
}
