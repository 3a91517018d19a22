/*
 * Sets the localized captions, tooltips and font of the main form's menus, drop-down items, labels
 * and toolbar buttons from Resources, and declares small helper types used by the form. Texts
 * whose resource key ends in _NO_SERIES are passed through Program.GetDefs().ReplaceSeriesName
 * before display. Logging-related captions switch to the _WI resource variants whenever
 * IsLoggingTitleChange returns true. After the texts are set, one Font is parsed from a resource
 * string and assigned to a fixed list of controls and tool strip items. InitText dereferences
 * every control field, so it can only run once those controls have been created.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    /// --------------------------------------------------------------------
    /// <summary>
    ///     メイン画面クラス
    /// </summary>
    /// --------------------------------------------------------------------
    public partial class MainScreenForm : Form
    {
        // マジックナンバーの定義
        private enum GetWindow_Cmd : int
        {
            /// <summary>
            /// The values are written out explicitly so that casting a member to int gives exactly
            /// the GW_ command codes used by the Win32 GetWindow function.
            /// </summary>
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        };

        // 接続情報クラス
        private class ConnectInfo
        {
            /// <summary>
            /// The address is kept as a plain string with no parsing or validation, so an empty or
            /// malformed value is stored as given.
            /// </summary>
            public string IPAddress { get; set; }
            /// <summary>
            /// Flag carried with the address. Both are auto-properties, so a new instance starts
            /// with a null address and false.
            /// </summary>
            public bool isLog { get; set; }
        }

        /// <summary>
        /// A signature with no parameters and no return value, so any void, argument-less method of
        /// the form can be wrapped in it.
        /// </summary>
        private delegate void SetToolBarBtn();
        // コントロール内文言設定
        private void InitText()
        {
            // メイン画面のテキスト
            string mainScreenText = Resources.MAIN_SCREEN_FORM_TEXT_NO_SERIES;
            // The title resource goes through ReplaceSeriesName, so the window title depends on
            // the defs object returned by Program.GetDefs as well as on the resource text.
            this.Text = Program.GetDefs().ReplaceSeriesName(mainScreenText);
            // コンテキストメニューの表示文言
            this.contextMenuAsynchronous.Text = Resources.MAIN_SCREEN_FORM_contextMenuAsynchronous_TEXT;
            // Each caption is a direct copy of a resource string, so changing the display language
            // only needs the resource files, not this code.
            this.contextMenuCapture.Text = Resources.MAIN_SCREEN_FORM_contextMenuCapture_TEXT;
            this.contextMenuContinuation.Text = Resources.MAIN_SCREEN_FORM_contextMenuContinuation_TEXT;
            this.contextMenuManualUpdate.Text = Resources.MAIN_SCREEN_FORM_contextMenuManualUpdate_TEXT;
            this.contextMenuUpdate.Text = Resources.MAIN_SCREEN_FORM_contextMenuUpdate_TEXT;
            // ドロップダウンリストの表示文言
            this.ddItemConsoleLock.Text = Resources.MAIN_SCREEN_FORM_ddItemConsoleLock_TEXT;
            this.ddItemFileExit.Text = Resources.MAIN_SCREEN_FORM_ddItemFileExit_TEXT;
            this.ddItemFileNew.Text = Resources.MAIN_SCREEN_FORM_ddItemFileNew_TEXT;
            this.ddItemFileOpen.Text = Resources.MAIN_SCREEN_FORM_ddItemFileOpen_TEXT;
            this.ddItemFileSave.Text = Resources.MAIN_SCREEN_FORM_ddItemFileSave_TEXT;
            this.ddItemFileSaveAs.Text = Resources.MAIN_SCREEN_FORM_ddItemFileSaveAs_TEXT;
            this.ddItemHelpHelp.Text = Resources.MAIN_SCREEN_FORM_ddItemHelpHelp_TEXT;
            string helpString = Resources.MAIN_SCREEN_FORM_ddItemHelpVersion_TEXT_NO_SERIES;
            // The version menu item gets the same series-name substitution as the window title;
            // the other help item is used as is.
            this.ddItemHelpVersion.Text = Program.GetDefs().ReplaceSeriesName(helpString);
            this.ddItemLoggingConnect.Text = Resources.MAIN_SCREEN_FORM_ddItemLoggingConnect_TEXT;
            this.ddItemLoggingDisconnect.Text = Resources.MAIN_SCREEN_FORM_ddItemLoggingDisconnect_TEXT;
            // IsLoggingTitleChange is called again for the drop-down items, the menu bar and the
            // toolbar tooltips. The three groups only stay consistent if it returns the same value
            // on each call.
            if (Program.GetDefs().IsLoggingTitleChange())
            {
                // The _WI variants replace both the start and stop captions in the drop-down list
                // when the flag is true.
                this.ddItemLoggingStart.Text = Resources.MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT_WI;
                this.ddItemLoggingStop.Text = Resources.MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT_WI;
            }
            else
            {
                // With the flag false, the plain resources are used for the same two items, so
                // each item always receives exactly one of the two texts.
                this.ddItemLoggingStart.Text = Resources.MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT;
                this.ddItemLoggingStop.Text = Resources.MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT;
            }
            this.ddItemSettingAddCont.Text = Resources.MAIN_SCREEN_FORM_ddItemSettingAddCont_TEXT;
            this.ddItemToolsOpt.Text = Resources.MAIN_SCREEN_FORM_ddItemToolsOpt_TEXT;
            this.ddItemViewSys.Text = Resources.MAIN_SCREEN_FORM_ddItemViewSys_TEXT;
            this.ddItemWindowLayout1.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLayout1_TEXT;
            this.ddItemWindowLayout2.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLayout2_TEXT;
            this.ddItemWindowLayout3.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLayout3_TEXT;
            this.ddItemWindowLayout4.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLayout4_TEXT;
            this.ddItemWindowLayout5.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLayout5_TEXT;
            this.ddItemWindowLineup.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLineup_TEXT;
            this.ddItemWindowLineupCascade.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLineupCascade_TEXT;
            this.ddItemWindowLineupTile.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowLineupTile_TEXT;
            this.ddItemWindowViewChange.Text = Resources.MAIN_SCREEN_FORM_ddItemWindowViewChange_TEXT;
            this.ddItemTools3DViewer.Text = Resources.MAIN_SCREEN_FORM_ddItemTools3DViewer_TEXT;
            // ラベルに表示する文言
            this.lblMagnification.Text = Resources.MAIN_SCREEN_FORM_lblMagnification_TEXT;
            // The magnification label takes its tooltip from a separate resource rather than
            // reusing its caption.
            this.lblMagnification.ToolTipText = Resources.MAIN_SCREEN_FORM_lblMagnification_TOOL_TIP_TEXT;
            // メニューバーの表示文言
            this.menuItemEProperty.Text = Resources.MAIN_SCREEN_FORM_menuItemEProperty_TEXT;
            this.menuItemFile.Text = Resources.MAIN_SCREEN_FORM_menuItemFile_TEXT;
            this.menuItemHelp.Text = Resources.MAIN_SCREEN_FORM_menuItemHelp_TEXT;
            this.menuItemHistoryProperty.Text = Resources.MAIN_SCREEN_FORM_menuItemHistoryProperty_TEXT;
            if (Program.GetDefs().IsLoggingTitleChange())
            {
                // On the menu bar, the flag selects the text of the start, view and parent logging
                // items. The stop item is set outside this branch.
                this.menuItemLogStart.Text = Resources.MAIN_SCREEN_FORM_menuItemLogStart_TEXT_WI;
                this.menuItemLogView.Text = Resources.MAIN_SCREEN_FORM_menuItemLogView_TEXT_WI;
                this.menuItemLogging.Text = Resources.MAIN_SCREEN_FORM_menuItemLogging_TEXT_WI;
            }
            else
            {
                this.menuItemLogStart.Text = Resources.MAIN_SCREEN_FORM_menuItemLogStart_TEXT;
                this.menuItemLogView.Text = Resources.MAIN_SCREEN_FORM_menuItemLogView_TEXT;
                this.menuItemLogging.Text = Resources.MAIN_SCREEN_FORM_menuItemLogging_TEXT;
            }
            // menuItemLogStop has only one resource, so its caption is the same whichever logging
            // wording is active. The toolbar stop button is different, because its tooltip does
            // follow the flag.
            this.menuItemLogStop.Text = Resources.MAIN_SCREEN_FORM_menuItemLogStop_TEXT;
            this.menuItemPProperty.Text = Resources.MAIN_SCREEN_FORM_menuItemPProperty_TEXT;
            this.menuItemProperty.Text = Resources.MAIN_SCREEN_FORM_menuItemProperty_TEXT;
            this.menuItemRDT.Text = Resources.MAIN_SCREEN_FORM_menuItemRDT_TEXT;
            this.menuItemSetting.Text = Resources.MAIN_SCREEN_FORM_menuItemSetting_TEXT;
            this.menuItemTools.Text = Resources.MAIN_SCREEN_FORM_menuItemTools_TEXT;
            this.menuItemView.Text = Resources.MAIN_SCREEN_FORM_menuItemView_TEXT;
            this.menuItemWindow.Text = Resources.MAIN_SCREEN_FORM_menuItemWindow_TEXT;
            // ツールチップの表示文言
            this.toolBarBtnAddCont.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnAddCont_TOOL_TIP_TEXT;
            this.toolBarBtnCapture.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnCapture_TOOL_TIP_TEXT;
            this.toolBarBtnConnect.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnConnect_TOOL_TIP_TEXT;
            this.toolBarBtnDisconnect.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnDisconnect_TOOL_TIP_TEXT;
            this.toolBarBtnFit.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnFit_TOOL_TIP_TEXT;
            // Each layout button uses one resource for both its visible text and its tooltip, so
            // the two always match.
            this.toolBarBtnLayout1.Text = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout1_TEXT;
            this.toolBarBtnLayout1.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout1_TEXT;
            this.toolBarBtnLayout2.Text = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout2_TEXT;
            this.toolBarBtnLayout2.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout2_TEXT;
            this.toolBarBtnLayout3.Text = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout3_TEXT;
            this.toolBarBtnLayout3.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout3_TEXT;
            this.toolBarBtnLayout4.Text = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout4_TEXT;
            this.toolBarBtnLayout4.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout4_TEXT;
            this.toolBarBtnLayout5.Text = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout5_TEXT;
            this.toolBarBtnLayout5.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnLayout5_TEXT;
            // The options button gets only a tooltip. Its Text is not set here.
            this.toolBarBtnOpt.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnOpt_TOOL_TIP_TEXT;
            if (Program.GetDefs().IsLoggingTitleChange())
            {
                this.toolBarBtnStartLogging.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT_WI;
                this.toolBarBtnStopLogging.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT_WI;
            }
            else
            {
                this.toolBarBtnStartLogging.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT;
                this.toolBarBtnStopLogging.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT;
            }
            this.toolBarBtnUpdate.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarBtnUpdate_TOOL_TIP_TEXT;
            // This is the last text assignment. From here on only fonts are changed.
            this.toolBarButtonStart3DViewer.ToolTipText = Resources.MAIN_SCREEN_FORM_toolBarButtonStart3DViewer_TOOL_TIP_TEXT;

            // リソースで指定されたフォントを各コントロールに設定する。
            List<IComponent> components = new List<IComponent>();
            // The list is typed as IComponent because it mixes Controls such as the form, the
            // combo box and the tool strips with ToolStripItems such as menu items and buttons,
            // and these share no narrower base type. Only components added here receive the
            // resource font explicitly.
            components.Add(this);
            components.Add(this.cmbBoxMagnification);
            components.Add(this.contextMenuController);
            components.Add(this.contextMenuEUnit);
            components.Add(this.contextMenuHistory);
            components.Add(this.contextMenuPUnit);
            components.Add(this.contextMenuRDT);
            components.Add(this.lblMagnification);
            components.Add(this.menuItemFile);
            components.Add(this.menuItemHelp);
            components.Add(this.menuItemLogging);
            components.Add(this.menuItemSetting);
            components.Add(this.menuItemTools);
            components.Add(this.menuItemView);
            components.Add(this.menuItemWindow);
            components.Add(this.menuStrip);
            components.Add(this.systemView);
            components.Add(this.toolBarBtnAddCont);
            components.Add(this.toolBarBtnCapture);
            components.Add(this.toolBarBtnConnect);
            components.Add(this.toolBarBtnConsoleView);
            components.Add(this.toolBarBtnDisconnect);
            components.Add(this.toolBarBtnFit);
            components.Add(this.toolBarBtnLayout1);
            components.Add(this.toolBarBtnLayout2);
            components.Add(this.toolBarBtnLayout3);
            components.Add(this.toolBarBtnLayout4);
            components.Add(this.toolBarBtnLayout5);
            components.Add(this.toolBarBtnOpt);
            components.Add(this.toolBarBtnStartLogging);
            components.Add(this.toolBarBtnStopLogging);
            components.Add(this.toolBarBtnUpdate);
            components.Add(this.toolBarButtonStart3DViewer);
            components.Add(this.toolStrip1);
            // The resource holds a font description in the text format accepted by the Font type
            // converter, for example a string such as "Arial, 9pt" giving family and size.
            string fontInfo = Resources.MAIN_SCREEN_FONT;
            TypeConverter tc = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
            // Only one Font object is created, and the same instance is assigned to every
            // component in the list. If the converter returns something that is not a Font, the as
            // cast yields null and null is what gets assigned.
            Font font = tc.ConvertFromString(fontInfo) as System.Drawing.Font;
            foreach (var component in components)
            {
                // ToolStripItem and Control are separate class hierarchies, so each entry matches
                // at most one branch. An entry that matches neither is skipped without error.
                if (component is System.Windows.Forms.ToolStripItem)
                {
                    (component as System.Windows.Forms.ToolStripItem).Font = font;
                }
                else if (component is System.Windows.Forms.Control)
                {
                    (component as System.Windows.Forms.Control).Font = font;
                }
            }
            // 表示倍率のテキスト選択を解除する
            this.cmbBoxMagnification.Select(0, 0);
       }
    }
}
