using System;
using AX3DVIEWERLib;
using ComConnectionPoint;

namespace Examples
{
    /// <summary>
    /// 004: the viewer control's events reach handlers through its event provider, here over the
    /// connection-point stand-in that plays the control.
    /// </summary>
    public static class ViewerEventsExample
    {
        public static void Run()
        {
            var control = new ConnectionPointContainer();
            var events = control.Events<_DAx3dViewerEvents_Event>();
            events.Update += (code, param1, param2) => Console.WriteLine("Update: " + code + " " + param1 + " " + param2);
            events.Error += code => Console.WriteLine("Error: " + code);
            control.Raise<_DAx3dViewerEvents>(sink => sink.Update(Update3DCBMsg.CBMSG_UPDATE_RECT_WIDTH_DEPTH, 12.5f, 8.0f));
            control.Raise<_DAx3dViewerEvents>(sink => sink.Error(ErrorCode.OUTOFVIDEOMEMORY));
            ((IDisposable)events).Dispose();
            Console.WriteLine("provider disposed; one more Update raised:");
            control.Raise<_DAx3dViewerEvents>(sink => sink.Update(Update3DCBMsg.CBMSG_UPDATE_LINE_RECT, 0, 0));
        }
    }
}
