/*
 * Switches the main MDI window to a stored view layout while showing a progress bar. The
 * constructor records the layout number on the main form, and the real work starts in the Shown
 * handler. That handler marks the layout as changed, updates the layout check and toolbar icon,
 * and saves the current MDI layout. Only if that save succeeds does it apply the new layout: it
 * closes every MDI child, then reopens or reuses log and RDT views at their stored positions and
 * sizes. The dialog closes itself whether or not the save succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VisionRemocon
{
    public partial class ProgressForm : Form
    {
        MainScreenForm _mainForm;
        private int _intLayoutNo;

        /// <summary>
        /// The main form is told the new layout number here, before any controls exist or the
        /// dialog is shown.
        /// </summary>
        public ProgressForm(MainScreenForm mainForm, int intLayoutNo)
        {
            _mainForm = mainForm;
            _intLayoutNo = intLayoutNo;
            _mainForm.setPresentViewLayoutNo(intLayoutNo);
            InitializeComponent();
            this.Font = VisionTerminalCommon.GetCommonFont();
            this.Text = Properties.Resources.VIEW_PROGRESS_TITLE;
        }

        /// <summary>
        /// Runs once the dialog is visible, so the progress bar can be seen while views are closed
        /// and rebuilt.
        /// </summary>
        private void ProgressForm_Shown(object sender, EventArgs e)
        {
             _mainForm.setChangedLayout(true);
            this.Cursor = Cursors.WaitCursor;

            _mainForm.changeWindowLayoutCheck(_intLayoutNo);
            _mainForm.changeToobarLayoutIcon(_intLayoutNo);

            // The current layout is saved while the existing MDI children are still open, because
            // setViewLayout closes them. If the save returns false, the dialog closes without
            // applying the layout, but the check and icon changes above stay in place.
            if (!_mainForm.saveMDILayout())
            {
                this.Close();
                return;
            }

            _mainForm.setSystemViewLayout(_intLayoutNo);
            setViewLayout(_intLayoutNo);
            this.Cursor = Cursors.Default;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the MDI children from the stored positions for the layout number. If no
        /// position manager exists for that number, nothing is changed.
        /// </summary>
        private void setViewLayout(int intLayoutNo)
        {
            ViewPositionManager viewManager = ScreenShowChangeView.getInstance().getViewPosition(intLayoutNo);
            if (viewManager == null)
            {
                return;
            }
            List<ViewPositionModel> arrViewPos = viewManager.getListViewPositionModel();

            // A single entry of view type 0 means the layout has no views. Every MDI child is
            // closed and none is opened.
            if (arrViewPos.Count == 1 && arrViewPos[0].getViewType() == 0)
            {
                int i = 0;
                this.progressBar.Minimum = 0;
                this.progressBar.Maximum = _mainForm.MdiChildren.Length;
                foreach (System.Windows.Forms.Form mdi in _mainForm.MdiChildren)
                {
                    mdi.Close();
                    mdi.Dispose();
                    this.progressBar.Value = i;
                    i++;
                }

                return;
            }

            // An empty position list also just closes every child.
            if ((arrViewPos == null) || (arrViewPos.Count <= 0))
            {
                int ion = 0;
                this.progressBar.Minimum = 0;
                this.progressBar.Maximum = _mainForm.MdiChildren.Length;
                foreach (System.Windows.Forms.Form ff in _mainForm.MdiChildren)
                {
                    ff.Close();
                    ff.Dispose();
                    this.progressBar.Value = ion;
                    ion++;
                }

                return;
            }

            int j = 0;
            this.progressBar.Minimum = 0;
            // The bar covers both phases, and j keeps counting across both loops. For example, 2
            // open children and 3 stored entries give a Maximum of 5, and j then runs from 0
            // upward.
            this.progressBar.Maximum = arrViewPos.Count + _mainForm.MdiChildren.Length;

            foreach (System.Windows.Forms.Form df in _mainForm.MdiChildren)
            {
                df.Close();
                df.Dispose();
                this.progressBar.Value = j;
                j++;
            }

            for (int i = 0; i < arrViewPos.Count; i++)
            {
                ViewPositionModel viewPosition = (ViewPositionModel)arrViewPos[i];

                // View type 2 is a logging view. Its controller is found by the stored IP or USB
                // key, and the entry is skipped without advancing the bar if no controller
                // matches.
                if (viewPosition.getViewType() == 2)
                {
                    int controllerNo = _mainForm.getControllerListNo(viewPosition.getIPorUSB());
                    if (controllerNo < 0)
                    {
                        continue;
                    }

                    string[] file = { viewPosition.getIPorUSB(), viewPosition.getLogViewNo().ToString() };
                    LoggingViewForm formViewLoggingForm = null;
                    // An open logging view with the same address and log view number is reused;
                    // otherwise a new one is created for the controller.
                    if (_mainForm.getOpenedLogViewForm(file) != null)
                    {
                        formViewLoggingForm = _mainForm.getOpenedLogViewForm(file);
                    }
                    else
                    {
                        formViewLoggingForm = _mainForm.createLogView(controllerNo, viewPosition.getLogViewNo());
                    }
                    formViewLoggingForm.MdiParent = _mainForm;

                    formViewLoggingForm.StartPosition = FormStartPosition.Manual;
                    int zorder = viewPosition.getZorder();
                    int intSelLineNo = viewPosition.getSelectLineNo();
                    Point pLocation = new Point(viewPosition.getLocationX(), viewPosition.getLocationY());
                    formViewLoggingForm.Location = pLocation;
                    formViewLoggingForm.Width = viewPosition.getSizeWidth();
                    formViewLoggingForm.Height = viewPosition.getSizeHight();
                    // A screenMaxMin of 0 maximizes the view, 1 minimizes it, and any other value
                    // leaves it Normal.
                    int screenMaxMin = viewPosition.getScreenMaxMin();
                    formViewLoggingForm.WindowState = FormWindowState.Normal;
                    if (screenMaxMin == 0)
                    {
                        formViewLoggingForm.WindowState = FormWindowState.Maximized;
                    }
                    else if (screenMaxMin == 1)
                    {
                        formViewLoggingForm.WindowState = FormWindowState.Minimized;
                    }

                    formViewLoggingForm.Show();
                }
                else if (viewPosition.getViewType() == 1)
                {
                    int controllerNo = _mainForm.getControllerListNo(viewPosition.getIPorUSB());
                    RDTViewForm RdtMdiForm = null;
                    if (_mainForm.getOpenedRDTViewForm(controllerNo) != null)
                    {
                        RdtMdiForm = _mainForm.getOpenedRDTViewForm(controllerNo);
                        RdtMdiForm.Location = new Point(viewPosition.getLocationX(), viewPosition.getLocationY());
                    }
                    else
                    {
                        Point location = new Point(viewPosition.getLocationX(), viewPosition.getLocationY());
                        RdtMdiForm = _mainForm.createRDTView(controllerNo, location, viewPosition.getSizeWidth(), viewPosition.getSizeHight());
                    }
                    // If no RDT view could be found or created, the entry is skipped and the bar
                    // is not advanced.
                    if (null == RdtMdiForm)
                    {
                        continue;
                    }

                    // With size-follow off, the screen image is scaled to the stored image size
                    // and the main form's magnification is set to match. With it on, the picture
                    // is fitted after the window state is set.
                    if (VRSettingFile.getInstance().getRdtSizeFollow() == false)
                    {
                        RdtMdiForm.transformScreenImage(viewPosition.getImageSize());
                        _mainForm.setMagnification(viewPosition.getImageSize());
                    }
                    RdtMdiForm.Width = viewPosition.getSizeWidth();
                    RdtMdiForm.Height = viewPosition.getSizeHight();
                    int screenMaxMin = viewPosition.getScreenMaxMin();
                    if (screenMaxMin == 0)
                    {
                        RdtMdiForm.WindowState = FormWindowState.Maximized;
                    }
                    else if (screenMaxMin == 1)
                    {
                        RdtMdiForm.WindowState = FormWindowState.Minimized;
                    }
                    else
                    {
                        RdtMdiForm.WindowState = FormWindowState.Normal;
                    }

                    if (VRSettingFile.getInstance().getRdtSizeFollow() == true)
                    {
                        RdtMdiForm.fitPicture(RdtMdiForm);
                    }
                }
                // The bar advances here for every entry that was not skipped by a continue,
                // including entries of other view types.
                this.progressBar.Value = j;
                j++;
            }

        }
    }
}
