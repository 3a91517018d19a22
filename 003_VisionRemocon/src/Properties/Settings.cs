/*
 * Holds the program's constants as application-scoped settings on one shared instance, read
 * through Settings.Default. Each property looks up its own name in the settings base class indexer
 * and casts the object it gets to the declared type. The value is the DefaultSettingValue text
 * converted to that type, unless the application's configuration file has an entry of that name.
 * The integer codes fall into separate groups: connection, logging, remote desktop, view, boot,
 * forms and defaults. Each group restarts at 0, so a stored number means something only together
 * with the group it was written for.
 */
using System.Configuration;

namespace VisionRemocon.Properties
{
    /// <summary>
    /// The program's fixed settings: state codes, defaults, limits and names. All are application
    /// settings, read and never written.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that reads from several threads are serialized.
        /// The static field initializer builds it once, before the first use of Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Every caller gets the same synchronized instance, so all code should read through
        /// Default rather than build its own Settings object.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Waits in milliseconds.
        [ApplicationScopedSetting, DefaultSettingValue("100")]
        public int WAITTIME_100 { get { return ((int)(this["WAITTIME_100"])); } }
        /// <summary>
        /// WAITTIME_500 and WAITTIME_1000 carry their default value in their name. A configuration
        /// entry with another number changes the wait, but the name still shows the old one.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("500")]
        public int WAITTIME_500 { get { return ((int)(this["WAITTIME_500"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1000")]
        public int WAITTIME_1000 { get { return ((int)(this["WAITTIME_1000"])); } }
        /// <summary>
        /// RETRY_COUNT is a count of tries, not a time in milliseconds like the values around it;
        /// with the default, 3.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("3")]
        public int RETRY_COUNT { get { return ((int)(this["RETRY_COUNT"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("100")]
        public int RETRY_INTERVAL { get { return ((int)(this["RETRY_INTERVAL"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("3000")]
        public int TIMEOUT_FIND_CONTROLLER { get { return ((int)(this["TIMEOUT_FIND_CONTROLLER"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("200")]
        public int DEFAULT_UPDATE_TIMER { get { return ((int)(this["DEFAULT_UPDATE_TIMER"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1000")]
        public int DEFAULT_UPDATE_INTERVAL { get { return ((int)(this["DEFAULT_UPDATE_INTERVAL"])); } }

        // Controller connection state.
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int CONTROLLER_STATE_DISCONNECT { get { return ((int)(this["CONTROLLER_STATE_DISCONNECT"])); } }
        /// <summary>
        /// With CONTROLLER_STATE_DISCONNECT at 0, an int state field that was never assigned reads
        /// as disconnected. The same holds for the other groups whose stopped or off code is 0.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int CONTROLLER_STATE_CONNECT { get { return ((int)(this["CONTROLLER_STATE_CONNECT"])); } }

        // Logging service state. LoggingModel also compares it with RDT_STATE_STOPPING, so both stopped states
        // are 0.
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int LOGGING_STATE_STOPPING { get { return ((int)(this["LOGGING_STATE_STOPPING"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int LOGGING_STATE_CONNECT { get { return ((int)(this["LOGGING_STATE_CONNECT"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int LOGGING_STATE_STARTING { get { return ((int)(this["LOGGING_STATE_STARTING"])); } }

        // Remote desktop service state.
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int RDT_STATE_STOPPING { get { return ((int)(this["RDT_STATE_STOPPING"])); } }
        /// <summary>
        /// The state codes overlap the mode codes below. For example, RDT_STATE_CONNECTING and
        /// RDT_ON are both 1, so a state value stored where a mode is expected passes for a valid
        /// mode.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int RDT_STATE_CONNECTING { get { return ((int)(this["RDT_STATE_CONNECTING"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int RDT_STATE_CONTINUOUS { get { return ((int)(this["RDT_STATE_CONTINUOUS"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("3")]
        public int RDT_STATE_CONTINUOUS_INTERVAL { get { return ((int)(this["RDT_STATE_CONTINUOUS_INTERVAL"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("4")]
        public int RDT_STATE_MANUAL_UPDATE { get { return ((int)(this["RDT_STATE_MANUAL_UPDATE"])); } }

        // Remote desktop update mode, kept in the settings file as SerialSettingRDT.
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int RDT_OFF { get { return ((int)(this["RDT_OFF"])); } }
        /// <summary>
        /// RDTViewForm's context menu tags its continuation item with RDT_ON, its asynchronous item
        /// with RDT_INTERVAL_UPDATE_ON and its manual item with RDT_OFF. On opening, it checks
        /// whichever item equals the controller's serial update info.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int RDT_ON { get { return ((int)(this["RDT_ON"])); } }
        /// <summary>
        /// The context menu enables its update item only when the serial update info equals
        /// RDT_OFF. With the value 2 or 1, the update item stays disabled.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int RDT_INTERVAL_UPDATE_ON { get { return ((int)(this["RDT_INTERVAL_UPDATE_ON"])); } }

        // Logging kinds, as GetLoggingStopErrorMsgId tells them apart (0 is result logging).
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int CODE_RESULT_LOGGING { get { return ((int)(this["CODE_RESULT_LOGGING"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int CODE_IMAGE_LOGGING { get { return ((int)(this["CODE_IMAGE_LOGGING"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int CODE_HISTORY_LOGGING { get { return ((int)(this["CODE_HISTORY_LOGGING"])); } }

        // View types of a layout entry, as written to the settings file (ViewTypeSystem, ViewTypeRDT,
        // ViewTypeLOG).
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int VIEW_CODE_SYSTEMVIEW { get { return ((int)(this["VIEW_CODE_SYSTEMVIEW"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int VIEW_CODE_RDTVIEW { get { return ((int)(this["VIEW_CODE_RDTVIEW"])); } }
        /// <summary>
        /// The three view codes 0 to 2 are the same numbers as the logging kinds above, but the two
        /// groups are written to different places and must not be mixed.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int VIEW_CODE_LOGVIEW { get { return ((int)(this["VIEW_CODE_LOGVIEW"])); } }
        /// <summary>
        /// SYSTEMVIEW_STATUS_SHOW is 0 and SYSTEMVIEW_STATUS_NOT_SHOW is 1, the reverse of a
        /// true/false flag. A status of 1 therefore means the system view is not shown.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int SYSTEMVIEW_STATUS_SHOW { get { return ((int)(this["SYSTEMVIEW_STATUS_SHOW"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int SYSTEMVIEW_STATUS_NOT_SHOW { get { return ((int)(this["SYSTEMVIEW_STATUS_NOT_SHOW"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("5")]
        public int MAX_VIEW_POSITION { get { return ((int)(this["MAX_VIEW_POSITION"])); } }

        // Start-up kinds. Saving asks for a file name while the boot status is 0 or 1.
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int BOOT_STATUS_NEWPROC { get { return ((int)(this["BOOT_STATUS_NEWPROC"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int BOOT_STATUS_PRAMATER_ERR { get { return ((int)(this["BOOT_STATUS_PRAMATER_ERR"])); } }
        /// <summary>
        /// Of the three boot statuses, only BOOT_STATUS_VRFILE (2) lets saving go ahead without
        /// asking for a file name.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public int BOOT_STATUS_VRFILE { get { return ((int)(this["BOOT_STATUS_VRFILE"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int STATE_BOOT { get { return ((int)(this["STATE_BOOT"])); } }
        /// <summary>
        /// As with the system view status, the positive state is 0: STATE_BOOT is 0 and
        /// STATE_NOT_BOOT is 1.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int STATE_NOT_BOOT { get { return ((int)(this["STATE_NOT_BOOT"])); } }

        // Modes of SearchControllerMultiThreadForm and the remote file service.
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int FORM_ADD_CONTROLLER { get { return ((int)(this["FORM_ADD_CONTROLLER"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int FORM_TAKING_FILE { get { return ((int)(this["FORM_TAKING_FILE"])); } }
        /// <summary>
        /// REMOTE_FILE_LIST shares the value 0 with FORM_ADD_CONTROLLER.
        /// RemoteFileOperate.disconnectService forgets its last list request only when it gets this
        /// kind together with the system id of that request.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int REMOTE_FILE_LIST { get { return ((int)(this["REMOTE_FILE_LIST"])); } }

        // Defaults of a new settings file; for the flags 0 means on.
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public string DEFAULT_VERSION { get { return ((string)(this["DEFAULT_VERSION"])); } }
        /// <summary>
        /// Since 0 means on for these flags, a new settings file starts with auto connect and auto
        /// logging both turned on.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int DEFAULT_AUTO_CONNECT { get { return ((int)(this["DEFAULT_AUTO_CONNECT"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int DEFAULT_AUTO_LOGGING { get { return ((int)(this["DEFAULT_AUTO_LOGGING"])); } }
        /// <summary>
        /// Under the same rule, the 1 here means the remote desktop size-follow option starts off
        /// in a new settings file.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int DEFAULT_RDT_SIZE_FOLLOW { get { return ((int)(this["DEFAULT_RDT_SIZE_FOLLOW"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("800")]
        public int DEFAULT_MAIN_WIDTH { get { return ((int)(this["DEFAULT_MAIN_WIDTH"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("600")]
        public int DEFAULT_MAIN_HEIGHT { get { return ((int)(this["DEFAULT_MAIN_HEIGHT"])); } }
        /// <summary>
        /// The MDI default is also 800 by 600, like the main window default. It is a separate pair,
        /// so a configuration entry can change one without the other.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("800")]
        public int MDI_DEFAULT_WIDTH { get { return ((int)(this["MDI_DEFAULT_WIDTH"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("600")]
        public int MDI_DEFAULT_HEIGHT { get { return ((int)(this["MDI_DEFAULT_HEIGHT"])); } }
        /// <summary>
        /// The system view defaults to 200 wide by 400 high, twice as tall as it is wide.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("200")]
        public int DEFAULT_SYSTEMVIEW_SIZE_W { get { return ((int)(this["DEFAULT_SYSTEMVIEW_SIZE_W"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("400")]
        public int DEFAULT_SYSTEMVIEW_SIZE_H { get { return ((int)(this["DEFAULT_SYSTEMVIEW_SIZE_H"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("100")]
        public int DEFAULT_RDT_SCREENSIZE { get { return ((int)(this["DEFAULT_RDT_SCREENSIZE"])); } }
        /// <summary>
        /// A bare folder name, Capture, with no drive or leading separator.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Capture")]
        public string DEFAULT_RDT_SCREEN_SAVEDIRECTORY { get { return ((string)(this["DEFAULT_RDT_SCREEN_SAVEDIRECTORY"])); } }
        /// <summary>
        /// The extension includes its leading dot, so joining it to a name needs no separator:
        /// "image" + ".bmp" gives "image.bmp".
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue(".bmp")]
        public string DEFAULT_PICTUREFILE_EXTENSION { get { return ((string)(this["DEFAULT_PICTUREFILE_EXTENSION"])); } }
        /// <summary>
        /// The attribute text is a C# literal, so the value is SD1:\ with one backslash. That is
        /// DRIVE1 followed by a colon and a backslash, the folder form the drive comment describes.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("SD1:\\")]
        public string DEFAULT_CONTROLLER_FILE_GET_DIRECTORY { get { return ((string)(this["DEFAULT_CONTROLLER_FILE_GET_DIRECTORY"])); } }

        // Limits.
        [ApplicationScopedSetting, DefaultSettingValue("16")]
        public int MAX_CONTROLLER_NUMBER { get { return ((int)(this["MAX_CONTROLLER_NUMBER"])); } }
        /// <summary>
        /// LOGVIEW_MAX_NUMBER is a count of entries (1000), not a size in bytes.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1000")]
        public int LOGVIEW_MAX_NUMBER { get { return ((int)(this["LOGVIEW_MAX_NUMBER"])); } }
        /// <summary>
        /// 204800 bytes is 200 × 1024. The property is declared long, so the settings base converts
        /// the text to a long, and the (long) cast unboxes it without an exception.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("204800")]
        public long DISK_SPACE_200KB { get { return ((long)(this["DISK_SPACE_200KB"])); } }

        // Controller memory card drives; a controller file folder must start with one of them (as SD1:\dir).
        [ApplicationScopedSetting, DefaultSettingValue("SD1")]
        public string DRIVE1 { get { return ((string)(this["DRIVE1"])); } }
        /// <summary>
        /// The drive names carry no colon or backslash; the folder form adds ":\" after them, as in
        /// SD2:\dir.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("SD2")]
        public string DRIVE2 { get { return ((string)(this["DRIVE2"])); } }

        // Texts.
        [ApplicationScopedSetting, DefaultSettingValue("USB")]
        public string NET_USB { get { return ((string)(this["NET_USB"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Unit")]
        public string HEADER_UNIT { get { return ((string)(this["HEADER_UNIT"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("MS UI Gothic")]
        public string LOGGINGNODE_FONT { get { return ((string)(this["LOGGINGNODE_FONT"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Microsoft Sans Serif")]
        public string LOGGINGNODE_FONT_EN { get { return ((string)(this["LOGGINGNODE_FONT_EN"])); } }
        /// <summary>
        /// The text 9 becomes the float 9.0. The (float) cast works because the declared type is
        /// float; a boxed int would fail to unbox to float.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("9")]
        public float LOGGINGNODE_FONT_SIZE { get { return ((float)(this["LOGGINGNODE_FONT_SIZE"])); } }
        /// <summary>
        /// The text False converts to the bool false.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool CO_EXIST_ENABLE { get { return ((bool)(this["CO_EXIST_ENABLE"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string CO_EXIST_VERSION { get { return ((string)(this["CO_EXIST_VERSION"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string CO_EXIST_DISP_TITLE { get { return ((string)(this["CO_EXIST_DISP_TITLE"])); } }

        // Registry value names.
        [ApplicationScopedSetting, DefaultSettingValue("ApplicationSettingsFilepath")]
        public string REGISTORY_KEY_NAME1 { get { return ((string)(this["REGISTORY_KEY_NAME1"])); } }
        /// <summary>
        /// Each of these holds only a value name, with no registry key path.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("UpdateInterval")]
        public string REGISTORY_KEY_NAME2 { get { return ((string)(this["REGISTORY_KEY_NAME2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("InstallPath")]
        public string REGISTORY_KEY_NAME_INSTALL_PATH { get { return ((string)(this["REGISTORY_KEY_NAME_INSTALL_PATH"])); } }

        // Console keys 0 to 8: the function each one has until the controller's key assignment is read.
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_ENTER")]
        public string KEYBOARD_0 { get { return ((string)(this["KEYBOARD_0"])); } }
        /// <summary>
        /// The digit in the name is the console key number, so KEYBOARD_1 gives console key 1 its
        /// starting function KEY_CUSTOM_ESCAPE.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_ESCAPE")]
        public string KEYBOARD_1 { get { return ((string)(this["KEYBOARD_1"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_OPEN_VIEWBAR")]
        public string KEYBOARD_2 { get { return ((string)(this["KEYBOARD_2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_OPEN_FUNC_MENU")]
        public string KEYBOARD_3 { get { return ((string)(this["KEYBOARD_3"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_CHANGE_IMG_TYPE")]
        public string KEYBOARD_4 { get { return ((string)(this["KEYBOARD_4"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_CHANGE_FOCUS_IMG")]
        public string KEYBOARD_5 { get { return ((string)(this["KEYBOARD_5"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_DISP_DIALOG")]
        public string KEYBOARD_6 { get { return ((string)(this["KEYBOARD_6"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_SAVE_SETTING")]
        public string KEYBOARD_7 { get { return ((string)(this["KEYBOARD_7"])); } }
        /// <summary>
        /// There are nine console keys, 0 to 8. They line up with DEFAULT_KEY_ASSIGN_KEY_0 to _8,
        /// DEFAULT_KEY_ASSIGN_JOY_0 to _8 and VE_KEYBOARD_0 to _8 below.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("KEY_CUSTOM_TRIGGER")]
        public string KEYBOARD_8 { get { return ((string)(this["KEYBOARD_8"])); } }

        // Joypad button names: index 0 is no button.
        [ApplicationScopedSetting, DefaultSettingValue("KEY_NONE")]
        public string EXTPAD_0 { get { return ((string)(this["EXTPAD_0"])); } }
        /// <summary>
        /// The joypad list index matches the suffix: index 1 is EXTPAD_1, whose value is
        /// KEY_EXTPAD_1.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_1")]
        public string EXTPAD_1 { get { return ((string)(this["EXTPAD_1"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_2")]
        public string EXTPAD_2 { get { return ((string)(this["EXTPAD_2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_3")]
        public string EXTPAD_3 { get { return ((string)(this["EXTPAD_3"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_4")]
        public string EXTPAD_4 { get { return ((string)(this["EXTPAD_4"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_5")]
        public string EXTPAD_5 { get { return ((string)(this["EXTPAD_5"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_6")]
        public string EXTPAD_6 { get { return ((string)(this["EXTPAD_6"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_7")]
        public string EXTPAD_7 { get { return ((string)(this["EXTPAD_7"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_8")]
        public string EXTPAD_8 { get { return ((string)(this["EXTPAD_8"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_9")]
        public string EXTPAD_9 { get { return ((string)(this["EXTPAD_9"])); } }
        /// <summary>
        /// Buttons 10 and 11 are in this list, but no DEFAULT_KEY_ASSIGN_JOY value names them,
        /// because those values run from 1 to 9.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_10")]
        public string EXTPAD_10 { get { return ((string)(this["EXTPAD_10"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_EXTPAD_11")]
        public string EXTPAD_11 { get { return ((string)(this["EXTPAD_11"])); } }

        // Keyboard key (a name of KeyInfoModel.getKeyboardList) and joypad button (an index of the joypad
        // list) of console keys 0 to 8.
        [ApplicationScopedSetting, DefaultSettingValue("KEY_0")]
        public string DEFAULT_KEY_ASSIGN_KEY_0 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_0"])); } }
        /// <summary>
        /// Keyboard defaults follow the console key number one to one: console key 1 gets KEY_1,
        /// and so on up to KEY_8.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("KEY_1")]
        public string DEFAULT_KEY_ASSIGN_KEY_1 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_1"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_2")]
        public string DEFAULT_KEY_ASSIGN_KEY_2 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_3")]
        public string DEFAULT_KEY_ASSIGN_KEY_3 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_3"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_4")]
        public string DEFAULT_KEY_ASSIGN_KEY_4 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_4"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_5")]
        public string DEFAULT_KEY_ASSIGN_KEY_5 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_5"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_6")]
        public string DEFAULT_KEY_ASSIGN_KEY_6 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_6"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_7")]
        public string DEFAULT_KEY_ASSIGN_KEY_7 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_7"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("KEY_8")]
        public string DEFAULT_KEY_ASSIGN_KEY_8 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_KEY_8"])); } }
        /// <summary>
        /// The joypad defaults are strings that hold list indexes, shifted by one from the console
        /// key. Console key 0 gets index 1 (EXTPAD_1) because index 0, EXTPAD_0, is no button, and
        /// console key 8 gets index 9.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public string DEFAULT_KEY_ASSIGN_JOY_0 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_0"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public string DEFAULT_KEY_ASSIGN_JOY_1 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_1"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("3")]
        public string DEFAULT_KEY_ASSIGN_JOY_2 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("4")]
        public string DEFAULT_KEY_ASSIGN_JOY_3 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_3"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("5")]
        public string DEFAULT_KEY_ASSIGN_JOY_4 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_4"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("6")]
        public string DEFAULT_KEY_ASSIGN_JOY_5 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_5"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("7")]
        public string DEFAULT_KEY_ASSIGN_JOY_6 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_6"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("8")]
        public string DEFAULT_KEY_ASSIGN_JOY_7 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_7"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("9")]
        public string DEFAULT_KEY_ASSIGN_JOY_8 { get { return ((string)(this["DEFAULT_KEY_ASSIGN_JOY_8"])); } }

        // Boot file written by the editor: a folder under the common application data (starting with a
        // backslash), the file, its section and keys.
        [ApplicationScopedSetting, DefaultSettingValue("-r")]
        public string VE_BOOT_FLAG { get { return ((string)(this["VE_BOOT_FLAG"])); } }
        /// <summary>
        /// The C# literal gives \VisionEditor with a single leading backslash.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("\\VisionEditor")]
        public string VE_BOOT_FILEPATH { get { return ((string)(this["VE_BOOT_FILEPATH"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("xgrdt.dat")]
        public string VE_BOOT_FILENAME { get { return ((string)(this["VE_BOOT_FILENAME"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("VisionRemocon")]
        public string VE_SECTION { get { return ((string)(this["VE_SECTION"])); } }
        /// <summary>
        /// This is the key, in section VE_SECTION, whose value names the active controller.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("ActiveController")]
        public string VE_ACTIVE_WS_CONTROLLER { get { return ((string)(this["VE_ACTIVE_WS_CONTROLLER"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("USB")]
        public string VE_USB { get { return ((string)(this["VE_USB"])); } }
        /// <summary>
        /// VE_USB and VE_ETHER are the two connection names of the boot file. VE_USB has the same
        /// text as NET_USB but is a separate setting.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("ETHER")]
        public string VE_ETHER { get { return ((string)(this["VE_ETHER"])); } }
        /// <summary>
        /// The key names of the boot file's section, one for each console key 0 to 8, like
        /// KEYBOARD_0 to KEYBOARD_8.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard0")]
        public string VE_KEYBOARD_0 { get { return ((string)(this["VE_KEYBOARD_0"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard1")]
        public string VE_KEYBOARD_1 { get { return ((string)(this["VE_KEYBOARD_1"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard2")]
        public string VE_KEYBOARD_2 { get { return ((string)(this["VE_KEYBOARD_2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard3")]
        public string VE_KEYBOARD_3 { get { return ((string)(this["VE_KEYBOARD_3"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard4")]
        public string VE_KEYBOARD_4 { get { return ((string)(this["VE_KEYBOARD_4"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard5")]
        public string VE_KEYBOARD_5 { get { return ((string)(this["VE_KEYBOARD_5"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard6")]
        public string VE_KEYBOARD_6 { get { return ((string)(this["VE_KEYBOARD_6"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard7")]
        public string VE_KEYBOARD_7 { get { return ((string)(this["VE_KEYBOARD_7"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Keyboard8")]
        public string VE_KEYBOARD_8 { get { return ((string)(this["VE_KEYBOARD_8"])); } }
        /// <summary>
        /// There are nine of these, Joypad0 to Joypad8, as many as the console keys, against the
        /// twelve EXTPAD names above.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Joypad0")]
        public string VE_EXTPAD_0 { get { return ((string)(this["VE_EXTPAD_0"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad1")]
        public string VE_EXTPAD_1 { get { return ((string)(this["VE_EXTPAD_1"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad2")]
        public string VE_EXTPAD_2 { get { return ((string)(this["VE_EXTPAD_2"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad3")]
        public string VE_EXTPAD_3 { get { return ((string)(this["VE_EXTPAD_3"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad4")]
        public string VE_EXTPAD_4 { get { return ((string)(this["VE_EXTPAD_4"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad5")]
        public string VE_EXTPAD_5 { get { return ((string)(this["VE_EXTPAD_5"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad6")]
        public string VE_EXTPAD_6 { get { return ((string)(this["VE_EXTPAD_6"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad7")]
        public string VE_EXTPAD_7 { get { return ((string)(this["VE_EXTPAD_7"])); } }
        [ApplicationScopedSetting, DefaultSettingValue("Joypad8")]
        public string VE_EXTPAD_8 { get { return ((string)(this["VE_EXTPAD_8"])); } }
    }
}
