namespace VisionRemocon.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VisionRemocon.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CONS_CONTEXT_LOCK {
            get {
                return ResourceManager.GetString("CONS_CONTEXT_LOCK", resourceCulture);
            }
        }
        
        internal static string CONS_CONTEXT_UNLOCK {
            get {
                return ResourceManager.GetString("CONS_CONTEXT_UNLOCK", resourceCulture);
            }
        }
        
        internal static string CONTEXT_CONS_VIEW {
            get {
                return ResourceManager.GetString("CONTEXT_CONS_VIEW", resourceCulture);
            }
        }
        
        internal static string CONTEXT_RDT_CAPTURE {
            get {
                return ResourceManager.GetString("CONTEXT_RDT_CAPTURE", resourceCulture);
            }
        }
        
        internal static string ENT {
            get {
                return ResourceManager.GetString("ENT", resourceCulture);
            }
        }
        
        internal static string ERR_MSG_ONLINE_HELP {
            get {
                return ResourceManager.GetString("ERR_MSG_ONLINE_HELP", resourceCulture);
            }
        }
        
        internal static string ESC {
            get {
                return ResourceManager.GetString("ESC", resourceCulture);
            }
        }
        
        internal static string ETHERNET {
            get {
                return ResourceManager.GetString("ETHERNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_CONS_CONTEXT_LOCK {
            get {
                object obj = ResourceManager.GetObject("FONT_CONS_CONTEXT_LOCK", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_CONS_CONTEXT_UNLOCK {
            get {
                object obj = ResourceManager.GetObject("FONT_CONS_CONTEXT_UNLOCK", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_CONTEXT_CONS_VIEW {
            get {
                object obj = ResourceManager.GetObject("FONT_CONTEXT_CONS_VIEW", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_CONTEXT_RDT_CAPTURE {
            get {
                object obj = ResourceManager.GetObject("FONT_CONTEXT_RDT_CAPTURE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_ENT {
            get {
                object obj = ResourceManager.GetObject("FONT_ENT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_ERR_MSG_ONLINE_HELP {
            get {
                object obj = ResourceManager.GetObject("FONT_ERR_MSG_ONLINE_HELP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_ESC {
            get {
                object obj = ResourceManager.GetObject("FONT_ESC", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_ETHERNET {
            get {
                object obj = ResourceManager.GetObject("FONT_ETHERNET", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_1 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_1", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_10 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_10", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_11 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_11", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_12 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_12", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_2 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_2", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_3 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_3", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_4 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_4", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_5 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_5", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_6 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_6", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_7 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_7", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_8 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_8", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_JOIPAD_CMBBOX_9 {
            get {
                object obj = ResourceManager.GetObject("FONT_JOIPAD_CMBBOX_9", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_KEYASSGIN_ARROWCOMB_DOWN {
            get {
                object obj = ResourceManager.GetObject("FONT_KEYASSGIN_ARROWCOMB_DOWN", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_KEYASSGIN_ARROWCOMB_LEFT {
            get {
                object obj = ResourceManager.GetObject("FONT_KEYASSGIN_ARROWCOMB_LEFT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_KEYASSGIN_ARROWCOMB_RIGHT {
            get {
                object obj = ResourceManager.GetObject("FONT_KEYASSGIN_ARROWCOMB_RIGHT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_KEYASSGIN_ARROWCOMB_UP {
            get {
                object obj = ResourceManager.GetObject("FONT_KEYASSGIN_ARROWCOMB_UP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_LOG_COLUMN_ITEM {
            get {
                object obj = ResourceManager.GetObject("FONT_LOG_COLUMN_ITEM", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_LOG_COLUMN_VALUE {
            get {
                object obj = ResourceManager.GetObject("FONT_LOG_COLUMN_VALUE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FONT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FONT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_contextMenuAsynchronous_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_contextMenuAsynchronous_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_contextMenuCapture_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_contextMenuCapture_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_contextMenuContinuation_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_contextMenuContinuation_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_contextMenuManualUpdate_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_contextMenuManualUpdate_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_contextMenuUpdate_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_contextMenuUpdate_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemConsoleLock_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemConsoleLock_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemFileExit_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemFileExit_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemFileNew_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemFileNew_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemFileOpen_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemFileOpen_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemFileSave_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemFileSave_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemFileSaveAs_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemFileSaveAs_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemHelpHelp_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemHelpHelp_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemHelpVersion_TEXT_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemHelpVersion_TEXT_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemLoggingConnect_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemLoggingConnect_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemLoggingDisconnect_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemLoggingDisconnect_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemSettingAddCont_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemSettingAddCont_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemTools3DViewer_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemTools3DViewer_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemToolsOpt_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemToolsOpt_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemViewSys_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemViewSys_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLayout1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLayout1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLayout2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLayout2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLayout3_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLayout3_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLayout4_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLayout4_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLayout5_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLayout5_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLineup_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLineup_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLineupCascade_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLineupCascade_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowLineupTile_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowLineupTile_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_ddItemWindowViewChange_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_ddItemWindowViewChange_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_lblMagnification_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_lblMagnification_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_lblMagnification_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_lblMagnification_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemEProperty_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemEProperty_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemFile_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemFile_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemHelp_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemHelp_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemHistoryProperty_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemHistoryProperty_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogging_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogging_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogging_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogging_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogStart_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogStart_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogStart_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogStart_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogStop_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogStop_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogView_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogView_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemLogView_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemLogView_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemPProperty_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemPProperty_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemProperty_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemProperty_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemRDT_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemRDT_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemSetting_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemSetting_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemTools_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemTools_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemView_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemView_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_menuItemWindow_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_menuItemWindow_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_TEXT_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_TEXT_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnAddCont_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnAddCont_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnCapture_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnCapture_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnConnect_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnConnect_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnDisconnect_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnDisconnect_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnFit_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnFit_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnLayout1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnLayout1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnLayout2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnLayout2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnLayout3_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnLayout3_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnLayout4_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnLayout4_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnLayout5_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnLayout5_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnOpt_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnOpt_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarBtnUpdate_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarBtnUpdate_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MAIN_SCREEN_FORM_toolBarButtonStart3DViewer_TOOL_TIP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_MAIN_SCREEN_FORM_toolBarButtonStart3DViewer_TOOL_TIP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_ASYNCHRONOUS {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_ASYNCHRONOUS", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_CAPTURE {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_CAPTURE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_CONS_LOCK {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_CONS_LOCK", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_CONS_UNLOCK {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_CONS_UNLOCK", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_LOG {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_LOG", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_LOG_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_LOG_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_MANUAL {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_MANUAL", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_PROP {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_PROP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_RDT {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_RDT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_SYNCHRONIZATION {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_SYNCHRONIZATION", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_VIEW_UPDATE {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_VIEW_UPDATE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_WINDOW_LOG {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_WINDOW_LOG", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MENU_WINDOW_RDT {
            get {
                object obj = ResourceManager.GetObject("FONT_MENU_WINDOW_RDT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_CONSOLE {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_CONSOLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_FILE_DOWNLOAD {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_FILE_DOWNLOAD", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_GET_FILELIST {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_GET_FILELIST", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_IMAGE {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_IMAGE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_IMAGE_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_IMAGE_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_RDT {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_RDT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_RESULT {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_RESULT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_COMMON_101_RESULT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_COMMON_101_RESULT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONSOLE_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONSOLE_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONSOLE_102 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONSOLE_102", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_101_USB {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_101_USB", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_102 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_102", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_103 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_103", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_104 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_104", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_105 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_105", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_106 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_106", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_107 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_107", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_108 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_108", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_CONTROLLER_109 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_CONTROLLER_109", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_DISCONNECT_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_DISCONNECT_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_DISCONNECT_LOGGING_STOP_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_DISCONNECT_LOGGING_STOP_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LANGUAGE_ENUS {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LANGUAGE_ENUS", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LANGUAGE_JAJP {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LANGUAGE_JAJP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LANGUAGE_KOKR {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LANGUAGE_KOKR", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LANGUAGE_THTH {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LANGUAGE_THTH", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LANGUAGE_ZHCHS {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LANGUAGE_ZHCHS", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LANGUAGE_ZHCHT {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LANGUAGE_ZHCHT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_101_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_101_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_105 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_105", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_106 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_106", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_107_IMAGE {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_107_IMAGE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_107_IMAGE_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_107_IMAGE_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_107_RESULT {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_107_RESULT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_107_RESULT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_107_RESULT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_108_IMAGE {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_108_IMAGE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_108_IMAGE_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_108_IMAGE_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_108_RESULT {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_108_RESULT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_108_RESULT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_108_RESULT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_109 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_109", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_LOGGING_STOP_ERROR_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_LOGGING_STOP_ERROR_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_103 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_103", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_104 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_104", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_105 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_105", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_106 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_106", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_107 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_107", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_108 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_108", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_109_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_109_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_110 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_110", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_111 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_111", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_112 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_112", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_113 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_113", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MAIN_114 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MAIN_114", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_MESSAGE_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_MESSAGE_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_102 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_102", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_103 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_103", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_104 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_104", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_106 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_106", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_107 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_107", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_RDT_108 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_RDT_108", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_102 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_102", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_103 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_103", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_104 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_104", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_105 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_105", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_106 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_106", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_107 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_107", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_107_DOWNLOAD {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_107_DOWNLOAD", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_108 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_108", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_109 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_109", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_111 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_111", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_112 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_112", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_115 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_115", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_REMOTE_FILE_116 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_REMOTE_FILE_116", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_SETTING_OPTION_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_SETTING_OPTION_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_SETTING_OPTION_102 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_SETTING_OPTION_102", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_SETTING_OPTION_103 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_SETTING_OPTION_103", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_SETTING_OPTION_104 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_SETTING_OPTION_104", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_SETTINGCONS_101 {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_SETTINGCONS_101", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_TITLE_CONFIRM_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_TITLE_CONFIRM_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_TITLE_ERR_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_TITLE_ERR_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_TITLE_INFO_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_TITLE_INFO_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_TITLE_WARNING_NO_SERIES {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_TITLE_WARNING_NO_SERIES", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_MSG_UNKNOWN_ERR {
            get {
                object obj = ResourceManager.GetObject("FONT_MSG_UNKNOWN_ERR", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM_AST {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM_AST", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM_DOT {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM_DOT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM_HIFUN {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM_HIFUN", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM_PLUS {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM_PLUS", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM_SLASH {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM_SLASH", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM0 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM0", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM1 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM1", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM2 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM2", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM3 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM3", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM4 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM4", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM5 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM5", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM6 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM6", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM7 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM7", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM8 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM8", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUM9 {
            get {
                object obj = ResourceManager.GetObject("FONT_NUM9", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_NUMENT {
            get {
                object obj = ResourceManager.GetObject("FONT_NUMENT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_ONLINE_HELP_URL {
            get {
                object obj = ResourceManager.GetObject("FONT_ONLINE_HELP_URL", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SAVEFILEDLG_FILTER_BMP {
            get {
                object obj = ResourceManager.GetObject("FONT_SAVEFILEDLG_FILTER_BMP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SAVEFILEDLG_FILTER_XGN {
            get {
                object obj = ResourceManager.GetObject("FONT_SAVEFILEDLG_FILTER_XGN", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SAVEFILEDLG_LABEL_READONLY {
            get {
                object obj = ResourceManager.GetObject("FONT_SAVEFILEDLG_LABEL_READONLY", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SAVEFILEDLG_LABEL_SAMEFILE {
            get {
                object obj = ResourceManager.GetObject("FONT_SAVEFILEDLG_LABEL_SAMEFILE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SYSTEMVIEW_NODE_NAME_HISTORY {
            get {
                object obj = ResourceManager.GetObject("FONT_SYSTEMVIEW_NODE_NAME_HISTORY", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SYSTEMVIEW_NODE_NAME_LOG {
            get {
                object obj = ResourceManager.GetObject("FONT_SYSTEMVIEW_NODE_NAME_LOG", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SYSTEMVIEW_NODE_NAME_LOG_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_SYSTEMVIEW_NODE_NAME_LOG_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SYSTEMVIEW_NODE_NAME_RDT {
            get {
                object obj = ResourceManager.GetObject("FONT_SYSTEMVIEW_NODE_NAME_RDT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_SYSTEMVIEW_NODE_NAME_RESULT {
            get {
                object obj = ResourceManager.GetObject("FONT_SYSTEMVIEW_NODE_NAME_RESULT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VERSION_EXPLANATION {
            get {
                object obj = ResourceManager.GetObject("FONT_VERSION_EXPLANATION", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_APPLY_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_APPLY_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_CANCEL_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_CANCEL_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_RADIO_BUTTON_IP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_RADIO_BUTTON_IP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_RADIO_BUTTON_SELECT_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_RADIO_BUTTON_SELECT_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_RADIO_BUTTON_USB_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_RADIO_BUTTON_USB_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_SEARCH_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_SEARCH_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_ADD_CONTROLLER_TITLE {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_ADD_CONTROLLER_TITLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_CONTROLLER_PROPERTY_BTN_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_CONTROLLER_PROPERTY_BTN_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_CONTROLLER_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_CONTROLLER_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_CONTROLLER_PROPERTY_LABEL1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_CONTROLLER_PROPERTY_LABEL1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_CONTROLLER_PROPERTY_LABEL2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_CONTROLLER_PROPERTY_LABEL2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_CONTROLLER_PROPERTY_TITLE {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_CONTROLLER_PROPERTY_TITLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_HISTORY_LOGGING_PROPERTY_BTN_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_HISTORY_LOGGING_PROPERTY_BTN_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_HISTORY_LOGGING_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_HISTORY_LOGGING_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_HISTORY_LOGGING_PROPERTY_LABEL1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_HISTORY_LOGGING_PROPERTY_LABEL1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_HISTORY_LOGGING_PROPERTY_TITLE {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_HISTORY_LOGGING_PROPERTY_TITLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_IMAGE_OUTPUT_PROPERTY_BTN_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_IMAGE_OUTPUT_PROPERTY_BTN_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_IMAGE_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_IMAGE_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_IMAGE_OUTPUT_PROPERTY_LABEL1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_IMAGE_OUTPUT_PROPERTY_LABEL1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_IMAGE_OUTPUT_PROPERTY_LABEL2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_IMAGE_OUTPUT_PROPERTY_LABEL2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_IMAGE_OUTPUT_PROPERTY_LABEL4_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_IMAGE_OUTPUT_PROPERTY_LABEL4_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_PROGRESS_TITLE {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_PROGRESS_TITLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RDT_VIEW_MENU_ASYNCHRONOUS_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RDT_VIEW_MENU_ASYNCHRONOUS_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RDT_VIEW_MENU_CAPTURE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RDT_VIEW_MENU_CAPTURE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RDT_VIEW_MENU_CONTINUATION_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RDT_VIEW_MENU_CONTINUATION_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RDT_VIEW_MENU_MANUAL_UPDATE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RDT_VIEW_MENU_MANUAL_UPDATE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RDT_VIEW_MENU_UPDATE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RDT_VIEW_MENU_UPDATE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RDT_VIEW_MENU_VIEW_RDT_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RDT_VIEW_MENU_VIEW_RDT_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RESULT_OUTPUT_PROPERTY_BTN_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RESULT_OUTPUT_PROPERTY_BTN_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RESULT_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RESULT_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SEARCH_CONTROLLER_BTN_STOP_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SEARCH_CONTROLLER_BTN_STOP_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SEARCH_CONTROLLER_LABEL_DETECT_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SEARCH_CONTROLLER_LABEL_DETECT_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SEARCH_CONTROLLER_TITLE {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SEARCH_CONTROLLER_TITLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_BTN_APPLY_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_BTN_APPLY_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_BTN_CANCEL_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_BTN_CANCEL_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_BTN_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_BTN_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_BTN_REFERENCE_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_BTN_REFERENCE_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_CHKBOX_AUTO_CONNECT_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_CHKBOX_AUTO_CONNECT_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_CHKBOX_FIT_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_CHKBOX_FIT_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_FOLDER_BROWSER_DIALOG_DESCRIPTION {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_FOLDER_BROWSER_DIALOG_DESCRIPTION", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_GROUPBOX1_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_GROUPBOX1_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_GROUPBOX2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_GROUPBOX2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_GROUPBOX3_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_GROUPBOX3_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_LABEL2_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_LABEL2_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_LBL_PRESERVE_DIR_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_LBL_PRESERVE_DIR_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_SETTING_OPTION_TITLE {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_SETTING_OPTION_TITLE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_VERSION_BETA_VERSION_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_VERSION_BETA_VERSION_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_VERSION_LBL_COPYRIGHT_EXPLANATION_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_VERSION_LBL_COPYRIGHT_EXPLANATION_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_VIEW_VERSION_OK_TEXT {
            get {
                object obj = ResourceManager.GetObject("FONT_VIEW_VERSION_OK_TEXT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_MSG_DETECT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_MSG_DETECT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_MSG_FILEDETECT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_MSG_FILEDETECT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_CONS {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_CONS", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_CONS_LOCK {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_CONS_LOCK", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_DETECT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_DETECT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_FILEDETECT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_FILEDETECT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_FILEDOWNLOAD {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_FILEDOWNLOAD", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_LOG {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_LOG", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_LOG_LOGGING {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_LOG_LOGGING", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_LOG_LOGGING_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_LOG_LOGGING_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_LOG_STOP {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_LOG_STOP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_LOG_WI {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_LOG_WI", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_MAIN_NEW {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_MAIN_NEW", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_PROP {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_PROP", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_PROP_HISTORY {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_PROP_HISTORY", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_PROP_IMAGE_OUTPUT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_PROP_IMAGE_OUTPUT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_PROP_RSLT_OUTPUT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_PROP_RSLT_OUTPUT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_RDT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_RDT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_RDT_ASYNCHRONOUS {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_RDT_ASYNCHRONOUS", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_RDT_DISCONNECT {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_RDT_DISCONNECT", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_RDT_LOCKED {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_RDT_LOCKED", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_RDT_MANUALUPDATE {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_RDT_MANUALUPDATE", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_RDT_SYNCHRONIZATION {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_RDT_SYNCHRONIZATION", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Font のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Font FONT_WINDOW_TITLE_VERSIONINFO {
            get {
                object obj = ResourceManager.GetObject("FONT_WINDOW_TITLE_VERSIONINFO", resourceCulture);
                return ((System.Drawing.Font)(obj));
            }
        }
        
        internal static string JOIPAD_CMBBOX_1 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_1", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_10 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_10", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_11 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_11", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_12 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_12", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_2 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_2", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_3 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_3", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_4 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_4", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_5 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_5", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_6 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_6", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_7 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_7", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_8 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_8", resourceCulture);
            }
        }
        
        internal static string JOIPAD_CMBBOX_9 {
            get {
                return ResourceManager.GetString("JOIPAD_CMBBOX_9", resourceCulture);
            }
        }
        
        internal static string KEYASSGIN_ARROWCOMB_DOWN {
            get {
                return ResourceManager.GetString("KEYASSGIN_ARROWCOMB_DOWN", resourceCulture);
            }
        }
        
        internal static string KEYASSGIN_ARROWCOMB_LEFT {
            get {
                return ResourceManager.GetString("KEYASSGIN_ARROWCOMB_LEFT", resourceCulture);
            }
        }
        
        internal static string KEYASSGIN_ARROWCOMB_RIGHT {
            get {
                return ResourceManager.GetString("KEYASSGIN_ARROWCOMB_RIGHT", resourceCulture);
            }
        }
        
        internal static string KEYASSGIN_ARROWCOMB_UP {
            get {
                return ResourceManager.GetString("KEYASSGIN_ARROWCOMB_UP", resourceCulture);
            }
        }
        
        internal static string LOG_COLUMN_ITEM {
            get {
                return ResourceManager.GetString("LOG_COLUMN_ITEM", resourceCulture);
            }
        }
        
        internal static string LOG_COLUMN_VALUE {
            get {
                return ResourceManager.GetString("LOG_COLUMN_VALUE", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FONT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FONT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_contextMenuAsynchronous_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_contextMenuAsynchronous_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_contextMenuCapture_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_contextMenuCapture_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_contextMenuContinuation_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_contextMenuContinuation_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_contextMenuManualUpdate_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_contextMenuManualUpdate_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_contextMenuUpdate_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_contextMenuUpdate_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemConsoleLock_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemConsoleLock_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemFileExit_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemFileExit_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemFileNew_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemFileNew_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemFileOpen_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemFileOpen_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemFileSave_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemFileSave_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemFileSaveAs_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemFileSaveAs_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemHelpHelp_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemHelpHelp_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemHelpVersion_TEXT_NO_SERIES {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemHelpVersion_TEXT_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemLoggingConnect_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemLoggingConnect_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemLoggingDisconnect_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemLoggingDisconnect_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemLoggingStart_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemLoggingStop_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemSettingAddCont_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemSettingAddCont_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemTools3DViewer_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemTools3DViewer_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemToolsOpt_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemToolsOpt_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemViewSys_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemViewSys_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLayout1_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLayout1_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLayout2_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLayout2_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLayout3_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLayout3_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLayout4_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLayout4_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLayout5_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLayout5_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLineup_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLineup_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLineupCascade_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLineupCascade_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowLineupTile_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowLineupTile_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_ddItemWindowViewChange_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_ddItemWindowViewChange_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_lblMagnification_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_lblMagnification_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_lblMagnification_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_lblMagnification_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemEProperty_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemEProperty_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemFile_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemFile_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemHelp_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemHelp_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemHistoryProperty_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemHistoryProperty_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogging_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogging_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogging_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogging_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogStart_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogStart_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogStart_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogStart_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogStop_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogStop_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogView_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogView_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemLogView_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemLogView_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemPProperty_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemPProperty_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemProperty_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemProperty_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemRDT_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemRDT_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemSetting_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemSetting_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemTools_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemTools_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemView_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemView_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_menuItemWindow_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_menuItemWindow_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_TEXT_NO_SERIES {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_TEXT_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnAddCont_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnAddCont_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnCapture_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnCapture_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnConnect_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnConnect_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnDisconnect_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnDisconnect_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnFit_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnFit_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnLayout1_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnLayout1_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnLayout2_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnLayout2_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnLayout3_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnLayout3_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnLayout4_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnLayout4_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnLayout5_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnLayout5_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnOpt_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnOpt_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnStartLogging_TOOL_TIP_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT_WI {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnStopLogging_TOOL_TIP_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarBtnUpdate_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarBtnUpdate_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MAIN_SCREEN_FORM_toolBarButtonStart3DViewer_TOOL_TIP_TEXT {
            get {
                return ResourceManager.GetString("MAIN_SCREEN_FORM_toolBarButtonStart3DViewer_TOOL_TIP_TEXT", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_ASYNCHRONOUS {
            get {
                return ResourceManager.GetString("MENU_VIEW_ASYNCHRONOUS", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_CAPTURE {
            get {
                return ResourceManager.GetString("MENU_VIEW_CAPTURE", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_CONS_LOCK {
            get {
                return ResourceManager.GetString("MENU_VIEW_CONS_LOCK", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_CONS_UNLOCK {
            get {
                return ResourceManager.GetString("MENU_VIEW_CONS_UNLOCK", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_LOG {
            get {
                return ResourceManager.GetString("MENU_VIEW_LOG", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_LOG_WI {
            get {
                return ResourceManager.GetString("MENU_VIEW_LOG_WI", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_MANUAL {
            get {
                return ResourceManager.GetString("MENU_VIEW_MANUAL", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_PROP {
            get {
                return ResourceManager.GetString("MENU_VIEW_PROP", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_RDT {
            get {
                return ResourceManager.GetString("MENU_VIEW_RDT", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("MENU_VIEW_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string MENU_VIEW_UPDATE {
            get {
                return ResourceManager.GetString("MENU_VIEW_UPDATE", resourceCulture);
            }
        }
        
        internal static string MENU_WINDOW_LOG {
            get {
                return ResourceManager.GetString("MENU_WINDOW_LOG", resourceCulture);
            }
        }
        
        internal static string MENU_WINDOW_RDT {
            get {
                return ResourceManager.GetString("MENU_WINDOW_RDT", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_CONSOLE {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_CONSOLE", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_FILE_DOWNLOAD {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_FILE_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_GET_FILELIST {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_GET_FILELIST", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_IMAGE {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_IMAGE", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_IMAGE_WI {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_IMAGE_WI", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_RDT {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_RDT", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_RESULT {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_RESULT", resourceCulture);
            }
        }
        
        internal static string MSG_COMMON_101_RESULT_WI {
            get {
                return ResourceManager.GetString("MSG_COMMON_101_RESULT_WI", resourceCulture);
            }
        }
        
        internal static string MSG_CONSOLE_101 {
            get {
                return ResourceManager.GetString("MSG_CONSOLE_101", resourceCulture);
            }
        }
        
        internal static string MSG_CONSOLE_102 {
            get {
                return ResourceManager.GetString("MSG_CONSOLE_102", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_101 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_101", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_101_USB {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_101_USB", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_102 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_102", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_103 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_103", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_104 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_104", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_105 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_105", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_106 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_106", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_107 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_107", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_108 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_108", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_109 {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_109", resourceCulture);
            }
        }
        
        internal static string MSG_DISCONNECT_101 {
            get {
                return ResourceManager.GetString("MSG_DISCONNECT_101", resourceCulture);
            }
        }
        
        internal static string MSG_DISCONNECT_LOGGING_STOP_WI {
            get {
                return ResourceManager.GetString("MSG_DISCONNECT_LOGGING_STOP_WI", resourceCulture);
            }
        }
        
        internal static string MSG_LANGUAGE_ENUS {
            get {
                return ResourceManager.GetString("MSG_LANGUAGE_ENUS", resourceCulture);
            }
        }
        
        internal static string MSG_LANGUAGE_JAJP {
            get {
                return ResourceManager.GetString("MSG_LANGUAGE_JAJP", resourceCulture);
            }
        }
        
        internal static string MSG_LANGUAGE_KOKR {
            get {
                return ResourceManager.GetString("MSG_LANGUAGE_KOKR", resourceCulture);
            }
        }
        
        internal static string MSG_LANGUAGE_THTH {
            get {
                return ResourceManager.GetString("MSG_LANGUAGE_THTH", resourceCulture);
            }
        }
        
        internal static string MSG_LANGUAGE_ZHCHS {
            get {
                return ResourceManager.GetString("MSG_LANGUAGE_ZHCHS", resourceCulture);
            }
        }
        
        internal static string MSG_LANGUAGE_ZHCHT {
            get {
                return ResourceManager.GetString("MSG_LANGUAGE_ZHCHT", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_101 {
            get {
                return ResourceManager.GetString("MSG_LOGGING_101", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_101_WI {
            get {
                return ResourceManager.GetString("MSG_LOGGING_101_WI", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_105 {
            get {
                return ResourceManager.GetString("MSG_LOGGING_105", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_106 {
            get {
                return ResourceManager.GetString("MSG_LOGGING_106", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_107_IMAGE {
            get {
                return ResourceManager.GetString("MSG_LOGGING_107_IMAGE", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_107_IMAGE_WI {
            get {
                return ResourceManager.GetString("MSG_LOGGING_107_IMAGE_WI", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_107_RESULT {
            get {
                return ResourceManager.GetString("MSG_LOGGING_107_RESULT", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_107_RESULT_WI {
            get {
                return ResourceManager.GetString("MSG_LOGGING_107_RESULT_WI", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_108_IMAGE {
            get {
                return ResourceManager.GetString("MSG_LOGGING_108_IMAGE", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_108_IMAGE_WI {
            get {
                return ResourceManager.GetString("MSG_LOGGING_108_IMAGE_WI", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_108_RESULT {
            get {
                return ResourceManager.GetString("MSG_LOGGING_108_RESULT", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_108_RESULT_WI {
            get {
                return ResourceManager.GetString("MSG_LOGGING_108_RESULT_WI", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_109 {
            get {
                return ResourceManager.GetString("MSG_LOGGING_109", resourceCulture);
            }
        }
        
        internal static string MSG_LOGGING_STOP_ERROR_WI {
            get {
                return ResourceManager.GetString("MSG_LOGGING_STOP_ERROR_WI", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_101 {
            get {
                return ResourceManager.GetString("MSG_MAIN_101", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_103 {
            get {
                return ResourceManager.GetString("MSG_MAIN_103", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_104 {
            get {
                return ResourceManager.GetString("MSG_MAIN_104", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_105 {
            get {
                return ResourceManager.GetString("MSG_MAIN_105", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_106 {
            get {
                return ResourceManager.GetString("MSG_MAIN_106", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_107 {
            get {
                return ResourceManager.GetString("MSG_MAIN_107", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_108 {
            get {
                return ResourceManager.GetString("MSG_MAIN_108", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_109_NO_SERIES {
            get {
                return ResourceManager.GetString("MSG_MAIN_109_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_110 {
            get {
                return ResourceManager.GetString("MSG_MAIN_110", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_111 {
            get {
                return ResourceManager.GetString("MSG_MAIN_111", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_112 {
            get {
                return ResourceManager.GetString("MSG_MAIN_112", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_113 {
            get {
                return ResourceManager.GetString("MSG_MAIN_113", resourceCulture);
            }
        }
        
        internal static string MSG_MAIN_114 {
            get {
                return ResourceManager.GetString("MSG_MAIN_114", resourceCulture);
            }
        }
        
        internal static string MSG_MESSAGE_101 {
            get {
                return ResourceManager.GetString("MSG_MESSAGE_101", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_101 {
            get {
                return ResourceManager.GetString("MSG_RDT_101", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_102 {
            get {
                return ResourceManager.GetString("MSG_RDT_102", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_103 {
            get {
                return ResourceManager.GetString("MSG_RDT_103", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_104 {
            get {
                return ResourceManager.GetString("MSG_RDT_104", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_106 {
            get {
                return ResourceManager.GetString("MSG_RDT_106", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_107 {
            get {
                return ResourceManager.GetString("MSG_RDT_107", resourceCulture);
            }
        }
        
        internal static string MSG_RDT_108 {
            get {
                return ResourceManager.GetString("MSG_RDT_108", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_101 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_101", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_102 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_102", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_103 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_103", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_104 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_104", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_105 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_105", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_106 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_106", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_107 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_107", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_107_DOWNLOAD {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_107_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_108 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_108", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_109 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_109", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_111 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_111", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_112 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_112", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_115 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_115", resourceCulture);
            }
        }
        
        internal static string MSG_REMOTE_FILE_116 {
            get {
                return ResourceManager.GetString("MSG_REMOTE_FILE_116", resourceCulture);
            }
        }
        
        internal static string MSG_SETTING_OPTION_101 {
            get {
                return ResourceManager.GetString("MSG_SETTING_OPTION_101", resourceCulture);
            }
        }
        
        internal static string MSG_SETTING_OPTION_102 {
            get {
                return ResourceManager.GetString("MSG_SETTING_OPTION_102", resourceCulture);
            }
        }
        
        internal static string MSG_SETTING_OPTION_103 {
            get {
                return ResourceManager.GetString("MSG_SETTING_OPTION_103", resourceCulture);
            }
        }
        
        internal static string MSG_SETTING_OPTION_104 {
            get {
                return ResourceManager.GetString("MSG_SETTING_OPTION_104", resourceCulture);
            }
        }
        
        internal static string MSG_SETTINGCONS_101 {
            get {
                return ResourceManager.GetString("MSG_SETTINGCONS_101", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE_CONFIRM_NO_SERIES {
            get {
                return ResourceManager.GetString("MSG_TITLE_CONFIRM_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE_ERR_NO_SERIES {
            get {
                return ResourceManager.GetString("MSG_TITLE_ERR_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE_INFO_NO_SERIES {
            get {
                return ResourceManager.GetString("MSG_TITLE_INFO_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE_WARNING_NO_SERIES {
            get {
                return ResourceManager.GetString("MSG_TITLE_WARNING_NO_SERIES", resourceCulture);
            }
        }
        
        internal static string MSG_UNKNOWN_ERR {
            get {
                return ResourceManager.GetString("MSG_UNKNOWN_ERR", resourceCulture);
            }
        }
        
        internal static string NUM_AST {
            get {
                return ResourceManager.GetString("NUM_AST", resourceCulture);
            }
        }
        
        internal static string NUM_DOT {
            get {
                return ResourceManager.GetString("NUM_DOT", resourceCulture);
            }
        }
        
        internal static string NUM_HIFUN {
            get {
                return ResourceManager.GetString("NUM_HIFUN", resourceCulture);
            }
        }
        
        internal static string NUM_PLUS {
            get {
                return ResourceManager.GetString("NUM_PLUS", resourceCulture);
            }
        }
        
        internal static string NUM_SLASH {
            get {
                return ResourceManager.GetString("NUM_SLASH", resourceCulture);
            }
        }
        
        internal static string NUM0 {
            get {
                return ResourceManager.GetString("NUM0", resourceCulture);
            }
        }
        
        internal static string NUM1 {
            get {
                return ResourceManager.GetString("NUM1", resourceCulture);
            }
        }
        
        internal static string NUM2 {
            get {
                return ResourceManager.GetString("NUM2", resourceCulture);
            }
        }
        
        internal static string NUM3 {
            get {
                return ResourceManager.GetString("NUM3", resourceCulture);
            }
        }
        
        internal static string NUM4 {
            get {
                return ResourceManager.GetString("NUM4", resourceCulture);
            }
        }
        
        internal static string NUM5 {
            get {
                return ResourceManager.GetString("NUM5", resourceCulture);
            }
        }
        
        internal static string NUM6 {
            get {
                return ResourceManager.GetString("NUM6", resourceCulture);
            }
        }
        
        internal static string NUM7 {
            get {
                return ResourceManager.GetString("NUM7", resourceCulture);
            }
        }
        
        internal static string NUM8 {
            get {
                return ResourceManager.GetString("NUM8", resourceCulture);
            }
        }
        
        internal static string NUM9 {
            get {
                return ResourceManager.GetString("NUM9", resourceCulture);
            }
        }
        
        internal static string NUMENT {
            get {
                return ResourceManager.GetString("NUMENT", resourceCulture);
            }
        }
        
        internal static string ONLINE_HELP_URL {
            get {
                return ResourceManager.GetString("ONLINE_HELP_URL", resourceCulture);
            }
        }
        
        internal static string SAVEFILEDLG_FILTER_BMP {
            get {
                return ResourceManager.GetString("SAVEFILEDLG_FILTER_BMP", resourceCulture);
            }
        }
        
        internal static string SAVEFILEDLG_FILTER_XGN {
            get {
                return ResourceManager.GetString("SAVEFILEDLG_FILTER_XGN", resourceCulture);
            }
        }
        
        internal static string SAVEFILEDLG_LABEL_READONLY {
            get {
                return ResourceManager.GetString("SAVEFILEDLG_LABEL_READONLY", resourceCulture);
            }
        }
        
        internal static string SAVEFILEDLG_LABEL_SAMEFILE {
            get {
                return ResourceManager.GetString("SAVEFILEDLG_LABEL_SAMEFILE", resourceCulture);
            }
        }
        
        internal static string SYSTEMVIEW_NODE_NAME_HISTORY {
            get {
                return ResourceManager.GetString("SYSTEMVIEW_NODE_NAME_HISTORY", resourceCulture);
            }
        }
        
        internal static string SYSTEMVIEW_NODE_NAME_LOG {
            get {
                return ResourceManager.GetString("SYSTEMVIEW_NODE_NAME_LOG", resourceCulture);
            }
        }
        
        internal static string SYSTEMVIEW_NODE_NAME_LOG_WI {
            get {
                return ResourceManager.GetString("SYSTEMVIEW_NODE_NAME_LOG_WI", resourceCulture);
            }
        }
        
        internal static string SYSTEMVIEW_NODE_NAME_RDT {
            get {
                return ResourceManager.GetString("SYSTEMVIEW_NODE_NAME_RDT", resourceCulture);
            }
        }
        
        internal static string SYSTEMVIEW_NODE_NAME_RESULT {
            get {
                return ResourceManager.GetString("SYSTEMVIEW_NODE_NAME_RESULT", resourceCulture);
            }
        }
        
        internal static string VERSION_EXPLANATION {
            get {
                return ResourceManager.GetString("VERSION_EXPLANATION", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_APPLY_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_APPLY_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_CANCEL_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_CANCEL_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_RADIO_BUTTON_IP_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_RADIO_BUTTON_IP_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_RADIO_BUTTON_SELECT_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_RADIO_BUTTON_SELECT_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_RADIO_BUTTON_USB_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_RADIO_BUTTON_USB_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_SEARCH_TEXT {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_SEARCH_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_ADD_CONTROLLER_TITLE {
            get {
                return ResourceManager.GetString("VIEW_ADD_CONTROLLER_TITLE", resourceCulture);
            }
        }
        
        internal static string VIEW_CONTROLLER_PROPERTY_BTN_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_CONTROLLER_PROPERTY_BTN_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_CONTROLLER_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_CONTROLLER_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_CONTROLLER_PROPERTY_LABEL1_TEXT {
            get {
                return ResourceManager.GetString("VIEW_CONTROLLER_PROPERTY_LABEL1_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_CONTROLLER_PROPERTY_LABEL2_TEXT {
            get {
                return ResourceManager.GetString("VIEW_CONTROLLER_PROPERTY_LABEL2_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_CONTROLLER_PROPERTY_TITLE {
            get {
                return ResourceManager.GetString("VIEW_CONTROLLER_PROPERTY_TITLE", resourceCulture);
            }
        }
        
        internal static string VIEW_HISTORY_LOGGING_PROPERTY_BTN_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_HISTORY_LOGGING_PROPERTY_BTN_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_HISTORY_LOGGING_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_HISTORY_LOGGING_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_HISTORY_LOGGING_PROPERTY_LABEL1_TEXT {
            get {
                return ResourceManager.GetString("VIEW_HISTORY_LOGGING_PROPERTY_LABEL1_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_HISTORY_LOGGING_PROPERTY_TITLE {
            get {
                return ResourceManager.GetString("VIEW_HISTORY_LOGGING_PROPERTY_TITLE", resourceCulture);
            }
        }
        
        internal static string VIEW_IMAGE_OUTPUT_PROPERTY_BTN_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_IMAGE_OUTPUT_PROPERTY_BTN_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_IMAGE_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_IMAGE_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_IMAGE_OUTPUT_PROPERTY_LABEL1_TEXT {
            get {
                return ResourceManager.GetString("VIEW_IMAGE_OUTPUT_PROPERTY_LABEL1_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_IMAGE_OUTPUT_PROPERTY_LABEL2_TEXT {
            get {
                return ResourceManager.GetString("VIEW_IMAGE_OUTPUT_PROPERTY_LABEL2_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_IMAGE_OUTPUT_PROPERTY_LABEL4_TEXT {
            get {
                return ResourceManager.GetString("VIEW_IMAGE_OUTPUT_PROPERTY_LABEL4_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_PROGRESS_TITLE {
            get {
                return ResourceManager.GetString("VIEW_PROGRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string VIEW_RDT_VIEW_MENU_ASYNCHRONOUS_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RDT_VIEW_MENU_ASYNCHRONOUS_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RDT_VIEW_MENU_CAPTURE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RDT_VIEW_MENU_CAPTURE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RDT_VIEW_MENU_CONTINUATION_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RDT_VIEW_MENU_CONTINUATION_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RDT_VIEW_MENU_MANUAL_UPDATE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RDT_VIEW_MENU_MANUAL_UPDATE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RDT_VIEW_MENU_UPDATE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RDT_VIEW_MENU_UPDATE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RDT_VIEW_MENU_VIEW_RDT_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RDT_VIEW_MENU_VIEW_RDT_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RESULT_OUTPUT_PROPERTY_BTN_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RESULT_OUTPUT_PROPERTY_BTN_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RESULT_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RESULT_OUTPUT_PROPERTY_BTN_REFERENCE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RESULT_OUTPUT_PROPERTY_LABEL1_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RESULT_OUTPUT_PROPERTY_LABEL1_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RESULT_OUTPUT_PROPERTY_LABEL2_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RESULT_OUTPUT_PROPERTY_LABEL2_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT {
            get {
                return ResourceManager.GetString("VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT_WI {
            get {
                return ResourceManager.GetString("VIEW_RESULT_OUTPUT_PROPERTY_LABEL3_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string VIEW_SEARCH_CONTROLLER_BTN_STOP_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SEARCH_CONTROLLER_BTN_STOP_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SEARCH_CONTROLLER_LABEL_DETECT_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SEARCH_CONTROLLER_LABEL_DETECT_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SEARCH_CONTROLLER_TITLE {
            get {
                return ResourceManager.GetString("VIEW_SEARCH_CONTROLLER_TITLE", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_BTN_APPLY_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_BTN_APPLY_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_BTN_CANCEL_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_BTN_CANCEL_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_BTN_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_BTN_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_BTN_REFERENCE_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_BTN_REFERENCE_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_CHKBOX_AUTO_CONNECT_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_CHKBOX_AUTO_CONNECT_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT_WI {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_CHKBOX_AUTO_LOGGING_TEXT_WI", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_CHKBOX_FIT_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_CHKBOX_FIT_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_FOLDER_BROWSER_DIALOG_DESCRIPTION {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_FOLDER_BROWSER_DIALOG_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_GROUPBOX1_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_GROUPBOX1_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_GROUPBOX2_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_GROUPBOX2_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_GROUPBOX3_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_GROUPBOX3_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_LABEL2_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_LABEL2_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_LBL_PRESERVE_DIR_TEXT {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_LBL_PRESERVE_DIR_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_SETTING_OPTION_TITLE {
            get {
                return ResourceManager.GetString("VIEW_SETTING_OPTION_TITLE", resourceCulture);
            }
        }
        
        internal static string VIEW_VERSION_BETA_VERSION_TEXT {
            get {
                return ResourceManager.GetString("VIEW_VERSION_BETA_VERSION_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_VERSION_LBL_COPYRIGHT_EXPLANATION_TEXT {
            get {
                return ResourceManager.GetString("VIEW_VERSION_LBL_COPYRIGHT_EXPLANATION_TEXT", resourceCulture);
            }
        }
        
        internal static string VIEW_VERSION_OK_TEXT {
            get {
                return ResourceManager.GetString("VIEW_VERSION_OK_TEXT", resourceCulture);
            }
        }
        
        internal static string WINDOW_MSG_DETECT {
            get {
                return ResourceManager.GetString("WINDOW_MSG_DETECT", resourceCulture);
            }
        }
        
        internal static string WINDOW_MSG_FILEDETECT {
            get {
                return ResourceManager.GetString("WINDOW_MSG_FILEDETECT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_CONS {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_CONS", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_CONS_LOCK {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_CONS_LOCK", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_DETECT {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_DETECT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_FILEDETECT {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_FILEDETECT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_FILEDOWNLOAD {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_FILEDOWNLOAD", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_LOG {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_LOG", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_LOG_LOGGING {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_LOG_LOGGING", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_LOG_LOGGING_WI {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_LOG_LOGGING_WI", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_LOG_STOP {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_LOG_STOP", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_LOG_WI {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_LOG_WI", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_MAIN_NEW {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_MAIN_NEW", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_PROP {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_PROP", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_PROP_HISTORY {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_PROP_HISTORY", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_PROP_IMAGE_OUTPUT {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_PROP_IMAGE_OUTPUT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_PROP_RSLT_OUTPUT {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_PROP_RSLT_OUTPUT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_RDT {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_RDT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_RDT_ASYNCHRONOUS {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_RDT_ASYNCHRONOUS", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_RDT_DISCONNECT {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_RDT_DISCONNECT", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_RDT_LOCKED {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_RDT_LOCKED", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_RDT_MANUALUPDATE {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_RDT_MANUALUPDATE", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_RDT_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_RDT_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string WINDOW_TITLE_VERSIONINFO {
            get {
                return ResourceManager.GetString("WINDOW_TITLE_VERSIONINFO", resourceCulture);
            }
        }
    }
}
