/*
 * Receives the viewer control's COM events and turns each into a .NET event on the wrapping
 * AxAx3dViewer. The multicaster implements the control's event interface. Each callback copies its
 * arguments into a matching argument object and passes it to a Raise method on the parent, with
 * the parent as sender. Each event has its own delegate type and argument class, whose public
 * fields are set in the constructor.
 */
namespace AxAX3DVIEWERLib {
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface, not a generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxAx3dViewerEventMulticaster : AX3DVIEWERLib._DAx3dViewerEvents {
        
        /// <summary>
        /// Every forwarded event goes to this parent. The constructor stores it unchecked, so a
        /// null parent fails only when the first event arrives.
        /// </summary>
        private AxAx3dViewer parent; 
        
        public AxAx3dViewerEventMulticaster(AxAx3dViewer parent) {
            this.parent = parent;
        }
        
        public virtual void Update(AX3DVIEWERLib.Update3DCBMsg lCode, object varParam1, object varParam2) {
            // The arguments pass through as received; lCode and the two variant parameters are not
            // interpreted here.
            _DAx3dViewerEvents_UpdateEvent e = new _DAx3dViewerEvents_UpdateEvent(lCode, varParam1, varParam2);
            parent.RaiseOnUpdateEvent(parent, e);
        }
        
        public virtual void Notify(AX3DVIEWERLib.Update3DCBMsg lCode, object varParam1, object varParam2) {
            _DAx3dViewerEvents_NotifyEvent e = new _DAx3dViewerEvents_NotifyEvent(lCode, varParam1, varParam2);
            parent.RaiseOnNotify(parent, e);
        }
        
        public virtual void Error(AX3DVIEWERLib.ErrorCode lCode) {
            // Error carries only a code, so its argument object has a single field.
            _DAx3dViewerEvents_ErrorEvent e = new _DAx3dViewerEvents_ErrorEvent(lCode);
            parent.RaiseOnError(parent, e);
        }
    }
    
    public delegate void _DAx3dViewerEvents_UpdateEventHandler(object sender, _DAx3dViewerEvents_UpdateEvent e);
    
    /// <summary>
    /// Arguments of the control's Update event as the multicaster hands them to UpdateEvent.
    /// </summary>
    public class _DAx3dViewerEvents_UpdateEvent {
        
        public AX3DVIEWERLib.Update3DCBMsg lCode;
        
        public object varParam1;
        
        public object varParam2;
        
        public _DAx3dViewerEvents_UpdateEvent(AX3DVIEWERLib.Update3DCBMsg lCode, object varParam1, object varParam2) {
            this.lCode = lCode;
            this.varParam1 = varParam1;
            this.varParam2 = varParam2;
        }
    }
    
    public delegate void _DAx3dViewerEvents_NotifyEventHandler(object sender, _DAx3dViewerEvents_NotifyEvent e);
    
    public class _DAx3dViewerEvents_NotifyEvent {
        
        public AX3DVIEWERLib.Update3DCBMsg lCode;
        
        public object varParam1;
        
        public object varParam2;
        
        public _DAx3dViewerEvents_NotifyEvent(AX3DVIEWERLib.Update3DCBMsg lCode, object varParam1, object varParam2) {
            this.lCode = lCode;
            this.varParam1 = varParam1;
            this.varParam2 = varParam2;
        }
    }
    
    public delegate void _DAx3dViewerEvents_ErrorEventHandler(object sender, _DAx3dViewerEvents_ErrorEvent e);
    
    public class _DAx3dViewerEvents_ErrorEvent {
        
        public AX3DVIEWERLib.ErrorCode lCode;
        
        public _DAx3dViewerEvents_ErrorEvent(AX3DVIEWERLib.ErrorCode lCode) {
            this.lCode = lCode;
        }
    }
}
