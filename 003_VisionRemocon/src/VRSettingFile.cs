/*
 * Loads, checks, applies and saves the application's XML settings file, whose full path normally
 * comes from a value under a current-user registry key. One shared instance holds the scalar
 * settings, such as auto-connect, auto-logging, log folder, main form size and update interval.
 * While reading, it also rebuilds controller entries through ControllerManager, screen layouts
 * through ScreenShowChangeView and key assignments through KeyInfoModel. bootProc drives startup:
 * it picks the path and calls readXML, then calls newProc for defaults or autoProc to connect and
 * start logging. endProc writes back through writerXML only when a setter has raised the dirty
 * flag. Booleans are stored in the file as "0" for true and "-1" for false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Keyence.Ve.Interop;
using Microsoft.Win32;

namespace VisionRemocon
{
    /// <summary>
    /// VR設定ファイルのラッパークラス
    /// </summary>
    public class VRSettingFile
    {
        /// <summary>
        /// VRSettingFile inctance
        /// </summary>
        private static VRSettingFile vrsetting = null;

        /// <summary>
        /// Raised by the setters below except setBootStatus and setRdtUpdateTime. It is cleared by
        /// bootProc's finally block and by a successful writerXML. endProc saves only while it is
        /// true. readXML and newProc assign the fields directly, so loading does not raise it.
        /// </summary>
        private bool isDirty;
        public bool getIsDirty()
        {
            return isDirty;
        }
        public void setIsDirty(bool isDirtyFlag)
        {
            isDirty = isDirtyFlag;
        }

        /// <summary>
        /// VR設定ファイル名（フルパス）
        /// </summary>
        private string vrFileName;
        public string getVrFileName()
        {
            return vrFileName;
        }
        /// <summary>
        /// Marks the settings dirty, so endProc writes to this path on exit.
        /// </summary>
        public void setVrFileName(string strVrFileName)
        {
            this.vrFileName = strVrFileName;
            this.isDirty = true;
        }

        /// <summary>
        /// Ver
        /// </summary>
        private long version;
        public long getVersion()
        {
            return version;
        }
        /// <summary>
        /// Stored as written; readXML parses the "Version" element with Convert.ToInt64 and
        /// writerXML writes it back with ToString.
        /// </summary>
        public void setVersion(long longVersion)
        {
            this.version = longVersion;
            this.isDirty = true;
        }

        /// <summary>
        /// 自動接続
        /// </summary>
        private bool autoConnect;
        public bool getAutoConnect()
        {
            return autoConnect;
        }
        public void setAutoConnect(bool isAutoConnect)
        {
            this.autoConnect = isAutoConnect;
            this.isDirty = true;
        }

        /// <summary>
        /// 自動ロギング
        /// </summary>
        private bool autoLogging;
        public bool getAutoLogging()
        {
            return autoLogging;
        }
        public void setAutoLogging(bool isAutoLogging)
        {
            this.autoLogging = isAutoLogging;
            this.isDirty = true;
        }

        /// <summary>
        /// Besides being saved as "ReserveLogfile", this folder is passed to setConvertLanguage by
        /// UpdateConvertLanguage. newProc points it at the user's Personal folder plus the default
        /// log folder name.
        /// </summary>
        private string logReservRootDirectory;
        public string getLogReservRootDirectory()
        {
            return logReservRootDirectory;
        }
        /// <summary>
        /// ロギング保存フォルダのフルパス
        /// </summary>
        /// <param name="strLogReservRootDirectory"></param>
        public void setLogReservRootDirectory(string strLogReservRootDirectory)
        {
            this.logReservRootDirectory = strLogReservRootDirectory;
            this.isDirty = true;
        }

        /// <summary>
        /// 画面サイズ追従
        /// </summary>
        private bool rdtSizeFollow;
        public bool getRdtSizeFollow()
        {
            return rdtSizeFollow;
        }
        public void setRdtSizeFollow(bool isRdtSizeFollow)
        {
            this.rdtSizeFollow = isRdtSizeFollow;
            this.isDirty = true;
        }

        /// <summary>
        /// 初期ダイヤログの高さ
        /// </summary>
        private int mainFormHight;
        public void setMainFormHight(int intMainFormHight)
        {
            this.mainFormHight = intMainFormHight;
            this.isDirty = true;
        }
        public int getMainFormHight()
        {
            return mainFormHight;
        }

        /// <summary>
        /// 初期ダイヤログの幅
        /// </summary>
        private int mainFormWidth;
        public void setMainFormWidth(int intMainFormWidth)
        {
            this.mainFormWidth = intMainFormWidth;
            this.isDirty = true;
        }
        public int getMainFormWidth()
        {
            return mainFormWidth;
        }

        /// <summary>
        /// Read from "MainFormMaxMini" (digits only) and written back unchanged; the constructor
        /// and newProc reset it to 0.
        /// </summary>
        private int mainFormMaxMini;
        public void setMainFormMaxMini(int intMainFormMaxMini)
        {
            this.mainFormMaxMini = intMainFormMaxMini;
            this.isDirty = true;
        }
        public int getMainFormMaxMini()
        {
            return mainFormMaxMini;
        }

        /// <summary>
        /// Not dirty-tracked and never saved. bootProc ends with BOOT_STATUS_PRAMATER_ERR or
        /// BOOT_STATUS_VRFILE, while newProc alone sets 0.
        /// </summary>
        private int bootStatus;
        public int getBootStatus()
        {
            return bootStatus;
        }
        public void setBootStatus(int intBootStatus)
        {
            this.bootStatus = intBootStatus;
        }
        /// <summary>
        /// Not saved to the XML file. readXML takes it from the registry interval value, or from
        /// DEFAULT_UPDATE_INTERVAL when that value is absent or not numeric.
        /// </summary>
        private int rdtUpdateTime;
        public int getRdtUpdateTime()
        {
            return rdtUpdateTime;
        }
        public void setRdtUpdateTime(int intRdtUpdateTime)
        {
            this.rdtUpdateTime = intRdtUpdateTime;
        }
        /// <summary>
        /// Private, so getInstance is the only way to obtain an object. The backup array has
        /// MAX_VIEW_POSITION slots, all null until readXML fills them.
        /// </summary>
        private VRSettingFile()
        {
            isDirty = false;
            vrFileName = "";
            version = 0;
            autoConnect = true;
            autoLogging = true;
            logReservRootDirectory = "";
            rdtSizeFollow = false;
            mainFormHight = Properties.Settings.Default.DEFAULT_MAIN_HEIGHT;
            mainFormWidth = Properties.Settings.Default.DEFAULT_MAIN_WIDTH;
            mainFormMaxMini = 0;
            bootStatus = Properties.Settings.Default.BOOT_STATUS_NEWPROC ;
            rdtUpdateTime = Properties.Settings.Default.WAITTIME_1000;

            listController = new List<ControllerModel>();
            listController_BuckUp = new List<ControllerModel>();
            viewPositionManager_BuckUp = new ViewPositionManager[Properties.Settings.Default.MAX_VIEW_POSITION];
        }

        /// <summary>
        /// VRSettingFile インスタンスの取得
        /// </summary>
        /// <returns></returns>
        public static VRSettingFile getInstance()
        {
            // Created lazily on the first call, with no locking; later calls return the same
            // object.
            if (vrsetting == null)
            {
                vrsetting = new VRSettingFile();
            }

            return vrsetting;
        }

        /// <summary>
        /// Scratch values shared between the parsing helpers. checkController fills the controller
        /// fields, and makeController then reads them for the same Contoroller element, so the two
        /// must run back to back. A child missing from an element keeps the value left by the
        /// previous element or by the previous read.
        /// </summary>
        private string strSystemView = "";
        private string strIPorUSB = "";
        private string strControllerName = "";
        private string strSettingLogging = "";
        private string strSerialSettingRDT = "";
        private string strControllerFileGetDirectory = "";

        /// <summary>
        /// After readXML or writerXML this field refers to the list returned by
        /// ControllerManager.getControllerList().
        /// </summary>
        private List<ControllerModel> listController;
        /// <summary>
        /// These fields are working slots reused by readXML, makeController, autoProc and
        /// writerXML, not settings; status receives the last VapiStatus from a service call.
        /// </summary>
        private ScreenShowChangeView screenchange;
        private VapiStatus status;
        private ControllerManager ctlManager;
        private ControllerModel controller;
        private LoggingModel logging;
        private RDTModel rdt;
        private ViewPositionManager viewManager;

        /// <summary>
        /// バックアップ用
        /// </summary>
        private List<ControllerModel> listController_BuckUp;
        /// <summary>
        /// Slot i holds a field-by-field copy of screen layout i taken at the start of readXML. A
        /// slot whose layout was null stays as it was, and restoring writes the slot back as it is.
        /// </summary>
        private ViewPositionManager[] viewPositionManager_BuckUp;

        /// 起動時の動作
        public bool bootProc(String strbootFile)
        {
            // ret records whether the file was loaded and applied; result_vrsetting_readXML is
            // what the caller gets. The result is false only when readXML reports invalid content.
            // A missing file, a wrong extension or an empty path also fall back to newProc, but
            // still return true.
            bool ret = true;
            bool result_vrsetting_readXML = true;
            try
            {
                String filePath = "";

                // An explicit boot file takes precedence over the registry. A null argument throws
                // here and lands in the catch, which calls newProc.
                if (strbootFile.Length > 0)
                {
                    filePath = strbootFile;
                } else 
                {
                    //レジストリからVR設定ファイル絶対パスを取得する
                    filePath = readRegistory();
                }

                if (filePath.Length > 0)
                {
                    //設定ファイルのバリデーションチェック
                    String sFileName = System.IO.Path.GetFileName(filePath);
                    // The file name must end with the configured settings extension, compared
                    // case-insensitively. A name that does not match is treated like a missing
                    // file: defaults are loaded, but true is returned.
                    String pattern = String.Format("^*{0}$", Program.GetDefs().GetSettingFileExtention());

                    Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
                    if (regex.IsMatch(sFileName))
                    {
                        //VR設定ファイル（XML）を読み込む
                        int nRet = readXML(filePath);
                        // readXML codes: 1 means the content failed a check or parsing threw, and
                        // 2 means the file or its folder does not exist.
                        if (nRet == 1)
                        {
                            ret = false;
                            result_vrsetting_readXML = false;
                        } else if (nRet == 2)
                        {
                            ret = false;
                            result_vrsetting_readXML = true;                            
                        }
                    } 
                    else
                    {
                        ret = false;
                        result_vrsetting_readXML = true;
                    }
                }
                else
                {
                    Logger.writeLogOrDebug("VR設定ファイルパス取得エラー：ファイルパスがありません。");
                    ret = false;
                    result_vrsetting_readXML = true;
                }

                //日本語・英語変換
                UpdateConvertLanguage();
               
                if (ret == false)
                {
                    //新規起動
                    newProc();
                    // newProc resets bootStatus to 0, so the status has to be assigned after it.
                    bootStatus = Properties.Settings.Default.BOOT_STATUS_PRAMATER_ERR;
                }
                else
                {
                    //自動接続・自立ロギング
                    autoProc();
                    bootStatus = Properties.Settings.Default.BOOT_STATUS_VRFILE;
                }
            }
            catch (System.Exception e)
            {
                //新規起動
                newProc();
                Logger.writeLogOrDebug("!! VRSettingFile : bootProc 例外発生：\n" + e);
            }
            finally
            {
                //設定ファイルの変更フラグを戻す
                isDirty = false;
            }
            return result_vrsetting_readXML;
        }

        /// 辞書ファイルの読込
        public bool UpdateConvertLanguage()
        {
               String sLogReservRootDirectory = getLogReservRootDirectory();
                // The initial value is overwritten by the service call; only SUCCESS yields true.
                VapiStatus status = new VapiStatus();
               status.val = 0;

                status = WinSimServicesManager.getInstance().setConvertLanguage(sLogReservRootDirectory);
                if (VapiStatus.Status.SUCCESS != status)
                {
                    return false;
                }

                return true;
        }
        
        /// 終了時の動作
        public void endProc()
        {
            //コントローラーマネージャーインスタンス
            ControllerManager ctlManager = ControllerManager.getInstance();

            // Writes only when something changed and a target path is known; writerXML's result is
            // not checked. disconnectService runs in every case, after any save.
            if (isDirty)
            {
                string strFilePath = getVrFileName();
                // VR設定ファイル名が取得できない場合のエラー処理
                if (strFilePath.Length == 0)
                {
                    Logger.writeLogOrDebug("!! VRSettingFile : endProc VR設定ファイルエラー：保存先のVR設定ファイル名がありません。");
                }
                else 
                {
                    //Writer VR Setting to XML file
                    writerXML();
                }
            }
            ctlManager.disconnectService();
        }

        /// 新規起動
        public void newProc()
        {
            // Resets every scalar to the application defaults and clears controllers and screen
            // layouts. Any exception is logged and leaves the fields assigned so far as they are.
            try
            {
                string strVersion = "";
                bool autoConnect;
                bool autoLogging;
                string logReservRootDirectory = "";
                bool rdtSizeFollow;

                //インスタンス再生成
                listController.Clear();

                
                //画面表示位置情報を初期化
                ScreenShowChangeView.getInstance().clearViewPositionManager();

                strVersion = Properties.Settings.Default.DEFAULT_VERSION;
                // A default of 0 means on, matching the file's convention that "0" is true.
                if (Properties.Settings.Default.DEFAULT_AUTO_CONNECT == 0)
                {
                    autoConnect = true;
                }
                else
                {
                    autoConnect = false;
                }
                if (Properties.Settings.Default.DEFAULT_AUTO_LOGGING == 0)
                {
                    autoLogging = true;
                }
                else
                {
                    autoLogging = false;
                }

                //VR設定ファイル保存フォルダ    
                logReservRootDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                // Personal folder plus the default log folder name, e.g. Documents combined with
                // that name gives a subfolder path under Documents.
                logReservRootDirectory = System.IO.Path.Combine(logReservRootDirectory, Program.GetDefs().GetDefaultLogReserveDir());

                if (Properties.Settings.Default.DEFAULT_RDT_SIZE_FOLLOW == 0)
                {
                    rdtSizeFollow = true;
                }
                else
                {
                    rdtSizeFollow = false;
                }

                // Reuses the registry path, which may be "". In that case endProc later only logs
                // that there is nowhere to save.
                vrFileName = readRegistory();
                // A non-numeric DEFAULT_VERSION throws FormatException here. The catch logs it,
                // and the fields assigned below keep their old values.
                version = Convert.ToInt64(strVersion);
                this.autoConnect = autoConnect;
                this.autoLogging = autoLogging;
                this.logReservRootDirectory = logReservRootDirectory;
                this.rdtSizeFollow = rdtSizeFollow;
                mainFormHight = Properties.Settings.Default.DEFAULT_MAIN_HEIGHT;
                mainFormWidth = Properties.Settings.Default.DEFAULT_MAIN_WIDTH;
                mainFormMaxMini = 0;
                bootStatus = 0;
                rdtUpdateTime = Properties.Settings.Default.DEFAULT_UPDATE_INTERVAL;


                // One new ViewPositionManager object is placed in all five slots 0 to 4, the same
                // slots writerXML saves.
                ViewPositionManager viewManager = new ViewPositionManager();
                for (int nScreenChangeIdx = 0; nScreenChangeIdx < 5; nScreenChangeIdx++)
                {
                    ScreenShowChangeView.getInstance().setViewPosition(nScreenChangeIdx, viewManager);
                }
                
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : newProc 例外発生：\n" + e);
            }
        }

        /// setting file path from registry
        public String readRegistory()
        {
            String iniFilePath = "";

            try
            {
                RegistryKey regkey1;
                // レジストリキーを開く
                string key1 = Program.GetDefs().GetRegistryKey();
                // OpenSubKey returns null when the key is missing. The next call then throws, and
                // the catch logs it and returns "", which callers treat as "no path".
                regkey1 = Registry.CurrentUser.OpenSubKey(key1);
                // キーが存在する値名を取得する
                String[] subkeys = regkey1.GetValueNames();
                // 取得した値名を列挙する
                foreach (String subkey in subkeys)
                {
                    // 値名が"ApplicationSettingsFilepath"か判定する
                    if (subkey.Equals(Properties.Settings.Default.REGISTORY_KEY_NAME1))
                    {
                        // "ApplicationSettingsFilepath"値からVR設定ファイル絶対パス取得
                        iniFilePath = Convert.ToString(regkey1.GetValue(subkey));

                        // The first value whose name equals REGISTORY_KEY_NAME1 exactly
                        // (case-sensitive Equals) wins.
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : readRegistory 例外発生：\n" + e);
            }

            return iniFilePath;
        }

        /// Registry 更新考慮
        public String readRegistory_UpdateInterval()
        {
            String interval = "";

            try
            {
                RegistryKey regkey1;
                // レジストリキーを開く
                String key1 = Program.GetDefs().GetRegistryKeyUpdateInterval();
                regkey1 = Registry.CurrentUser.OpenSubKey(key1);

                // Unlike readRegistory, a missing key is checked here, so it simply yields ""
                // without an exception. The raw string is returned and readXML validates it.
                if (regkey1 != null)
                {
                    // キーが存在する値名を取得する
                    String[] subkeys = regkey1.GetValueNames();
                    // 取得した値名を列挙する
                    foreach (String subkey in subkeys)
                    {
                        // 値名が"UpdateInterval"か判定する
                        if (subkey.Equals(Properties.Settings.Default.REGISTORY_KEY_NAME2))
                        {
                            // 値名"UpdateInterval"値
                            interval = Convert.ToString(regkey1.GetValue(subkey));
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : readRegistory_UpdateInterval 例外発生：\n" + e);
            }
            return interval;
        }

        /// 設定ファイル絶対パス書込み
        public void writeRegistory()
        {
            string strIniFilePath = "";
            try
            {
                strIniFilePath = getVrFileName();
                
                if (strIniFilePath.Length > 0)
                {
                    string key1 = Program.GetDefs().GetRegistryKey();
                    // CreateSubKey opens the key or creates it if needed, and the using block
                    // disposes it after the value is set.
                    using (RegistryKey regkey1 = Registry.CurrentUser.CreateSubKey(key1))
                    {
                        // "ApplicationSettingsFilepath"値から設定ファイル絶対パス設定
                        regkey1.SetValue(Properties.Settings.Default.REGISTORY_KEY_NAME1, strIniFilePath);
                    }
                }
                else
                {
                    Logger.writeLogOrDebug("!! VRSettingFile : writeRegistory 設定ファイル名エラー：レジストリに書き込むファイル名がありません。");
                }
            }
            catch (Exception e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : writeRegistory 例外発生：\n" + e);
            }
        }


        /// Read VR Setting from XML file
        public int readXML(string strFilePath)
        {
            // Returns 0 when everything was applied, 1 for invalid content or any unexpected
            // exception, and 2 when the file or its folder is missing. Scalars are checked one at
            // a time; once nRet becomes 1, the later checks and all assignments are skipped. Then
            // the controller and layout backups are taken, followed by rebuilding controllers,
            // screen layouts and key assignments.
            int nRet = 0;
            try
            {
                //リード時にバックアップを作成する
                listController_BuckUp.Clear();
                viewPositionManager_BuckUp.Initialize();
            
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources such as DTDs are not fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(strFilePath);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList list = root.GetElementsByTagName("Version");
                // A missing element makes Item(0) null, and an empty element has no FirstChild.
                // Both throw NullReferenceException, which the general catch turns into 1.
                XmlNode node = list.Item(0);
                String strVersion = node.FirstChild.Value;
                //数値チェック
                if (!numericCheck(strVersion))
                {
                    Logger.writeLogOrDebug("!! VRSettingFile : readXML 数値チェックエラー version=" + strVersion);
                    nRet = 1;
                }
                String strAutoConnect = "";
                if (nRet == 0)
                {
                    list = root.GetElementsByTagName("AutoConnect");
                    node = list.Item(0);
                    strAutoConnect = node.FirstChild.Value;
                    // Only "0" (on) and "-1" (off) are accepted; anything else, such as "1", marks
                    // the whole file invalid.
                    if (!strAutoConnect.Equals("0") && !strAutoConnect.Equals("-1"))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : readXML 許容値チェックエラー AutoConnect="+strAutoConnect);
                        nRet = 1;
                    }
                }
                String strAutoLogging = "";
                if (nRet == 0)
                {
                    list = root.GetElementsByTagName("AutoLogging");
                    node = list.Item(0);
                    strAutoLogging = node.FirstChild.Value;
                    if (!strAutoLogging.Equals("0") && !strAutoLogging.Equals("-1"))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : readXML 許容値チェックエラー AutoLogging="+strAutoLogging);
                        nRet = 1;
                    }
                }
                String strLogReservRootDirectory = "";
                if (nRet == 0)
                {
                    // The log folder is taken as-is, with no check.
                    list = root.GetElementsByTagName("ReserveLogfile");
                    node = list.Item(0);
                    strLogReservRootDirectory = node.FirstChild.Value;
                }
                String strRemoteSizeFollow = "";
                if (nRet == 0)
                {
                    list = root.GetElementsByTagName("RemoteSizeFollow");
                    node = list.Item(0);
                    strRemoteSizeFollow = node.FirstChild.Value;
                    if (!strRemoteSizeFollow.Equals("0") && !strRemoteSizeFollow.Equals("-1"))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : readXML 許容値エラー RemoteSizeFollow="+node.FirstChild.Value);
                        nRet = 1;
                    }
                }

                String strMainFormHight = "";
                if (nRet == 0)
                {
                    list = root.GetElementsByTagName("MainFormHight");
                    node = list.Item(0);
                    strMainFormHight = node.FirstChild.Value;
                    //数値チェック
                    if (!numericCheck(strMainFormHight))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : readXML 数値チェックエラー strMainFormHight="+strMainFormHight);
                        nRet = 1;
                    }
                }
                String strMainFormWidth = "";
                if (nRet == 0)
                {
                    list = root.GetElementsByTagName("MainFormWidth");
                    node = list.Item(0);
                    strMainFormWidth = node.FirstChild.Value;
                    //数値チェック
                    if (!numericCheck(strMainFormWidth))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : readXML 数値チェックエラー strMainFormWidth="+strMainFormWidth);
                        nRet = 1;
                    }
                }
                String strMainFormMaxMini = "";
                if (nRet == 0)
                {
                    list = root.GetElementsByTagName("MainFormMaxMini");
                    node = list.Item(0);
                    strMainFormMaxMini = node.FirstChild.Value;
                    //数値チェック
                    if (!numericCheck(strMainFormMaxMini))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : readXML 数値チェックエラー strMainFormMaxMini="+strMainFormMaxMini);
                        nRet = 1;
                    }
                }
                
                // The scalars are only assigned after every check passed. int.Parse can still
                // throw OverflowException for a digit string beyond the int range; that becomes 1
                // with the fields before it already assigned.
                if (nRet == 0)
                {
                    vrFileName = strFilePath;
                    version = Convert.ToInt64(strVersion);
                    if (strAutoConnect.Equals("0"))
                    {
                        autoConnect = true;
                    }
                    else
                    {
                        autoConnect = false;
                    }
                    if (strAutoLogging.Equals("0"))
                    {
                        autoLogging = true;
                    }
                    else
                    {
                        autoLogging = false;
                    }
                    logReservRootDirectory = strLogReservRootDirectory;
                    if (strRemoteSizeFollow.Equals("0"))
                    {
                        rdtSizeFollow = true;
                    }
                    else
                    {
                        rdtSizeFollow = false;
                    }
                    mainFormHight = int.Parse(strMainFormHight);
                    mainFormWidth = int.Parse(strMainFormWidth);
                    mainFormMaxMini = int.Parse(strMainFormMaxMini);

                    // Starts from the default and replaces it with the registry interval if
                    // present and all digits. For example "500" gives 500, while "5s" or an absent
                    // value keeps DEFAULT_UPDATE_INTERVAL.
                    rdtUpdateTime = Properties.Settings.Default.DEFAULT_UPDATE_INTERVAL;
                    String strTime = readRegistory_UpdateInterval();
                    if (strTime.Length > 0)
                    {
                        if (!numericCheck(strTime))
                        {
                            Logger.writeLogOrDebug("!! VRSettingFile : readXML 数値チェックエラー strTime=" + strTime);
                            rdtUpdateTime = Properties.Settings.Default.DEFAULT_UPDATE_INTERVAL;
                        }
                        else
                        {
                            rdtUpdateTime = int.Parse(strTime);
                        }
                    }
                }

                //バックアップを作成する
                if (nRet == 0)
                {
                    // The controller backup copies references to the same ControllerModel objects.
                    // The layout backup below copies each ViewPositionModel into a new object, so
                    // clearing ScreenShowChangeView later leaves the copies intact.
                    for( int idx = 0 ; idx < listController.Count ; idx ++ )
                    {
                        listController_BuckUp.Add(listController[idx]);
                    }

                    ViewPositionManager vpm      = null;
                    List<ViewPositionModel>   vpmList  = null;
                    // A slot whose layout is null is skipped and keeps whatever the backup array
                    // already held.
                    for (int idx = 0; idx < viewPositionManager_BuckUp.Length ; idx++)
                    {
                        ViewPositionManager BuckUp = new ViewPositionManager();
                        List<ViewPositionModel> BuckUpList = new List<ViewPositionModel>();
                        
                        vpm = ScreenShowChangeView.getInstance().getViewPosition(idx);
                        if (vpm != null)
                        {
                            vpmList = vpm.getListViewPositionModel();
                            for (int idxList = 0; idxList < vpmList.Count ; idxList ++)
                            {
                                ViewPositionModel newModel = new ViewPositionModel();

                                newModel.setControllerName(vpmList[idxList].getControllerName());
                                newModel.setImageSize(vpmList[idxList].getImageSize());
                                newModel.setIPorUSB(vpmList[idxList].getIPorUSB());
                                newModel.setLocationX(vpmList[idxList].getLocationX());
                                newModel.setLocationY(vpmList[idxList].getLocationY());
                                newModel.setLogViewNo(vpmList[idxList].getLogViewNo());
                                newModel.setScreenMaxMin(vpmList[idxList].getScreenMaxMin());
                                newModel.setSelectLineNo(vpmList[idxList].getSelectLineNo());
                                newModel.setSizeHight(vpmList[idxList].getSizeHight());
                                newModel.setSizeWidth(vpmList[idxList].getSizeWidth());
                                newModel.setUnitNo(vpmList[idxList].getUnitNo());
                                newModel.setViewType(vpmList[idxList].getViewType());
                                newModel.setZorder(vpmList[idxList].getZorder());

                                BuckUp.addViewPositionModel(newModel);
                            }
                            viewPositionManager_BuckUp[idx] = BuckUp;
                        }
                    }

                    //コントローラーリストをクリアして入れ直す
                    listController.Clear();    
                    // ScreenChange値をクリアする
                    VisionRemocon.ScreenShowChangeView.getInstance().clearViewPositionManager();

                    // The element name must match the one writerXML writes, spelling included.
                    list = root.GetElementsByTagName("Contoroller");
                    for (int iCountController = 0 ; iCountController < list.Count ; iCountController ++)
                    {
                        XmlNode listNode_Controller = list.Item(iCountController);
                        //XXModelに挟まれる値を取得する
                        XmlNode xmlChild = listNode_Controller.FirstChild;
                    
                        // On the first invalid controller, the controllers and layouts captured
                        // above are put back and reading stops with 1. Exceptions thrown inside
                        // checkController, for example from a short directory string, go to the
                        // general catch instead, without this restore.
                        if (checkController(xmlChild) == false)
                        {
                            listController.Clear();
                            ScreenShowChangeView.getInstance().clearViewPositionManager();

                            for (int idx = 0; idx < listController_BuckUp.Count; idx++)
                            {
                                listController.Add(listController_BuckUp[idx]);
                            }

                            for (int idx = 0; idx < viewPositionManager_BuckUp.Length; idx++)
                            {
                                ScreenShowChangeView.getInstance().setViewPosition ( idx , viewPositionManager_BuckUp[idx] );
                            }

                            
                            nRet = 1;
                            break;
                        }

                        // Relies on the scratch fields that checkController just filled for this
                        // element; the field is then refreshed from the manager's list.
                        makeController(iCountController);
                        listController = ctlManager.getControllerList();
                    }
                }
                if (nRet == 0)
                {
                    // The element's position becomes the layout slot. Because writerXML skips null
                    // slots, layouts in slots 0 and 2 are saved as two elements and read back into
                    // slots 0 and 1.
                    list = root.GetElementsByTagName("ScreenChange");
                    for (int i = 0; i < list.Count; i++)
                    {
                        XmlNode aNode = list.Item(i);
                        //XXModelに挟まれる値を取得する
                        XmlNode child = aNode.FirstChild;

                        // makeViewPosition returns false only for a malformed address; a failing
                        // number conversion inside it throws to the general catch without
                        // restoring the backups.
                        if (makeViewPosition(child, i) == false)
                        {
                            listController.Clear();
                            ScreenShowChangeView.getInstance().clearViewPositionManager();
                            for (int j = 0; j < listController_BuckUp.Count; j++)
                            {
                                listController.Add(listController_BuckUp[j]);
                            }

                            for (int j = 0; j < viewPositionManager_BuckUp.Length; j++)
                            {
                                ScreenShowChangeView.getInstance().setViewPosition(j, viewPositionManager_BuckUp[j]);
                            }

                            nRet = 1;
                            break;
                        }
                    }
                    screenchange = ScreenShowChangeView.getInstance();
                }

                if (nRet == 0)
                {
                    // キー配置情報の読込み
                    list = root.GetElementsByTagName("KeyInfo");
                    // The KeyInfo section is optional, and without it the current key assignments
                    // stay as they are. If a present key cannot be mapped, every assignment is
                    // cleared rather than keeping a partial set.
                    if (0 < list.Count)
                    {
                        XmlNode aNode = list.Item(0);
                        XmlNode child = aNode.FirstChild;

                        if (makeKeyInfo(child) == false)
                        {
                            // エラーの場合は一部だけの設定は無いので全設定をクリア
                            KeyInfoModel.getInstance().clearKeyInfoModel();
                            nRet = 1;
                        }
                    }
                }
            }
            catch (System.IO.FileNotFoundException e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : readXML 例外発生_設定ファイルが存在しない：" + e);
                nRet = 2;
            }
            catch (System.IO.DirectoryNotFoundException e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : readXML 例外発生_設定ファイルパスのディレクトリパスが不正：" + e);
                nRet = 2;
            }
            catch (System.Exception e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : readXML 例外発生：" + e);
                nRet = 1;
            }
            return nRet;
        }

        /// 自動接続・ロギング
        public void autoProc()
        {
            // Pauses interval updates, then walks the manager's controllers. When auto-connect is
            // on, it connects each controller with a real system id (placeholders from
            // makeController carry -1 and are skipped). For every controller that ends up
            // connected it starts logging and sets up RDT. Interval updates are resumed in finally
            // even if a step throws.
            ControllerManager ctManager = null;
            LoggingModel aLoggingModel = null;
            RDTModel aRDTModel = null;
            List<ControllerModel> aList = null;

            bool bRdtInterval = false;
            
            try
            {
                ctManager = ControllerManager.getInstance();
                aList = ctManager.getControllerList();

                // Interval Update の停止
                ControllerManager.getInstance().stopInterval();

                for (int i = 0; i < aList.Count; i++)
                {
                    if (getAutoConnect())
                    {
                        if(aList[i].getSystemId() > -1)
                        {
                            ctManager.connectSession(aList[i].getSystemId());
                            // Index i is used for the logging and RDT model lookups, so the
                            // manager's per-index objects must follow the order of aList.
                            if (aList[i].getConnectStatus() == Properties.Settings.Default.CONTROLLER_STATE_CONNECT)
                            {
                                // LoggingStatus
                                aLoggingModel = ctManager.getLoggingModelObject(i);
                                if (aLoggingModel != null)
                                {
                                    if (getAutoLogging())
                                    {
                                        // Logging starts only when both the global auto-logging
                                        // flag and the controller's own SettingLogging flag are
                                        // on.
                                        if (aLoggingModel.getloggingSettingInfo())
                                        {
                                            ctManager.startLogging(i);
                                        }
                                    }
                                }

                                // RdtStatus
                                aRDTModel = ctManager.getRDTModelObject(i);
                                if (aRDTModel != null)
                                {
                                    if (aRDTModel.getRdtOpenState())
                                    {
                                        // Any one controller set to interval update is enough to
                                        // start a single interval update after the loop.
                                        if (aRDTModel.getSerialUpdateInfo() == Properties.Settings.Default.RDT_INTERVAL_UPDATE_ON)
                                        {
                                            bRdtInterval = true;
                                        }


                                        // RDT mode is started only while at least one RDT view is
                                        // open; otherwise only the RDT service connection is made.
                                        if (aRDTModel.getSerialUpdateInfo() == Properties.Settings.Default.RDT_ON)
                                        {
                                            if (ctManager.getRdtViewOpenNumber() > 0)
                                            { 
                                                status = ctManager.startRDTMode(i);
                                            }
                                            else
                                            { 
                                                status = aRDTModel.connectService();
                                            }
                                        }
                                        // These three checks are independent ifs on the same
                                        // value, so at most the one matching branch acts.
                                        if (aRDTModel.getSerialUpdateInfo() == Properties.Settings.Default.RDT_OFF)
                                        {
                                            // ONでないときは画像一枚だけ取得
                                            status = ctManager.updateScreen(i);
                                        }

                                        // KeyboardHook
                                        if (aRDTModel.getSystemId() > -1)
                                        {
                                            ctManager.setKeySetting(aList[i].getSystemId());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (bRdtInterval)
                { 
                    // RDT Interval Update の開始
                    ctManager.startIntervalUpdate();
                }
            }
            catch (System.Exception e)
            {
                // Only the message is logged. An exception ends the loop, so later controllers are
                // not connected.
                Logger.writeLogOrDebug("!! VRSettingFile : autoProc 例外発生：" + e.Message);
            }
            finally
            {
                // Interval Update の停止を解除
                ControllerManager.getInstance().restartInterval();
            }
        }

        /// バリデーションチェック
        private bool checkController(XmlNode child)
        {
            // Walks the children of one Contoroller element, checking each recognised child and
            // storing it in the scratch fields; unknown children are ignored. It returns false at
            // the first failed rule.
            while (child != null)
            {
                if (child.Name.Equals("IPorUSB"))
                {
                    strIPorUSB = child.FirstChild.Value;
                    //USB直結以外である場合、数値("."区切り)であることを確認する
                    if (!strIPorUSB.Equals("USB"))
                    {
                        String[] strIps = new String[4];
                        strIps = strIPorUSB.Split(new Char[] { '.' });
                        foreach (String strIp in strIps)
                        {
                            if (strIp.Length > 3)
                            {
                                Logger.writeLogOrDebug("!! VRSettingFile : checkController 桁数チェックエラー IPorUSB=" + strIPorUSB);
                                return false;
                            }
                            if (!numericCheck(strIp))
                            {
                                Logger.writeLogOrDebug("!! VRSettingFile : checkController 数値チェックエラー IPorUSB=" + strIPorUSB);
                                return false;
                            }
                        }
                    }
                }
                if (child.Name.Equals("SettingLogging"))
                {
                    strSettingLogging = child.FirstChild.Value;
                    if ( !strSettingLogging.Equals("0") && !strSettingLogging.Equals("-1"))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : checkController 許容値チェックエラー SettingLogging=" + strSettingLogging);
                        return false;
                    }
                }
                if (child.Name.Equals("SerialSettingRDT"))
                {
                    strSerialSettingRDT = child.FirstChild.Value;
                    // Only "0", "1" and "2" are accepted; makeController later passes the value to
                    // int.Parse.
                    if (!strSerialSettingRDT.Equals("0") && !strSerialSettingRDT.Equals("1") && !strSerialSettingRDT.Equals("2"))
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : checkController 許容値チェックエラー SerialSettingRDT=" + strSerialSettingRDT);
                        return false;
                    }
                }
                if (child.Name.Equals("ControllerFileGetDirectory"))
                {
                    strControllerFileGetDirectory = child.FirstChild.Value;
                    // The first three characters must equal DRIVE1 or DRIVE2. A value shorter than
                    // three characters makes Substring throw, which readXML catches as invalid
                    // content.
                    String strDrive = strControllerFileGetDirectory.Substring(0, 3);
                    // ドライブ名と：＋「¥」が入っているかチェック
                    if (strDrive != Properties.Settings.Default.DRIVE1 && strDrive != Properties.Settings.Default.DRIVE2)
                    {
                        Logger.writeLogOrDebug("!! VRSettingFile : checkController ディレクトリ名チェックエラー ControllerFileGetDirectory=" + strControllerFileGetDirectory);
                        return false;
                    }
                }

                child = child.NextSibling;
            }
            return true;
        }

        /// <summary>
        /// Registers the controller described by the scratch fields with ControllerManager,
        /// searching for it first when auto-connect is on. When the search fails, is cancelled or
        /// finds no match, or when auto-connect is off, an entry built from the file data with
        /// system id -1 is added instead, so autoProc will not try to connect it.
        /// </summary>
        private void makeController(int intControllerNo)
        {
            ctlManager = ControllerManager.getInstance();

            if (ctlManager == null)
            {
                return;
            }
            
            // find処理の時間が長く続いている場合はキャンセルする処理
            ctlManager.setFindControllerStatus(true);


            if (strIPorUSB.Equals("USB"))
            {
                if (getAutoConnect())
                {
                    status = ctlManager.findUSB();
                    if (status == VapiStatus.Status.SUCCESS)
                    {
                        int resultFind = ControllerManager.getInstance().addFindController(Properties.Settings.Default.STATE_BOOT);
                        if (resultFind == -1)
                        {
                            // 一致しないときは設定ファイルに設定されていた情報（接続検索する必要はないため）
                            VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                            vapiCommSystemInfo._addressName = strIPorUSB;
                            vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.ETHERNET;
                            vapiCommSystemInfo._systemId = -1;
                            ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                        }
                    }
                    else
                    {
                        // コントローラ接続失敗の場合は、設定ファイルのままの情報を設定
                        VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                        vapiCommSystemInfo._addressName = strIPorUSB;
                        vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.USB;
                        vapiCommSystemInfo._systemId = -1;
                        ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                    }
                }
                else
                {
                    VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                    vapiCommSystemInfo._addressName = strIPorUSB;
                    vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.USB;
                    vapiCommSystemInfo._systemId = -1;
                    ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                }
            }
            else
            {
                if (getAutoConnect())
                {
                    status = ctlManager.findControlEthernet(strIPorUSB);
                    if (ctlManager.getFindControllerStatus())
                    {
                        if (status == VapiStatus.Status.SUCCESS)
                        {
                            int resultFind = ctlManager.addFindController(Properties.Settings.Default.STATE_BOOT);
                            if (resultFind == -1)
                            {
                                // 一致しないときは設定ファイルに設定されていた情報（接続検索する必要はないため）
                                VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                                vapiCommSystemInfo._addressName = strIPorUSB;
                                vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.ETHERNET;
                                vapiCommSystemInfo._systemId = -1;
                                ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                            }
                        }
                        else
                        {
                            // コントローラ接続失敗の場合は、設定ファイルのままの情報を設定
                            VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                            vapiCommSystemInfo._addressName = strIPorUSB;
                            vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.ETHERNET;
                            vapiCommSystemInfo._systemId = -1;
                            ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                        }
                    }
                    else
                    {
                        // コントローラ接続失敗の場合は、設定ファイルのままの情報を設定
                        VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                        vapiCommSystemInfo._addressName = strIPorUSB;
                        vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.ETHERNET;
                        vapiCommSystemInfo._systemId = -1;
                        ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                    }
                }
                else
                {
                    VapiCommSystemInfo vapiCommSystemInfo = new VapiCommSystemInfo();
                    vapiCommSystemInfo._addressName = strIPorUSB;
                    vapiCommSystemInfo._commDeviceType = VapiCommSystemInfo.CommDeviceType.ETHERNET;
                    vapiCommSystemInfo._systemId = -1;
                    ControllerManager.getInstance().addController(Properties.Settings.Default.STATE_BOOT, vapiCommSystemInfo);
                }
            }

            controller = null;
            // Looks the entry up by the address string from the file. If none is found, the
            // folder, logging and RDT settings from the file are not applied.
            controller = ctlManager.getControllerInstanceAddress(strIPorUSB);

            if (controller != null)
            {
                controller.setFilePath(strControllerFileGetDirectory);

                logging = controller.getLog();
                if (logging != null)
                {
                    // "0" turns logging on for this controller; "-1" turns it off.
                    if (strSettingLogging.Equals("0"))
                    {
                        logging.setloggingSettingInfo(true);
                    }
                    else
                    {
                        logging.setloggingSettingInfo(false);
                    }
                }
                rdt = controller.getRdt();
                if (rdt != null)
                {
                    rdt.setSerialUpdateInfo(int.Parse(strSerialSettingRDT));
                }
                


            }

        }

        /// <summary>
        /// Builds one screen layout from the children of a ScreenChange element and stores it in
        /// slot intNo. A SystemView child sets the flag ("0" means true). Every other child with
        /// children is a view element whose own children fill one ViewPositionModel. It returns
        /// false only for a malformed address.
        /// </summary>
        private bool makeViewPosition(XmlNode child, int intNo)
        {
            bool bRtn = true;

            ScreenShowChangeView screenchange = ScreenShowChangeView.getInstance();
            ViewPositionManager viewPositionMgr = new ViewPositionManager();

            while (child != null)
            {
                if (child.Name.Equals("SystemView"))
                {
                    strSystemView = child.FirstChild.Value;
                    if ("0".Equals(strSystemView))
                    {
                        viewPositionMgr.setSystemView(true);
                    }
                    else
                    {
                        viewPositionMgr.setSystemView(false);
                    }
                }

                // For SystemView the first child is its text node, whose name matches nothing, so
                // no model is added from it.
                XmlNode idChildObj = child.FirstChild;

                if (idChildObj != null)
                {

                    ViewPositionModel viewModel = new ViewPositionModel();

                    while (idChildObj != null)
                    {
                        if (idChildObj.Name.Equals("IPorUSB"))
                        {
                            if (idChildObj.FirstChild == null)
                            {
                                strIPorUSB = "";
                            }
                            else
                            {
                                strIPorUSB = idChildObj.FirstChild.Value;
                                // Same address rule as checkController: every dot-separated part
                                // must be at most three digits.
                                if(strIPorUSB.Equals("USB") == false)
                                {
                                    String[] strIps = new String[4];
                                    strIps = strIPorUSB.Split(new Char[] { '.' });
                                    foreach (String strIp in strIps)
                                    {
                                        if (strIp.Length > 3)
                                        {
                                            Logger.writeLogOrDebug("!! VRSettingFile : makeViewPosition 桁数チェックエラー IPorUSB=" + strIPorUSB);
                                            return false;
                                        }
                                        if (!numericCheck(strIp))
                                        {
                                            Logger.writeLogOrDebug("!! VRSettingFile : makeViewPosition 桁数チェックエラー IPorUSB=" + strIPorUSB);
                                            return false;
                                        }
                                    }
                                }
                            }
                            viewModel.setIPorUSB(strIPorUSB);                            
                        }
                        if (idChildObj.Name.Equals("ControllerName"))
                        {
                            if (idChildObj.FirstChild == null)
                            {
                                strControllerName = "";
                            }
                            else
                            {
                                strControllerName = idChildObj.FirstChild.Value;
                            }
                            viewModel.setControllerName(strControllerName);
                        }
                        if (idChildObj.Name.Equals("UnitNo"))
                        {

                            // Convert.ToInt16 limits these values to -32768..32767. A larger value
                            // or an empty element throws, which escapes to readXML's catch.
                            int iUnitNo = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setUnitNo(iUnitNo);
                        }
                        if (idChildObj.Name.Equals("ViewLocationX"))
                        {
                            int iLocationX = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setLocationX(iLocationX);
                        }
                        if (idChildObj.Name.Equals("ViewLocationY"))
                        {

                            int iLocationY = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setLocationY(iLocationY);
                        }
                        if (idChildObj.Name.Equals("ViewSizeHight"))
                        {

                            int iSizeHight = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setSizeHight(iSizeHight);
                        }
                        if (idChildObj.Name.Equals("ViewSizeWidth"))
                        {

                            int iSizeWidth = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setSizeWidth(iSizeWidth);
                        }

                        // The view type comes from the parent element's name: ViewTypeSystem gives
                        // 0, ViewTypeRDT gives 1 and ViewTypeLOG gives 2.
                        if (child.Name.Equals("ViewTypeSystem"))
                        {
                            viewModel.setViewType(0);
                        }
                        if (child.Name.Equals("ViewTypeRDT"))
                        {
                            viewModel.setViewType(1);
                        }
                        if (child.Name.Equals("ViewTypeLOG"))
                        {
                            viewModel.setViewType(2);
                        }

                        if (idChildObj.Name.Equals("ZOrder"))
                        {
                            int iZOrder = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setZorder(iZOrder);
                        }

                        // The selected line is not stored in the file and always starts at 0.
                        viewModel.setSelectLineNo(0);

                        if (idChildObj.Name.Equals("LogViewNo"))
                        {

                            int iLogViewNo = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setLogViewNo(iLogViewNo);
                        }
                        if (idChildObj.Name.Equals("ImageSize"))
                        {
                            int iImageSize = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setImageSize(iImageSize);
                        }
                        // The model is added to the layout only when ScreenMaxMin is reached,
                        // which writerXML writes last. A view element without ScreenMaxMin is
                        // therefore dropped.
                        if (idChildObj.Name.Equals("ScreenMaxMin"))
                        {
                            int iScreenMaxMin = Convert.ToInt16(idChildObj.FirstChild.Value);
                            viewModel.setScreenMaxMin(iScreenMaxMin);

                            if (child.Name.Equals("ViewTypeRDT"))
                            {
                                viewPositionMgr.addViewPositionModel(viewModel);
                            }
                            if (child.Name.Equals("ViewTypeLOG"))
                            {
                                viewPositionMgr.addViewPositionModel(viewModel);
                            }
                            if (child.Name.Equals("ViewTypeSystem"))
                            {
                                viewPositionMgr.addViewPositionModel(viewModel);
                            }
                        }

                        idChildObj = idChildObj.NextSibling;
                    }
                }

                child = child.NextSibling;
            }

            // The layout is stored even when it contains no views, for example for an empty
            // ScreenChange element.
            screenchange.setViewPosition(intNo, viewPositionMgr);

            return bRtn;

        }

        /// <summary>
        /// Writes every setting to the file named by getVrFileName, replacing any earlier content,
        /// in the element layout readXML expects. It returns false after showing MSG_MAIN_108 when
        /// free space is too low or writing fails. A path without a root makes DriveInfo throw,
        /// which the outer catch logs and returns false without a message.
        /// </summary>
        public bool writerXML()
        {
            String strFilePath = getVrFileName();
            Boolean result = true;
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = ("     ");

                //Check space of HD
                long lHDSpace = getDriveFreeSpace(Path.GetPathRoot(strFilePath));

                //重要の為
                if (lHDSpace <= Properties.Settings.Default.DISK_SPACE_200KB)
                {
                    Logger.writeLogOrDebug("!! VRSettingFile : writerXML  書込み前でのチェック ドライブの空き容量がありません");
                    MessageOutputCommon.MessageOut("MSG_MAIN_108", "E");
                    return false;
                }                

                using (XmlWriter writer = XmlWriter.Create(strFilePath, settings))
                {
                    try
                    {
                        // readXML locates elements by tag name anywhere in the document, so the
                        // root name itself is not checked on reading.
                        writer.WriteStartElement("VisionRemocon");
                        writer.WriteElementString("Version", getVersion().ToString());
                        // Booleans are saved as "0" for true and "-1" for false, the inverse of
                        // readXML's mapping.
                        if (getAutoConnect())
                        {
                            writer.WriteElementString("AutoConnect", "0");
                        }
                        else
                        {
                            writer.WriteElementString("AutoConnect", "-1");
                        }
                        if (getAutoLogging())
                        {
                            writer.WriteElementString("AutoLogging", "0");
                        }
                        else
                        {
                            writer.WriteElementString("AutoLogging", "-1");
                        }
                        writer.WriteElementString("ReserveLogfile", getLogReservRootDirectory());
                        if (getRdtSizeFollow())
                        {
                            writer.WriteElementString("RemoteSizeFollow", "0");
                        }
                        else
                        {
                            writer.WriteElementString("RemoteSizeFollow", "-1");
                        }
                        writer.WriteElementString("MainFormHight", getMainFormHight().ToString());
                        writer.WriteElementString("MainFormWidth", getMainFormWidth().ToString());
                        writer.WriteElementString("MainFormMaxMini", getMainFormMaxMini().ToString());

                        //ControllerModel
                        ctlManager = ControllerManager.getInstance();
                        if (ctlManager != null)
                        {
                            // The controller list is taken fresh from the manager, so controllers
                            // added or removed since loading are saved.
                            listController = ctlManager.getControllerList();
                            for (int i = 0; listController.Count > i; i++)
                            {
                                writer.WriteStartElement("Contoroller");
                                writer.WriteElementString("IPorUSB", listController[i].getAddressName());
                                logging = listController[i].getLog();
                                if (logging.getloggingSettingInfo())
                                {
                                    writer.WriteElementString("SettingLogging", "0");
                                }
                                else
                                {
                                    writer.WriteElementString("SettingLogging", "-1");
                                }
                                rdt = listController[i].getRdt();
                                // The serial setting is written as its integer; checkController
                                // accepts only 0, 1 or 2 when reading it back.
                                writer.WriteElementString("SerialSettingRDT", rdt.getSerialUpdateInfo().ToString());
                                writer.WriteElementString("ControllerFileGetDirectory", listController[i].getFilePath());
                                writer.WriteEndElement();
                            }
                        }

                        //ScreenShowChangeView
                        ScreenShowChangeView _screenchange = ScreenShowChangeView.getInstance();
                        // Only slots 0 to 4 are saved, and null slots are skipped, which is why
                        // layouts can move to lower slots on the next read.
                        for (int i = 0; i < 5; i++)
                        {

                            List<ViewPositionModel> _viewModel = null;
                            viewManager = _screenchange.getViewPosition(i);
                            if (viewManager != null)
                            {
                                writer.WriteStartElement("ScreenChange");

                                int iCount = 0;
                                _viewModel = viewManager.getListViewPositionModel();
                                // An empty layout produces an empty ScreenChange element without
                                // SystemView, which reads back as an empty layout.
                                if (_viewModel.Count > 0)
                                {
                                    //桁数が増えた為
                                    if (viewManager.getSystemView())
                                        writer.WriteElementString("SystemView", "0");
                                    else
                                        writer.WriteElementString("SystemView", "-1");

                                    while (iCount < _viewModel.Count)
                                    {
                                        if (_viewModel[iCount].getViewType() == 0)
                                        {
                                            writer.WriteStartElement("ViewTypeSystem");
                                        }
                                        if (_viewModel[iCount].getViewType() == 1)
                                        {
                                            writer.WriteStartElement("ViewTypeRDT");
                                        }
                                        if (_viewModel[iCount].getViewType() == 2)
                                        {
                                            writer.WriteStartElement("ViewTypeLOG");
                                        }

                                        writer.WriteElementString("IPorUSB", _viewModel[iCount].getIPorUSB());
                                        writer.WriteElementString("ControllerName", _viewModel[iCount].getControllerName());
                                        writer.WriteElementString("UnitNo", _viewModel[iCount].getUnitNo().ToString());

                                        writer.WriteElementString("ViewLocationX", _viewModel[iCount].getLocationX().ToString());
                                        writer.WriteElementString("ViewLocationY", _viewModel[iCount].getLocationY().ToString());
                                        writer.WriteElementString("ViewSizeHight", _viewModel[iCount].getSizeHight().ToString());
                                        writer.WriteElementString("ViewSizeWidth", _viewModel[iCount].getSizeWidth().ToString());
                                        // ScreenMaxMin must stay the last child, because
                                        // makeViewPosition adds the model when it reaches that
                                        // element.
                                        writer.WriteElementString("ZOrder", _viewModel[iCount].getZorder().ToString());


                                        writer.WriteElementString("LogViewNo", _viewModel[iCount].getLogViewNo().ToString());

                                        writer.WriteElementString("ImageSize", _viewModel[iCount].getImageSize().ToString());
                                        writer.WriteElementString("ScreenMaxMin", _viewModel[iCount].getScreenMaxMin().ToString());


                                        writer.WriteEndElement();

                                        iCount++;
                                    }

                                    writer.WriteEndElement();
                                }
                                else
                                {
                                    writer.WriteEndElement();
                                }
                            }
                        }

                        // Nine keyboard and nine pad entries, matching the 18 flags makeKeyInfo
                        // checks on reading.
                        writer.WriteStartElement("KeyInfo");

                        writer.WriteElementString("Keyboard_0", getKeyboardKey(0));
                        writer.WriteElementString("Keyboard_1", getKeyboardKey(1));
                        writer.WriteElementString("Keyboard_2", getKeyboardKey(2));
                        writer.WriteElementString("Keyboard_3", getKeyboardKey(3));
                        writer.WriteElementString("Keyboard_4", getKeyboardKey(4));
                        writer.WriteElementString("Keyboard_5", getKeyboardKey(5));
                        writer.WriteElementString("Keyboard_6", getKeyboardKey(6));
                        writer.WriteElementString("Keyboard_7", getKeyboardKey(7));
                        writer.WriteElementString("Keyboard_8", getKeyboardKey(8));

                        writer.WriteElementString("Extpad_0", getJoypadKey(0));
                        writer.WriteElementString("Extpad_1", getJoypadKey(1));
                        writer.WriteElementString("Extpad_2", getJoypadKey(2));
                        writer.WriteElementString("Extpad_3", getJoypadKey(3));
                        writer.WriteElementString("Extpad_4", getJoypadKey(4));
                        writer.WriteElementString("Extpad_5", getJoypadKey(5));
                        writer.WriteElementString("Extpad_6", getJoypadKey(6));
                        writer.WriteElementString("Extpad_7", getJoypadKey(7));
                        writer.WriteElementString("Extpad_8", getJoypadKey(8));

                        writer.WriteEndElement();

                        writer.WriteEndElement();


                        writer.Flush();
                        writer.Close();

                        // Only a completed write clears the dirty flag; on failure the flag stays
                        // set.
                        VRSettingFile.getInstance().setIsDirty(false);
                    }
                    catch (Exception e)
                    {
                        // A failure during writing shows the error message and returns false; the
                        // file may be left partly written.
                        String strMessageID = "MSG_MAIN_108";
                        String strRank = "E";

                        MessageOutputCommon.MessageOut(strMessageID, strRank);
                        result = false;
                        Logger.writeLogOrDebug("!! VRSettingFile : writerXML 例外発生：\n" + e);
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                Logger.writeLogOrDebug("例外発生：\n" + ex);
            }
            return result;

        }

        /// <summary>
        /// ドライブ空容量取得
        /// </summary>
        /// <returns></returns>
        private long getDriveFreeSpace(string strDriveName)
        {
            // Returns the free bytes of the drive, or 0 when the drive is not ready, which the
            // caller treats as full. The amount is logged on every call.
            DriveInfo cDrvInfo;

            cDrvInfo = new DriveInfo(strDriveName);

            if (cDrvInfo.IsReady == true)
            {
                // 空き領域(バイト)

                Logger.writeLogOrDebug("!! VRSettingFile : getDriveFreeSpace ドライブの空き容量" + cDrvInfo.AvailableFreeSpace);
                return cDrvInfo.AvailableFreeSpace;
            }
            return 0;

        }


        /// <summary>
        /// True when every character is a decimal digit, Unicode digits included. "123" gives true,
        /// while "-1" and "1.5" give false. An empty string gives true, and so does null, because
        /// the exception is caught with ret still true.
        /// </summary>
        private bool numericCheck(String strNumeric)
        {
            bool ret = true;
            try
            {
                int iLegth = strNumeric.Length;
                for (int i = 0; i < iLegth; i++)
                {
                    char ch = strNumeric[i];
                    if (!Char.IsDigit(ch))
                    {
                        ret = false;
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.writeLogOrDebug("!! VRSettingFile : numericCheck 例外発生：\n" + e);
            }
            return ret;
        }

        // -----------------------------------
        /// <summary>
        /// キー配置情報の読込みをする。
        /// </summary>
        /// <param name="child">キー配置情報データ(XmlNode)の取得開始位置</param>
        /// <returns>true:成功 / false:失敗(旧キーが含まれている場合)</returns>
        private bool makeKeyInfo(XmlNode child)
        {
            // 各値の取得が成功しているかを管理するリスト
            bool[] rets = new bool[18];
            // All flags start true, so keys missing from the file do not fail. Only a present key
            // whose value cannot be mapped makes the result false. An element with no text throws,
            // which escapes to readXML's catch.
            for (int ii = 0; ii < 18; ++ii)
            {
                rets[ii] = true;
            }

            while (child != null)
            {
                // Keyboard_0 to Keyboard_8 use flags 0 to 8, and Extpad_0 to Extpad_8 use flags 9
                // to 17.
                if (child.Name.Equals("Keyboard_0"))
                {
                    rets[0] = setKeyboardKey(0, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_1"))
                {
                    rets[1] = setKeyboardKey(1, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_2"))
                {
                    rets[2] = setKeyboardKey(2, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_3"))
                {
                    rets[3] = setKeyboardKey(3, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_4"))
                {
                    rets[4] = setKeyboardKey(4, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_5"))
                {
                    rets[5] = setKeyboardKey(5, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_6"))
                {
                    rets[6] = setKeyboardKey(6, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_7"))
                {
                    rets[7] = setKeyboardKey(7, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Keyboard_8"))
                {
                    rets[8] = setKeyboardKey(8, child.FirstChild.Value);
                }

                else if (child.Name.Equals("Extpad_0"))
                {
                    rets[9] = setJoypadKey(0, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_1"))
                {
                    rets[10] = setJoypadKey(1, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_2"))
                {
                    rets[11] = setJoypadKey(2, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_3"))
                {
                    rets[12] = setJoypadKey(3, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_4"))
                {
                    rets[13] = setJoypadKey(4, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_5"))
                {
                    rets[14] = setJoypadKey(5, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_6"))
                {
                    rets[15] = setJoypadKey(6, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_7"))
                {
                    rets[16] = setJoypadKey(7, child.FirstChild.Value);
                }
                else if (child.Name.Equals("Extpad_8"))
                {
                    rets[17] = setJoypadKey(8, child.FirstChild.Value);
                }
                // 何もヒットしない場合は未知のキー属性が含まれているが無視する。

                child = child.NextSibling;
            }

            // 各値の取得失敗があるかを管理するリストを走査し、失敗があれば異常終了
            for (int ii = 0; ii < 18; ++ii)
            {
                // Assignments made for earlier keys remain when a later key fails; readXML clears
                // them all in that case.
                if(rets[ii] == false)
                {
                    return false;
                }
            }
            return true;
        }

        // -----------------------------------
        /// <summary>
        /// キーボードから取得した文字列のキー配置情報から、
        /// 各コマンドで使用するキーを設定する(キー配置情報=引数値strKey)
        /// </summary>
        /// <param name="intComboNo">キー配置の設定を行いたキーボードコマンド番号(=comboNo)</param>
        /// <param name="strKey">設定値(キー配置情報XXX)(XmlNode.FirstChild.Value)</param>
        /// <returns>true:成功 / false:失敗(旧キーが含まれている場合)</returns>
        private bool setKeyboardKey(int intComboNo, string strKey)
        {
            // The value is first converted from an old key name to the new one, then compared with
            // the second string of each keyboard list entry. The index of the first match is
            // stored for this command. No match, or an exception (printed to the console), yields
            // false.
            bool ret = false;
            string oldkeyString = strKey;
            try
            {
                List<String/*name,hid,rOffset,oOffset*/[]> keyboardKeys = KeyInfoModel.getInstance().getKeyboardList();

                // もし旧キーであるならば新キー名に変換する。
                oldkeyString = KeyInfoModel.getInstance().convertOldKey2NewKey(oldkeyString);

                for (int ii = 0; ii < keyboardKeys.Count; ++ii)
                { // とりえる値を先頭から走査
                    if (oldkeyString.Equals(keyboardKeys[ii][1]))
                    {
                        KeyInfoModel.getInstance().setAssignedKeyboardKey(intComboNo, ii);
                        ret = true;
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return ret;
        }

        // -----------------------------------
        /// <summary>
        /// 外部パッドから取得した文字列のキー配置情報から、
        /// 各コマンドで使用するキーを設定する(キー配置情報=引数値strKey)
        /// </summary>
        /// <param name="intComboNo">キー配置の設定を行いたキーボードコマンド番号(=comboNo)</param>
        /// <param name="strKey">設定値(キー配置情報XXX)(XmlNode.FirstChild.Value)</param>
        /// <returns>true:成功 / false:失敗(旧キーが含まれている場合)</returns>
        private bool setJoypadKey(int intComboNo, string strKey)
        {
            bool ret = false;
            try
            {
                // Maps the value to index 0..11 by comparing it with the EXTPAD_0 to EXTPAD_11
                // settings in order, so the first equal setting wins. A value matching none leaves
                // -1 and returns false.
                int nJoypadKeyCodeIndex = -1;
                // KEY_NONE
                if (strKey.Equals(Properties.Settings.Default.EXTPAD_0)) { nJoypadKeyCodeIndex = 0; }
                // KEY_EXTPAD_1
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_1)) { nJoypadKeyCodeIndex = 1; }
                // KEY_EXTPAD_2
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_2)) { nJoypadKeyCodeIndex = 2; }
                // KEY_EXTPAD_3
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_3)) { nJoypadKeyCodeIndex = 3; }
                // KEY_EXTPAD_4
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_4)) { nJoypadKeyCodeIndex = 4; }
                // KEY_EXTPAD_5
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_5)) { nJoypadKeyCodeIndex = 5; }
                // KEY_EXTPAD_6
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_6)) { nJoypadKeyCodeIndex = 6; }
                // KEY_EXTPAD_7
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_7)) { nJoypadKeyCodeIndex = 7; }
                // KEY_EXTPAD_8
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_8)) { nJoypadKeyCodeIndex = 8; }

                // KEY_EXTPAD_9
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_9)) { nJoypadKeyCodeIndex = 9; }
                // KEY_EXTPAD_10
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_10)) { nJoypadKeyCodeIndex = 10; }
                // KEY_EXTPAD_11
                else if (strKey.Equals(Properties.Settings.Default.EXTPAD_11)) { nJoypadKeyCodeIndex = 11; }

                if (-1 != nJoypadKeyCodeIndex)
                {
                    KeyInfoModel.getInstance().setAssignedJoypadKey(intComboNo, nJoypadKeyCodeIndex);
                    ret = true;
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return ret;
        }

        // -----------------------------------
        /// <summary>
        /// KeyInfoModelに設定されているキーボードキー情報を
        /// 設定ファイルに保存するために書式化して文字列を取得する
        /// </summary>
        /// <param name="intComboNo">キー配置の設定を取得するキーボードコマンド番号(=comboNo)</param>
        private string getKeyboardKey(int intComboNo)
        {
            // Turns the stored list index for this command back into the string writerXML saves.
            int nKeyInfoIndex = KeyInfoModel.getInstance().getAssignedKeyboardKey(intComboNo);

            String ret = KeyInfoModel.getInstance().getKeybordKey(nKeyInfoIndex);

            return ret;

        }

        // -----------------------------------
        /// <summary>
        /// KeyInfoModelに設定されている外部パッドキー情報を
        /// 設定ファイルに保存するために書式化して文字列を取得する
        /// </summary>
        /// <param name="intComboNo">キー配置の設定を取得するキーボードコマンド番号(=comboNo)</param>
        private string getJoypadKey(int intComboNo)
        {
            int nKeyInfoIndex = KeyInfoModel.getInstance().getAssignedJoypadKey(intComboNo);
            // Turns the stored index 0..11 back into the same setting string setJoypadKey compares
            // against, so the value reads back to the same index. Any other index returns null.
            switch (nKeyInfoIndex)
            {
                case 0:
                    return Properties.Settings.Default.EXTPAD_0;
                case 1:
                    return Properties.Settings.Default.EXTPAD_1;
                case 2:
                    return Properties.Settings.Default.EXTPAD_2;
                case 3:
                    return Properties.Settings.Default.EXTPAD_3;
                case 4:
                    return Properties.Settings.Default.EXTPAD_4;
                case 5:
                    return Properties.Settings.Default.EXTPAD_5;
                case 6:
                    return Properties.Settings.Default.EXTPAD_6;
                case 7:
                    return Properties.Settings.Default.EXTPAD_7;
                case 8:
                    return Properties.Settings.Default.EXTPAD_8;

                case 9:
                    return Properties.Settings.Default.EXTPAD_9;
                case 10:
                    return Properties.Settings.Default.EXTPAD_10;
                case 11:
                    return Properties.Settings.Default.EXTPAD_11;
            }
            return null;
        }


    }
}
