/*
 * Tests the layout buttons. OpenRemoteDesktopAndLogView connects the simulated controller and
 * opens its remote desktop and a log view. SwitchTo clicks a layout button and waits until the
 * form's _intBeforeViewLayoutNo holds that layout's zero-based index and the button is enabled
 * again, returning the texts of any boxes answered meanwhile. The tests check that switching back
 * to layout 1 restores its windows and bounds, that the Window menu activates the chosen
 * controller's log view, and the z-order a layout saves.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>Screen layouts 1–5: the toolbar buttons save the open child windows and bring back the chosen layout's.</summary>
    [Collection("Vapi callbacks")]
    public class LayoutTests
    {
        /// <summary>Adds and connects the simulated controller and opens its remote desktop and a log view from the system view.</summary>
        private static RDTViewForm OpenRemoteDesktopAndLogView(Remocon remocon)
        {
            TreeView tree = remocon.Control<TreeView>("systemView");
            MainScreenTests.AddController(remocon, "127.0.0.1");
            remocon.Click("toolBarBtnConnect");
            // Waits until Disconnect is enabled, so the connection is done before the views are
            // opened from the selected node.
            Remocon.WaitFor(() => remocon.Enabled("toolBarBtnDisconnect"));
            remocon.Do(() => tree.SelectedNode = tree.Nodes[0]);
            remocon.Click("menuItemRDT");
            remocon.Click("menuItemLogView");
            // The clicks are only queued, so this counts the MDI children until both windows are
            // open before looking for the remote desktop.
            Remocon.WaitFor(() => remocon.Get(() => remocon.Form.MdiChildren.Length) == 2);
            return remocon.Get(() => remocon.Form.MdiChildren.OfType<RDTViewForm>().Single());
        }

        /// <summary>Clicks a layout button and waits for the switch; returns the texts of the message boxes meanwhile.</summary>
        private static string SwitchTo(Remocon remocon, int layout)
        {
            remocon.Click("toolBarBtnLayout" + layout);
            // For example, switching to layout 2 is done once _intBeforeViewLayoutNo is 1 and
            // toolBarBtnLayout2 is enabled again.
            return remocon.AnswerUntil(() => Remocon.Field<int>(remocon.Form, "_intBeforeViewLayoutNo") == layout - 1 && remocon.Enabled("toolBarBtnLayout" + layout));
        }

        [Fact]
        public void SwitchingBackToLayout1ReopensExactlyItsWindowsWhereTheyWere()
        {
            using (Remocon remocon = new Remocon())
            {
                OpenRemoteDesktopAndLogView(remocon);
                // Two distinct rectangles, so the comparison after switching back shows each
                // window was put back in its own place.
                Rectangle rdt = new Rectangle(20, 10, 500, 400), log = new Rectangle(300, 120, 420, 260);
                remocon.Do(() =>
                {
                    remocon.Form.MdiChildren.OfType<RDTViewForm>().Single().Bounds = rdt;
                    remocon.Form.MdiChildren.OfType<LoggingViewForm>().Single().Bounds = log;
                });
                // An empty string means no message box came up during the switch.
                Assert.Equal("", SwitchTo(remocon, 2));

                // Layout 2 starts empty: the remote desktop elsewhere and two log views.
                remocon.Click("menuItemRDT");
                remocon.Click("menuItemLogView");
                remocon.Click("menuItemLogView");
                Remocon.WaitFor(() => remocon.Get(() => remocon.Form.MdiChildren.Length) == 3);
                // The remote desktop is moved in layout 2; a return to layout 1 that kept these
                // bounds instead of layout 1's saved ones would fail below.
                remocon.Do(() => remocon.Form.MdiChildren.OfType<RDTViewForm>().Single().Bounds = new Rectangle(200, 200, 300, 250));
                Assert.Equal("", SwitchTo(remocon, 1));

                Form[] windows = remocon.Get(() => remocon.Form.MdiChildren);
                // Two, not three: layout 2's extra log view is not carried back into layout 1.
                Assert.Equal(2, windows.Length);
                Assert.Equal(rdt, remocon.Get(() => windows.OfType<RDTViewForm>().Single().Bounds));
                LoggingViewForm logView = windows.OfType<LoggingViewForm>().Single();
                Assert.Equal("0", ((string[])logView.Tag)[1]);
                Assert.Equal(log, remocon.Get(() => logView.Bounds));
            }
        }

        [Fact]
        public void TheWindowMenuBringsTheChosenControllersLogViewToTheFront()
        {
            using (Remocon remocon = new Remocon())
            {
                TreeView tree = remocon.Control<TreeView>("systemView");
                MainScreenTests.AddController(remocon, "127.0.0.1");
                MainScreenTests.AddController(remocon, "192.0.2.1");
                // Each controller's node is selected before the menu item is clicked, so one log
                // view opens per controller.
                foreach (int node in new[] { 0, 1 })
                {
                    remocon.Do(() => tree.SelectedNode = tree.Nodes[node]);
                    remocon.Click("menuItemLogView");
                }
                Remocon.WaitFor(() => remocon.Get(() => remocon.Form.MdiChildren.Length) == 2);

                ToolStripMenuItem window = remocon.Control<ToolStripMenuItem>("menuItemWindow");
                foreach (string address in new[] { "127.0.0.1", "192.0.2.1" })
                {
                    // Node texts pad the address with spaces, as in "127.  0.  0.  1", so spaces
                    // are removed from the menu text before matching.
                    remocon.Do(() => window.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text.Replace(" ", "").Contains(address)).PerformClick());
                    // Index 0 of the active child's Tag is its address, showing the clicked item
                    // brought that controller's view to the front.
                    Assert.Equal(address, remocon.Get(() => ((string[])remocon.Form.ActiveMdiChild.Tag)[0]));
                }
            }
        }

        [Fact]
        public void SavedLayoutPutsTheFrontMostWindowFirst()
        {
            using (Remocon remocon = new Remocon())
            {
                // The remote desktop, opened first, is brought back to the front.
                RDTViewForm rdt = OpenRemoteDesktopAndLogView(remocon);
                remocon.Do(() => rdt.Activate());
                Assert.Equal("", SwitchTo(remocon, 2));

                // Layout 1 is index 0 of the saved positions; entries of view type 0 are left out,
                // leaving the two windows' entries.
                ViewPositionModel[] saved = ScreenShowChangeView.getInstance().getViewPosition(0).getListViewPositionModel().Where(m => m.getViewType() != 0).ToArray();
                // Z-order 0 is the front: the remote desktop, though opened first, was activated
                // last and so is saved first.
                Assert.Equal(0, saved.Single(m => m.getViewType() == 1).getZorder());
                Assert.Equal(1, saved.Single(m => m.getViewType() == 2).getZorder());
            }
        }
    }
}
