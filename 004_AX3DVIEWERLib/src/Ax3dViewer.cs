using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    /// <summary>
    /// Coclass interface of the control: its default interface plus its events. It shares the
    /// IID of _DAx3dViewer, and `new Ax3dViewer()` creates an Ax3dViewerClass.
    /// </summary>
    [ComImport]
    [Guid("7048AE02-F782-4762-AD12-8EF2E7FCA1F6")]
    [CoClass(typeof(Ax3dViewerClass))]
    public interface Ax3dViewer : _DAx3dViewer, _DAx3dViewerEvents_Event
    {
    }

    /// <summary>
    /// Managed events of the source interface _DAx3dViewerEvents. Handlers are joined to the
    /// control by _DAx3dViewerEvents_EventProvider over its connection point.
    /// </summary>
    [ComEventInterface(typeof(_DAx3dViewerEvents), typeof(_DAx3dViewerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DAx3dViewerEvents_Event
    {
        event _DAx3dViewerEvents_UpdateEventHandler Update;
        event _DAx3dViewerEvents_NotifyEventHandler Notify;
        event _DAx3dViewerEvents_ErrorEventHandler Error;
    }
}
