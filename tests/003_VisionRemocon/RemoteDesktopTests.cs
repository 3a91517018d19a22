/*
 * Drives the remote desktop window against the simulated controller added at 127.0.0.1. Each test
 * builds a Remocon harness, adds the controller through MainScreenTests.AddController, opens the
 * window and reaches its private pictBoxRDT picture box by reflection. Key presses are sent to
 * that picture box. Their effect is read back from the simulated controller's lastKey field
 * through LastKey. The using block disposes the harness at the end of each test.
 */
using System.Diagnostics;
using System.Windows.Forms;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>The remote desktop window of VisionRemocon on the simulated controller.</summary>
    [Collection("Vapi callbacks")]
    public class RemoteDesktopTests
    {
        [Fact]
        public void OpenedInContinuousModeShowsTheScreenWithoutAnUpdate()
        {
            using (Remocon remocon = new Remocon())
            {
                MainScreenTests.AddController(remocon, "127.0.0.1");
                RDTViewForm view = remocon.OpenRemoteDesktop();
                PictureBox picture = Remocon.Field<PictureBox>(view, "pictBoxRDT");
                Stopwatch watch = Stopwatch.StartNew();
                // The image is read through remocon.Get and polled with WaitFor until a first
                // frame is drawn. No update is clicked, so only continuous mode can supply it.
                Remocon.WaitFor(() => remocon.Get(() => picture.Image) != null);
                // The stopwatch started before polling caps the wait for that first frame at five
                // seconds.
                Assert.True(watch.ElapsedMilliseconds < 5000);
            }
        }

        /// <summary>The last key the simulated controller received: key code, sub key, count.</summary>
        private static string LastKey()
        {
            return Remocon.Field<string>(SimulatedController.It, "lastKey");
        }

        [Fact]
        public void ArrowAndAssignedKeysPressedOnThePictureReachTheController()
        {
            using (Remocon remocon = new Remocon())
            {
                MainScreenTests.AddController(remocon, "127.0.0.1");
                PictureBox picture = Remocon.Field<PictureBox>(remocon.OpenRemoteDesktop(), "pictBoxRDT");
                Remocon.Press(picture, Keys.Up);
                // In the key code, sub key, count format of LastKey, Up is expected to arrive as
                // key code 9 with sub key -1 and count 1.
                Assert.Equal("9 with -1 x1", LastKey());
                // The digit 1 is assigned to console key 1 by default.
                Remocon.Press(picture, Keys.D1);
                Assert.Equal("1 with -1 x1", LastKey());
            }
        }

        [Fact]
        public void NothingIsSentWhileTheConsoleIsLocked()
        {
            using (Remocon remocon = new Remocon())
            {
                MainScreenTests.AddController(remocon, "127.0.0.1");
                PictureBox picture = Remocon.Field<PictureBox>(remocon.OpenRemoteDesktop(), "pictBoxRDT");
                remocon.Click("ddItemConsoleLock");
                // The lock is set from a menu item, so the test waits until the form reports it
                // before pressing. Pressing earlier would make the result depend on timing.
                Remocon.WaitFor(() => remocon.Get(() => remocon.Form.isConsoleViewLocked()));
                string before = LastKey();
                Remocon.Press(picture, Keys.Down);
                Remocon.Press(picture, Keys.D2);
                // Both an arrow key and an assigned digit were pressed. The last key must still
                // equal the value recorded before either press.
                Assert.Equal(before, LastKey());
            }
        }
    }
}
