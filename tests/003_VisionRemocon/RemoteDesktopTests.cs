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
                Remocon.WaitFor(() => remocon.Get(() => picture.Image) != null);
                Assert.True(watch.ElapsedMilliseconds < 5000);
            }
        }
    }
}
