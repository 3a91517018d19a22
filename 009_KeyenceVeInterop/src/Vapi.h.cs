/*
 * Declares only enumerations that name fixed integer codes, so what counts is each member's
 * number, not its position in the list. Many enums end in a MAX_NUM, NUM, COUNT or NUM_MAX member
 * equal to how many regular codes run from zero, which suits array lengths and range checks;
 * negative members lie outside that range. Some enums hold one-bit values meant to be combined
 * with bitwise OR. Several declare alias members that reuse another member's number, so one value
 * can have more than one name.
 */
namespace Keyence.Ve.Interop
{
    /// <summary>
    /// The codes skip 11 and 12 and jump from 10 to 13, so a member's value is not its ordinal;
    /// convert to and from int by value, never by index into a list of members.
    /// </summary>
    public enum VapiHeightRefPlaneMethod
    {
        HRM_PLANE = 0,
        HRM_AVERAGE = 1,
        HRM_RT_3POINT = 2,
        HRM_USER_DEFINE = 3,
        HRM_NONE = 4,
        HRM_POLY_PLANE = 5,
        HRM_POLY_AVERAGE = 6,
        HRM_FREECURVE = 7,
        HRM_REF_ZERO_PLANE = 8,
        HRM_REF_DETECT_PLANE = 9,
        HRM_RT_MULTI_POINT = 10,
        HRM_REF_EXTRACT_PLANE = 13,
    }
    /// <summary>
    /// ID_END is -1, far below the 326 to 332 range of the other codes, and 331 has no member, so a
    /// value computed as ID_YEAR4 plus an offset is not always defined.
    /// </summary>
    public enum VapiIdCodeEnum
    {
        ID_END = -1,
        ID_YEAR4 = 326,
        ID_YEAR2 = 327,
        ID_MONTH = 328,
        ID_DAY = 329,
        ID_HOUR = 330,
        ID_STD = 332,
    }
    /// <summary>
    /// MAX_NUM_IMAGE_FORMAT is 2, the count of BMP (0) and JPG (1); a loop from 0 to
    /// MAX_NUM_IMAGE_FORMAT - 1 covers both and skips IMAGE_FORMAT_UNKNOWN at -1.
    /// </summary>
    public enum VapiImageFormatType
    {
        IMAGE_FORMAT_UNKNOWN = -1,
        IMAGE_FORMAT_BMP = 0,
        IMAGE_FORMAT_JPG = 1,
        MAX_NUM_IMAGE_FORMAT = 2,
    }
    /// <summary>
    /// MAX_NUM_POS_ADJ_FORMAT is 3 and counts POS_ADJ_FORMAT_NONE too, so an array of that length
    /// has a slot for the "none" code at index 0.
    /// </summary>
    public enum VapiImageOperatePosAdjFormatEnum
    {
        POS_ADJ_FORMAT_NONE = 0,
        POS_ADJ_FORMAT_IMAGE_SOURCE_1 = 1,
        POS_ADJ_FORMAT_IMAGE_SOURCE_2 = 2,
        MAX_NUM_POS_ADJ_FORMAT = 3,
    }
    /// <summary>
    /// Values are plain ids 0 to 4, not taken from the digits in the names: SUPPRESS_RATIO_ID_1_8
    /// is 4, not 8; MAX_NUM_SUPPRESS_RATIO_ID is 5.
    /// </summary>
    public enum VapiImageSuppressRatioId
    {
        SUPPRESS_RATIO_ID_1_1 = 0,
        SUPPRESS_RATIO_ID_1_2 = 1,
        SUPPRESS_RATIO_ID_1_4 = 2,
        SUPPRESS_RATIO_ID_1_6 = 3,
        SUPPRESS_RATIO_ID_1_8 = 4,
        MAX_NUM_SUPPRESS_RATIO_ID = 5,
    }
    public enum VapiImageType
    {
        DISP_REGISTERED_IMAGE = 0,
        DISP_CAPTURED_IMAGE = 1,
    }
    /// <summary>
    /// Each member is a single bit, so methods combine with OR and are tested with AND; for example
    /// INSPECT_BY_AREA | INSPECT_BY_EDGE is 0x0002 | 0x0010 = 0x0012 = 18. INSPECT_NOTHING is bit
    /// 0x0001, not zero, and a value of 0 has no member.
    /// </summary>
    public enum VapiInspectionMethod
    {
        INSPECT_NOTHING = 0x0001,
        INSPECT_BY_AREA = 0x0002,
        INSPECT_BY_GEOMETRIC_SEARCH = 0x0004,
        INSPECT_BY_BLOB = 0x0008,
        INSPECT_BY_EDGE = 0x0010,
        INSPECT_BY_CIR = 0x0020,
        INSPECT_BY_LINE = 0x0040,
        INSPECT_BY_POINT = 0x0080,
        INSPECT_BY_COLOR = 0x0100,
        INSPECT_BY_GAP = 0x0200,
        /// <summary>
        /// 0x2000000 has seven hex digits, so it is 1 &lt;&lt; 25 (33554432), the bit directly
        /// below the 0x04000000 and 0x08000000 that follow.
        /// </summary>
        INSPECT_BY_ST3 = 0x2000000,
        INSPECT_BY_COLOR_CLASSIFICATION_SORT = 0x04000000,
        INSPECT_BY_COLOR_CLASSIFICATION_DIST = 0x08000000,
    }
    /// <summary>
    /// Codes 0 to 35 run without a gap, then the numbering restarts at 51 and skips 53, 56, 60, 63
    /// and 65, so no count member exists and range checks must test membership, for example with
    /// Enum.IsDefined.
    /// </summary>
    public enum VapiInspectionPurpose
    {
        PURPOSE_UNSPECIFIED = 0,
        PURPOSE_POSITIONING = 1,
        PURPOSE_COUNTING = 2,
        PURPOSE_CALIPER_DETECT_POINT = 3,
        PURPOSE_CALIPER_DETECT_LINE = 4,
        PURPOSE_CALIPER_DETECT_CIRCLE = 5,
        PURPOSE_CONFORM = 6,
        PURPOSE_STAIN = 7,
        PURPOSE_POSITION = 8,
        PURPOSE_CALIPER = 9,
        PURPOSE_COUNT = 10,
        PURPOSE_RECOG = 11,
        PURPOSE_MATH = 12,
        PURPOSE_CORRECT = 13,
        PURPOSE_SELECT = 14,
        PURPOSE_ADJUST_WHITE_BALANCE = 15,
        PURPOSE_ADJUST_SCALING_CORRECT = 16,
        PURPOSE_IMAGE_REPRODUCTION = 17,
        PURPOSE_CALIPER_DETECT_MULTIPOINT = 18,
        PURPOSE_2POINT_POSITIONING_LEFT = 19,
        PURPOSE_2POINT_POSITIONING_RIGHT = 20,
        PURPOSE_CONNECTOR_INTERGRATE_SEARCH_LEFT = 21,
        PURPOSE_CONNECTOR_INTERGRATE_SEARCH_RIGHT = 22,
        PURPOSE_CONNECTOR_FRAME_SEARCH_LEFT = 23,
        PURPOSE_CONNECTOR_FRAME_SEARCH_RIGHT = 24,
        PURPOSE_CONNECTOR_HOUSING_SEARCH_LEFT = 25,
        PURPOSE_CONNECTOR_HOUSING_SEARCH_RIGHT = 26,
        PURPOSE_CONNECTOR_OTHER_SEARCH_LEFT = 27,
        PURPOSE_CONNECTOR_OTHER_SEARCH_RIGHT = 28,
        PURPOSE_CONNECTOR_DATUM_LINE_SEARCH = 29,
        PURPOSE_CONNECTOR_DATUM_POINT_SEARCH = 30,
        PURPOSE_GRAPHIC_POINT = 31,
        PURPOSE_GRAPHIC_LINE = 32,
        PURPOSE_GRAPHIC_CIRCLE = 33,
        PURPOSE_GRAPHIC_SCALE = 34,
        PURPOSE_CONNECTOR_MULTI_INSPECTION = 35,
        PURPOSE_ROBOT_PICKING = 51,
        PURPOSE_ROBOT_PICKING_BY_MULTI_CAMERA = 52,
        PURPOSE_ROBOT_PLACEMENT = 54,
        PURPOSE_ROBOT_PLACEMENT_BY_MULTI_CAMERA = 55,
        PURPOSE_ROBOT_PLACEMENT_WITH_HOLD_MISALIGNMENT_CORRECTION = 57,
        PURPOSE_ROBOT_HOLD_MISALIGNMENT_CORRECTION = 58,
        PURPOSE_ROBOT_HOLD_MISALIGNMENT_CORRECTION_BY_MULTI_CAMERA = 59,
        PURPOSE_ROBOT_POS_CORRECTION = 61,
        PURPOSE_ROBOT_POS_CORRECTION_BY_MULTI_CAMERA = 62,
        PURPOSE_ROBOT_MULTI_CORRECTION = 64,
        PURPOSE_ROBOT_DETECT_TOOL = 66,
        PURPOSE_ROBOT_CALIBRATION_TOOL = 67,
    }
    /// <summary>
    /// Ids 0 to 15 are contiguous, and MAX_NUM_IO_DEVICE (16) can size an array indexed by device
    /// id.
    /// </summary>
    public enum VapiIoDeviceId
    {
        IO_DEVICE_ID_PLUG = 0,
        IO_DEVICE_ID_CF = 1,
        IO_DEVICE_ID_RS232 = 2,
        IO_DEVICE_ID_ETHERNET = 3,
        IO_DEVICE_ID_PLC = 4,
        IO_DEVICE_ID_DELAY = 5,
        IO_DEVICE_ID_CCLINK = 6,
        IO_DEVICE_ID_VISION = 7,
        IO_DEVICE_ID_UI = 8,
        IO_DEVICE_ID_RPC = 9,
        IO_DEVICE_ID_EIP = 10,
        IO_DEVICE_ID_CF2 = 11,
        IO_DEVICE_ID_FTP = 12,
        IO_DEVICE_ID_PROFINET = 13,
        IO_DEVICE_ID_MODBUSTCP_SERVER = 14,
        IO_DEVICE_ID_MODBUSTCP_CLIENT = 15,
        MAX_NUM_IO_DEVICE = 16,
    }
    /// <summary>
    /// Members are declared in reverse numeric order, which does not affect their values; since
    /// VAPI_JUDGEMENT_OK is 0, an unassigned field of this type reads as OK.
    /// </summary>
    public enum VapiJudgementResult
    {
        VAPI_JUDGEMENT_ERROR = 2,
        VAPI_JUDGEMENT_NG = 1,
        VAPI_JUDGEMENT_OK = 0,
    }
    /// <summary>
    /// APP_KEY_COLOR packs the four component members into one int as (A &lt;&lt; 24) | (R &lt;&lt;
    /// 16) | (G &lt;&lt; 8) | B: (0x00 &lt;&lt; 24) | (0xFE &lt;&lt; 16) | (0x01 &lt;&lt; 8) | 0x98
    /// = 0x00FE0198, so changing one part means changing both it and the packed value.
    /// </summary>
    public enum VapiKeyColor
    {
        APP_KEY_COLOR = 0x00FE0198,
        APP_KEY_COLOR_A = 0x00,
        APP_KEY_COLOR_R = 0xFE,
        APP_KEY_COLOR_G = 0x01,
        APP_KEY_COLOR_B = 0x98,
    }
    /// <summary>
    /// The two negative members lie outside the regular codes 0 to 17, and KEY_CUSTOM_NUM_MAX (18)
    /// counts only those regular codes.
    /// </summary>
    public enum VapiKeyFunction
    {
        KEY_CUSTOM_CHANGE_UNIT_PAGE = -2,
        KEY_CUSTOM_UNDEFINED = -1,
        KEY_CUSTOM_ENTER = 0,
        KEY_CUSTOM_ESCAPE = 1,
        KEY_CUSTOM_OPEN_VIEWBAR = 2,
        KEY_CUSTOM_OPEN_FUNC_MENU = 3,
        KEY_CUSTOM_CHANGE_IMG_TYPE = 4,
        KEY_CUSTOM_CHANGE_FOCUS_IMG = 5,
        KEY_CUSTOM_DISP_DIALOG = 6,
        KEY_CUSTOM_SAVE_SETTING = 7,
        KEY_CUSTOM_TRIGGER = 8,
        KEY_CUSTOM_CHANGE_MODE = 9,
        KEY_CUSTOM_RESET = 10,
        KEY_CUSTOM_SCREEN_CAPTURE = 11,
        KEY_CUSTOM_EXEC_COMMAND = 12,
        KEY_CUSTOM_CHANGE_DISP_PATTERN = 13,
        KEY_CUSTOM_OPEN_MAIN_MENUBAR = 14,
        KEY_CUSTOM_CHANGE_EDITOR_MODE = 15,
        KEY_CUSTOM_OPEN_IMAGEBAR = 16,
        KEY_CUSTOM_PROFINET_MANUAL_ALARM = 17,
        KEY_CUSTOM_NUM_MAX = 18,
    }
    /// <summary>
    /// PRESS_OPE_NUM_MAX (3) counts the three press codes; each alias shares its number with one of
    /// them, so Enum.ToString on such a value may return either name and should not be used to tell
    /// them apart.
    /// </summary>
    public enum VapiKeyOperation
    {
        SIMPLE_PRESS = 0,
        SIMULTANEOUS1_PRESS = 1,
        SIMULTANEOUS2_PRESS = 2,
        PRESS_OPE_NUM_MAX = 3,
        // The names VisionRemocon uses.
        VAPI_KEY_OPERATION_NORMAL = SIMPLE_PRESS, VAPI_KEY_OPERATION_SIMULTANEOUS_1 = SIMULTANEOUS1_PRESS, VAPI_KEY_OPERATION_SIMULTANEOUS_2 = SIMULTANEOUS2_PRESS,
    }
    /// <summary>
    /// LABEL_TYPE_COUNT is 6, the number of codes 0 to 5, so LABEL_TYPE_MAX (4) and LABEL_TYPE_MIN
    /// (5) are ordinary codes inside that range, not bounds of it.
    /// </summary>
    public enum VapiLabelTypeEnum
    {
        LABEL_TYPE_ALL_ITEMS = 0,
        LABEL_TYPE_INDEX_SPECIFIED = 1,
        LABEL_TYPE_COUNT_SPECIFIED = 2,
        LABEL_TYPE_JUDGED = 3,
        LABEL_TYPE_MAX = 4,
        LABEL_TYPE_MIN = 5,
        LABEL_TYPE_COUNT = 6,
    }
    /// <summary>
    /// The regular languages run 0 to 12 and MAX_NUM_LANGUAGE_TYPE is 13; LANGUAGE_TYPE_OS (-2) and
    /// LANGUAGE_TYPE_NONE (-1) fall outside that range.
    /// </summary>
    public enum VapiLanguageType
    {
        LANGUAGE_TYPE_OS = -2,
        LANGUAGE_TYPE_NONE = -1,
        LANGUAGE_TYPE_JAPANESE = 0,
        LANGUAGE_TYPE_ENGLISH = 1,
        LANGUAGE_TYPE_GERMAN = 2,
        LANGUAGE_TYPE_TRADITIONAL_CHINESE = 3,
        LANGUAGE_TYPE_SIMPLIFIED_CHINESE = 4,
        LANGUAGE_TYPE_KOREAN = 5,
        LANGUAGE_TYPE_THAI = 6,
        LANGUAGE_TYPE_FRENCH = 7,
        LANGUAGE_TYPE_ITALIAN = 8,
        LANGUAGE_TYPE_SPANISH = 9,
        LANGUAGE_TYPE_INDONESIAN = 10,
        LANGUAGE_TYPE_PORTUGUESE = 11,
        LANGUAGE_TYPE_VIETNAMESE = 12,
        MAX_NUM_LANGUAGE_TYPE = 13,
        // The names VisionRemocon uses.
        VAPI_LANGTYPE_NONE = LANGUAGE_TYPE_NONE, VAPI_LANGUAGE_JA = LANGUAGE_TYPE_JAPANESE, VAPI_LANGUAGE_EN = LANGUAGE_TYPE_ENGLISH, VAPI_LANGUAGE_DE = LANGUAGE_TYPE_GERMAN,
        /// <summary>
        /// These aliases cover every language from -1 to 12 but none has the value -2, so
        /// LANGUAGE_TYPE_OS has only its own name.
        /// </summary>
        VAPI_LANGUAGE_ZH_TW = LANGUAGE_TYPE_TRADITIONAL_CHINESE, VAPI_LANGUAGE_ZH_CN = LANGUAGE_TYPE_SIMPLIFIED_CHINESE, VAPI_LANGUAGE_KO = LANGUAGE_TYPE_KOREAN,
        VAPI_LANGUAGE_TH = LANGUAGE_TYPE_THAI, VAPI_LANGUAGE_FR = LANGUAGE_TYPE_FRENCH, VAPI_LANGUAGE_IT = LANGUAGE_TYPE_ITALIAN, VAPI_LANGUAGE_ES = LANGUAGE_TYPE_SPANISH,
        VAPI_LANGUAGE_ID = LANGUAGE_TYPE_INDONESIAN, VAPI_LANGUAGE_PT = LANGUAGE_TYPE_PORTUGUESE, VAPI_LANGUAGE_VI = LANGUAGE_TYPE_VIETNAMESE,
    }
    /// <summary>
    /// MAX_LIGHT_ID is 7, the same number as LIGHT8_ID, so it is the last valid id rather than a
    /// count: eight lights need loops with &lt;= MAX_LIGHT_ID or arrays of length MAX_LIGHT_ID + 1.
    /// </summary>
    public enum VapiLightIdDefs
    {
        LIGHT1_ID = 0,
        LIGHT2_ID = 1,
        LIGHT3_ID = 2,
        LIGHT4_ID = 3,
        LIGHT5_ID = 4,
        LIGHT6_ID = 5,
        LIGHT7_ID = 6,
        LIGHT8_ID = 7,
        MAX_LIGHT_ID = 7,
    }
    /// <summary>
    /// LUMI_TRAX_MODE_CAPTURE_MODE_NUM (4) counts LUMI_TRAX_MODE_NONE as well as the three other
    /// modes.
    /// </summary>
    public enum VapiLumiTraxModeDefs
    {
        LUMI_TRAX_MODE_NONE = 0,
        LUMI_TRAX_MODE_PHOTOMETRIC_STEREO = 1,
        LUMI_TRAX_MODE_DEFLECTOMETRY = 2,
        LUMI_TRAX_MODE_COLOR_TRAX = 3,
        LUMI_TRAX_MODE_CAPTURE_MODE_NUM = 4,
    }
    /// <summary>
    /// Apart from MATH_CMPL_SYNTAX_ERROR at 1, codes are grouped by thousands, so value / 1000
    /// picks the group: 3002 / 1000 = 3, the TYPE_UNMATCH group. No member is 0, so the default
    /// value of this type has no name.
    /// </summary>
    public enum VapiMathCompilerErrorEnum
    {
        MATH_CMPL_SYNTAX_ERROR = 1,
        MATH_CMPL_SYNTAX_ERROR_EXIT_FOR = 1000,
        MATH_CMPL_SYNTAX_ERROR_EXIT_DO = 1001,
        MATH_CMPL_SYNTAX_ERROR_DO_WHILE = 1002,
        MATH_CMPL_SYNTAX_ERROR_DISPOSITION = 1003,
        MATH_CMPL_SYNTAX_ERROR_ARRAY = 1004,
        MATH_CMPL_SYNTAX_ERROR_ARGUMENT = 1005,
        MATH_CMPL_INVALID_VARIABLE_LOCAL = 2000,
        MATH_CMPL_INVALID_VARIABLE_GLOBAL = 2001,
        MATH_CMPL_INVALID_VARIABLE_SYSTEM = 2002,
        MATH_CMPL_INVALID_MNEMONIC = 2003,
        MATH_CMPL_TYPE_UNMATCH_EXPRESSION = 3000,
        MATH_CMPL_TYPE_UNMATCH_OPERATION = 3001,
        MATH_CMPL_TYPE_UNMATCH_INDEX = 3002,
        MATH_CMPL_TYPE_UNMATCH_ARGUMENT = 3003,
        MATH_CMPL_OVERFLOW_CONSTANT = 4000,
        MATH_CMPL_TEXT_TOO_LARGE = 5002,
        MATH_CMPL_OUT_OF_MEMORY = 9000,
    }
    /// <summary>
    /// Only 1, 2 and 5 are defined; 0, 3 and 4 have no member, so a default or counted value is not
    /// a valid drive id.
    /// </summary>
    public enum VapiMemoryCardDriveId
    {
        MEMORY_CARD_DRIVE_ID_C = 1,
        MEMORY_CARD_DRIVE_ID_D = 2,
        DRIVE_ID_USB = 5,
        // The names VisionRemocon uses.
        VAPI_DEVICE_ID_DRIVE1 = MEMORY_CARD_DRIVE_ID_C, VAPI_DEVICE_ID_DRIVE2 = MEMORY_CARD_DRIVE_ID_D,
    }
    /// <summary>
    /// ATR_ST to ATR_HL are the single bits 1, 2, 4, 8 and 16, and the other members are their ORs.
    /// ATR_ALL_TYPE is 1 | 2 | 4 | 8 = 15 and leaves out ATR_HL, while ATR_ALL_TYPE_HL is 31; test
    /// one attribute with (value &amp; ATR_JG) != 0.
    /// </summary>
    public enum VapiMnemonicAttrType
    {
        ATR_NONE = 0,
        ATR_ST = 1,
        ATR_MS = 2,
        ATR_AB = 4,
        ATR_JG = 8,
        ATR_HL = 16,
        ATR_MS_AB = ATR_MS | ATR_AB,
        ATR_MS_AB_HL = ATR_MS | ATR_AB | ATR_HL,
        ATR_MS_AB_JG = ATR_MS | ATR_AB | ATR_JG,
        ATR_MS_AB_JG_HL = ATR_MS | ATR_AB | ATR_JG | ATR_HL,
        ATR_MS_JG = ATR_MS | ATR_JG,
        ATR_MS_JG_HL = ATR_MS | ATR_JG | ATR_HL,
        ATR_ALL_TYPE = ATR_ST | ATR_MS | ATR_AB | ATR_JG,
        ATR_ALL_TYPE_HL = ATR_ST | ATR_MS | ATR_AB | ATR_JG | ATR_HL,
    }
    /// <summary>
    /// Bits 0x01 to 0x20 combine freely, but only single bits and USE_NONE are named; USE_DISP |
    /// USE_CALC is 5, a valid value with no member.
    /// </summary>
    public enum VapiMnemonicUsage
    {
        USE_NONE = 0x0000,
        USE_DISP = 0x0001,
        USE_OUT = 0x0002,
        USE_CALC = 0x0004,
        USE_ADJ = 0x0008,
        USE_STAT = 0x0010,
        USE_SW = 0x0020,
    }
    /// <summary>
    /// Declared out of numeric order, the sixteen events use each number from 0 to 15 exactly once,
    /// which MOUSE_EVENT_NUM_MAX (16) counts; MOUSE_EVENT_MOVE is 0 and therefore the default
    /// value.
    /// </summary>
    public enum VapiMouseEventId
    {
        MOUSE_EVENT_LBUTTON_PRESSED = 1,
        MOUSE_EVENT_LBUTTON_RELEASED = 2,
        MOUSE_EVENT_RBUTTON_PRESSED = 3,
        MOUSE_EVENT_RBUTTON_RELEASED = 4,
        MOUSE_EVENT_MOVE = 0,
        MOUSE_EVENT_DRAGGED = 14,
        MOUSE_EVENT_LBUTTON_LONGPRESSED = 7,
        MOUSE_EVENT_RBUTTON_LONGPRESSED = 8,
        MOUSE_EVENT_LBUTTON_CLICKED = 12,
        MOUSE_EVENT_LBUTTON_DOUBLE_CLICKED = 13,
        MOUSE_EVENT_WHEEL_DRAGGED = 15,
        MOUSE_EVENT_WHEEL_PRESSED = 5,
        MOUSE_EVENT_WHEEL_RELEASED = 6,
        MOUSE_EVENT_WHEEL_MOVED_UP = 10,
        MOUSE_EVENT_WHEEL_MOVED_DOWN = 11,
        MOUSE_EVENT_WHEEL_LONGPRESSED = 9,
        MOUSE_EVENT_NUM_MAX = 16,
        // The names VisionRemocon uses: a move with no button is a move, one with the left or the
        // middle button held a drag. Right and middle clicks have no event here, so they get ids
        // past MOUSE_EVENT_NUM_MAX, which no controller accepts.
        MOUSE_NONE = MOUSE_EVENT_MOVE, MOUSE_MOVE = MOUSE_EVENT_DRAGGED, MOUSE_MIDDLE_MOVE = MOUSE_EVENT_WHEEL_DRAGGED,
        /// <summary>
        /// Each button press and release alias maps one to one onto a controller event with the
        /// same number.
        /// </summary>
        MOUSE_LEFT_DOWN = MOUSE_EVENT_LBUTTON_PRESSED, MOUSE_LEFT_UP = MOUSE_EVENT_LBUTTON_RELEASED, MOUSE_RIGHT_DOWN = MOUSE_EVENT_RBUTTON_PRESSED, MOUSE_RIGHT_UP = MOUSE_EVENT_RBUTTON_RELEASED,
        MOUSE_MIDDLE_DOWN = MOUSE_EVENT_WHEEL_PRESSED, MOUSE_MIDDLE_UP = MOUSE_EVENT_WHEEL_RELEASED, MOUSE_WHEEL_UP = MOUSE_EVENT_WHEEL_MOVED_UP, MOUSE_WHEEL_DOWN = MOUSE_EVENT_WHEEL_MOVED_DOWN,
        MOUSE_LONG_PRESS_LEFT = MOUSE_EVENT_LBUTTON_LONGPRESSED, MOUSE_LONG_PRESS_RIGHT = MOUSE_EVENT_RBUTTON_LONGPRESSED, MOUSE_LONG_PRESS_MIDDLE = MOUSE_EVENT_WHEEL_LONGPRESSED,
        VAPI_MOUSE_EVENT_LEFT_CLICK = MOUSE_EVENT_LBUTTON_CLICKED, VAPI_MOUSE_EVENT_LEFT_DOUBLE_CLICK = MOUSE_EVENT_LBUTTON_DOUBLE_CLICKED,
        /// <summary>
        /// These four continue at 17 to 20, so a check value &lt; MOUSE_EVENT_NUM_MAX tells them
        /// apart from the sixteen controller events: 17 &lt; 16 is false.
        /// </summary>
        VAPI_MOUSE_EVENT_RIGHT_CLICK = 17, VAPI_MOUSE_EVENT_CENTER_CLICK = 18, VAPI_MOUSE_EVENT_RIGHT_DOUBLE_CLICK = 19, VAPI_MOUSE_EVENT_CENTER_DOUBLE_CLICK = 20,
    }
    /// <summary>
    /// ORIGIN_TYPE_COUNT is 2, counting the two origin codes 0 and 1.
    /// </summary>
    public enum VapiOriginTypeEnum
    {
        ORIGIN_TYPE_SPEC_POINT = 0,
        ORIGIN_TYPE_REGD_POINT = 1,
        ORIGIN_TYPE_COUNT = 2,
    }
    public enum VapiOutputAddressId
    {
        OUTPUT_ADDRESS_OVERLAPPED = 0,
        OUTPUT_ADDRESS_SEQUENCIAL = 1,
        MAX_NUM_OUTPUT_ADDRESS = 2,
    }
    public enum VapiOutputPreferenceId
    {
        PREFERENCE_MEASURE = 0,
        PREFERENCE_OUTPUT = 1,
        MAX_NUM_PREFERENCE = 2,
    }
    /// <summary>
    /// OUTPUT_WAVE_TYPE_COUNT is 10, counting codes 0 to 9, so OUTPUT_WAVE_TYPE_MAX (7) and
    /// OUTPUT_WAVE_TYPE_MIN (8) are regular codes inside that range.
    /// </summary>
    public enum VapiOutputWaveTypeEnum
    {
        OUTPUT_WAVE_TYPE_NONE = 0,
        OUTPUT_WAVE_TYPE_ALL = 1,
        OUTPUT_WAVE_TYPE_1ST_ONLY = 2,
        OUTPUT_WAVE_TYPE_2ND_ONLY = 3,
        OUTPUT_WAVE_TYPE_3RD_ONLY = 4,
        OUTPUT_WAVE_TYPE_4TH_ONLY = 5,
        OUTPUT_WAVE_TYPE_JUDGE_LABEL = 6,
        OUTPUT_WAVE_TYPE_MAX = 7,
        OUTPUT_WAVE_TYPE_MIN = 8,
        OUTPUT_WAVE_TYPE_SPECIFIED_SEGMENT = 9,
        OUTPUT_WAVE_TYPE_COUNT = 10,
    }
    /// <summary>
    /// MAX_NUM_ID_PARITY (3) counts ID_PARITY_NONE along with the other two codes.
    /// </summary>
    public enum VapiParityBitId
    {
        ID_PARITY_NONE = 0,
        ID_PARITY_ODD = 1,
        ID_PARITY_EVEN = 2,
        MAX_NUM_ID_PARITY = 3,
    }
    /// <summary>
    /// The four corner indices are 0 to 3, and PEEK_ROTRECT_4POINTS_NUM (4) is the length of an
    /// array indexed by them.
    /// </summary>
    public enum VapiPeekRotRect4PointsEnum
    {
        PEEK_ROTRECT_4POINTS_LT = 0,
        PEEK_ROTRECT_4POINTS_RT = 1,
        PEEK_ROTRECT_4POINTS_RB = 2,
        PEEK_ROTRECT_4POINTS_LB = 3,
        PEEK_ROTRECT_4POINTS_NUM = 4,
    }
    public enum VapiPolyFigureKindEnum
    {
        POLY_FIGURE_KIND_CIRCLE = 0,
        POLY_FIGURE_KIND_RECT = 1,
        POLY_FIGURE_KIND_NUM = 2,
    }
    public enum VapiPosAdjTypeEnum
    {
        POS_ADJ_ONE_POINT = 0,
        POS_ADJ_TWO_POINT = 1,
    }
    public enum VapiPrecisionEnum
    {
        PREC_LOW = 0,
        PREC_BELOW_NORMAL = 1,
        PREC_NORMAL = 2,
        PREC_ABOVE_NORMAL = 3,
        PREC_HIGH = 4,
        PREC_COUNT = 5,
    }
    /// <summary>
    /// PROC_DIR_COUNT is 18, the number of codes 0 to 17, including PROC_DIR_NONE at 0.
    /// </summary>
    public enum VapiProcDirEnum
    {
        PROC_DIR_NONE = 0,
        PROC_DIR_X = 1,
        PROC_DIR_Y = 2,
        PROC_DIR_XY = 3,
        PROC_DIR_X_ZERO = 4,
        PROC_DIR_X_END = 5,
        PROC_DIR_Y_ZERO = 6,
        PROC_DIR_Y_END = 7,
        PROC_DIR_CW = 8,
        PROC_DIR_CCW = 9,
        PROC_DIR_RAD_IN = 10,
        PROC_DIR_RAD_OUT = 11,
        PROC_DIR_VALUE_SPECIFIED = 12,
        PROC_DIR_VALUE_SIZE = 13,
        PROC_DIR_X_C2ZERO = 14,
        PROC_DIR_X_C2END = 15,
        PROC_DIR_Y_C2ZERO = 16,
        PROC_DIR_Y_C2END = 17,
        PROC_DIR_COUNT = 18,
    }
    /// <summary>
    /// The three V_FIRST members are aliases: 0 equals V_VA102_VERSION, 1 equals
    /// V_VA102_2ND_VERSION, 3 equals V_V12B_VERSION. Values 7 and 8 have no member. In a numeric
    /// comparison such as version &gt;= V_FIRST_HIGHFUNC_SUPPORT_VERSION, 6 passes and 1 fails, and
    /// the sentinels -2 and -1 compare below every version from 0 up.
    /// </summary>
    public enum VapiProjectVersion
    {
        V_ALL_VERSION_IN_SERIES = -2,
        V_UNKNOWN_VERSION = -1,
        V_VA041_VERSION = -8,
        V_VA073_VERSION = -7,
        V_VA073_2_VERSION = -6,
        V_VA082_VERSION = -5,
        V_VA082_2ND_VERSION = -4,
        V_VA082_3RD_7000_VERSION = -3,
        V_VA102_VERSION = 0,
        V_VA102_2ND_VERSION = 1,
        V_VA102_2_1_VERSION = 2,
        V_V12B_VERSION = 3,
        V_V12B_3_1_VERSION = 4,
        V_V12B_3_2_VERSION = 5,
        V_V134_VERSION = 6,
        V_LATEST_VERSION = 9,
        V_FIRST_CVX_SUPPORT_VERSION = 0,
        V_FIRST_CONNECTOR_SUPPORT_VERSION = 1,
        V_FIRST_HIGHFUNC_SUPPORT_VERSION = 3,
    }
    /// <summary>
    /// READJ_DEVICE_TYPE_NUM (4) counts READJ_DEVICE_TYPE_AUTO as well as the three device types.
    /// </summary>
    public enum VapiReadjustmentDeviceType
    {
        READJ_DEVICE_TYPE_AUTO = 0,
        READJ_DEVICE_TYPE_SD = 1,
        READJ_DEVICE_TYPE_FTP = 2,
        READJ_DEVICE_TYPE_USB = 3,
        READJ_DEVICE_TYPE_NUM = 4,
    }
    /// <summary>
    /// READJ_FILTER_TYPE_ALL (-1) lies outside 0 to READJ_FILTER_TYPE_NUM - 1, so arrays of length
    /// READJ_FILTER_TYPE_NUM have no slot for it.
    /// </summary>
    public enum VapiReadjustmentFilterType
    {
        READJ_FILTER_TYPE_ALL = -1,
        READJ_FILTER_TYPE_OK_ONLY = 0,
        READJ_FILTER_TYPE_NG_ONLY = 1,
        READJ_FILTER_TYPE_NUM = 2,
    }
    /// <summary>
    /// The three negative codes from -3 to -1 are outside the four regular image types 0 to 3 that
    /// READJ_IMAGE_TYPE_NUM counts.
    /// </summary>
    public enum VapiReadjustmentImageType
    {
        READJ_IMAGE_TYPE_NONE = -3,
        READJ_IMAGE_TYPE_ALL = -2,
        READJ_IMAGE_TYPE_IMAGE_BAR = -1,
        READJ_IMAGE_TYPE_HISTORY = 0,
        READJ_IMAGE_TYPE_FILE = 1,
        READJ_IMAGE_TYPE_OK_MASTER = 2,
        READJ_IMAGE_TYPE_NG_MASTER = 3,
        READJ_IMAGE_TYPE_NUM = 4,
    }
    public enum VapiReadjustmentSortType
    {
        READJ_SORT_TYPE_ASCENDING = 0,
        READJ_SORT_TYPE_DESCENDING = 1,
        READJ_SORT_TYPE_NUM = 2,
    }
    /// <summary>
    /// Five single bits from 1 to 16, plus named members for every OR of them, cover all 32 values
    /// from REF_NONE (0) to REF_U_S_I_R_P (31); for example REF_S_I_P is 2 | 4 | 16 = 22.
    /// </summary>
    public enum VapiReferenceAvailability
    {
        REF_NONE = 0,
        REF_U = 1,
        REF_S = 2,
        REF_I = 4,
        REF_R = 8,
        REF_P = 16,
        REF_U_S = REF_U | REF_S,
        REF_U_I = REF_U | REF_I,
        REF_U_R = REF_U | REF_R,
        REF_U_P = REF_U | REF_P,
        REF_S_I = REF_S | REF_I,
        REF_S_R = REF_S | REF_R,
        REF_S_P = REF_S | REF_P,
        REF_I_R = REF_I | REF_R,
        REF_I_P = REF_I | REF_P,
        REF_R_P = REF_R | REF_P,
        REF_U_S_I = REF_U | REF_S | REF_I,
        REF_U_S_R = REF_U | REF_S | REF_R,
        REF_U_S_P = REF_U | REF_S | REF_P,
        REF_U_I_R = REF_U | REF_I | REF_R,
        REF_U_I_P = REF_U | REF_I | REF_P,
        REF_U_R_P = REF_U | REF_R | REF_P,
        REF_S_I_R = REF_S | REF_I | REF_R,
        REF_S_I_P = REF_S | REF_I | REF_P,
        REF_S_R_P = REF_S | REF_R | REF_P,
        REF_I_R_P = REF_I | REF_R | REF_P,
        REF_U_S_I_R = REF_U | REF_S | REF_I | REF_R,
        REF_U_S_I_P = REF_U | REF_S | REF_I | REF_P,
        REF_U_S_R_P = REF_U | REF_S | REF_R | REF_P,
        REF_U_I_R_P = REF_U | REF_I | REF_R | REF_P,
        REF_S_I_R_P = REF_S | REF_I | REF_R | REF_P,
        REF_U_S_I_R_P = REF_U | REF_S | REF_I | REF_R | REF_P,
    }
    /// <summary>
    /// PEEKSHAPE_COUNT (18) counts codes 0 to 17, including PEEKSHAPE_NONE.
    /// </summary>
    public enum VapiRegionShapeEnum
    {
        PEEKSHAPE_NONE = 0,
        PEEKSHAPE_RECT = 1,
        PEEKSHAPE_TWINRECT = 2,
        PEEKSHAPE_ROTRECT = 3,
        PEEKSHAPE_CIRCLE = 4,
        PEEKSHAPE_ELLIPSE = 5,
        PEEKSHAPE_CONCENTRIC = 6,
        PEEKSHAPE_ARC = 7,
        PEEKSHAPE_POLYGON = 8,
        PEEKSHAPE_EDGERECT = 9,
        PEEKSHAPE_EDGECIRCLE = 10,
        PEEKSHAPE_LINE_STRAIGHT = 11,
        PEEKSHAPE_LINE_SEGMENT = 12,
        PEEKSHAPE_POINT = 13,
        PEEKSHAPE_FIG_CIRCLE = 14,
        PEEKSHAPE_COMPLEX_AREA = 15,
        PEEKSHAPE_POLY_FIGURE = 16,
        PEEKSHAPE_QUADRANGLE = 17,
        PEEKSHAPE_COUNT = 18,
    }
    public enum VapiRegionType
    {
        REGION_JPN = 0,
        REGION_USA = 1,
    }
    /// <summary>
    /// PEEKTYPE_COUNT (2) counts only the codes 0 and 1; PEEKTYPE_NONE (-1) lies outside.
    /// </summary>
    public enum VapiRegionTypeEnum
    {
        PEEKTYPE_NONE = -1,
        PEEKTYPE_MEASURE = 0,
        PEEKTYPE_MASK = 1,
        PEEKTYPE_COUNT = 2,
    }
    /// <summary>
    /// These are plain lengths kept in an enum, so they need a cast such as
    /// (int)VapiResultLogDef.APP_MAX_LABEL_LENGTH before use as a size.
    /// </summary>
    public enum VapiResultLogDef
    {
        APP_MAX_STRING_LENGTH = 19,
        APP_MAX_LABEL_LENGTH = 85,
    }
    public enum VapiSaveInitVariablesEnum
    {
        UPLOAD_VARIABLES_WITH_OVERWRITE = -1,
        UPLOAD_VARIABLES_ACOORDING_TO_SETTING = 0,
        UPLOAD_VARIABLES_ACOORDING_TO_SETTING_AND_HOLD_CURRENT_SETTING_ID = 1,
    }
    public enum VapiScalingDirection
    {
        SCALING_DIRECTION_X = 0,
        SCALING_DIRECTION_Y = 1,
        SCALING_DIRECTION_XY = 2,
        SCALING_DIRECTION_NONE = 3,
        SCALING_DIRECTION_NOT_DETERMINED = 4,
    }
    public enum VapiSensitivityEnum
    {
        SENS_TIME_CRITICAL = 0,
        SENS_LOW = 1,
        SENS_BELOW_NORMAL = 2,
        SENS_NORMAL = 3,
        SENS_ABOVE_NORMAL = 4,
        SENS_HIGH = 5,
        SENS_STABILITY_CRITICAL = 6,
        SENS_COUNT = 7,
    }
    /// <summary>
    /// Only 0 and 2 are defined; 1 has no member.
    /// </summary>
    public enum VapiSettingDataType
    {
        V_ENVIRONMENT_SETTING = 0,
        V_INSPECT_SETTING = 2,
    }
    /// <summary>
    /// Each value is a distinct 32-bit code with no order or sequence, so these can be compared for
    /// equality but not counted or range-checked; all fit in a signed int and none is 0.
    /// </summary>
    public enum VapiSoftwareGradeType
    {
        SOFTWARE_GRADE_FUL = 0x40414C4C,
        SOFTWARE_GRADE_MES = 0x404D4553,
        SOFTWARE_GRADE_APR = 0x40415052,
        SOFTWARE_GRADE_NML = 0x404E4D4C,
        SOFTWARE_GRADE_CON = 0x40434F4E,
        SOFTWARE_GRADE_ENT = 0x40454E54,
        SOFTWARE_GRADE_OCR = 0x404F4352,
        SOFTWARE_GRADE_LJ = 0x404C4A56,
    }
    /// <summary>
    /// SORT_COUNT (36) counts codes 0 to 35, SORT_NONE included.
    /// </summary>
    public enum VapiSortOrderEnum
    {
        SORT_NONE = 0,
        SORT_ASC_X = 1,
        SORT_DES_X = 2,
        SORT_ASC_Y = 3,
        SORT_DES_Y = 4,
        SORT_ASC_Y_THEN_ASC_X = 5,
        SORT_ASC_X_THEN_ASC_Y = 6,
        SORT_ASC_ANG = 7,
        SORT_DES_ANG = 8,
        SORT_CW_ANG = 9,
        SORT_CCW_ANG = 10,
        SORT_DES_CORR = 11,
        SORT_ASC_CORR = 12,
        SORT_DES_AREA = 13,
        SORT_ASC_AREA = 14,
        SORT_DES_CIRCULARITY = 15,
        SORT_ASC_CIRCULARITY = 16,
        SORT_ASCENDING = 17,
        SORT_DESCENDING = 18,
        SORT_PROC_DIR = 19,
        SORT_RAD_IN = 20,
        SORT_RAD_OUT = 21,
        SORT_DES_PATTERN = 22,
        SORT_ASC_PATTERN = 23,
        SORT_ASC_SEGMENT = 24,
        SORT_DES_SEGMENT = 25,
        SORT_ASC_LEVEL = 26,
        SORT_DES_LEVEL = 27,
        SORT_ASC_WIDTH = 28,
        SORT_DES_WIDTH = 29,
        SORT_ASC_GROSS = 30,
        SORT_DES_GROSS = 31,
        SORT_ASC_SCALE = 32,
        SORT_DES_SCALE = 33,
        SORT_ASC_SCALE_DIVERGENCE = 34,
        SORT_DES_SCALE_DIVERGENCE = 35,
        SORT_COUNT = 36,
    }
    public enum VapiStainDetectDirEnum
    {
        DETECT_DIR_PLUS = 0,
        DETECT_DIR_MINUS = 1,
        DETECT_DIR_PLUS_MINUS = 2,
        DETECT_DIR_PLUS_MINUS_APART = 3,
    }
    public enum VapiStainNotFoundTreatmentEnum
    {
        TREAT_IGNORE = 0,
        TREAT_MAXIMIZE = 1,
        TREAT_MINIMIZE = 2,
        TREAT_INTERPOLATE = 3,
    }
    /// <summary>
    /// Each value is one less than the digit in its name: ID_STOPBIT_2 is 1; MAX_NUM_ID_STOPBIT is
    /// 2.
    /// </summary>
    public enum VapiStopBitId
    {
        ID_STOPBIT_1 = 0,
        ID_STOPBIT_2 = 1,
        MAX_NUM_ID_STOPBIT = 2,
    }
    /// <summary>
    /// MAX_NUM_SUBFOLDER_NAMING_RULE (3) counts SUBFOLDER_NAMING_RULE_NONE as well.
    /// </summary>
    public enum VapiSubFolderNamingRule
    {
        SUBFOLDER_NAMING_RULE_NONE = 0,
        SUBFOLDER_NAMING_RULE_COUNT = 1,
        SUBFOLDER_NAMING_RULE_DATE = 2,
        MAX_NUM_SUBFOLDER_NAMING_RULE = 3,
    }
    /// <summary>
    /// SYS_ERR_ID_NONE is 0, so an unassigned value of this type reads as no error; the other codes
    /// run from 1 to 6 with no count member.
    /// </summary>
    public enum VapiSystemErrorEventIdEnum
    {
        SYS_ERR_ID_NONE = 0,
        SYS_ERR_ID_INVALID_COLOR_EXTRACT = 1,
        SYS_ERR_ID_INVALID_MEAS_REGION = 2,
        SYS_ERR_ID_INVALID_REFERENCE = 3,
        SYS_ERR_ID_DSP_RUNTIME_ERROR = 4,
        SYS_ERR_ID_REFERENCE_OUT_OF_RANGE = 5,
        SYS_ERR_ID_UNIT_LOAD_RESULT_FAILED = 6,
    }
}
