/*
 * Starts the program with -r after BootFile has written a boot file naming the active controller,
 * and checks what the start opens. The boot file's controller comes up connected and shown in a
 * remote desktop view. The same happens when the last workspace already holds that controller. An
 * address that nothing answers brings a message and adds no node. The boot folder lies outside the
 * Remocon's own folder, so each test deletes it in finally.
 */
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>VisionRemocon started from VisionEditor (-r), with the editor's boot file.</summary>
    [Collection("Vapi callbacks")]
    public class EditorBootTests
    {
        [Fact]
        public void OpensTheBootFilesControllerConnectedInItsRemoteDesktopView()
        {
            string folder = Remocon.BootFile("ActiveController=ETHER:127.0.0.1", "Keyboard0=KEY_A", "Joypad0=KEY_EXTPAD_1");
            try
            {
                using (Remocon remocon = new Remocon("-r"))
                {
                    RDTViewForm view = Remocon.Opened<RDTViewForm>();
                    // The remote desktop view's Tag holds its controller's address; it is read
                    // through Get so that it is read on the form's thread.
                    Assert.Equal("127.0.0.1", remocon.Get(() => view.Tag));
                    Assert.Equal(new[] { "127.  0.  0.  1 (Simulated controller)" }, remocon.Nodes());
                    Assert.True(remocon.Enabled("toolBarBtnDisconnect"));
                    // The view's title tells its controller's connection and update mode.
                    Assert.Equal("Remote desktop(continuous): 127.0.0.1 (Simulated controller)", remocon.Get(() => view.Text));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ALastWorkspaceHoldingTheBootFilesControllerHasThatOneConnectedAndShown()
        {
            string folder = Remocon.BootFile("ActiveController=ETHER:127.0.0.1");
            try
            {
                using (Remocon first = new Remocon())
                {
                    MainScreenTests.AddController(first, "127.0.0.1");
                    // Without connecting at start, the workspace's controller has no system ID yet.
                    first.Do(() => VRSettingFile.getInstance().setAutoConnect(false));
                    first.SaveAs(Path.Combine(first.Folder, "one.cxn"));
                    // SaveAs has written the registry value naming one.cxn; the second start
                    // passes false, so that value is kept and the workspace is loaded.
                    first.Close();

                    // A message at start would hold the form from showing.
                    using (Remocon second = new Remocon(false, "-r"))
                    {
                        RDTViewForm view = Remocon.Opened<RDTViewForm>();
                        Assert.Equal("127.0.0.1", second.Get(() => view.Tag));
                        Assert.Equal(new[] { "127.  0.  0.  1 (Simulated controller)" }, second.Nodes());
                        Assert.True(second.Enabled("toolBarBtnDisconnect"));
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnAddressNobodyAnswersShowsTheConnectMessage()
        {
            string folder = Remocon.BootFile("ActiveController=ETHER:192.0.2.1");
            try
            {
                // The message comes while the program starts.
                Task<string> message = Task.Run(() => Remocon.Answer(DialogResult.OK));
                // The constructor waits until the main form is shown, and the start-time message
                // holds that back, so the answer must already be running on another thread.
                using (Remocon remocon = new Remocon("-r"))
                {
                    // Result blocks until the task has found and answered the box, then gives its
                    // text.
                    Assert.Contains("192.0.2.1", message.Result);
                    Assert.Empty(remocon.Nodes());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
