using System;
using System.Windows.Forms;
using AX3DVIEWERLib;
using AxAX3DVIEWERLib;

namespace Examples
{
    /// <summary>
    /// 002: the viewer wrapper's events, fed through its multicaster as the control would raise
    /// them; its properties report that no control is attached (the ActiveX control can't be had).
    /// </summary>
    public static class AxViewerExample
    {
        public static void Run()
        {
            using (var viewer = new AxAx3dViewer())
            {
                viewer.UpdateEvent += (sender, e) => Console.WriteLine("UpdateEvent: " + e.lCode + " " + e.varParam1);
                viewer.Notify += (sender, e) => Console.WriteLine("Notify: " + e.lCode + " " + e.varParam1);
                viewer.Error += (sender, e) => Console.WriteLine("Error: " + e.lCode);
                // The sink the control calls through its connection point.
                var sink = new AxAx3dViewerEventMulticaster(viewer);
                sink.Update(Update3DCBMsg.CBMSG_UPDATE_LINE_LENGTH, 1.5f, null);
                sink.Notify(Update3DCBMsg.CBMSG_NOTIFY_SET_THINOUT, 2, null);
                sink.Error(ErrorCode.NODIRECT3D);
                try
                {
                    Console.WriteLine("ObjWidth: " + viewer.ObjWidth);
                }
                catch (AxHost.InvalidActiveXStateException e)
                {
                    Console.WriteLine("ObjWidth: " + e.GetType().Name + ", no control attached");
                }
            }
        }
    }
}
