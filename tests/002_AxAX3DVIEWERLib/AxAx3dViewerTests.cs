/*
 * Checks the wrapper of the 3D viewer control in two ways. First, the event multicaster takes the
 * control's callbacks and raises each one as the wrapper's .NET event, with the wrapper as the
 * sender. Second, the wrapper's properties and methods throw while no ActiveX control has been
 * created beneath it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AX3DVIEWERLib;
using AxAX3DVIEWERLib;
using Xunit;

namespace Tests.AxAX3DVIEWERLibTests
{
    public class AxAx3dViewerTests
    {
        [Fact]
        public void MulticasterRaisesTheControlsEventsOnTheWrapper()
        {
            using (var viewer = new AxAx3dViewer())
            {
                var received = new List<string>();
                viewer.UpdateEvent += (sender, e) => { Assert.Same(viewer, sender); received.Add("Update " + e.lCode + " " + e.varParam1 + " " + e.varParam2); };
                viewer.Notify += (sender, e) => { Assert.Same(viewer, sender); received.Add("Notify " + e.lCode + " " + e.varParam1); };
                viewer.Error += (sender, e) => { Assert.Same(viewer, sender); received.Add("Error " + e.lCode); };

                // The multicaster is built over the wrapper and then called directly, as the
                // control would call its sink, so no ActiveX instance is needed for the events.
                var sink = new AxAx3dViewerEventMulticaster(viewer);
                sink.Update(Update3DCBMsg.CBMSG_UPDATE_LINE_LENGTH, 1.5f, "mm");
                sink.Notify(Update3DCBMsg.CBMSG_NOTIFY_RECORDSTOP, 3, null);
                sink.Error(ErrorCode.OUTOFMEMORY);

                // The order of the list shows that each call raised its event at once, before the
                // next call was made.
                Assert.Equal(new[] { "Update CBMSG_UPDATE_LINE_LENGTH 1.5 mm", "Notify CBMSG_NOTIFY_RECORDSTOP 3", "Error OUTOFMEMORY" }, received);
            }
        }

        [Fact]
        public void PropertiesAndMethodsThrowWhileNoControlIsAttached()
        {
            using (var viewer = new AxAx3dViewer())
            {
                // A freshly constructed wrapper that is never sited has no control beneath it, so
                // getters, setters and methods alike throw.
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.ObjWidth);
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.BkColor = System.Drawing.Color.Black);
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => viewer.ResetPosition());
            }
        }
    }
}
