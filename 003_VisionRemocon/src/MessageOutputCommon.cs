/*
 * Shows modal Windows Forms message boxes whose text is looked up by message ID in the
 * application's resource strings, with placeholders such as {0}..{4} replaced by connection
 * details before display. SetMessageType turns a short type code into a title, icon, button set
 * and default button, and stores them in static fields. The display code reads those fields right
 * after that call, so each dialog's look comes from the most recent SetMessageType call. Most of
 * the MSG_* methods fetch a controller by system ID from ControllerManager and fill the
 * placeholders with the connection kind, a separator, the address and the controller name, or
 * collapse them for a USB connection. They then show the text owned by the window whose handle
 * setMainPointer stored. Each *_CALLBACK method only queues its INVOKE_* partner onto the main
 * form's thread with BeginInvoke and returns at once, and a message ID without resource text
 * produces a generic error text followed by that ID.
 */
using System;
using System.Windows.Forms;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    // メッセージＯＵＴ

    /// <summary>
    /// メッセージ通知クラス
    /// </summary>
    public static class MessageOutputCommon
    {
        /// <summary>
        /// Text put into placeholder {1}, between the connection kind in {0} and the address in
        /// {2}. For a USB connection {1} is set to "" instead, so the separator disappears from the
        /// shown text.
        /// </summary>
        private const string COLON_SEPARATER = ": ";

        /// <summary>
        /// s_icon, s_button, s_defaultButton and s_msgTitle are shared by every method here and
        /// written only by SetMessageType and the fallback paths. Each display must therefore read
        /// them right after its own SetMessageType call. Before the first call s_icon is
        /// MessageBoxIcon.None and s_button is MessageBoxButtons.OK, the zero values of those
        /// enums. An unrecognised type code leaves whatever the previous call stored.
        /// </summary>
        private static MessageBoxIcon s_icon;
        private static MessageBoxButtons s_button;
        private static string s_msgTitle = "";
        /// <summary>
        /// Holds the text built by the last MessageOut, MessageOutFormat or placeholder-free
        /// INVOKE_ call. It is overwritten on every such call, and it is null right after a lookup
        /// for an ID that has no resource string.
        /// </summary>
        private static string s_msg = "";
        private static MessageBoxDefaultButton s_defaultButton = MessageBoxDefaultButton.Button1;
        /// <summary>
        /// Result of the last placeholder search in the MessageOut and MessageOutFormat overloads;
        /// -1 means the placeholder was absent. It is reset to 0 before each search, so nothing
        /// carries over from one index to the next.
        /// </summary>
        private static int s_pos;

        /// <summary>
        /// Window references kept by setformHandle and setMainFormHandle. They are separate from
        /// s_MainPtr, the owner used by the MSG_* methods.
        /// </summary>
        private static IWin32Window s_formHandle = null;
        private static IntPtr s_formPtr = IntPtr.Zero;
        /// <summary>
        /// Native handle of the main form, filled by setMainPointer; it stays IntPtr.Zero until
        /// then. Every method that wraps s_MainPtr in a WindowWrapper uses the value stored at that
        /// moment as the dialog owner, so setMainPointer has to run before those methods are used.
        /// </summary>
        private static IntPtr s_MainPtr = IntPtr.Zero;

        /// <summary>
        /// Copy of the message ID made by MessageOutFormat. The ID used for the resource lookup is
        /// therefore also the one handed to MessageOutput, which appends it to the fallback text
        /// when the lookup found nothing.
        /// </summary>
        private static string s_strId = "";

        /// <summary>
        /// Stores a raw window handle in s_formPtr. It does not change s_MainPtr.
        /// </summary>
        public static void setMainFormHandle(IntPtr ptr)
        {
            s_formPtr = ptr;
        }

        /// <summary>
        /// Keeps the given IWin32Window in s_formHandle. The overloads that accept an owner use
        /// their own parameter rather than this field.
        /// </summary>
        public static void setformHandle(IWin32Window handle)
        {
           s_formHandle = handle;
        }

        /// <summary>
        /// Copies the main form's native handle from ControllerManager into s_MainPtr. Reading
        /// Handle needs a non-null form; on a Windows Forms control, reading Handle creates the
        /// window handle if it does not exist yet. Call this before any method that shows a dialog
        /// owned by s_MainPtr.
        /// </summary>
        public static void setMainPointer()
        {
            MainScreenForm main = ControllerManager.getInstance().getMainFormHandle();
            s_MainPtr = main.Handle;
        }

        #region メッセージＩＤの表示メソッドが定義されていない場合に、発行
        /// <summary>
        /// メッセージ出力メソッド
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="msgType">メッセージタイプ</param>
        /// <returns>メッセージ出力</returns>
        public static DialogResult MessageOut(string id, string msgType)
        {
            // 各メッセージ種毎のメッセージタイトルバーの出力
            SetMessageType(msgType);

            // メッセージ文章
            s_msg = Resources.ResourceManager.GetString(id);

            // Uses the title, icon, buttons and default button just chosen by SetMessageType and
            // shows the text through the IntPtr overload of MessageOutput, owned by s_MainPtr. No
            // placeholders are replaced, so any {n} in the resource text is shown literally. An id
            // with no resource gives null text, which MessageOutput turns into the generic error
            // plus the id.
            return MessageOutput(id, s_msg, s_MainPtr, s_msgTitle, s_button, s_icon, s_defaultButton);
        }

        /// <summary>
        /// メッセージ出力メソッド
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="msgType">メッセージタイプ</param>
        /// <returns>メッセージ出力</returns>
        public static DialogResult MessageOut(IWin32Window parent, string id, string msgType)
        {
            // 各メッセージ種毎のメッセージタイトルバーの出力
            SetMessageType(msgType);

            // メッセージ文章
            s_msg = Resources.ResourceManager.GetString(id);

            // Same steps as the overload above, but the caller's parent window goes straight to
            // MessageBox.Show as owner instead of the main form handle.
            return MessageOutput(id, s_msg, parent, s_msgTitle, s_button, s_icon, s_defaultButton);
        }

        /// <summary>
        /// メッセージ出力メソッド
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="msgType">メッセージタイプ</param>
        /// <param name="strReplace">置換文字列配列</param>
        /// <returns>メッセージ出力</returns>
        public static DialogResult MessageOutFormat(string id, string msgType, string[] strReplace)
        {
            // Builds a message from resource id, replacing {0}..{n-1} with the strReplace entries,
            // and shows it owned by s_MainPtr. s_pos is static and keeps the last search result,
            // so it is reset first.
            s_pos = 0;
            // The lookup and substitution run inside this try. A failure, such as a null
            // strReplace array whose Length is read, is logged. The dialog still appears
            // afterwards with whatever s_msg holds at that point.
            try
            {
                //メッセージIDをそのまま変数へ格納
                s_strId = id;

                // 各メッセージ種毎のメッセージタイトルバーの出力
                SetMessageType(msgType);

                //-- 同様に「""」も、
                s_msg = "";                

                // メッセージ文章
                s_msg = Resources.ResourceManager.GetString(s_strId);

                // A missing resource leaves s_msg null. Substitution is skipped, and MessageOutput
                // later shows the generic error with s_strId appended.
                if (s_msg != null)      // メッセージの表示
                {
                    // Index i selects both placeholder "{i}" and array entry i: strReplace[0]
                    // fills {0}, strReplace[1] fills {1}, up to the last index of the array.
                    // Placeholders numbered at or beyond the array length stay as written in the
                    // text.
                    for (int i = 0; i <= strReplace.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strReplace[i] != null)
                        {
                            // Each search starts at position 0, so the outcome depends only on the
                            // current text and the placeholder being tested.
                            s_pos = 0;
                            s_pos = s_msg.IndexOf("{" + i + "}", s_pos);

                            // Replace runs only when "{i}" occurs, and String.Replace swaps every
                            // occurrence. For example, text "{0} and {0}" with strReplace[0] = "A"
                            // becomes "A and A".
                            if (0 <= s_pos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                s_msg = s_msg.Replace("{" + i + "}", strReplace[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { Logger.writeLogOrDebug("例外発生_メッセージ出力メソッド(埋め込み文字あり)：\n" + ex); }

            // s_strId is passed so that, if the resource lookup returned null, the fallback text
            // names the ID that was asked for.
            return MessageOutput(s_strId, s_msg, s_MainPtr, s_msgTitle, s_button, s_icon, s_defaultButton);
        }

        /// <summary>
        /// メッセージ出力メソッド
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="msgType">メッセージタイプ</param>
        /// <param name="strReplace">置換文字列配列</param>
        /// <returns>メッセージ出力</returns>
        public static DialogResult MessageOut(IWin32Window handle, string id, string msgType, string[] strReplace)
        {
            // Same substitution as MessageOutFormat, but the dialog is owned by the caller's
            // window. Here the resource lookup runs before the try, so only exceptions raised in
            // the substitution loop are caught and logged.
            s_pos = 0;

            // 各メッセージ種毎のメッセージタイトルバーの出力
            SetMessageType(msgType);

            //-- 同様に「""」も、
            s_msg = "";                

            // メッセージ文章
            s_msg = Resources.ResourceManager.GetString(id);
            // Covers the loop only. A null strReplace throws when Length is read; the exception is
            // logged and the message is shown with its placeholders left unreplaced.
            try
            {
                if (s_msg != null)      // メッセージの表示
                {
                    // A null entry is skipped, so its placeholder stays literal in the shown text.
                    // For example, {2} is still visible when strReplace[2] is null.
                    for (int i = 0; i <= strReplace.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strReplace[i] != null)
                        {
                            s_pos = 0;
                            s_pos = s_msg.IndexOf("{" + i + "}", s_pos);

                            if (0 <= s_pos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                s_msg = s_msg.Replace("{" + i + "}", strReplace[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { Logger.writeLogOrDebug("例外発生_メッセージ出力メソッド(埋め込み文字あり)：\n" + ex); }

            // The handle goes to the IWin32Window overload of MessageOutput directly, without a
            // WindowWrapper.
            return MessageOutput(id, s_msg, handle, s_msgTitle, s_button, s_icon, s_defaultButton);
        }

        /// <summary>
        /// メッセージ種別ごとのお知らせ文
        /// </summary>
        /// <param name="msgType">メッセージの種別</param>
        private static void SetMessageType(string msgType)
        {
            // Maps a type code to title, icon, buttons and default button in the shared static
            // fields. msgType must not be null, because Equals is called on it. Codes are compared
            // exactly and case-sensitively against "I", "W", "E", "A", "C", "W2", "W3" and "C2".
            // Any other code changes nothing, so the previous call's values remain in effect.
            if (msgType.Equals("I"))
            {
                // "I": information title with the Asterisk icon and a single OK button, with the
                // default button set to Button2.
                s_msgTitle = GetMsgTitle("MSG_TITLE_INFO_NO_SERIES");
                s_icon = MessageBoxIcon.Asterisk;       // ※ MessageBoxIcon.Asterisk、MessageBoxIcon.Infomation、
                s_button = MessageBoxButtons.OK;
                s_defaultButton = MessageBoxDefaultButton.Button2;
            }
            // The "I" test above is a separate if, so for "I" this chain is still evaluated. None
            // of its codes equals "I", so the information settings are kept.
            if (msgType.Equals("W"))
            {
                // "W": warning title, Exclamation icon and a single OK button with Button1 as
                // default; MSG_CONSOLE_102 uses this code.
                s_msgTitle = GetMsgTitle("MSG_TITLE_WARNING_NO_SERIES");
                s_icon = MessageBoxIcon.Exclamation;      // MessageBoxIcon.Warning
                s_button = MessageBoxButtons.OK;        // ※ MessageBoxButtons.OK,MessageBoxButtons.OkOnly
                s_defaultButton = MessageBoxDefaultButton.Button1;
            }
            else if (msgType.Equals("E"))
            {
                // "E": error title from GetErrorMsgTitle, Hand icon and an OK button. Every MSG_*
                // method here uses it except MSG_CONSOLE_102 ("W") and MSG_REMOTE_FILE_104, 105,
                // 106 and 107_DOWNLOAD ("A").
                s_msgTitle = GetErrorMsgTitle();
                s_icon = MessageBoxIcon.Hand;           // ※ MessageBoxButtons.Error,MessageBoxIcon.Stop
                s_button = MessageBoxButtons.OK;        // ※ MessageBoxButtons.OkOnly,MessageBoxButtons.OK
                s_defaultButton = MessageBoxDefaultButton.Button1;
            }
            else if (msgType.Equals("A"))
            {
                // "A": error title and Hand icon with Abort, Retry and Ignore; Button1 makes Abort
                // the default. The caller receives DialogResult.Abort, Retry or Ignore from the
                // box.
                s_msgTitle = GetErrorMsgTitle();
                s_icon = MessageBoxIcon.Hand;            // ※ MessageBoxIcon.Error
                s_button = MessageBoxButtons.AbortRetryIgnore;
                s_defaultButton = MessageBoxDefaultButton.Button1;
            }
            else if (msgType.Equals("C"))
            {
                // "C": confirmation title, Question icon and Yes/No buttons. Button2 makes No the
                // default, so pressing Enter answers No.
                s_msgTitle = GetMsgTitle("MSG_TITLE_CONFIRM_NO_SERIES");
                s_icon = MessageBoxIcon.Question;       // ※
                s_button = MessageBoxButtons.YesNo;     // ※
                s_defaultButton = MessageBoxDefaultButton.Button2;
            }
            else if (msgType.Equals("W2"))
            {
                // "W2": warning with Yes, No and Cancel; Button3 makes Cancel the default.
                s_msgTitle = GetMsgTitle("MSG_TITLE_WARNING_NO_SERIES");
                s_icon = MessageBoxIcon.Exclamation;   // ※
                s_button = MessageBoxButtons.YesNoCancel;
                s_defaultButton = MessageBoxDefaultButton.Button3;
            }
            else if (msgType.Equals("W3"))
            {
                // "W3": warning with Yes and No, with No as the default.
                s_msgTitle = GetMsgTitle("MSG_TITLE_WARNING_NO_SERIES");
                s_icon = MessageBoxIcon.Exclamation;   // ※
                s_button = MessageBoxButtons.YesNo; 
                s_defaultButton = MessageBoxDefaultButton.Button2;
            }
            else if (msgType.Equals("C2"))
            {
                // "C2": confirmation with OK and Cancel, with Cancel as the default.
                s_msgTitle = GetMsgTitle("MSG_TITLE_CONFIRM_NO_SERIES");
                s_icon = MessageBoxIcon.Question;
                s_button = MessageBoxButtons.OKCancel;
                s_defaultButton = MessageBoxDefaultButton.Button2;
            }
        }

        /// <summary>
        /// メッセージ通知メソッド
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="msg">メッセージ本文</param>
        /// <param name="parent">親ウィンドウ</param>
        /// <param name="msgTitle">メッセージタイトル</param>
        /// <param name="button">ダイアログボタン</param>
        /// <param name="icon">アイコン</param>
        /// <param name="defaultButton">デフォルトボタン（ダイアログ）</param> MessageBoxDefaultButton.Button1
        /// <returns>ダイアログ結果</returns>
        private static DialogResult MessageOutput(string id, string msg, IWin32Window parent, string msgTitle, MessageBoxButtons button, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Shows the dialog and returns the button pressed. Title, buttons and icon arrive as
            // arguments that callers copied from the static fields, so the fallback below can
            // change them locally without touching the shared fields.
            DialogResult dret = DialogResult.Abort;

            // A null msg means the resource for id was not found. The text becomes the generic
            // MSG_MESSAGE_101 text followed by the id, e.g. generic text + "MSG_X", shown as an
            // error with only an OK button. defaultButton keeps the value the caller passed.
            if (msg == null)
            {
                // エラーメッセージの出力
                msg = GetDefaultErrMsg() + id;
                // The title comes from MSG_TITLE_ERR_NO_SERIES through GetMsgTitle, so the same
                // title rewriting applies as for normal error dialogs.
                msgTitle = GetErrorMsgTitle(); // "エラー";
                button = MessageBoxButtons.OK;
                icon = MessageBoxIcon.Hand;
            }

            if (msg == null)    // ※ is nullと同じ
            {
                IWin32Window screen = parent;
                // フォーカスが外れている場合、メッセージに「オーナーFORMを含めず」、メッセージを開く。
                dret = MessageBox.Show(screen, msg, msgTitle, button, icon);
            }
            else{
                // パフォーマンス向上を目的として、デフォルトを除いたメッセージボックスを開く
                dret = MessageBox.Show(parent, msg, msgTitle, button, icon, defaultButton);
            }
            return dret;
        }

        /// <summary>
        /// メッセージ通知メソッド
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="msg">メッセージ本文</param>
        /// <param name="mainHandle">メインフォームハンドル</param>
        /// <param name="msgTitle">メッセージタイトル</param>
        /// <param name="button">ダイアログボタン</param>
        /// <param name="icon">アイコン</param>
        /// <param name="defaultButton">デフォルトボタン（ダイアログ）</param> MessageBoxDefaultButton.Button1
        /// <returns>ダイアログ結果</returns>
        private static DialogResult MessageOutput(string id, string msg, IntPtr mainHandle, string msgTitle, MessageBoxButtons button, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Wraps a raw handle so it can serve as the IWin32Window owner that MessageBox.Show
            // expects. IntPtr.Zero is wrapped unchanged.
            IWin32Window handle = new WindowWrapper(mainHandle);

            // All text, fallback and display handling is left to the IWin32Window overload.
            return MessageOutput(id, msg, handle, msgTitle, button, icon, defaultButton);
        }


        /// <summary>
        /// MSG_COMMON_101_ADDRESS
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="strAddress">アドレス</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_ADDRESS(string strAddress)
        {
            // Shows a connection failure text for a bare address, with no controller lookup, so a
            // dialog is shown for any non-null strAddress and its result returned. dret starts as
            // OK, but both display paths below overwrite it.
            DialogResult dret = DialogResult.OK;

            // The resource ID is MSG_COMMON_101_GET_FILELIST, so the text matches what the
            // GET_FILELIST methods show.
            string strMsgId = "MSG_COMMON_101_GET_FILELIST";
            string msgType = "E";                    // エラーメッセージ
            // Four slots for {0}..{3}: connection kind, separator, address, and a trailing part
            // that is empty in this method.
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            strRep[0] = Resources.ETHERNET;			        // {0}
            strRep[1] = COLON_SEPARATER;			        // {1}
            strRep[2] = strAddress;                         // {2}
            // strAddress must not be null, because Equals is called on it. If it equals the
            // configured USB name, {0} becomes that name and {1} and {2} become empty, so the USB
            // name replaces kind + ": " + address. Otherwise, address "X" gives Resources.ETHERNET
            // + ": " + "X" in place of "{0}{1}{2}".
            if(strAddress.Equals(Settings.Default.NET_USB))
            {
                strRep[0] = Settings.Default.NET_USB;       // {0}
                strRep[1] = "";			                    // {1}
                strRep[2] = "";                             // {2}
            }
            // {3} is always empty here, because this method knows no controller name.
            strRep[3] = "";		                            // {3}

            // メッセージ取得
            strMsgReplace = "";
            // GetString returns null for an ID with no resource. That case goes to the generic
            // error dialog below.
            strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
            if (strMsgReplace != null)      // メッセージの表示
            {
                // Fills "{i}" with strRep[i] for i = 0..3. No entry is null here, so every
                // placeholder present in the text is replaced, each occurrence of it included.
                for (int i = 0; i <= strRep.Length - 1; i++)
                {
                    //0番配列だけではなく、MAX配列まで
                    if (strRep[i] != null)
                    {
                        iPos = 0;
                        // The found position only decides whether Replace runs; -1 means the
                        // placeholder is not in the text.
                        iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                        if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                        {
                            strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                        }
                    }
                }
            }

            // メッセージ出力
            SetMessageType(msgType);
            // The shared title, buttons, icon and default button read here were just set by
            // SetMessageType for type "E". The owner is the main form, wrapped from s_MainPtr.
            if (strMsgReplace != null)      // メッセージの表示
            {
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                strMsgReplace = GetDefaultErrMsg();

                // s_msgTitle is reassigned with the error title, and the shared field keeps it
                // until the next SetMessageType call. The shown text is the generic error text
                // with the message ID appended.
                s_msgTitle = GetErrorMsgTitle();
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Returns the button the user pressed in whichever dialog was shown.
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_RESULTコールバック
        /// "error"
        /// </summary>
        public static void MSG_COMMON_101_RESULT_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_COMMON_101_RESULT onto the main form's thread and returns
            // immediately, so worker threads can report the failure. The dialog's result is not
            // passed back. sysid is captured by the lambda and used when the queued call runs.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                // With no main form, nothing is queued and nothing is shown.
                if (frm != null)
                {
                    // BeginInvoke does not wait. An exception thrown later inside the queued call
                    // surfaces on the UI thread, outside this try block.
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_COMMON_101_RESULT(sysid);
                                                      
                    }));
                }
            }
            catch (Exception e)
            {
                // Only failures while getting the form or queueing end up here, for example
                // BeginInvoke before the form's handle exists. Only the exception message is
                // logged.
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_COMMON_101_RESULTイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_COMMON_101_RESULT(int sysid)
        {
            // Builds and shows the connection failure text for the controller registered under
            // sysid. If ControllerManager returns no controller, nothing is shown and OK is
            // returned, so OK alone does not prove that a dialog appeared.
            DialogResult dret = DialogResult.OK;

            // The ID depends on IsLoggingTitleChange(), through GetResultLoggingErrorMsgId.
            string strMsgId = GetResultLoggingErrorMsgId();
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            // All text building and display happen inside this check, so a missing controller
            // skips both.
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // getAddressName() is called twice and must not return null. A USB address puts
                // the configured USB name into {0} and empties {1} and {2}.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // {3} is the controller name with a leading space, or empty when the name is "".
                // With address "host1" and name "Cam1", "{0}{1}{2}{3}" becomes Resources.ETHERNET
                // + ": host1 Cam1".
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名
            

                // メッセージ取得
                strMsgReplace = "";
                // Null when the resource is missing. The generic error below then names strMsgId.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // Same index-for-index substitution as MSG_COMMON_101_ADDRESS. Once a
                    // controller is found none of the four entries is null, so every placeholder
                    // present gets replaced.
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                // SetMessageType("E") ran just above, and the dialog is owned by the main form
                // through s_MainPtr.
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    // Generic error path: the text is the MSG_MESSAGE_101 text with the message ID
                    // appended, shown with only an OK button.
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// Chooses the resource ID from IsLoggingTitleChange(): true gives
        /// "MSG_COMMON_101_RESULT_WI", false gives "MSG_COMMON_101_RESULT". Both RESULT display
        /// methods call it, so they always agree on the text.
        /// </summary>
        private static string GetResultLoggingErrorMsgId()
        {
            if (Program.GetDefs().IsLoggingTitleChange())
            {
                return "MSG_COMMON_101_RESULT_WI"; // loggingWithoutImages用
            }
            else
            {
                return "MSG_COMMON_101_RESULT";
            }
        }
        /// <summary>
        /// MSG_COMMON_101_RESULTメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_RESULT(int sysid)
        {
            // Same text and display as INVOKE_MSG_COMMON_101_RESULT, but called directly. It runs
            // on the calling thread and blocks until the dialog closes, so the caller receives the
            // DialogResult. No controller for sysid means no dialog and an OK result.
            DialogResult dret = DialogResult.OK;

            // Same ID choice as the queued variant, through GetResultLoggingErrorMsgId.
            string strMsgId = GetResultLoggingErrorMsgId();
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // A controller whose address name equals the configured USB name gets that name in
                // {0}, with the separator and address slots emptied.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // An empty controller name leaves {3} empty, so no trailing space is added to the
                // text.
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                // The looked-up template drives which placeholders exist; slots with no matching
                // "{i}" in the text are simply not used.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The shown text has every {0}..{3} present in the template replaced, and the
                    // main form is the owner.
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_IMAGEコールバック
        /// "error"
        /// </summary>
        public static void MSG_COMMON_101_IMAGE_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_COMMON_101_IMAGE onto the main form's thread and returns at once.
            // Any later result or exception stays on the UI thread.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    // The lambda captures sysid, so the controller lookup happens when the queued
                    // call runs, not when it is queued.
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_COMMON_101_IMAGE(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                // Logs only the message of an exception raised while getting the form or calling
                // BeginInvoke.
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_COMMON_101_IMAGEイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_COMMON_101_IMAGE(int sysid)
        {
            // Shows the connection failure text for the controller under sysid, using the ID
            // chosen by GetImageLoggingErrorMsgId. Without a controller it shows nothing and
            // returns OK.
            DialogResult dret = DialogResult.OK;

            // "MSG_COMMON_101_IMAGE_WI" or "MSG_COMMON_101_IMAGE", depending on
            // IsLoggingTitleChange().
            string strMsgId = GetImageLoggingErrorMsgId();
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // For a USB connection {0} carries the configured USB name and {1} and {2} are
                // empty. For any other connection the slots hold Resources.ETHERNET, ": " and the
                // address.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                // A null template here sends control to the generic error dialog, which appends
                // strMsgId.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    // The error title is stored back into the shared s_msgTitle before the generic
                    // error is shown.
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// Chooses between "MSG_COMMON_101_IMAGE_WI" and "MSG_COMMON_101_IMAGE" by
        /// IsLoggingTitleChange(). The IMAGE and HISTORY display methods all take their ID from
        /// here.
        /// </summary>
        private static string GetImageLoggingErrorMsgId()
        {
            if (Program.GetDefs().IsLoggingTitleChange())
            {
                return "MSG_COMMON_101_IMAGE_WI"; // loggingWithoutImages用
            }
            else
            {
                return "MSG_COMMON_101_IMAGE";
            }
        }

        /// <summary>
        /// MSG_COMMON_101_IMAGEメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_IMAGE(int sysid)
        {
            // Synchronous form of INVOKE_MSG_COMMON_101_IMAGE: it blocks until the dialog is
            // closed and returns its result. It returns OK without a dialog when no controller is
            // registered under sysid.
            DialogResult dret = DialogResult.OK;

            string strMsgId = GetImageLoggingErrorMsgId();
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // getAddressName() must return a non-null string, because Equals is called on it.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // A controller named "Cam1" gives {3} = " Cam1"; an unnamed controller gives "".
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_HISTORYコールバック
        /// "error"
        /// </summary>
        public static void MSG_COMMON_101_HISTORY_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_COMMON_101_HISTORY onto the main form's thread; the caller does
            // not wait and gets no result.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        // Runs later on the UI thread, where the dialog blocks that thread until
                        // closed.
                        INVOKE_MSG_COMMON_101_HISTORY(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_COMMON_101_HISTORYイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_COMMON_101_HISTORY(int sysid)
        {
            // Shows the history connection failure for the controller under sysid. It returns OK
            // without a dialog when no controller is found.
            DialogResult dret = DialogResult.OK;

            // The ID comes from GetImageLoggingErrorMsgId, so this dialog shows the same resource
            // text as the IMAGE methods.
            string strMsgId = GetImageLoggingErrorMsgId();
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // For a USB controller the address slots collapse, so the text shows only the USB
                // name plus the controller name from {3}.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                // Null if the resource is missing; the generic error below then names the IMAGE
                // ID, since that is strMsgId.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_HISTORYメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_HISTORY(int sysid)
        {
            // Direct, blocking form of INVOKE_MSG_COMMON_101_HISTORY that returns the pressed
            // button. A missing controller gives OK and no dialog.
            DialogResult dret = DialogResult.OK;

            // Also uses GetImageLoggingErrorMsgId, so the direct and queued history dialogs show
            // the same text.
            string strMsgId = GetImageLoggingErrorMsgId();
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_RDTコールバック
        /// "error"
        /// </summary>
        public static void MSG_COMMON_101_RDT_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_COMMON_101_RDT onto the main form's thread and returns
            // immediately.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_COMMON_101_RDT(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                // Only the message of a failure to get the form or to queue the call is logged.
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_COMMON_101_RDTイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_COMMON_101_RDT(int sysid)
        {
            // Shows the RDT connection failure for the controller under sysid. The resource ID is
            // fixed and has no _WI variant. Returns OK without a dialog when the controller is
            // unknown.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_RDT";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // A USB controller is shown by the configured USB name rather than by kind and
                // address.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // {3} gets a leading space only when the controller has a non-empty name.
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_RDTメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_RDT(int sysid)
        {
            // Direct, blocking form of INVOKE_MSG_COMMON_101_RDT with the same fixed ID. Returns
            // the pressed button, or OK when no controller is registered.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_RDT";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                // A missing MSG_COMMON_101_RDT resource leads to the generic error text followed
                // by that ID.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }
        
        /// <summary>
        /// MSG_COMMON_101_CONSOLEメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_CONSOLE(int sysid)
        {
            // Shows the console connection failure for the controller under sysid on the calling
            // thread and returns the pressed button. It has no queued counterpart here, so a
            // caller on a worker thread has to marshal itself. Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_CONSOLE";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // When the address name equals the configured USB name, {0} becomes that name and
                // {1} and {2} become empty.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                // The template may use any subset of {0}..{3}; unused slots have no effect.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_GET_FILELISTコールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_COMMON_101_GET_FILELIST_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_COMMON_101_GET_FILELIST_CALLBACK onto the main form's thread. The
            // caller continues at once without the dialog result.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_COMMON_101_GET_FILELIST_CALLBACK(sysid);

                    }));

                }
            }
            catch (Exception e)
            {
                // Logs only the exception message when the form cannot be obtained or BeginInvoke
                // throws.
                Logger.writeLogOrDebug(e.Message);
            }

        }

        /// <summary>
        /// MSG_COMMON_101_GET_FILELISTメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_COMMON_101_GET_FILELIST_CALLBACK(int sysid)
        {
            // Shows the file-list connection failure for the controller under sysid, owned by the
            // main form. Returns OK without a dialog when the controller is unknown.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_GET_FILELIST";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // The USB check compares the address name to Settings.Default.NET_USB exactly,
                // using string Equals.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // Example: controller name "Line2" gives {3} = " Line2"; an empty name adds
                // nothing.
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The owner is the main form wrapped from s_MainPtr, as in the queued path.
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }
        /// <summary>
        /// MSG_COMMON_101_GET_FILELISTメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_GET_FILELIST(int sysid)
        {
            // Direct, blocking file-list failure dialog owned by the main form. It returns the
            // pressed button, or OK when no controller exists for sysid.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_GET_FILELIST";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                   // {2}
                    strRep[2] = "";                                 // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名
            
                // メッセージ取得
                strMsgReplace = "";
                // Same resource ID as MSG_COMMON_101_ADDRESS, but here {3} can carry the
                // controller name.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_GET_FILELISTイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_GET_FILELIST(IWin32Window handle, int sysid)
        {
            // Same text as MSG_COMMON_101_GET_FILELIST(int), but owned by the caller's window.
            // That lets the dialog sit above the window that started the operation instead of the
            // main form. Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_GET_FILELIST";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The caller's handle is passed to MessageBox.Show as owner unchanged.
                    dret = MessageBox.Show(handle, strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    // The generic error is shown over the caller's window too, with the message ID
                    // appended to the generic text.
                    dret = MessageBox.Show(handle, strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_FILE_DOWNLOADコールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_COMMON_101_FILE_DOWNLOAD_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_COMMON_101_FILE_DOWNLOAD_CALLBACK onto the main form's thread and
            // returns without waiting.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_COMMON_101_FILE_DOWNLOAD_CALLBACK(sysid);

                    }));

                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }

        }

        /// <summary>
        /// MSG_COMMON_101_FILE_DOWNLOADメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_COMMON_101_FILE_DOWNLOAD_CALLBACK(int sysid)
        {
            // Shows the file download connection failure for the controller under sysid, owned by
            // the main form. No controller means no dialog and an OK result.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_FILE_DOWNLOAD";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // A USB controller replaces kind, separator and address with the configured USB
                // name alone.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                // If MSG_COMMON_101_FILE_DOWNLOAD has no resource, the generic error names that
                // ID.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_COMMON_101_FILE_DOWNLOADメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_COMMON_101_FILE_DOWNLOAD(int sysid)
        {
            // Direct, blocking form of the file download failure dialog; it returns the pressed
            // button, or OK when sysid has no controller.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_COMMON_101_FILE_DOWNLOAD";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // Controller name in {3}, prefixed by a space when present.
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名


                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONTROLLER_101イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_CONTROLLER_101(int sysid)
        {
            // Shows MSG_CONTROLLER_101 for the controller under sysid. It always uses this ID,
            // even for a USB connection; MSG_CONTROLLER_101_CONTROLLER switches to the USB text
            // instead. No controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONTROLLER_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // For USB, {0} holds the configured USB name and {1} and {2} are empty, inside the
                // MSG_CONTROLLER_101 template.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                // Null for a missing resource, which leads to the generic error naming
                // MSG_CONTROLLER_101.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

       /// <summary>
        /// MSG_CONTROLLER_101_CALLBACKコールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_CONTROLLER_101_CALLBACK(string strIP)
        {
            // Queues INVOKE_MSG_CONTROLLER_101_CALLBACK with the address string onto the main
            // form's thread. strIP is captured by the lambda.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_CONTROLLER_101_CALLBACK(strIP);

                    }));
                }
            }
            catch (Exception e)
            {
                // Only the exception message from getting the form or queueing is logged.
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_CONTROLLER_101_CALLBACKイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="strIP">IPアドレス</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_CONTROLLER_101_CALLBACK(string strIP)
        {
            // Shows MSG_CONTROLLER_101 for a bare address without a controller lookup, so a dialog
            // always follows. There is no USB check here: the text is always Resources.ETHERNET,
            // ": " and strIP.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONTROLLER_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
            strRep[1] = COLON_SEPARATER;			        // {1}
            // A null strIP leaves {2} literal in the text, because null entries are skipped during
            // substitution.
            strRep[2] = strIP;
            // {3} is empty, because no controller name is known.
            strRep[3] = "";

            // メッセージ取得
            strMsgReplace = "";
            strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
            if (strMsgReplace != null)      // メッセージの表示
            {
                for (int i = 0; i <= strRep.Length - 1; i++)
                {
                    //0番配列だけではなく、MAX配列まで
                    if (strRep[i] != null)
                    {
                        iPos = 0;
                        iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                        if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                        {
                            strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                        }
                    }
                }
            }

            // メッセージ出力
            SetMessageType(msgType);
            if (strMsgReplace != null)      // メッセージの表示
            {
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                strMsgReplace = GetDefaultErrMsg();

                s_msgTitle = GetErrorMsgTitle();
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONTROLLER_101_IPイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="strIP">IPアドレス</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_CONTROLLER_101_IP(string strIP)
        {
            // Direct, blocking form of INVOKE_MSG_CONTROLLER_101_CALLBACK: same address-only text,
            // result returned to the caller. The text reads Resources.ETHERNET + ": " + strIP
            // wherever the template has {0}{1}{2}.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONTROLLER_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
            strRep[1] = COLON_SEPARATER;			        // {1}
            // No USB check is made, so the address is shown as given.
            strRep[2] = strIP;
            strRep[3] = "";

            // メッセージ取得
            strMsgReplace = "";
            strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
            if (strMsgReplace != null)      // メッセージの表示
            {
                for (int i = 0; i <= strRep.Length - 1; i++)
                {
                    //0番配列だけではなく、MAX配列まで
                    if (strRep[i] != null)
                    {
                        iPos = 0;
                        iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                        if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                        {
                            strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                        }
                    }
                }
            }

            // メッセージ出力
            SetMessageType(msgType);
            if (strMsgReplace != null)      // メッセージの表示
            {
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                strMsgReplace = GetDefaultErrMsg();

                s_msgTitle = GetErrorMsgTitle();
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONTROLLER_101_USBイベントメソッド
        /// "{0}"
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_CONTROLLER_101_USB()
        {
            // Shows MSG_CONTROLLER_101_USB without any controller or address. Only {0} carries a
            // value, the configured USB name; the other slots are empty.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONTROLLER_101_USB";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            strRep[0] = Settings.Default.NET_USB;       // {0}
            strRep[1] = "";			                    // {1}
            strRep[2] = "";                             // {2}
            // All four slots are non-null, so every placeholder {0}..{3} present in the template
            // is replaced, the last three by empty text.
            strRep[3] = "";		                        // {3}

            // メッセージ取得
            strMsgReplace = "";
            strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
            if (strMsgReplace != null)      // メッセージの表示
            {
                for (int i = 0; i <= strRep.Length - 1; i++)
                {
                    //0番配列だけではなく、MAX配列まで
                    if (strRep[i] != null)
                    {
                        iPos = 0;
                        iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                        if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                        {
                            strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                        }
                    }
                }
            }

            // メッセージ出力
            SetMessageType(msgType);
            if (strMsgReplace != null)      // メッセージの表示
            {
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                strMsgReplace = GetDefaultErrMsg();

                s_msgTitle = GetErrorMsgTitle();
                dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONTROLLER_101_CONTROLLERイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="controlObj">コントローラー</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_CONTROLLER_101_CONTROLLER(ControllerModel controlObj)
        {
            // Like MSG_CONTROLLER_101, but takes the controller object directly and switches to
            // MSG_CONTROLLER_101_USB for a USB connection. A null controlObj shows nothing and
            // returns OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONTROLLER_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // Controllerインスタンスの取得
            if (controlObj != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = controlObj.getAddressName();
                if (controlObj.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    // Switching the ID here means the USB template is used, with {0} as the USB
                    // name and {3} still carrying the controller name.
                    strMsgId = "MSG_CONTROLLER_101_USB";
                    strRep[0] = Settings.Default.NET_USB;       // {0}
                    strRep[1] = "";			                    // {1}
                    strRep[2] = "";                             // {2}
                }
                // {3} is filled for both templates, so a USB template containing {3} also shows
                // the name.
                strRep[3] = (controlObj.getControllerName() == "") ? "" : (" " + controlObj.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONTROLLER_104イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_CONTROLLER_104(int sysid)
        {
            // Shows MSG_CONTROLLER_104 for the controller under sysid and returns the pressed
            // button. It returns OK without a dialog when the controller is unknown.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONTROLLER_104";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // USB connections show the configured USB name in place of kind, separator and
                // address.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONTROLLER_109コールバック
        /// "error"
        /// </summary>
        public static void MSG_CONTROLLER_109_CALLBACK()
        {
            // Queues INVOKE_MSG_CONTROLLER_109 onto the main form's thread. It takes no arguments
            // and returns immediately.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_CONTROLLER_109();

                    }));

                }
            }
            catch (Exception e)
            {
                // Only failures in getting the form or queueing are logged, by message.
                Logger.writeLogOrDebug(e.Message);
            }

        }

        /// <summary>
        /// MSG_CONTROLLER_109メソッド
        /// </summary>
        public static void INVOKE_MSG_CONTROLLER_109()
        {
            // Shows MSG_CONTROLLER_109 with no placeholder substitution; the dialog result is
            // discarded. It writes the shared s_msg and may write s_msgTitle.
            string strMsgId = "MSG_CONTROLLER_109";
            string msgType = "E";
            SetMessageType(msgType);
            s_msg = "";
            // The looked-up text is stored in the shared s_msg, replacing whatever the previous
            // message left there.
            s_msg = Resources.ResourceManager.GetString(strMsgId);
            // Null means the resource is missing, which leads to the generic error text plus the
            // ID.
            if (s_msg != null)      // メッセージの表示
            {
                MessageBox.Show(new WindowWrapper(s_MainPtr), s_msg, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                s_msg = GetDefaultErrMsg();

                s_msgTitle = GetErrorMsgTitle();
                // Shows the generic error text with the ID appended, using fixed OK and Hand in
                // place of the shared button and icon fields.
                MessageBox.Show(new WindowWrapper(s_MainPtr), s_msg + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// MSG_RDT_101イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_RDT_101(int sysid)
        {
            // Shows MSG_RDT_101 for the controller under sysid and returns the pressed button. No
            // controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // A USB controller is identified by its address name matching the configured USB
                // name exactly.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                // A missing MSG_RDT_101 resource leads to the generic error naming that ID.
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_102イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_RDT_102(int sysid)
        {
            // Shows MSG_RDT_102 for the controller under sysid, owned by the main form. Unknown
            // controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_102";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // Controller name with a leading space, or empty, appended through {3}.
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);
                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_103コールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_RDT_103_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_RDT_103_CALLBACK onto the main form's thread; the caller gets no
            // result.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_RDT_103_CALLBACK(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_RDT_103イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_RDT_103_CALLBACK(int sysid)
        {
            // Shows MSG_RDT_103 for the controller under sysid from the queued callback. Returns
            // OK without a dialog when the controller is unknown.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_103";
            string msgType = "E";                   // エラーメッセージ
            string[] strRep = new string[4];        // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // For USB the separator and address slots are emptied, so no ": " appears in the
                // text.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_103イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_RDT_103(int sysid)
        {
            // Direct, blocking form of INVOKE_MSG_RDT_103_CALLBACK with the same ID and
            // substitution. It returns the pressed button.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_103";
            string msgType = "E";                   // エラーメッセージ
            string[] strRep = new string[4];        // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_104コールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_RDT_104_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_RDT_104_CALLBACK onto the main form's thread and returns at once.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_RDT_104_CALLBACK(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_RDT_104イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_RDT_104_CALLBACK(int sysid)
        {
            // Shows MSG_RDT_104 for the controller under sysid from the queued callback. Unknown
            // controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_104";
            string msgType = "E";                   // エラーメッセージ
            string[] strRep = new string[4];        // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_104イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_RDT_104(int sysid)
        {
            // Direct, blocking form of the RDT_104 dialog; returns the pressed button, or OK when
            // sysid has no controller.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_104";
            string msgType = "E";                   // エラーメッセージ
            string[] strRep = new string[4];        // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // The configured USB name replaces kind, separator and address for a USB
                // controller.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_108コールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_RDT_108_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_RDT_108_CALLBACK onto the main form's thread; the queued dialog's
            // result is discarded.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_RDT_108_CALLBACK(sysid);
                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_RDT_108イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_RDT_108_CALLBACK(int sysid)
        {
            // Shows MSG_RDT_108 for the controller under sysid from the queued callback. No
            // controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_108";
            string msgType = "E";                   // エラーメッセージ
            string[] strRep = new string[4];        // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_RDT_108イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_RDT_108(int sysid)
        {
            // Direct, blocking form of the RDT_108 dialog with the same ID; it returns the pressed
            // button.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_RDT_108";
            string msgType = "E";                   // エラーメッセージ
            string[] strRep = new string[4];        // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_CONSOLE_102イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_CONSOLE_102(int sysid)
        {
            // Shows MSG_CONSOLE_102 as a warning for the controller under sysid. It is the only
            // controller-based method here using type "W". Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_CONSOLE_102";
            // "W" gives the warning title, Exclamation icon and a single OK button, so the result
            // is the OK the user pressed.
            string msgType = "W";                    // 警告メッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The warning settings from SetMessageType("W") are used, but a missing
                    // resource still falls back to an error-style box.
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_REMOTE_FILE_101イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_REMOTE_FILE_101(int sysid)
        {
            // Shows MSG_REMOTE_FILE_101 for the controller under sysid, owned by the main form.
            // Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // USB controllers are shown by the configured USB name in {0}, with {1} and {2}
                // emptied.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// Same text as MSG_REMOTE_FILE_101(int), owned by the caller's window instead of the main
        /// form. A missing controller gives OK and no dialog.
        /// </summary>
        public static DialogResult MSG_REMOTE_FILE_101(IWin32Window handle, int sysid)
        {
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The caller's handle is the owner, so the dialog stays above the window that
                    // asked for it.
                    dret = MessageBox.Show(handle, strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    // The generic error is owned by the caller's window as well.
                    dret = MessageBox.Show(handle, strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }
        /// <summary>
        /// MSG_REMOTE_FILE_103イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_REMOTE_FILE_103(IWin32Window handle, int sysid)
        {
            // Shows MSG_REMOTE_FILE_103 for the controller under sysid, owned by the caller's
            // window. Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_103";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // Error settings from SetMessageType("E"), owned by the supplied handle.
                    dret = MessageBox.Show(handle, strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(handle, strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// Shows MSG_REMOTE_FILE_104 with Abort, Retry and Ignore, so the caller can choose how to
        /// go on. The owner is a raw handle wrapped in a WindowWrapper. If no controller exists for
        /// sysid, the method returns OK, which is none of the three answers, without showing a
        /// dialog.
        /// </summary>
        public static DialogResult MSG_REMOTE_FILE_104(IntPtr handle, int sysid, string stPcFilePath)
        {
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_104";
            // Type "A" selects the error title, Hand icon and Abort/Retry/Ignore buttons, with
            // Abort as default.
            string msgType = "A";                    // エラーメッセージ
            // Five slots, because this template also takes the PC file path in {4}.
            string[] strRep = new string[5];         // 置換文字列 {0}{1}{2}{3}{4}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名
                // stPcFilePath fills {4}; a null path is skipped, so "{4}" then stays in the text.
                strRep[4] = stPcFilePath;

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The loop bound follows strRep.Length, so here it covers i = 0..4 and
                    // includes the path placeholder.
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The raw handle is wrapped here, since MessageBox.Show takes an IWin32Window
                    // owner.
                    dret = MessageBox.Show(new WindowWrapper(handle), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(handle), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Returns Abort, Retry or Ignore from the Abort/Retry/Ignore box, OK from the generic
            // error box, or the initial OK when no controller was found.
            return dret;
        }

        /// <summary>
        /// Shows MSG_REMOTE_FILE_105 with Abort, Retry and Ignore for the controller under sysid,
        /// owned by the caller's window. No controller: no dialog, OK.
        /// </summary>
        public static DialogResult MSG_REMOTE_FILE_105(IWin32Window handle, int sysid, string stPcFilePath)
        {
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_105";
            string msgType = "A";                    // エラーメッセージ
            string[] strRep = new string[5];         // 置換文字列 {0}{1}{2}{3}{4}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名
                // The PC file path goes into {4}, after the four connection slots.
                strRep[4] = stPcFilePath;

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // The result is one of Abort, Retry or Ignore, since "A" set those buttons.
                    dret = MessageBox.Show(handle, strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(handle, strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Callers can tell that no dialog was shown when OK comes back, because the
            // Abort/Retry/Ignore box cannot return OK.
            return dret;
        }
        /// <summary>
        /// Shows MSG_REMOTE_FILE_106 with Abort, Retry and Ignore for the controller under sysid
        /// and the given PC path. Unknown controller: no dialog, OK.
        /// </summary>
        public static DialogResult MSG_REMOTE_FILE_106(IWin32Window handle, int sysid, string stPcFilePath)
        {
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_106";
            string msgType = "A";                    // エラーメッセージ
            string[] strRep = new string[5];         // 置換文字列 {0}{1}{2}{3}{4}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名
                // {4} holds the PC file path; a null path leaves the placeholder visible.
                strRep[4] = stPcFilePath;

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    // Owned by the caller's window; the user's Abort, Retry or Ignore choice is
                    // returned.
                    dret = MessageBox.Show(handle, strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(handle, strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }


        /// <summary>
        /// MSG_REMOTE_FILE_107_DOWNLOADイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <param name="stPcFilePath">PCパス</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_REMOTE_FILE_107_DOWNLOAD(IWin32Window handle, int sysid, string stPcFilePath)
        {
            // Shows MSG_REMOTE_FILE_107_DOWNLOAD with Abort, Retry and Ignore, including the PC
            // path in {4}. It returns OK without a dialog when no controller is registered under
            // sysid.
            DialogResult dret = DialogResult.OK;

            // Uses a separate ID from MSG_REMOTE_FILE_107, which is a plain error with an OK
            // button.
            string strMsgId = "MSG_REMOTE_FILE_107_DOWNLOAD";
            string msgType = "A";                    // エラーメッセージ
            string[] strRep = new string[5];         // 置換文字列 {0}{1}{2}{3}{4}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名
                // The path is placed in {4} only after the controller check, so no text is built
                // when the controller is missing.
                strRep[4] = stPcFilePath;

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(handle, strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(handle, strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_REMOTE_FILE_107_CALLBACKコールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_REMOTE_FILE_107_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_REMOTE_FILE_107_CALLBACK onto the main form's thread and returns
            // immediately.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_REMOTE_FILE_107_CALLBACK(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_REMOTE_FILE_107_CALLBACKイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_REMOTE_FILE_107_CALLBACK(int sysid)
        {
            // Shows MSG_REMOTE_FILE_107 as a plain error for the controller under sysid from the
            // queued callback. Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            // Unlike the _DOWNLOAD variant, this uses type "E" and four slots, so there is no {4}
            // path.
            string strMsgId = "MSG_REMOTE_FILE_107";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_REMOTE_FILE_107イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_REMOTE_FILE_107(int sysid)
        {
            // Direct, blocking form of the REMOTE_FILE_107 error, owned by the main form. It
            // returns the pressed button, or OK when sysid has no controller.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_107";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // A USB connection shows the configured USB name in place of kind and address.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_REMOTE_FILE_109_CALLBACKコールバック
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        public static void MSG_REMOTE_FILE_109_CALLBACK(int sysid)
        {
            // Queues INVOKE_MSG_REMOTE_FILE_109_CALLBACK onto the main form's thread; no result
            // reaches the caller.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_REMOTE_FILE_109_CALLBACK(sysid);

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_REMOTE_FILE_109_CALLBACKイベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_REMOTE_FILE_109_CALLBACK(int sysid)
        {
            // Shows MSG_REMOTE_FILE_109 for the controller under sysid from the queued callback.
            // No controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_109";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // The USB comparison is exact and case-sensitive, since it uses string Equals.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_REMOTE_FILE_109イベントメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_REMOTE_FILE_109(int sysid)
        {
            // Direct, blocking form of the REMOTE_FILE_109 error; it returns the pressed button.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "MSG_REMOTE_FILE_109";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        //--------------------------------------------------
        // LOGGING (画像取得、判定結果取得、履歴取得)走行開始
        /// <summary>
        /// MSG_LOGGING_101メソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_LOGGING_101(int sysid)
        {
            // Shows the logging connection failure for the controller under sysid and returns the
            // pressed button. Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            // IsLoggingTitleChange() selects "MSG_LOGGING_101_WI" or "MSG_LOGGING_101", the same
            // choice the GetResult/GetImage helpers make for their own IDs.
            string strMsgId = Program.GetDefs().IsLoggingTitleChange() ? "MSG_LOGGING_101_WI" : "MSG_LOGGING_101";
            string msgType = "E";                    // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            // All text building and the dialog happen only once a controller is found.
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // Controller name with a leading space, or empty, in {3}.
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        // LOGGING 予期せず走行が停止した場合の通知
        /// <summary>
        /// MSG_LOGGING_105イベントメソッド
        /// </summary>
        public static void MSG_LOGGING_105_CALLBACK()
        {
            // Queues INVOKE_MSG_LOGGING_105_CALLBACK onto the main form's thread. It takes no
            // arguments and returns at once.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_LOGGING_105_CALLBACK();

                    }));
                }
            }
            catch (Exception e)
            {
                // Only failures in getting the form or queueing are logged, by message.
                Logger.writeLogOrDebug(e.Message);
            }
        }


        /// <summary>
        /// MSG_LOGGING_105イベントメソッド
        /// </summary>
        public static void INVOKE_MSG_LOGGING_105_CALLBACK()
        {
            // The resource ID comes from LoggingModel.GetErrorMsgIdLoggingStop() at the moment the
            // queued call runs. No placeholders are replaced, and the shared s_msg receives the
            // text.
            string strMsgId = LoggingModel.GetErrorMsgIdLoggingStop();
            string msgType = "E";
            SetMessageType(msgType);
            s_msg = "";
            s_msg = Resources.ResourceManager.GetString(strMsgId);
            // Null means the chosen ID has no resource, which leads to the generic error with that
            // ID appended.
            if (s_msg != null)      // メッセージの表示
            {
                MessageBox.Show(new WindowWrapper(s_MainPtr), s_msg, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                s_msg = GetDefaultErrMsg();

                s_msgTitle = GetErrorMsgTitle();
                // Fixed OK and Hand are used here instead of the shared fields, and the title
                // field now holds the error title.
                MessageBox.Show(new WindowWrapper(s_MainPtr), s_msg + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        // LOGGING 予期せず画像取得、判定結果取得、履歴取得が停止した場合の通知
        /// <summary>
        /// MSG_LOGGING_106イベントメソッド
        /// </summary>
        public static void MSG_LOGGING_106_THREAD()
        {
            // Queues INVOKE_MSG_LOGGING_106_THREAD onto the main form's thread, so a worker thread
            // can report the stop without touching the form.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_LOGGING_106_THREAD();

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }


        /// <summary>
        /// MSG_LOGGING_106イベントメソッド
        /// </summary>
        public static void INVOKE_MSG_LOGGING_106_THREAD()
        {
            // Shows MSG_LOGGING_106 without placeholders, as an error owned by the main form. The
            // dialog's result is discarded.
            string strMsgId = "MSG_LOGGING_106";
            string msgType = "E";
            SetMessageType(msgType);
            s_msg = "";
            s_msg = Resources.ResourceManager.GetString(strMsgId);
            if (s_msg != null)      // メッセージの表示
            {
                MessageBox.Show(new WindowWrapper(s_MainPtr), s_msg, s_msgTitle, s_button, s_icon, s_defaultButton);
            }
            else
            {
                // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                s_msg = GetDefaultErrMsg() ;
                
                s_msgTitle = GetErrorMsgTitle();
                // Generic error: the MSG_MESSAGE_101 text followed by "MSG_LOGGING_106".
                MessageBox.Show(new WindowWrapper(s_MainPtr), s_msg + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        // MSG_LOGGING_107 走行停止直後のメッセージを追加
        /// <summary>
        /// MSG_LOGGING_107コールバック
        /// "error"
        /// </summary>
        public static void MSG_LOGGING_107_CALLBACK(int sysid, int loggingType)
        {
            // Queues INVOKE_MSG_LOGGING_107_CALLBACK with sysid and loggingType onto the main
            // form's thread; both are captured by the lambda.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_LOGGING_107_CALLBACK(sysid, loggingType);

                    }));
                }
            }
            catch (Exception e)
            {
                // Only the message of a failure while getting the form or queueing is logged.
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_LOGGING_107_CALLBACKメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <param name="loggingType">走行タイプ</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_LOGGING_107_CALLBACK(int sysid, int loggingType)
        {
            // Shows the logging stop text chosen by loggingType for the controller under sysid.
            // The ID is picked with isWriteError false, so it is one of the 107 IDs. No
            // controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "";           // メッセージタイトルID
            string msgType = "E";           // エラーメッセージ
            string[] strRep = new string[4];         // 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            strMsgId = GetLoggingStopErrorMsgId(loggingType, false);

            // The ID is chosen before this lookup, but it is used only if a controller is found.
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // USB controllers show the configured USB name and no separator or address.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// Picks one of eight resource IDs. loggingType 0 selects a RESULT ID and any other value
        /// an IMAGE ID. isWriteError selects 108 over 107, and IsLoggingTitleChange() adds the _WI
        /// suffix. Example: loggingType 2, isWriteError false, flag true gives
        /// "MSG_LOGGING_107_IMAGE_WI".
        /// </summary>
        private static string GetLoggingStopErrorMsgId(int loggingType, bool isWriteError)
        {
            bool bIsWI = Program.GetDefs().IsLoggingTitleChange();

            string strMsgId = string.Empty;

            // Only 0 is matched explicitly, so negative or unexpected loggingType values fall to
            // the default branch and get IMAGE IDs.
            switch (loggingType)
            {
                case 0:
                    // With loggingType 0: write error gives MSG_LOGGING_108_RESULT[_WI], otherwise
                    // MSG_LOGGING_107_RESULT[_WI].
                    if (isWriteError)
                        strMsgId = (bIsWI == true) ? "MSG_LOGGING_108_RESULT_WI" : "MSG_LOGGING_108_RESULT"; // loggingWithoutImages用
                    else
                        strMsgId = (bIsWI == true) ? "MSG_LOGGING_107_RESULT_WI" : "MSG_LOGGING_107_RESULT"; // loggingWithoutImages用
                    break;

                default:
                    // With any other type: write error gives MSG_LOGGING_108_IMAGE[_WI], otherwise
                    // MSG_LOGGING_107_IMAGE[_WI].
                    if (isWriteError)
                        strMsgId = (bIsWI == true) ? "MSG_LOGGING_108_IMAGE_WI" : "MSG_LOGGING_108_IMAGE"; // loggingWithoutImages用
                    else
                        strMsgId = (bIsWI == true) ? "MSG_LOGGING_107_IMAGE_WI" : "MSG_LOGGING_107_IMAGE"; // loggingWithoutImages用
                    break;
            }
            // Every branch assigns an ID, so the empty initial value is never returned.
            return strMsgId;

        }



        /// <summary>
        /// MSG_LOGGING_107メソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <param name="loggingType">走行タイプ</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_LOGGING_107(int sysid, int loggingType)
        {
            // Direct, blocking form of INVOKE_MSG_LOGGING_107_CALLBACK: same 107 ID choice and
            // substitution, with the pressed button returned. Unknown controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "";           // メッセージタイトルID
            string msgType = "E";           // エラーメッセージ
            string[] strRep = new string[4];// 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            strMsgId = GetLoggingStopErrorMsgId(loggingType, false);

            // The controller is looked up after the ID is chosen; a missing controller still skips
            // everything.
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                // Example: controller name "Cam1" gives " Cam1" in {3}; an empty name gives "".
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }
        
        // MSG_LOGGING_108
        /// <summary>
        /// MSG_LOGGING_108コールバック
        /// "error"
        /// </summary>
        public static void MSG_LOGGING_108_CALLBACK(int sysid, int loggingType)
        {
            // Queues INVOKE_MSG_LOGGING_108_CALLBACK with sysid and loggingType onto the main
            // form's thread and returns immediately.
            MainScreenForm frm;
            try
            {
                frm = ControllerManager.getInstance().getMainFormHandle();
                if (frm != null)
                {
                    frm.BeginInvoke(new MethodInvoker(() =>
                    {
                        INVOKE_MSG_LOGGING_108_CALLBACK(sysid, loggingType);

                    }));
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug(e.Message);
            }
        }

        /// <summary>
        /// MSG_LOGGING_108_CALLBACKメソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <param name="loggingType">走行タイプ</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult INVOKE_MSG_LOGGING_108_CALLBACK(int sysid, int loggingType)
        {
            // Shows the logging write-error text for the controller under sysid and returns the
            // pressed button. No controller: no dialog, OK.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "";           // メッセージタイトルID
            // isWriteError true selects a 108 ID: MSG_LOGGING_108_RESULT[_WI] for loggingType 0,
            // MSG_LOGGING_108_IMAGE[_WI] otherwise.
            strMsgId = GetLoggingStopErrorMsgId(loggingType, true);

            string msgType = "E";           // エラーメッセージ
            string[] strRep = new string[4];// 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                // A USB controller replaces kind, separator and address with the configured USB
                // name.
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        /// <summary>
        /// MSG_LOGGING_108メソッド
        /// "{0}{1}{2}{3}に接続できませんでした。"
        /// </summary>
        /// <param name="sysid">SystemID</param>
        /// <param name="loggingType">走行タイプ</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult MSG_LOGGING_108(int sysid, int loggingType)
        {
            // Direct, blocking form of INVOKE_MSG_LOGGING_108_CALLBACK with the same 108 ID
            // choice. It returns the pressed button, or OK when the controller is unknown.
            DialogResult dret = DialogResult.OK;

            string strMsgId = "";           // メッセージタイトルID
            // loggingType 0 gives a RESULT ID and any other value an IMAGE ID, both from the 108
            // set.
            strMsgId = GetLoggingStopErrorMsgId(loggingType, true);

            string msgType = "E";           // エラーメッセージ
            string[] strRep = new string[4];// 置換文字列 {0}{1}{2}{3}

            // 初期化
            string strMsgReplace = "";
            int iPos = 0;

            // 置換
            // メインフォームのオブジェクトの取得 -> 対象のControllerインスタンスの取得
            ControllerModel control = ControllerManager.getInstance().getControllerInstance(sysid);
            if (control != null)
            {
                strRep[0] = Resources.ETHERNET;			    // ※7.0.0.0_22用に修正済み
                strRep[1] = COLON_SEPARATER;			        // {1}
                strRep[2] = control.getAddressName();
                if (control.getAddressName().Equals(Settings.Default.NET_USB))
                {
                    strRep[0] = Settings.Default.NET_USB;       // {1}
                    strRep[1] = "";			                    // {2}
                    strRep[2] = "";                             // {3}
                }
                strRep[3] = (control.getControllerName() == "") ? "" : (" " + control.getControllerName());    // コントローラー名

                // メッセージ取得
                strMsgReplace = "";
                strMsgReplace = Resources.ResourceManager.GetString(strMsgId);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    for (int i = 0; i <= strRep.Length - 1; i++)
                    {
                        //0番配列だけではなく、MAX配列まで
                        if (strRep[i] != null)
                        {
                            iPos = 0;
                            iPos = strMsgReplace.IndexOf("{" + i + "}", iPos);

                            if (0 <= iPos)     // （配列の位置指定も含み）最終的に正の値が得られれば
                            {
                                strMsgReplace = strMsgReplace.Replace("{" + i + "}", strRep[i]);
                            }
                        }
                    }
                }

                // メッセージ出力
                SetMessageType(msgType);
                if (strMsgReplace != null)      // メッセージの表示
                {
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace, s_msgTitle, s_button, s_icon, s_defaultButton);
                }
                else
                {
                    // "【申し訳ありません。PMの表示に失敗しました。ログハンドラ】\n\nメッセージ,"
                    strMsgReplace = GetDefaultErrMsg();

                    s_msgTitle = GetErrorMsgTitle();
                    dret = MessageBox.Show(new WindowWrapper(s_MainPtr), strMsgReplace + strMsgId, s_msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return dret;
        }

        //---------------
        // GETTER
        // ---------------
        /// <summary>
        /// エラーメッセージ（汎用）
        /// </summary>
        private static string GetDefaultErrMsg()
        {

            // プログラムID特化型エラーメッセージ
            string strDefaultMsg = Resources.ResourceManager.GetString("MSG_MESSAGE_101");

            // Returns the MSG_MESSAGE_101 resource text, or null if that resource is missing.
            // Callers append the message ID to it, so the shown fallback then consists of the ID
            // alone.
            return strDefaultMsg;
        }

        /// <summary>
        /// メッセージタイトルの取得
        /// </summary>
        /// <param name="msgId">メッセージID</param>
        /// <returns>メッセージのタイトル</returns>
        private static string GetMsgTitle(string msgId)
        {
            // Looks up a title by resource ID and passes it through
            // Program.GetDefs().ReplaceMessageTitle. Whatever that returns becomes the dialog
            // title, so the shown title can differ from the raw resource text.
            string strMsg = null;

            // Null for an ID with no resource; that null is handed on to ReplaceMessageTitle.
            strMsg = Resources.ResourceManager.GetString(msgId);

            //V6.0.3.0_16    VDD対応
            string strResult = Program.GetDefs().ReplaceMessageTitle(strMsg);

            // Every title set by SetMessageType and the fallback paths comes through here.
            return strResult;
        }

        /// <summary>
        /// エラーメッセージタイトル
        /// </summary>
        private static string GetErrorMsgTitle()
        {
            // Error-style dialogs (types "E" and "A" and every fallback) share the
            // MSG_TITLE_ERR_NO_SERIES title, rewritten by ReplaceMessageTitle like the other
            // titles.
            return GetMsgTitle("MSG_TITLE_ERR_NO_SERIES");
        }

        #region System.Windows.Forms.IWin32Windowインタフェースの実装を供えたクラス
        /// <summary>
        /// Adapts a raw window handle into the IWin32Window owner that MessageBox.Show takes. A new
        /// wrapper is made for each dialog; it holds only the handle.
        /// </summary>
        internal class WindowWrapper : System.Windows.Forms.IWin32Window
        {
            #region IWin32Window メンバ

            /// <summary>
            /// メインフォームのHandle(IntPtr)
            /// </summary>
            public IntPtr Handle
            {
                // The setter is private, so Handle is fixed by the constructor for the wrapper's
                // lifetime.
                get;
                private set;
            }

            #endregion

            #region コンストラクタ
            /// <summary>
            /// メインフォームのIntPtrを受け取ります
            /// </summary>
            /// <param name="handle"></param>
            public WindowWrapper(IntPtr handle)
            {
                // Stores the handle as given, IntPtr.Zero included, without checking that the
                // window exists.
                Handle = handle;

            }
            #endregion
        }
        #endregion
        #endregion
    }
}
