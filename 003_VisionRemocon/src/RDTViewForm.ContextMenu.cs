/*
 * Builds and runs the right-click menu of the remote desktop view. initializeContextMenu creates
 * the items, wires their click handlers and attaches one menu to the form, its scroll panel and
 * the picture. contextMenuRDT_Opening runs each time the menu is about to show and refreshes the
 * check marks and the update item from the controller's current update mode. initializeContextMenu
 * dereferences the scroll panel and the picture, so they must exist before it runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    public partial class RDTViewForm
    {
        private ContextMenuStrip contextMenuRDT;
        private ToolStripMenuItem contextMenuViewRDT;
        private ToolStripMenuItem contextMenuAsynchronous;
        private ToolStripMenuItem contextMenuContinuation;
        private ToolStripMenuItem contextMenuManualUpdate;
        private ToolStripMenuItem contextMenuUpdate;
        private ToolStripMenuItem contextMenuCapture;

        /// <summary>
        /// Builds the view's context menu: console view, the three update modes (the Tag holds the
        /// mode value, as event_ChangeContextMenuUpdate reads it), update and capture.
        /// </summary>
        private void initializeContextMenu()
        {
            // Passing components adds the menu to the form's container, so it is disposed along
            // with the form.
            this.contextMenuRDT = new ContextMenuStrip(this.components);
            this.contextMenuViewRDT = new ToolStripMenuItem(Resources.VIEW_RDT_VIEW_MENU_VIEW_RDT_TEXT, null, this.contextMenuViewRDT_Click);
            this.contextMenuAsynchronous = new ToolStripMenuItem(Resources.VIEW_RDT_VIEW_MENU_ASYNCHRONOUS_TEXT, null, this.event_ChangeContextMenuUpdate);
            this.contextMenuAsynchronous.Tag = Settings.Default.RDT_INTERVAL_UPDATE_ON;
            this.contextMenuContinuation = new ToolStripMenuItem(Resources.VIEW_RDT_VIEW_MENU_CONTINUATION_TEXT, null, this.event_ChangeContextMenuUpdate);
            this.contextMenuContinuation.Tag = Settings.Default.RDT_ON;
            this.contextMenuManualUpdate = new ToolStripMenuItem(Resources.VIEW_RDT_VIEW_MENU_MANUAL_UPDATE_TEXT, null, this.event_ChangeContextMenuUpdate);
            this.contextMenuManualUpdate.Tag = Settings.Default.RDT_OFF;
            this.contextMenuUpdate = new ToolStripMenuItem(Resources.VIEW_RDT_VIEW_MENU_UPDATE_TEXT, null, this.contextMenuUpdate_Click);
            this.contextMenuCapture = new ToolStripMenuItem(Resources.VIEW_RDT_VIEW_MENU_CAPTURE_TEXT, null, this.contextMenuCapture_Click);
            this.contextMenuRDT.Items.AddRange(new ToolStripItem[] {
                this.contextMenuViewRDT,
                new ToolStripSeparator(),
                this.contextMenuAsynchronous,
                this.contextMenuContinuation,
                this.contextMenuManualUpdate,
                new ToolStripSeparator(),
                this.contextMenuUpdate,
                new ToolStripSeparator(),
                this.contextMenuCapture});
            this.contextMenuRDT.Opening += new CancelEventHandler(this.contextMenuRDT_Opening);

            // The same menu object is set on all three controls, so a right-click on the form, the
            // panel or the picture opens it. SourceControl in Opening tells which control it came
            // from.
            this.ContextMenuStrip = this.contextMenuRDT;
            this.panelForAutoScroll.ContextMenuStrip = this.contextMenuRDT;
            this.pictBoxRDT.ContextMenuStrip = this.contextMenuRDT;
        }

        /// <summary>
        /// Marks the current update mode; a manual update is offered only in manual mode, as the
        /// toolbar's update button. On the picture the menu stays closed while the right button
        /// goes to the controller.
        /// </summary>
        private void contextMenuRDT_Opening(object sender, CancelEventArgs e)
        {
            // Any exception here is swallowed, so the menu opens with the marks it had the last
            // time.
            try
            {
                // Only the picture is checked. With mouse input enabled, the menu still opens from
                // the panel or the form around the picture.
                if (this.contextMenuRDT.SourceControl == this.pictBoxRDT && isMouseEnabled())
                {
                    e.Cancel = true;
                    return;
                }
                // With no controller there is no mode to show, so the menu stays closed.
                if (_controllerModel == null)
                {
                    e.Cancel = true;
                    return;
                }
                int intServiceUpdateInfo = _controllerModel.getRdt().getSerialUpdateInfo();
                this.contextMenuAsynchronous.Checked = (intServiceUpdateInfo == Settings.Default.RDT_INTERVAL_UPDATE_ON);
                this.contextMenuContinuation.Checked = (intServiceUpdateInfo == Settings.Default.RDT_ON);
                this.contextMenuManualUpdate.Checked = (intServiceUpdateInfo == Settings.Default.RDT_OFF);
                this.contextMenuUpdate.Enabled = (intServiceUpdateInfo == Settings.Default.RDT_OFF);
            }
            catch
            {
            }
        }
    }
}
