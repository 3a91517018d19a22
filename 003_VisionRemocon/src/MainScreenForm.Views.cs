/*
 * Manages the MDI child windows of the main form: logging views and RDT views of controllers, and
 * the menu and toolbar states that depend on them. Logging views are tagged with a string[] of
 * {controller IP, view number}, and RDT views with the controller IP string; getControllerListNo
 * turns that string back into a controller list index. Each newly shown child gets handlers that
 * mark the settings file dirty on move or resize, refresh toolbar buttons on resize, and refresh
 * menus when it is disposed. The magnification combo box runs as a small state machine: KeyPress
 * filters keys, KeyDown checks the value on Enter, KeyUp applies it, and LostFocus reverts typing
 * that was never confirmed. The isFitClick and isPressedEnter fields carry state between these
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
	public partial class MainScreenForm : Form
	{
		/// <summary>
		/// Builds a logging view for controller intListNo but does not show it; the caller must
		/// call Show. Returns null if any step throws. The unit is -1 unless a tree node is
		/// selected under the first child of some top-level node, in which case getSelectedUnitNo
		/// supplies it.
		/// </summary>
		public LoggingViewForm createLogView(int intListNo, int intLogViewNo)
		{
			LoggingViewForm result;
			try
			{
				// Only nodes under Nodes[0] of each root are searched. A selection anywhere else
				// leaves flag false, so the view is built with unit -1.
				bool flag = false;
				for (int i = 0; i < this.systemView.Nodes.Count; i++)
				{
					TreeNode treeNode = this.systemView.Nodes[i].Nodes[0];
					for (int j = 0; j < treeNode.Nodes.Count; j++)
					{
						TreeNode treeNode2 = treeNode.Nodes[j];
						if (treeNode2.IsSelected)
						{
							flag = true;
							break;
						}
					}
					if (flag)
					{
						break;
					}
				}
				int unitNo = 0;
				if (flag)
				{
					unitNo = this.getSelectedUnitNo();
				}
				else
				{
					unitNo = -1;
				}
				// Each _UnitListModel entry is an object[] with the address name at [0] and a
				// List<string[]> of rows at [1]. The rows of every entry whose name matches are
				// appended in order, so duplicate entries add their rows twice.
				string addressName = this._controllerManager.getController(intListNo).getAddressName();
				List<string[]> list = new List<string[]>();
				for (int k = 0; k < this._UnitListModel.Count; k++)
				{
					object[] collection = this._UnitListModel[k];
					string text = collection[0].ToString();
					if (addressName.Equals(text))
					{
						for (int l = 0; l < ((List<string[]>)collection[1]).Count; l++)
						{
							list.Add(((List<string[]>)collection[1])[l]);
						}
					}
				}
				LoggingViewForm loggingViewForm = new LoggingViewForm(this, intListNo, unitNo, list);
				loggingViewForm.MdiParent = this;
				// Tag[1] is the number that getLogViewNumber parses back later, so it must stay a
				// decimal integer string.
				string[] tag = new string[]
				{
					this.getControllerIPAddress(intListNo),
					this.getLogViewNumber().ToString()
				};
				// A caller that restores a saved view passes its old number, e.g. 3 gives tag[1] =
				// "3". Passing -1 keeps the next free number computed above.
				if (intLogViewNo > -1)
				{
					tag[1] = intLogViewNo.ToString();
				}
				loggingViewForm.Tag = tag;
				loggingViewForm.Update();
				this.changeEnabledLoggingMenu();
				this.setControllerToMenuWindow(this._controllerManager.getControllerList());
				// These subscriptions are made here, once per new form, so moving or resizing the
				// view marks the layout dirty and closing it refreshes the menus.
				loggingViewForm.Disposed += this.logView_Disposed;
				loggingViewForm.LocationChanged += new EventHandler(this.event_ChangeDirtyFlag);
				loggingViewForm.SizeChanged += new EventHandler(this.event_ChangeDirtyFlag);
				loggingViewForm.SizeChanged += new EventHandler(this.activeForm_SizeChanged);
				result = loggingViewForm;
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : createLogView : " + ex.Message);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Returns one more than the largest Tag[1] among logging views. For example, views
		/// numbered "0" and "2" give 3. With no MDI children, or with children but no tagged
		/// logging view, the result is 0 because num starts at -1. If a tag fails to parse, the
		/// result is one more than the largest value read before the failure.
		/// </summary>
		private int getLogViewNumber()
		{
			int num = -1;
			int result;
			try
			{
				if (this.MdiChildren == null || this.MdiChildren.Length <= 0)
				{
					result = 0;
				}
				else
				{
					for (int i = 0; i < this.MdiChildren.Length; i++)
					{
						Form form = (Form)this.MdiChildren.GetValue(i);
						if (form is LoggingViewForm)
						{
							LoggingViewForm loggingViewForm = (LoggingViewForm)form;
							if (loggingViewForm.Tag != null)
							{
								string[] array = (string[])loggingViewForm.Tag;
								if (num < int.Parse(array[1]))
								{
									num = int.Parse(array[1]);
								}
							}
						}
					}
					result = num + 1;
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : getLogViewNumber : " + ex.Message);
				result = num + 1;
			}
			return result;
		}

		/// <summary>
		/// Runs after a logging view is disposed. It refreshes the logging menu and the controller
		/// menus. When no LoggingViewForm remains among the MDI children, it also clears the
		/// LogViewFormManager registry.
		/// </summary>
		private void logView_Disposed(object sender, EventArgs e)
		{
			try
			{
				LoggingViewForm loggingViewForm = (LoggingViewForm)sender;
				this.changeEnabledLoggingMenu();
				if (this._controllerManager != null)
				{
					this.setControllerToMenuWindow(this._controllerManager.getControllerList());
					bool flag = false;
					Form[] mdiChildren = this.MdiChildren;
					for (int i = 0; i < mdiChildren.Length; i++)
					{
						Form form = mdiChildren[i];
						if (form is LoggingViewForm)
						{
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						LogViewFormManager.getInstance().removeAllLoggingViewForm();
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : logView_Disposed : " + ex.Message);
			}
		}

		/// <summary>
		/// The clicked menu item's Tag holds the controller's IP string, which is mapped back to a
		/// list index before the view is opened.
		/// </summary>
		private void createRDT_MenuClick(object sender, EventArgs e)
		{
			try
			{
				ToolStripItem toolStripItem = sender as ToolStripItem;
				int controllerListNo = this.getControllerListNo(toolStripItem.Tag.ToString());
				this.createRDTView(controllerListNo);
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : createRDT_MenuClick : " + ex.Message);
			}
		}

		/// <summary>
		/// Opens the RDT view for the controller owning the selected tree node, then refreshes the
		/// RDT icon and the remote desktop title.
		/// </summary>
		private void menuItemRDT_Click(object sender, EventArgs e)
		{
			try
			{
				this.createRDTView(this.getSystemViewTagValue());
				this.setIconForRDT();
				this.setRemoteDesktopTitle();
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : menuItemRDT_Click : " + ex.Message);
			}
		}

		/// <summary>
		/// Reuses an open RDT view whose Tag equals this controller's IP; otherwise it creates one
		/// in the controller's present mode state. Both paths go through showRDT, which activates
		/// an existing view or shows the new one. Returns null only when an exception occurs before
		/// a form has been found or created.
		/// </summary>
		public RDTViewForm createRDTView(int intListNo)
		{
			Logger.writeLog_For_FormShow("MainScreenForm : createRDTView : 開始");
			RDTViewForm result = null;
			bool flag = false;
			try
			{
				Form[] mdiChildren = this.MdiChildren;
				for (int i = 0; i < mdiChildren.Length; i++)
				{
					Form form = mdiChildren[i];
					if (form is RDTViewForm && form.Tag.ToString().Equals(this.getControllerIPAddress(intListNo)))
					{
						result = (RDTViewForm)form;
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					int presentRDTModeState = this.getPresentRDTModeState(intListNo);
					result = new RDTViewForm(this, intListNo, this._listRDTStartUpOrder, presentRDTModeState);
				}
				result.Tag = this.getControllerIPAddress(intListNo);
				this.showRDT(result, intListNo);
				Logger.writeLog_For_FormShow("MainScreenForm : createRDTView : 終了");
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Logger.writeLog_For_FormShow("MainScreenForm : createRDTView : " + ex.Message);
				Console.WriteLine("MainScreenForm : createRDTView : " + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Maps the StateImageIndex of the controller's second child node to a mode. Index 9 or 10
		/// gives RDT_STATE_CONNECTING, index 7 or 8 gives RDT_STATE_CONTINUOUS, and any other index
		/// keeps the CONTINUOUS default. A negative index, an empty tree or an exception also
		/// yields CONTINUOUS, so only those two values can be returned.
		/// </summary>
		public int getPresentRDTModeState(int intListNo)
		{
			int result = Settings.Default.RDT_STATE_CONTINUOUS;
			try
			{
				if (intListNo < 0)
				{
					result = Settings.Default.RDT_STATE_CONTINUOUS;
				}
				else if (this.systemView.Nodes.Count == 0)
				{
					result = Settings.Default.RDT_STATE_CONTINUOUS;
				}
				else
				{
					TreeNode treeNode = this.systemView.Nodes[intListNo].Nodes[1];
					if (treeNode.StateImageIndex == 9 || treeNode.StateImageIndex == 10)
					{
						result = Settings.Default.RDT_STATE_CONNECTING;
					}
					else if (treeNode.StateImageIndex == 7 || treeNode.StateImageIndex == 8)
					{
						result = Settings.Default.RDT_STATE_CONTINUOUS;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : getPresentRDTModeState : " + ex.Message);
				result = Settings.Default.RDT_STATE_CONTINUOUS;
			}
			return result;
		}

		/// <summary>
		/// Builds a new RDT view at a given position and size, for example when restoring a saved
		/// layout, without first looking for an open view. If showRDT finds an existing view for
		/// the same index, it activates that one, and this new form is returned without being
		/// shown. A negative index returns null.
		/// </summary>
		public RDTViewForm createRDTView(int intListNo, Point point, int intWidth, int intHeight)
		{
			RDTViewForm result;
			try
			{
				if (intListNo < 0)
				{
					result = null;
				}
				else
				{
					int presentRDTModeState = this.getPresentRDTModeState(intListNo);
					RDTViewForm rDTViewForm = new RDTViewForm(this, intListNo, this._listRDTStartUpOrder, presentRDTModeState);
					rDTViewForm.Tag = this.getControllerIPAddress(intListNo);
					// WinForms honours the Location set next only when StartPosition is Manual.
					rDTViewForm.StartPosition = FormStartPosition.Manual;
					rDTViewForm.Location = point;
					rDTViewForm.Width = intWidth;
					rDTViewForm.Height = intHeight;
					this.showRDT(rDTViewForm, intListNo);
					result = rDTViewForm;
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : createRDTView(int intListNo, Point point, int intWidth, int intHeight) : " + ex.Message);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Finds the controller index for the selected tree node by climbing the tree by Tag type.
		/// A List&lt;int&gt; tag climbs two levels, a string tag stays on the node, and any other
		/// tag climbs one level; the node reached must carry the string passed to
		/// getControllerListNo. If anything throws, for instance when nothing is selected, the
		/// result is 0, i.e. the first controller.
		/// </summary>
		private int getSystemViewTagValue()
		{
			int result = 0;
			try
			{
				TreeNode treeNode = this.systemView.SelectedNode;
				if (treeNode.Tag is List<int>)
				{
					treeNode = treeNode.Parent.Parent;
				}
				else if (!(treeNode.Tag is string))
				{
					treeNode = treeNode.Parent;
				}
				result = this.getControllerListNo(treeNode.Tag.ToString());
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : getSystemViewTagValue : " + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Returns true only when an RDT view already open for intControllerListNo was activated.
		/// It returns false when rdtView was newly shown, or when the index is negative, in which
		/// case rdtView is disposed.
		/// </summary>
		private bool showRDT(RDTViewForm rdtView, int intControllerListNo)
		{
			bool result = false;
			bool result2;
			try
			{
				Logger.writeLog_For_FormShow("RDTViewForm : showRDT : 開始");
				Form[] mdiChildren = this.MdiChildren;
				for (int i = 0; i < mdiChildren.Length; i++)
				{
					Form form = mdiChildren[i];
					if (form is RDTViewForm)
					{
						RDTViewForm rDTViewForm = (RDTViewForm)form;
						if (this.getControllerListNo(rDTViewForm.Tag.ToString()) == intControllerListNo)
						{
							rDTViewForm.Activate();
							result = true;
							break;
						}
					}
				}
				if (!result)
				{
					if (intControllerListNo < 0)
					{
						rdtView.Dispose();
						result2 = false;
						return result2;
					}
					// MdiParent must be set before Show so the view opens inside the main form and
					// is counted among MdiChildren by the menu refreshes that follow.
					rdtView.MdiParent = this;
					rdtView.Show();
					this.controlConsoleView();
					rdtView.Update();
					this.setControllerToMenuWindow(this._controllerManager.getControllerList());
					// Handlers are attached only on this first-show path, so an activated, reused
					// view never gets duplicate subscriptions.
					rdtView.Disposed += this.remoteDsktopView_Disposed;
					rdtView.LocationChanged += new EventHandler(this.event_ChangeDirtyFlag);
					rdtView.SizeChanged += new EventHandler(this.event_ChangeDirtyFlag);
					rdtView.SizeChanged += new EventHandler(this.activeForm_SizeChanged);
					Logger.writeLog_For_FormShow("RDTViewForm : showRDT : 終了");
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Logger.writeLog_For_FormShow("RDTViewForm : showRDT : " + ex.Message);
				Console.WriteLine("MainScreenForm : showRDT : " + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Marks the settings file dirty when a child view moves or resizes. This is suppressed
		/// during start-up, so that restoring the saved layout does not count as a change.
		/// </summary>
		private void event_ChangeDirtyFlag(object sender, EventArgs e)
		{
			try
			{
				if (!this._isStartUp && this._vrSettingFile != null)
				{
					this._vrSettingFile.setIsDirty(true);
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : event_ChangeDirtyFlag : " + ex.Message);
			}
		}

		/// <summary>
		/// Runs after an RDT view is disposed. It shows a wait cursor while it refreshes tree
		/// icons, enabled states, RDT-related toolbar controls and controller menus. The finally
		/// block restores the default cursor even if the refresh throws.
		/// </summary>
		private void remoteDsktopView_Disposed(object sender, EventArgs e)
		{
			try
			{
				try
				{
					if (this._controllerManager != null)
					{
						RDTViewForm rDTViewForm = (RDTViewForm)sender;
						int controllerListNo = this.getControllerListNo(rDTViewForm.Tag.ToString());
						base.Cursor = Cursors.WaitCursor;
						this.setSystemViewNodeIcon();
						this.changeEnabled();
						this.controlRelateRDTControl();
						this.setControllerToMenuWindow(this._controllerManager.getControllerList());
						// The console state is re-checked only when the layout has not been
						// changed.
						if (!this.isChangedLayout())
						{
							this.controlConsoleView();
						}
						this.setIconForRDT();
					}
				}
				catch (Exception ex)
				{
					ExceptionLogWrite(ex);
					Console.WriteLine("MainScreenForm : remoteDsktopView_Disposed : " + ex.Message);
				}
			}
			finally
			{
				base.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Can only switch the console off: it calls setOpenedConsole(false) when there are no MDI
		/// children or none is an RDTViewForm, and otherwise leaves the setting as it is.
		/// </summary>
		private void controlConsoleView()
		{
			try
			{
				if (this.MdiChildren == null || this.MdiChildren.Length <= 0)
				{
					this.setOpenedConsole(false);
				}
				else
				{
					bool flag = false;
					Form[] mdiChildren = this.MdiChildren;
					for (int i = 0; i < mdiChildren.Length; i++)
					{
						Form form = mdiChildren[i];
						if (form is RDTViewForm)
						{
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						this.setOpenedConsole(false);
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : controlConsoleView : " + ex.Message);
			}
		}

		/// <summary>
		/// Controller menus start at index 4 of menuItemView, and sub-item 2 of each is enabled
		/// only while an RDT view with a matching Tag is open. The loop first disables sub-item 2
		/// in every menu, then re-enables it for each open view. The tags are compared with object
		/// ==, which matches by reference.
		/// </summary>
		private void changeEnabledConsMenu()
		{
			try
			{
				for (int i = 4; i < this.menuItemView.DropDownItems.Count; i++)
				{
					ToolStripItem toolStripItem = this.menuItemView.DropDownItems[i];
					ToolStripDropDownItem toolStripDropDownItem = toolStripItem as ToolStripDropDownItem;
					toolStripDropDownItem.DropDownItems[2].Enabled = false;
				}
				for (int j = 0; j < this.MdiChildren.Length; j++)
				{
					if (this.MdiChildren.GetValue(j) is RDTViewForm)
					{
						RDTViewForm rDTViewForm = (RDTViewForm)this.MdiChildren.GetValue(j);
						for (int k = 4; k < this.menuItemView.DropDownItems.Count; k++)
						{
							ToolStripItem toolStripItem2 = this.menuItemView.DropDownItems[k];
							ToolStripDropDownItem toolStripDropDownItem2 = toolStripItem2 as ToolStripDropDownItem;
							if (toolStripDropDownItem2.DropDownItems[2].Tag == rDTViewForm.Tag)
							{
								toolStripDropDownItem2.DropDownItems[2].Enabled = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : changeEnabledConsMenu : " + ex.Message);
			}
		}

		/// <summary>
		/// Enables sub-item 2 of every controller menu and menuItemRDT. When 16 or more RDT views
		/// are open, it disables them all again.
		/// </summary>
		private void changeEnabledRDTOpenMenu()
		{
			try
			{
				for (int i = 4; i < this.menuItemView.DropDownItems.Count; i++)
				{
					ToolStripItem toolStripItem = this.menuItemView.DropDownItems[i];
					ToolStripDropDownItem toolStripDropDownItem = toolStripItem as ToolStripDropDownItem;
					toolStripDropDownItem.DropDownItems[2].Enabled = true;
				}
				this.systemView.EndUpdate();
				this.menuItemRDT.Enabled = true;
				if (this.MdiChildren != null && this.MdiChildren.Length > 0)
				{
					int num = 0;
					for (int j = 0; j < this.MdiChildren.Length; j++)
					{
						Form form = this.MdiChildren.GetValue(j) as Form;
						if (form is RDTViewForm)
						{
							num++;
						}
					}
					if (num >= 16)
					{
						for (int k = 4; k < this.menuItemView.DropDownItems.Count; k++)
						{
							ToolStripItem toolStripItem2 = this.menuItemView.DropDownItems[k];
							ToolStripDropDownItem toolStripDropDownItem2 = toolStripItem2 as ToolStripDropDownItem;
							toolStripDropDownItem2.DropDownItems[2].Enabled = false;
						}
						this.systemView.EndUpdate();
						this.menuItemRDT.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : changeEnabledRDTOpenMenu : " + ex.Message);
			}
		}

		/// <summary>
		/// Sub-item 0 of each controller menu, and menuItemLogView, are enabled while at most 31
		/// logging views are open and disabled from 32 on. Nothing changes when systemView is null.
		/// </summary>
		private void changeEnabledLoggingMenu()
		{
			try
			{
				if (this.systemView != null)
				{
					if (this.MdiChildren == null || this.MdiChildren.Length <= 0)
					{
						for (int i = 4; i < this.menuItemView.DropDownItems.Count; i++)
						{
							ToolStripItem toolStripItem = this.menuItemView.DropDownItems[i];
							ToolStripDropDownItem toolStripDropDownItem = toolStripItem as ToolStripDropDownItem;
							toolStripDropDownItem.DropDownItems[0].Enabled = true;
						}
						this.systemView.EndUpdate();
						this.menuItemLogView.Enabled = true;
					}
					else
					{
						int num = 0;
						for (int j = 0; j < this.MdiChildren.Length; j++)
						{
							Form form = this.MdiChildren.GetValue(j) as Form;
							if (form is LoggingViewForm)
							{
								num++;
							}
						}
						if (num > 31)
						{
							for (int k = 4; k < this.menuItemView.DropDownItems.Count; k++)
							{
								ToolStripItem toolStripItem2 = this.menuItemView.DropDownItems[k];
								ToolStripDropDownItem toolStripDropDownItem2 = toolStripItem2 as ToolStripDropDownItem;
								toolStripDropDownItem2.DropDownItems[0].Enabled = false;
							}
							this.systemView.EndUpdate();
							this.menuItemLogView.Enabled = false;
						}
						else
						{
							for (int l = 4; l < this.menuItemView.DropDownItems.Count; l++)
							{
								ToolStripItem toolStripItem3 = this.menuItemView.DropDownItems[l];
								ToolStripDropDownItem toolStripDropDownItem3 = toolStripItem3 as ToolStripDropDownItem;
								toolStripDropDownItem3.DropDownItems[0].Enabled = true;
							}
							this.systemView.EndUpdate();
							this.menuItemLogView.Enabled = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : changeEnabledLoggingMenu : " + ex.Message);
			}
		}

		/// <summary>
		/// Activating a different child counts as a layout change once start-up is over. The
		/// RDT-dependent toolbar state is then recomputed for the newly active child.
		/// </summary>
		private void MainScreenForm_MdiChildActivate(object sender, EventArgs e)
		{
			try
			{
				if (!this._isStartUp)
				{
					this._vrSettingFile.setIsDirty(true);
				}
				this.controlRelateRDTControl();
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : MainScreenForm_MdiChildActivate : " + ex.Message);
			}
		}

		/// <summary>
		/// Recomputes every control that depends on the active child or on open RDT views, with
		/// each helper reading ActiveMdiChild independently.
		/// </summary>
		private void controlRelateRDTControl()
		{
			try
			{
				this.controlFitButton();
				this.controlComboBoxMagnification();
				this.controlUpdateButton();
				this.changeEnabledConsMenu();
				this.controlCaptureButton();
				this.controlConsoleViewButton();
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : controlRelateRDTControl : " + ex.Message);
			}
		}

		/// <summary>
		/// Fit is enabled only for an RDT view in Normal state. A maximized view disables it here,
		/// although controlComboBoxMagnification and activeForm_SizeChanged enable it for maximized
		/// views too.
		/// </summary>
		private void controlFitButton()
		{
			try
			{
				if (base.ActiveMdiChild == null)
				{
					this.toolBarBtnFit.Enabled = false;
				}
				else
				{
					Form activeMdiChild = base.ActiveMdiChild;
					if (activeMdiChild is RDTViewForm && activeMdiChild.WindowState == FormWindowState.Normal)
					{
						this.toolBarBtnFit.Enabled = true;
					}
					else
					{
						this.toolBarBtnFit.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : controlFitButton : " + ex.Message);
			}
		}

		/// <summary>
		/// Enables Update only when the active RDT view's controller is connected and its serial
		/// update info equals RDT_OFF. A null Tag falls back to index 0, an empty controller list
		/// disables the button, and a negative index leaves the button as it was.
		/// </summary>
		private void controlUpdateButton()
		{
			try
			{
				if (base.ActiveMdiChild == null)
				{
					this.toolBarBtnUpdate.Enabled = false;
				}
				else
				{
					Form activeMdiChild = base.ActiveMdiChild;
					if (!(activeMdiChild is RDTViewForm))
					{
						this.toolBarBtnUpdate.Enabled = false;
					}
					else
					{
						int num = 0;
						if (activeMdiChild.Tag != null)
						{
							num = this.getControllerListNo(activeMdiChild.Tag.ToString());
						}
						if (num >= 0)
						{
							ControllerModel controllerModel = null;
							if (this._controllerManager.getControllerList().Count > 0)
							{
								controllerModel = this._controllerManager.getControllerList()[num];
							}
							if (controllerModel != null && controllerModel.getConnectStatus() == Settings.Default.CONTROLLER_STATE_CONNECT && controllerModel.getRdt().getSerialUpdateInfo() == Settings.Default.RDT_OFF)
							{
								this.toolBarBtnUpdate.Enabled = true;
							}
							else
							{
								this.toolBarBtnUpdate.Enabled = false;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : controlUpdateButton : " + ex.Message);
			}
		}

		/// <summary>
		/// The window-state check comes first; the connection check can then only turn the button
		/// off. For a non-RDT active child the cast throws after the button has already been set
		/// false, and that exception is only written to the console.
		/// </summary>
		private void controlCaptureButton()
		{
			try
			{
				if (base.ActiveMdiChild == null)
				{
					this.toolBarBtnCapture.Enabled = false;
				}
				else
				{
					Form activeMdiChild = base.ActiveMdiChild;
					if (activeMdiChild is RDTViewForm && (activeMdiChild.WindowState == FormWindowState.Normal || activeMdiChild.WindowState == FormWindowState.Maximized))
					{
						this.toolBarBtnCapture.Enabled = true;
					}
					else
					{
						this.toolBarBtnCapture.Enabled = false;
					}
					RDTViewForm rDTViewForm = (RDTViewForm)base.ActiveMdiChild;
					string text = rDTViewForm.Tag.ToString();
					if (this._controllerManager.getController(this.getControllerListNo(text)).getConnectStatus() != Settings.Default.CONTROLLER_STATE_CONNECT)
					{
						this.toolBarBtnCapture.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("MainScreenForm : controlCaptureButton : " + ex.Message);
			}
		}

		/// <summary>
		/// The console-view button follows the active child: it is enabled only for an RDT view
		/// that is Normal or Maximized.
		/// </summary>
		private void controlConsoleViewButton()
		{
			try
			{
				if (base.ActiveMdiChild == null)
				{
					this.toolBarBtnConsoleView.Enabled = false;
				}
				else
				{
					Form activeMdiChild = base.ActiveMdiChild;
					if (activeMdiChild is RDTViewForm && (activeMdiChild.WindowState == FormWindowState.Normal || activeMdiChild.WindowState == FormWindowState.Maximized))
					{
						this.toolBarBtnConsoleView.Enabled = true;
					}
					else
					{
						this.toolBarBtnConsoleView.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : controlConsoleViewButton : " + ex.Message);
			}
		}

		/// <summary>
		/// Attached to every child's SizeChanged, so minimizing or restoring a view updates the
		/// magnification, Fit and Capture controls at once. Capture additionally needs the view's
		/// controller to be connected.
		/// </summary>
		private void activeForm_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				if (base.ActiveMdiChild == null)
				{
					this.cmbBoxMagnification.Enabled = false;
					this.toolBarBtnFit.Enabled = false;
					this.lblMagnification.Enabled = false;
					this.toolBarBtnCapture.Enabled = false;
				}
				else
				{
					Form activeMdiChild = base.ActiveMdiChild;
					if (activeMdiChild is RDTViewForm && (activeMdiChild.WindowState == FormWindowState.Normal || activeMdiChild.WindowState == FormWindowState.Maximized))
					{
						this.cmbBoxMagnification.Enabled = true;
						this.toolBarBtnFit.Enabled = true;
						this.lblMagnification.Enabled = true;
						RDTViewForm rDTViewForm = (RDTViewForm)base.ActiveMdiChild;
						string text = rDTViewForm.Tag.ToString();
						if (this._controllerManager.getController(this.getControllerListNo(text)).getConnectStatus() != Settings.Default.CONTROLLER_STATE_CONNECT)
						{
							this.toolBarBtnCapture.Enabled = false;
						}
						else
						{
							this.toolBarBtnCapture.Enabled = true;
						}
					}
					else
					{
						this.cmbBoxMagnification.Enabled = false;
						this.toolBarBtnFit.Enabled = false;
						this.lblMagnification.Enabled = false;
						this.toolBarBtnCapture.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : activeForm_SizeChanged : " + ex.Message);
			}
		}

		/// <summary>
		/// A NullReferenceException, which can come from controls not yet created, is only printed
		/// to the console; other exceptions are also logged.
		/// </summary>
		private void controlComboBoxMagnification()
		{
			try
			{
				if (base.ActiveMdiChild == null)
				{
					if (this.cmbBoxMagnification != null)
					{
						this.cmbBoxMagnification.Enabled = false;
					}
					if (this.lblMagnification != null)
					{
						this.lblMagnification.Enabled = false;
					}
				}
				else
				{
					Form activeMdiChild = base.ActiveMdiChild;
					if (activeMdiChild is RDTViewForm && (activeMdiChild.WindowState == FormWindowState.Normal || activeMdiChild.WindowState == FormWindowState.Maximized))
					{
						this.cmbBoxMagnification.Enabled = true;
						this.lblMagnification.Enabled = true;
						this.toolBarBtnFit.Enabled = true;
					}
					else
					{
						this.cmbBoxMagnification.Enabled = false;
						this.lblMagnification.Enabled = false;
						this.toolBarBtnFit.Enabled = false;
					}
				}
			}
			catch (NullReferenceException ex)
			{
				Console.WriteLine("MainScreenForm : controlComboBoxMagnification : " + ex.Message);
			}
			catch (Exception ex2)
			{
				ExceptionLogWrite(ex2);
				Console.WriteLine("MainScreenForm : controlComboBoxMagnification : " + ex2.Message);
			}
		}

		/// <summary>
		/// Skips applying the magnification while a Fit click is in progress, and resets isFitClick
		/// after every event so that the next user selection is applied.
		/// </summary>
		private void cmbBoxMagnification_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Logger.writeLogOperate("表示倍率コンボボックス IndexChanged");
				if (!this.isFitClick)
				{
					this.setMagnification();
				}
				this.isFitClick = false;
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : cmbBoxMagnification_SelectedIndexChanged : " + ex.Message);
			}
		}

		/// <summary>
		/// Lets through only digits, Enter and Backspace, so a '%' cannot be typed; AppendPercent
		/// adds it back.
		/// </summary>
		private void cmbBoxMagnification_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\r' && e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : cmbBoxMagnification_KeyPress : " + ex.Message);
			}
		}

		/// <summary>
		/// strBeforeValue is captured on the first key after an Enter, so it holds the last
		/// confirmed value. On Enter, a value outside 25 to 200 restores it. For example, "300" or
		/// an empty box (0) is reverted, while "150" is kept. Unparsable text counts as 100 and is
		/// kept.
		/// </summary>
		private void cmbBoxMagnification_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (this.isPressedEnter)
				{
					this.strBeforeValue = this.cmbBoxMagnification.Text;
					this.isPressedEnter = false;
				}
				if (e.KeyCode == Keys.Return)
				{
					int num = 0;
					if (this.cmbBoxMagnification.Text != "")
					{
						num = this.RemovePercent(this.cmbBoxMagnification.Text);
					}
					if (num < 25 || num > 200)
					{
						this.cmbBoxMagnification.Text = this.strBeforeValue;
					}
					this.isPressedEnter = true;
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : cmbBoxMagnification_KeyDown : " + ex.Message);
			}
		}

		/// <summary>
		/// Applying on KeyUp lets KeyDown revert an out-of-range value first, so only a checked
		/// value reaches setMagnification.
		/// </summary>
		private void cmbBoxMagnification_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					this.setMagnification();
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : cmbBoxMagnification_KeyUp : " + ex.Message);
			}
		}

		/// <summary>
		/// Leaving the box right after Enter only clears the flag. Leaving it any other way
		/// discards the typing and shows the active RDT view's actual percentage instead.
		/// </summary>
		private void cmbBoxMagnification_LostFocus(object sender, EventArgs e)
		{
			try
			{
				if (base.ActiveMdiChild is RDTViewForm)
				{
					if (this.isPressedEnter)
					{
						this.isPressedEnter = false;
					}
					else
					{
						RDTViewForm rDTViewForm = (RDTViewForm)base.ActiveMdiChild;
						string val = rDTViewForm.getViewParcent(rDTViewForm.getPictureBoxSize()).ToString();
						this.cmbBoxMagnification.Text = this.AppendPercent(val);
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : cmbBoxMagnification_LostFocus : " + ex.Message);
			}
		}

		/// <summary>
		/// Parses the combo text and passes the value to the active RDT view's transformScreen. For
		/// example, "150%" gives 150, and unparsable text gives 100. The enabled state of the combo
		/// box is re-evaluated even when the active child is not an RDT view.
		/// </summary>
		public void setMagnification()
		{
			try
			{
				Form activeMdiChild = base.ActiveMdiChild;
				int intMagnification = this.RemovePercent(this.cmbBoxMagnification.Text);
				if (activeMdiChild is RDTViewForm && activeMdiChild != null)
				{
					RDTViewForm rdtViewForm = activeMdiChild as RDTViewForm;
					rdtViewForm.transformScreen(intMagnification, true);
				}
				this.controlComboBoxMagnification();
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : setMagnification : " + ex.Message);
			}
		}

		private string AppendPercent(int val)
		{
			string result = this.AppendPercent(val.ToString());
			return result;
		}

		/// <summary>
		/// Adds "%" only when it is absent: "80" becomes "80%", and "80%" is unchanged.
		/// </summary>
		private string AppendPercent(string val)
		{
			string result;
			if (val.Contains("%"))
			{
				result = val;
			}
			else
			{
				result = val + "%";
			}
			return result;
		}

		/// <summary>
		/// Removes every "%" in the string, not only a trailing one.
		/// </summary>
		private string RemovePercentStr(string val)
		{
			string result;
			if (!val.Contains("%"))
			{
				result = val;
			}
			else
			{
				string text = val.Replace("%", string.Empty);
				result = text;
			}
			return result;
		}

		/// <summary>
		/// Returns the number once "%" is removed, or 100 if it does not parse. For example, "75%"
		/// gives 75, "12%3" gives 123, and "abc" gives 100.
		/// </summary>
		private int RemovePercent(string val)
		{
			string text = this.RemovePercentStr(val);
			int result = 0;
			int result2;
			if (int.TryParse(text, out result))
			{
				result2 = result;
			}
			else
			{
				result2 = 100;
			}
			return result2;
		}

		/// <summary>
		/// Pauses the ControllerManager interval while the active view's screen is updated, then
		/// restarts it after the refresh. If the controller's serial state is STOPPING after the
		/// update, the disconnect is reported using the status returned by updateScreen.
		/// </summary>
		private void toolBarBtnUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				Logger.writeLogOrDebug(">>>>>>>>>>>> 更新ボタンクリック <<<<<<<<<<<<<");
				Form activeMdiChild = base.ActiveMdiChild;
				if (activeMdiChild != null)
				{
					if (activeMdiChild is RDTViewForm)
					{
						RDTViewForm rDTViewForm = activeMdiChild as RDTViewForm;
						int controllerListNo = this.getControllerListNo(rDTViewForm.Tag.ToString());
						ControllerManager.getInstance().stopInterval();
						Keyence.Ve.Interop.VapiStatus error = this._controllerManager.updateScreen(controllerListNo);
						if (this._controllerManager.getController(controllerListNo).getRdt().getSerialState() == Settings.Default.RDT_STATE_STOPPING)
						{
							this._controllerManager.NotifyDisconnectController(this._controllerManager.getController(controllerListNo).getRdt().getSystemId(), error);
						}
						this.setSystemViewNodeIcon();
						this.setRemoteDesktopTitle();
						this.changeEnabled();
						this.setLoggingViewTitle();
						ControllerManager.getInstance().restartInterval();
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : toolBarBtnUpdate_Click : " + ex.Message);
			}
		}

		/// <summary>
		/// isFitClick is set around setRDTFit so that any SelectedIndexChanged raised during
		/// fitting skips setMagnification, and cleared afterwards so that later selections apply.
		/// </summary>
		private void toolBarBtnFit_Click(object sender, EventArgs e)
		{
			try
			{
				Logger.writeLogOrDebug(">>>>>>>>>>>> Fitボタンクリック <<<<<<<<<<<<<<");
				this.isFitClick = true;
				this.setRDTFit();
				this.isFitClick = false;
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : toolBarBtnFit_Click : " + ex.Message);
			}
		}

		private void setRDTFit()
		{
			try
			{
				Form activeMdiChild = base.ActiveMdiChild;
				if (activeMdiChild != null)
				{
					if (activeMdiChild is RDTViewForm)
					{
						RDTViewForm rdtViewForm = activeMdiChild as RDTViewForm;
						rdtViewForm.fitPicture(rdtViewForm);
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : setRDTFit : " + ex.Message);
			}
		}

		/// <summary>
		/// Forwards the click to the active RDT view's own capture handler. For any other active
		/// child the cast throws and the exception is caught and logged.
		/// </summary>
		private void toolBarBtnCapture_Click(object sender, EventArgs e)
		{
			try
			{
				RDTViewForm rDTViewForm = (RDTViewForm)base.ActiveMdiChild;
				if (rDTViewForm != null)
				{
					rDTViewForm.contextMenuCapture_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : createCapture_Click : " + ex.Message);
			}
		}

		/// <summary>
		/// Lets a view report its current magnification without re-applying it. The handler is
		/// detached while the text is written, so the change does not call setMagnification back on
		/// the view.
		/// </summary>
		public void setMagnification(int intMagnification)
		{
			try
			{
				this.cmbBoxMagnification.SelectedIndexChanged -= this.cmbBoxMagnification_SelectedIndexChanged;
				this.cmbBoxMagnification.Text = this.AppendPercent(intMagnification.ToString());
				this.cmbBoxMagnification.SelectedIndexChanged += this.cmbBoxMagnification_SelectedIndexChanged;
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : setMagnification : " + ex.Message);
			}
		}

		/// <summary>
		/// Fits every open RDT view, but only when the settings file has RDT size follow enabled;
		/// otherwise nothing changes.
		/// </summary>
		private void setAllRDTFit()
		{
			try
			{
				if (this._vrSettingFile.getRdtSizeFollow())
				{
					if (this.MdiChildren != null && this.MdiChildren.Length > 0)
					{
						for (int i = 0; i < this.MdiChildren.Length; i++)
						{
							Form form = this.MdiChildren.GetValue(i) as Form;
							if (form is RDTViewForm)
							{
								RDTViewForm rdtViewForm = form as RDTViewForm;
								rdtViewForm.fitPicture(rdtViewForm);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogWrite(ex);
				Console.WriteLine("MainScreenForm : setAllRDTFit : " + ex.Message);
			}
		}
	}
}
