/*
 * Starts the viewer: reads the /locale, /localeUI and /owner command-line options, sets the
 * thread's culture and UI culture and picks the MainForm view mode, then sets the message title
 * and takes a named mutex so only one instance runs. If the mutex is already held, the localized
 * already-running message is thrown and shown by the general exception handler. Otherwise MainForm
 * is built, initialised and run, and the finally block releases the mutex and calls
 * Application.Exit whichever way Main leaves.
 */
using HeightImageViewer.Model;
using HeightImageViewer.Properties;
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace HeightImageViewer
{
    internal static class Program
    {
        #region Private static fields

        /// <summary>
        /// The patterns are not anchored and ignore case, so /LOCALE:en-US matches; /localeUI:ja
        /// does not match the locale pattern because a colon must follow "locale".
        /// </summary>
        private static Regex _localeReg = new Regex(@"/locale:(?<locale>\S+)", RegexOptions.IgnoreCase);
        private static Regex _localeUIReg = new Regex(@"/localeUI:(?<localeUI>\S+)", RegexOptions.IgnoreCase);
        private static Regex _ownerReg = new Regex(@"/owner:(?<owner>\S+)", RegexOptions.IgnoreCase);

        #endregion Private static fields

        #region Public static fields

        public static bool IsMonoImageEnable = true;

        #endregion Public static fields

        #region Private const fields

        /// <summary>
        /// Compared with string.Equals, which is case-sensitive, although the /owner key itself
        /// matches in any case.
        /// </summary>
        private const string OWNER_VISION_EDITOR = @"VisionEditor";
        private const string OWNER_VISION_TERMINAL = @"VisionTerminal";

        #endregion Private const fields

        #region Private static methods

        /// <summary>
        /// アプリケーションのメインエントリです。<br/>
        /// 以下の起動オプション（大文字・小文字は区別しません）をサポートしています。<br/>
        /// <list type="">
        /// <listheader><term>オプション名</term><term>説明</term></listheader>
        /// <item><term>/locale</term><term>画像保存時のメタ情報に埋め込む地域識別子の設定</term></item>
        /// <item><term>/localeUI</term><term>アプリケーションの表示言語の設定</term></item>
        /// </list>
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // アプリケーション毎にシングルトンを保証するためのミューテックス
            Mutex singleInstallMutex = null;

            try
            {
                // Stays file-open unless /owner names VisionEditor; an unknown owner changes
                // nothing, and with several /owner options the last recognised one wins.
                var viewMode = MainForm.ViewMode.FILE_OPEN_MODE;
                var localeStr = String.Empty;
                var localeUIStr = String.Empty;

                // An unknown culture name throws here and ends the loop, so any later arguments
                // are ignored and the defaults stay for options not yet read. Its name is not kept,
                // so MainForm does not look it up again.
                try
                {
                    foreach (var arg in args)
                    {
                        if (_localeReg.IsMatch(arg))
                        {
                            Match match = _localeReg.Match(arg);
                            var locale = CultureInfo.GetCultureInfo(match.Groups[@"locale"].Value);
                            localeStr = match.Groups[@"locale"].Value;
                            Thread.CurrentThread.CurrentCulture = locale;
                        }

                        if (_localeUIReg.IsMatch(arg))
                        {
                            Match match = _localeUIReg.Match(arg);
                            var localeUI = CultureInfo.GetCultureInfo(match.Groups[@"localeUI"].Value);
                            localeUIStr = match.Groups[@"localeUI"].Value;
                            Thread.CurrentThread.CurrentUICulture = localeUI;
                        }
                        
                        // 3DViewerの表示モード設定
                        // /ownerパラメーターはコマンドラインオプション
                        if (_ownerReg.IsMatch(arg))
                        {
                            Match match = _ownerReg.Match(arg);
                            string ownerStr = match.Groups[@"owner"].Value;

                            //VisionEditor又はVisionTerminalから起動された場合のみ処理
                            if (ownerStr.Equals(OWNER_VISION_EDITOR))
                            {
                                viewMode = MainForm.ViewMode.VIEW_ONLY_MODE;
                            }
                            else if (ownerStr.Equals(OWNER_VISION_TERMINAL))
                            {
                                viewMode = MainForm.ViewMode.FILE_OPEN_MODE;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                
                // Runs after the culture options so the resource string is read in the chosen UI
                // culture.
                SetMessageBoxTitle();

                //OSに対して、起動している事を通知する
                singleInstallMutex = GetSingleInstanceMutex(Assembly.GetEntryAssembly().GetName().Name);

                // 二重起動は出来ない
                if (singleInstallMutex == null)
                {
                    //二重起動はできないメッセージ
                    string message = "";
                    Type type = typeof(Resources);
                    // Looked up by name through reflection on the internal static Resources
                    // property; if it is missing the exception carries an empty message.
                    PropertyInfo info = type.GetProperty("ID_ALREADY_VIEWER_EXISTS", BindingFlags.Static | BindingFlags.NonPublic);
                    if (info != null)
                    {
                        message = info.GetValue(null, null) as string;
                    }
                    throw new Exception(message);
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var mainForm = new MainForm(viewMode, localeStr, localeUIStr);
                //初期化 Programクラスでしか出来ない処理
                mainForm.Init();
                Application.Run(mainForm);
            }
            catch (SEHException)
            {
                // Caught before the general handler, so native faults show a fixed display-failure
                // message instead of the exception text.
                Plugin.ExceptionUtility.ShowExclamationMessage(Resources.ID_FAILED_DISP_BY_ERROR);
            }
            catch (Exception ex)
            {
                Plugin.ExceptionUtility.ShowExceptionMessage(ex);
                // Exit and return here do not skip the finally block, which still releases the
                // mutex and calls Exit again.
                Application.Exit();
                return;
            }
            finally
            {
                if (singleInstallMutex != null)
                {
                    // This thread created the mutex owned, so it releases it here before closing
                    // the handle; a second instance holds null and releases nothing.
                    singleInstallMutex.ReleaseMutex();
                    singleInstallMutex.Close();
                }
                Application.Exit();
            }
        }

        private static Mutex GetSingleInstanceMutex(string mutexName)
        {
            Mutex singleInstanceMutex = null;
            try
            {
                // ミューテックスのシングルトン性の判定処理
                bool isSingleReady;
                // Ownership is granted only when the mutex is newly created; isSingleReady false
                // means another process holds it, so the handle is closed and null returned.
                singleInstanceMutex = new Mutex(true, mutexName, out isSingleReady);
                if (isSingleReady == false)
                {
                    // 同時刻に起動すると他のプロセスを起動してしまう。
                    // この状態になると、もう片方のプロセスを終了まで、起動できない。
                    singleInstanceMutex.Close();
                    singleInstanceMutex = null;
                }
            }
            catch (AbandonedMutexException)
            {
                // ジャンクグミューテックスを手に入れるには再初期化
                singleInstanceMutex = GetSingleInstanceMutex(mutexName);
            }

            // After an abandoned mutex this is the result of the repeated call, which may also be
            // null.
            return singleInstanceMutex;
        }

        /// <summary>
        /// アプリケーション名のセット
        /// </summary>
        private static void SetMessageBoxTitle()
        {
            //アプリケーション名の取得（.resxにて定義
            string str = Resources.ID_3DVIEWER;

            //.resxからアプリケーション名の取得ができない時
            if (string.IsNullOrEmpty(str))
            {
                // Keeps message boxes from getting a blank title when the resource is missing or
                // empty.
                str = @"3D Viewer";
            }

            Plugin.ExceptionUtility.CustomMessageTitle = str;
        }

        #endregion Private static methods
    }
}
