using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>
    /// VisionRemocon's main window against the simulated controller. The program and 009's service
    /// delegates are static, so these share the collection of 009's callback tests.
    /// </summary>
    [Collection("Vapi callbacks")]
    public class MainScreenTests
    {
        /// <summary>Adds a controller at an address through Settings - Add controller, as the user does.</summary>
        internal static string AddController(Remocon remocon, string address)
        {
            remocon.Click("ddItemSettingAddCont");
            AddControllerForm dialog = Remocon.Opened<AddControllerForm>();
            // The dialog's Load ends by marking it open.
            Remocon.WaitFor(() => remocon.Manager.getAddControllerFormState());
            string[] bytes = address.Split('.');
            dialog.Invoke((MethodInvoker)(() =>
            {
                Remocon.Field<RadioButton>(dialog, "radioBtnIP").PerformClick();
                for (int i = 0; i < 4; i++)
                {
                    Remocon.Field<TextBox>(dialog, "txtBoxIP" + (i + 1)).Text = bytes[i];
                }
                Remocon.Field<Button>(dialog, "btnOK").PerformClick();
            }));
            // The dialog's caller updates the buttons and then clears the flag that it is open.
            return remocon.AnswerUntil(() => !dialog.Visible && !Remocon.Field<bool>(remocon.Form, "_isAddControllerForm"));
        }

        [Fact]
        public void StartsWithItsMenusToolbarAndAnEmptySystemViewAndCloses()
        {
            using (Remocon remocon = new Remocon())
            {
                Assert.EndsWith(" Ver.4.0 - New", remocon.Get(() => remocon.Form.Text));
                Assert.Empty(remocon.Control<TreeView>("systemView").Nodes);
                Assert.True(remocon.Get(() => remocon.Control<ToolStripItem>("toolBarBtnAddCont").Enabled));
                Assert.False(remocon.Get(() => remocon.Control<ToolStripItem>("toolBarBtnConnect").Enabled));
            }
        }

        [Fact]
        public void AddsTheControllerAtItsAddressConnectsDisconnectsAndUnregistersIt()
        {
            using (Remocon remocon = new Remocon())
            {
                TreeView tree = remocon.Control<TreeView>("systemView");
                AddController(remocon, "127.0.0.1");
                Assert.Equal(new[] { "127.  0.  0.  1 (Simulated controller)" }, remocon.Nodes());
                Assert.True(remocon.Enabled("toolBarBtnConnect"));

                remocon.Click("toolBarBtnConnect");
                Remocon.WaitFor(() => remocon.Enabled("toolBarBtnDisconnect") && !remocon.Enabled("toolBarBtnConnect"));
                Assert.True(remocon.Enabled("toolBarBtnStartLogging"));

                remocon.Click("ddItemLoggingDisconnect");
                Remocon.WaitFor(() => remocon.Enabled("toolBarBtnConnect") && !remocon.Enabled("toolBarBtnDisconnect"));

                // Unregistering asks first.
                remocon.Do(() => tree.SelectedNode = tree.Nodes[0]);
                remocon.Click("menuItemLogStop");
                Assert.Contains("127.0.0.1", Remocon.Answer(DialogResult.OK));
                Remocon.WaitFor(() => remocon.Nodes().Length == 0);
                Assert.Empty(remocon.Manager.getControllerList());
            }
        }

        [Fact]
        public void AnotherAddressFindsNothing()
        {
            using (Remocon remocon = new Remocon())
            {
                // Nothing answers there: the address is registered without a controller name.
                AddController(remocon, "192.0.2.1");
                Assert.Equal(new[] { "192.  0.  2.  1" }, remocon.Nodes());
            }
        }

        /// <summary>
        /// Adds and connects the simulated controller, logs into the folder for a second and stops;
        /// returns the logging node's nodes once all three are there.
        /// </summary>
        internal static TreeNode[] LogForASecond(Remocon remocon, string folder)
        {
            AddController(remocon, "127.0.0.1");
            VRSettingFile.getInstance().setLogReservRootDirectory(folder);
            remocon.Click("toolBarBtnConnect");
            Remocon.WaitFor(() => remocon.Enabled("toolBarBtnStartLogging"));
            remocon.Click("toolBarBtnStartLogging");
            Remocon.WaitFor(() => remocon.Enabled("toolBarBtnStopLogging"));
            Thread.Sleep(1000);
            remocon.Click("toolBarBtnStopLogging");
            Remocon.WaitFor(() => remocon.Enabled("toolBarBtnStartLogging"));
            // The program adds a unit's node as its first log comes in.
            TreeView tree = remocon.Control<TreeView>("systemView");
            TreeNode[] nodes = null;
            Remocon.WaitFor(() => (nodes = remocon.Get(() => tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().ToArray())).Length == 3);
            return nodes;
        }

        [Fact]
        public void LogsResultsImagesAndHistoryIntoTheLogFolder()
        {
            using (Remocon remocon = new Remocon())
            {
                // The logging node holds the result unit, the image unit and the history.
                Assert.Equal(new[] { "[0001] Inspection", "[0001] Camera1", "History logging" },
                    LogForASecond(remocon, remocon.Folder).Select(n => remocon.Get(() => n.Text)).ToArray());
                string folder = Path.Combine(remocon.Folder, "127.0.0.1");
                Assert.NotEmpty(File.ReadAllLines(Path.Combine(folder, "result_unit1.csv")));
                Assert.NotEmpty(Directory.GetFiles(folder, "Camera1_*.bmp"));
                Assert.NotEmpty(Directory.GetFiles(folder, "History_*.bmp"));
            }
        }
    }
}
