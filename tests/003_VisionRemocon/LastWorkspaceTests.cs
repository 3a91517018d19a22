using System.IO;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>The workspace a start loads: the one saved last, or the one given as the argument.</summary>
    [Collection("Vapi callbacks")]
    public class LastWorkspaceTests
    {
        [Fact]
        public void TheWorkspaceSavedAsIsLoadedAtTheNextStart()
        {
            using (Remocon first = new Remocon())
            {
                MainScreenTests.AddController(first, "127.0.0.1");
                first.SaveAs(Path.Combine(first.Folder, "a.cxn"));
                first.Close();

                using (Remocon second = new Remocon(false))
                {
                    Assert.EndsWith(" - a.cxn", second.Get(() => second.Form.Text));
                    Assert.Equal(new[] { "127.  0.  0.  1 (Simulated controller)" }, second.Nodes());
                }
            }
        }

        [Fact]
        public void AWorkspaceGivenAtStartKeepsItsName()
        {
            using (Remocon first = new Remocon())
            {
                // The registry names a.cxn; the start is given b.cxn.
                string a = Path.Combine(first.Folder, "a.cxn");
                string b = Path.Combine(first.Folder, "b.cxn");
                first.SaveAs(a);
                first.Close();
                File.Copy(a, b);

                using (Remocon second = new Remocon(false, b))
                {
                    Assert.EndsWith(" - b.cxn", second.Get(() => second.Form.Text));
                    MainScreenTests.AddController(second, "192.0.2.1");
                    second.Click("ddItemFileSave");
                    // Saved once the program clears its dirty flag; the file is read after, as reading it
                    // meanwhile would refuse the program's write.
                    Remocon.WaitFor(() => !VRSettingFile.getInstance().getIsDirty());
                    Assert.Contains("192.0.2.1", File.ReadAllText(b));
                    Assert.DoesNotContain("192.0.2.1", File.ReadAllText(a));
                }
            }
        }
    }
}
