/*
 * Checks that the provider from ConnectionPointContainer.Events forwards Update, Notify and Error
 * calls raised on the container to the attached handlers. Removing a handler silences only that
 * event, and disposing the provider silences all of them. The expected list therefore holds just
 * the three calls raised while handlers were attached.
 */
using System;
using System.Collections.Generic;
using AX3DVIEWERLib;
using ComConnectionPoint;
using Xunit;

namespace Tests.AX3DVIEWERLibTests
{
    public class ViewerEventProviderTests
    {
        [Fact]
        public void ProviderDeliversTheControlsEventsUntilDisposed()
        {
            var control = new ConnectionPointContainer();
            var events = control.Events<_DAx3dViewerEvents_Event>();
            var received = new List<string>();
            _DAx3dViewerEvents_UpdateEventHandler update = (code, p1, p2) => received.Add("Update " + code + " " + p1 + " " + p2);
            events.Update += update;
            events.Notify += (code, p1, p2) => received.Add("Notify " + code + " " + p1);
            events.Error += code => received.Add("Error " + code);

            // Update formats its floats with ToString, so 2.5f and 4f appear as "2.5" and "4".
            control.Raise<_DAx3dViewerEvents>(sink => sink.Update(Update3DCBMsg.CBMSG_UPDATE_RECT_VOLUME_AREA, 2.5f, 4f));
            control.Raise<_DAx3dViewerEvents>(sink => sink.Notify(Update3DCBMsg.CBMSG_NOTIFY_SAVEDMOVIE, "movie.avi", null));
            control.Raise<_DAx3dViewerEvents>(sink => sink.Error(ErrorCode.RESETFAILED));
            events.Update -= update;
            // This is raised after the Update handler was removed, so it must not be recorded.
            control.Raise<_DAx3dViewerEvents>(sink => sink.Update(Update3DCBMsg.CBMSG_UPDATE_LINE_RECT, 0, 0));
            ((IDisposable)events).Dispose();
            // This is raised after disposal, so the Error handler must not record UNKNOWNERROR.
            control.Raise<_DAx3dViewerEvents>(sink => sink.Error(ErrorCode.UNKNOWNERROR));

            Assert.Equal(new[] { "Update CBMSG_UPDATE_RECT_VOLUME_AREA 2.5 4", "Notify CBMSG_NOTIFY_SAVEDMOVIE movie.avi", "Error RESETFAILED" }, received);
        }
    }
}
