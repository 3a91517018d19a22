/*
 * Declares more integer-valued enumerations for error ids, function and filter kinds, file naming,
 * flash and flow-control ids, form ids and graphic item kinds; it has no methods or state. Most
 * members take implicit values one above the previous member, so inserting or reordering a member
 * shifts every later value. The explicit numbers are the error ids, the -1 members that open
 * VapiFormId and VapiGraphicDrawItemTypeValue, FILTER_LUT_LINEAR and the MAX_FLASH_ID alias. Most
 * trailing COUNT, NUM or MAX_NUM members equal the number of members ahead of them, but
 * MAX_NUM_ERROR and MAX_FLASH_ID do not.
 */
using System.Windows.Forms;
using Keyence.Ve.Interop;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// Every member has an explicit, sparse value. Casting an arbitrary int can therefore yield a
    /// value with no name, for example 66 or 82, and Enum.IsDefined tells named values from unnamed
    /// ones.
    /// </summary>
    public enum VapiErrorId
    {
        ERROR_CAMERA_PARAM = 16,
        ERROR_CAMERA_CONNECTION = 17,
        ERROR_CAMERA_TYPE = 18,
        ERROR_SYS_FILE_INSP_EXIST = 32,
        ERROR_SYS_FILE_INSP_RESOURCE_OVER = 33,
        ERROR_SYS_FILE_INSP_VERSION = 34,
        ERROR_SYS_FILE_INSP_CHECKSUM = 35,
        ERROR_SYS_FILE_INSP_BROKEN = 36,
        ERROR_SYS_FILE_ENV_READ = 40,
        ERROR_SYS_FILE_GLOBAL_READ = 41,
        ERROR_PRC_UNITERROR = 48,
        ERROR_PRC_STORE_HISTIMAGE = 49,
        ERROR_PRC_DIALOG = 50,
        /// <summary>
        /// ERROR_APP_READ_CURRENT_SETTING and ERROR_APP_READ_INSP_SETTING reuse 32 and 33, the
        /// values of ERROR_SYS_FILE_INSP_EXIST and ERROR_SYS_FILE_INSP_RESOURCE_OVER. Each pair
        /// compares equal, a switch cannot have a case label for both, and ToString on 32 or 33 may
        /// print either name.
        /// </summary>
        ERROR_APP_READ_CURRENT_SETTING = 32,
        ERROR_APP_READ_INSP_SETTING = 33,
        ERROR_DISK1_EMPTY = 64,
        ERROR_DISK1_ACCESS = 65,
        ERROR_DISK1_BUFFER_FULL_PROCESS_PRIORITY = 67,
        ERROR_DISK1_BUFFER_FULL_OUTPUT_PRIORITY = 68,
        ERROR_DISK1_FULL = 69,
        ERROR_DISK1_WRITE_PROTECT = 70,
        ERROR_DISK1_TAKEOUT = 71,
        ERROR_DISK2_EMPTY = 80,
        ERROR_DISK2_ACCESS = 81,
        ERROR_DISK2_BUFFER_FULL_PROCESS_PRIORITY = 83,
        ERROR_DISK2_BUFFER_FULL_OUTPUT_PRIORITY = 84,
        ERROR_DISK2_FULL = 85,
        ERROR_DISK2_WRITE_PROTECT = 86,
        ERROR_DISK2_TAKEOUT = 87,
        ERROR_PC_APP_COMMUNICATION = 97,
        ERROR_PC_APP_TIMEOUT = 98,
        ERROR_PC_APP_BUFFER_FULL_PROCESS_PRIORITY = 99,
        ERROR_PC_APP_BUFFER_FULL_OUTPUT_PRIORITY = 100,
        ERROR_PLC_LINK = 112,
        ERROR_PLC_BUFFER_FULL_PROCESS_PRIORITY = 115,
        ERROR_PLC_BUFFER_FULL_OUTPUT_PRIORITY = 116,
        ERROR_COMMAND_EXTERNAL = 128,
        ERROR_COMMAND_INTERNAL = 129,
        ERROR_ETHER_CONNECTION = 144,
        ERROR_ETHER_COMMUNICATION = 145,
        ERROR_ETHER_TIMEOUT = 146,
        ERROR_ETHER_BUFFER_FULL_PROCESS_PRIORITY = 147,
        ERROR_ETHER_BUFFER_FULL_OUTPUT_PRIORITY = 148,
        ERROR_RS232C_TIMEOUT = 162,
        ERROR_RS232C_BUFFER_FULL_PROCESS_PRIORITY = 163,
        ERROR_RS232C_BUFFER_FULL_OUTPUT_PRIORITY = 164,
        ERROR_CCLINK_LINK = 176,
        ERROR_CCLINK_COMMUNICATION = 177,
        ERROR_CCLINK_BUFFER_FULL_PROCESS_PRIORITY = 179,
        ERROR_CCLINK_BUFFER_FULL_OUTPUT_PRIORITY = 180,
        ERROR_CCLINK_UNIT = 181,
        ERROR_PLUG_BUFFER_FULL_PROCESS_PRIORITY = 195,
        ERROR_PLUG_BUFFER_FULL_OUTPUT_PRIORITY = 196,
        /// <summary>
        /// Although it is declared near the end, ERROR_NONE is 0, so it is the default value of
        /// VapiErrorId and sorts below every other id. ERROR_UNKNOWN at 15 sorts just below the
        /// lowest camera error at 16.
        /// </summary>
        ERROR_NONE = 0,
        ERROR_UNKNOWN = 15,
        /// <summary>
        /// MAX_NUM_ERROR is an explicit 256, not a count of members. It lies above the largest
        /// named id, 196, so a table indexed by error id with this many slots holds every member.
        /// </summary>
        MAX_NUM_ERROR = 256,
    }

    public enum VapiFuncTypeEnum
    {
        FUNC_NONE,
        FUNC_IMG_INSPECT_AVE,
        FUNC_IMG_INSPECT_DEV,
        FUNC_IMG_INSPECT_ALL,
        FUNC_EDGE_OUTSIZE,
        FUNC_EDGE_INSIDE,
        FUNC_EDGE_SPECIFIED,
        FUNC_EDGE_DIAMETER_OUTSIZE,
        FUNC_EDGE_DIAMETER_INSIDE,
        FUNC_PITCH_CENTER,
        FUNC_PITCH_GAP,
        FUNC_COLOR_HSV_GRAY,
        FUNC_COLOR_HSV_BIN,
        FUNC_COLOR_V_GRAY,
        FUNC_FLIP_HORIZ,
        FUNC_FLIP_VERT,
        FUNC_ROTATE_NEAR,
        FUNC_ROTATE_BILINE,
        FUNC_EDGE_RECT,
        FUNC_EDGE_CIRCLE,
        FUNC_COLOR_FULL,
        FUNC_COLOR_RGB_GRAY,
        /// <summary>
        /// FUNC_NONE is counted, so FUNC_COUNT is 22, while FUNC_NONE through FUNC_COLOR_RGB_GRAY
        /// span 0 to 21.
        /// </summary>
        FUNC_COUNT,
    }

    public enum VapiEgsModeEnum
    {
        /// <summary>
        /// EGS_MODE_VALID is 0 and therefore the default value; EGS_MODE_COUNT is 2.
        /// </summary>
        EGS_MODE_VALID,
        EGS_MODE_INVALID,
        EGS_MODE_COUNT
    }

    public enum VapiEndianId
    {
        ENDIAN_LITTLE,
        ENDIAN_BIG,
        /// <summary>
        /// MAX_NUM_ENDIAN is 2, one past ENDIAN_BIG.
        /// </summary>
        MAX_NUM_ENDIAN
    }

    /// <summary>
    /// Three members numbered 0 to 2, with no count member.
    /// </summary>
    public enum VapiFileType
    {
        FILE_TYPE_SETTING,
        FILE_TYPE_GLOBAL,
        FILE_TYPE_GLOBAL_VARIABLE
    }

    public enum VapiFileNamingRule
    {
        FILE_NAMING_RULE_FIXED,
        FILE_NAMING_RULE_AUTO,
        FILE_NAMING_RULE_SEQUENCE,
        /// <summary>
        /// MAX_NUM_FILE_NAMING_RULE is 3, one past FILE_NAMING_RULE_SEQUENCE.
        /// </summary>
        MAX_NUM_FILE_NAMING_RULE
    }

    public enum VapiFileNamingFixedRule
    {
        FILE_NAMING_RULE_FIXED_POSTSCRIPT,
        FILE_NAMING_RULE_FIXED_OVERWRITE,
        MAX_NUM_FILE_NAMING_FIXED_RULE
    }

    public enum VapiFileNamingAutoRule
    {
        FILE_NAMING_AUTO_RULE_NONE,
        /// <summary>
        /// FILE_NAMING_AUTO_RULE_COUNT is an ordinary choice with value 1, not a size. The size of
        /// this enum is MAX_NUM_FILE_NAMING_AUTO_RULE, which is 3.
        /// </summary>
        FILE_NAMING_AUTO_RULE_COUNT,
        FILE_NAMING_AUTO_RULE_DATE,
        MAX_NUM_FILE_NAMING_AUTO_RULE
    }

    public enum VapiFilterTypeEnum
    {
        FILTER_NONE,
        FILTER_DILATE,
        FILTER_ERODE,
        FILTER_5DILATE,
        FILTER_5ERODE,
        FILTER_AVE,
        FILTER_MEDIAN,
        FILTER_SHARPEN,
        FILTER_EDGE_STRONG,
        FILTER_EDGE_MEDIUM,
        FILTER_EDGE_WEAK,
        FILTER_EDGE_X,
        FILTER_EDGE_Y,
        FILTER_EDGE_XY,
        FILTER_LAPLACIAN,
        FILTER_PREWITT,
        FILTER_ROBERTS,
        FILTER_BINARIZE,
        FILTER_CUSTOM,
        FILTER_SUBTRACT,
        FILTER_WEAKEN_SPOT,
        FILTER_THROUGH,
        FILTER_IMG_CRRCT,
        /// <summary>
        /// The explicit 23 equals the value that implicit numbering already gives here, FILTER_NONE
        /// 0 through FILTER_IMG_CRRCT 22. Inserting a member above this line would therefore leave
        /// FILTER_IMG_CRRCT and FILTER_LUT_LINEAR both at 23, rather than shifting later values.
        /// Members after it continue from 24.
        /// </summary>
        FILTER_LUT_LINEAR = 23,
        FILTER_WEAKEN_BACKGROUND,
        FILTER_STAIN_EMPHA,
        FILTER_BLUR,
        FILTER_EXTENDED_CUSTOM,
        FILTER_INT_MULTIPLY,
        FILTER_INT_DIVIDE,
        FILTER_INT_RIGHT_BIT_SHIFT,
        FILTER_INT_LEFT_BIT_SHIFT,
        FILTER_INT_ADD,
        FILTER_INT_SUB,
        FILTER_INT_SUB_ABS,
        FILTER_INVERT,
        FILTER_INT_AND,
        FILTER_INT_NAND,
        FILTER_INT_OR,
        FILTER_INT_NOR,
        FILTER_INT_XOR,
        FILTER_INT_XNOR,
        FILTER_POS_ADJ,
        FILTER_AFFINE,
        FILTER_ZOOM_IN,
        FILTER_ZOOM_OUT,
        FILTER_ZOOM_IN_SEP,
        FILTER_ZOOM_OUT_SEP,
        FILTER_TRAPEZOID_CORRECTION,
        FILTER_PIXEL_VALUE_CONVERSION,
        FILTER_BLOB,
        FILTER_FILL_OUT_OF_RECT,
        FILTER_ZOOM,
        FILTER_IMAGE_MULTIPLY,
        FILTER_IMAGE_DIVIDE,
        FILTER_IMAGE_ADD,
        FILTER_IMAGE_SUB,
        FILTER_IMAGE_SUB_ABS,
        FILTER_IMAGE_MAX,
        FILTER_IMAGE_MIN,
        FILTER_IMAGE_AVERAGE,
        FILTER_IMAGE_AND,
        FILTER_IMAGE_NAND,
        FILTER_IMAGE_OR,
        FILTER_IMAGE_NOR,
        FILTER_IMAGE_XOR,
        FILTER_IMAGE_XNOR,
        FILTER_IMAGE_MULTIPLY_NORM,
        /// <summary>
        /// FILTER_TYPE_COUNT works out to 68, one past FILTER_IMAGE_MULTIPLY_NORM at 67.
        /// </summary>
        FILTER_TYPE_COUNT
    }

    public enum VapiFilterImageCorrectRefValueSpecifyWayEnum
    {
        FILTER_IMG_CRRCT_REF_VALUE_SPECIFY_WAY_UNIT,
        FILTER_IMG_CRRCT_REF_VALUE_SPECIFY_WAY_DIRECT
    }

    public enum VapiFilterStainEmphaMethodEnum
    {
        FILTER_STAIN_EMPHA_METHOD_AVERAGE,
        FILTER_STAIN_EMPHA_METHOD_MEDIAN,
        FILTER_STAIN_EMPHA_METHOD_SHADING,
        /// <summary>
        /// FILTER_STAIN_EMPHA_METHOD_COUNT is 3, with AVERAGE at 0 as the default.
        /// </summary>
        FILTER_STAIN_EMPHA_METHOD_COUNT
    }

    public enum VapiFilterSubtractTypeEnum
    {
        FILTER_SUB_ABS,
        FILTER_SUB_POS,
        FILTER_SUB_NEG,
        FILTER_SUB_BOTH_APART,
        /// <summary>
        /// The size member here is named FILTER_IM_COUNT rather than after this enum; its value is
        /// 4.
        /// </summary>
        FILTER_IM_COUNT
    }

    public enum VapiFilterKernelSizeEnum
    {
        /// <summary>
        /// The member with value n is named for an odd kernel side of 2n + 3, for example
        /// FILTER_SIZE_7X7 at 2, running from 3X3 at 0 to 21X21 at 9. There is no count member.
        /// </summary>
        FILTER_SIZE_3X3,
        FILTER_SIZE_5X5,
        FILTER_SIZE_7X7,
        FILTER_SIZE_9X9,
        FILTER_SIZE_11X11,
        FILTER_SIZE_13X13,
        FILTER_SIZE_15X15,
        FILTER_SIZE_17X17,
        FILTER_SIZE_19X19,
        FILTER_SIZE_21X21
    }

    public enum VapiFilterExtendedCustomFilterMethodEnum
    {
        /// <summary>
        /// Three methods numbered 0 to 2, with CONVOLUTION as the default value.
        /// </summary>
        EXTENDED_CUSTOM_METHOD_CONVOLUTION,
        EXTENDED_CUSTOM_METHOD_EXPAND,
        EXTENDED_CUSTOM_METHOD_SHRINK
    }

    public enum VapiFilterExtendedCustomMinusTreatmentEnum
    {
        EXTENDED_CUSTOM_MINUS_TREAT_CLIP,
        EXTENDED_CUSTOM_MINUS_TREAT_ABS
    }

    public enum VapiFlashPlugIdDefs
    {
        FLASH1_ID,
        FLASH2_ID,
        FLASH3_ID,
        FLASH4_ID,
        /// <summary>
        /// MAX_FLASH_ID is an alias for FLASH4_ID, value 3, so it is the highest id rather than a
        /// count. Covering all four ids takes a loop that runs while the id is at most
        /// MAX_FLASH_ID, and an array of MAX_FLASH_ID + 1 slots.
        /// </summary>
        MAX_FLASH_ID = FLASH4_ID,
    }

    public enum VapiFlowControlId
    {
        FLOW_CONTROL_NONE,
        FLOW_CONTROL_HARDWARE,
        /// <summary>
        /// MAX_NUM_FLOW_CONTROL is 2, one past FLOW_CONTROL_HARDWARE.
        /// </summary>
        MAX_NUM_FLOW_CONTROL
    }

    public enum VapiFormId
    {
        /// <summary>
        /// TE_FID_INVALID at -1 sits below every form id. TE_FID_FORM_START is fixed at 0, so
        /// TE_FID_TOP is 1 and each later form is one higher; inserting a form renumbers all forms
        /// after it. The enum has no count member.
        /// </summary>
        TE_FID_INVALID = -1,
        TE_FID_FORM_START = 0,
        TE_FID_TOP,
        TE_FID_REGION_SETTING,
        TE_FID_REGION_CHANGE_SETTING,
        TE_FID_REGION_SETTING_DETAIL,
        TE_FID_COLOR_EXTRACT_SETTING,
        TE_FID_COLOR_EXTRACT_DETECT_SETTING,
        TE_FID_HEIGHT_EXTRACT_SETTING,
        TE_FID_HEIGHT_EXTRACT_EMPHASIS_SETTING,
        TE_FID_HEIGHT_EXTRACT_PLAIN_SETTING,
        TE_FID_HEIGHT_EXTRACT_MASK_REGION_SETTING,
        TE_FID_FILTER_SETTING,
        TE_FID_HEIGHT_FILTER_SETTING,
        TE_FID_FILTER_SETTING_DETAIL_CONTRAST,
        TE_FID_FILTER_SETTING_DETAIL_EXPAND,
        TE_FID_FILTER_SETTING_DETAIL_SHRINK,
        TE_FID_FILTER_SETTING_DETAIL_OPEN,
        TE_FID_FILTER_SETTING_DETAIL_CLOSE,
        TE_FID_FILTER_SETTING_DETAIL_STAIN_EMPHA,
        TE_FID_FILTER_SETTING_DETAIL_WEAKEN_BACKGROUND,
        TE_FID_FILTER_SETTING_ADD,
        TE_FID_FILTER_SETTING_INSERT,
        TE_FID_FILTER_SETTING_CHANGE,
        TE_FID_SEARCH_AREA_SETTING,
        TE_FID_PATTERN_AREA_SETTING,
        TE_FID_MASK_EDIT_TOOL,
        TE_FID_HEIGHT_REF_PLANE_SETTING,
        TE_FID_HEIGHT_REF_PLANE_REGION_SETTING,
        TE_FID_HEIGHT_REF_PLANE_MASK_REGION_SETTING,
        TE_FID_HEIGHT_REF_PLANE_POINT_SETTING,
        TE_FID_HEIGHT_REF_PLANE_POINT_DETAIL_SETTING,
        TE_FID_HEIGHT_REF_PLAIN_SETTING,
        TE_FID_SHAPE_MODEL_EDIT_TOOL,
        TE_FID_SHAPE_MODEL_AUTO_EXTRACT,
        TE_FID_SHAPE_MODEL_AUTO_EXTRACT_SETTING,
        TE_FID_SHAPE_MODEL_AUTO_EXTRACT_PAINT,
        TE_FID_SHAPE_MODEL_POLARITY_CHANGE,
        TE_FID_SHAPE_MODEL_POLARITY_INDIVIDUAL,
        TE_FID_SHAPE_MODEL_SIMULATION,
        TE_FID_SHAPE_MODEL_SHAPE_FIT,
        TE_FID_DETECT_SETTING,
        TE_FID_JUDGE_SETTING,
        TE_FID_EDGE_DETECT_SETTING,
        TE_FID_STAIN_DETECT_SETTING,
        TE_FID_FEATURE_EXTRACT_SETTING,
        TE_FID_DETAIL_SETTING,
        TE_FID_STAT_COMP_SETTING_PATTERN,
        TE_FID_STAT_COMP_SETTING_DETECT,
        TE_FID_STAT_COMP_SETTING_SHAPETYPE,
        TE_FID_STAT_COMP_SETTING_GOOD,
        TE_FID_STAT_COMP_SETTING_GOODDETAIL,
        TE_FID_STAT_COMP_SETTING_INSTECT,
        TE_FID_STAT_COMP_SETTING_FILTERDETAIL,
        TE_FID_STAT_COMP_SETTING_GOOD_ONCE,
        TE_FID_STAT_COMP_SETTING_REGION,
        TE_FID_STAT_COMP_SETTING_REGIONSUB,
        TE_FID_STAT_COMP_SETTING_JUDGE,
        TE_FID_STAT_COMP_SETTING_JUDGESUB,
        TE_FID_STAT_COMP_CHECK_GOOD_COLOR,
        TE_FID_CALIPER_NEW_DETECTION_STARTUP,
        TE_FID_CALIPER_POINT1_DETECT_SETTING,
        TE_FID_CALIPER_POINT2_DETECT_SETTING,
        TE_FID_CALIPER_POINT3_DETECT_SETTING,
        TE_FID_CALIPER_LINE1_DETECT_SETTING,
        TE_FID_CALIPER_LINE2_DETECT_SETTING,
        TE_FID_CALIPER_LINE3_DETECT_SETTING,
        TE_FID_CALIPER_LINE4_DETECT_SETTING,
        TE_FID_CALIPER_CIRCLE1_DETECT_SETTING,
        TE_FID_CALIPER_CIRCLE2_DETECT_SETTING,
        TE_FID_CALIPER_INTERSECT_DETECT_SETTING,
        TE_FID_CALIPER_POINT_DETECT_DETAIL_SETTING,
        TE_FID_CALIPER_LINE_DETECT_DETAIL_SETTING,
        TE_FID_CALIPER_CIRCLE_DETECT_DETAIL_SETTING,
        TE_FID_CALIPER_COLOR_EXTRACT_SETTING,
        TE_FID_CALIPER_FILTER_SETTING,
        TE_FID_CALIPER_JUDGE_SETTING,
        TE_FID_CALIPER_PINPOINT1_DETECT_SETTING,
        TE_FID_CALIPER_PINPOINT2_DETECT_SETTING,
        TE_FID_CALIPER_PINPOINT_DETECT_DETAIL_SETTING,
        TE_FID_GRAPHIC_SETTING,
        TE_FID_ORIGIN_SETTING,
        TE_FID_WIZARD_BASE,
        TE_FID_CONNECTOR_LEAD_SETTING,
        TE_FID_CONNECTOR_LEAD_PIN_NUM_SETTING,
        TE_FID_CONNECTOR_LEAD_SETTING_SHAPE_SELECT,
        TE_FID_CONNECTOR_LEAD_SETTING_EDIT,
        TE_FID_CONNECTOR_LEAD_SETTING_DETAIL,
        TE_FID_CONNECTOR_LEAD_SETTING_SEARCH_AREA,
        TE_FID_CONNECTOR_LEAD_VOID_PIN,
        TE_FID_CONNECTOR_LEAD_TARGET_IMAGE,
        TE_FID_CONNECTOR_BORDER,
        TE_FID_CONNECTOR_BORDER_ADD,
        TE_FID_CONNECTOR_BORDER_EDIT,
        TE_FID_CONNECTOR_BORDER_DETAIL,
        TE_FID_CONNECTOR_BORDER_EDGE_DETAIL,
        TE_FID_CONNECTOR_DATUM_LINE,
        TE_FID_CONNECTOR_DATUM_LINE_EDIT,
        TE_FID_CONNECTOR_IMAGE_INTEGRATE,
        TE_FID_CONNECTOR_IMAGE_INTEGRATE_SEARCH,
        TE_FID_CONNECTOR_IMAGE_INTEGRATE_SEARCH_DETAIL,
        TE_FID_CONNECTOR_INSPECTION_ITEM,
        TE_FID_CONNECTOR_INSPECTION_ITEM_ADD,
        TE_FID_CONNECTOR_INSPECTION_ITEM_EDIT,
        TE_FID_CONNECTOR_INSPECTION_ADJUST_MEASURE,
        TE_FID_CONNECTOR_INSPECTION_INDIVIDUAL_TOLERANCE,
        TE_FID_CONNECTOR_SHARE_SETTING,
        TE_FID_CONNECTOR_SHARE_SETTING_INSPECTION,
        TE_FID_CONNECTOR_AVERAGED_MODEL,
        TE_FID_CONNECTOR_MODEL_SETTING,
        TE_FID_CONNECTOR_RESULT_VIEW,
        TE_FID_CONNECTOR_SCALING_CORRECT,
        TE_FID_START_UP,
        TE_FID_START_UP_REGISTER_IMAGE,
        TE_FID_CUSTOM_MENU,
        TE_FID_CAPTURE_SETTING,
        TE_FID_CAMERA_SETTING,
        TE_FID_CALIBRATION_SETTING,
        TE_FID_CALIBRATION_DETAIL_SETTING,
        TE_FID_CALIBRATION_ADJUST_IMAGE_SETTING,
        TE_FID_HDR_SETTING,
        TE_FID_TRIGGER_SETTING,
        TE_FID_ILLMINATION_SETTING,
        TE_FID_ILLMINATION_UNIT_SETTING,
        TE_FID_ADVANCED_SETTING,
        TE_FID_CORRECTION_SETTING,
        TE_FID_CORRECTION_REF_PLANE_CALIBRATION,
        TE_FID_CORRECTION_REF_PLANE_MASK_REGION,
        TE_FID_CORRECTION_3D_CALIBRATION,
        TE_FID_CORRECTION_LED_LIGHT_INTENSITY_ADJUST,
        TE_FID_CAPTURE_AREA_SETTING,
        TE_FID_TRIGGER_DEVICE_SETTING,
        TE_FID_BACKGROUND_DETAIL_SETTING,
        TE_FID_WHITE_BALANCE_SETTING,
        TE_FID_CAMERA_LIGHT_SETTING,
        TE_FID_MULTIPLE_CAPTURE_DETAIL_SETTING,
        TE_FID_CAPTURED_IMAGE_SETTING,
        TE_FID_3D_CAMERA_SETTING,
        TE_FID_3D_CAMERA_CAPTURE_DETAIL_SETTING,
        TE_FID_SCALING_CORRECT_SETTING,
        TE_FID_SCALING_CORRECT_COEFFICIENT_SETTING,
        TE_FID_SCALING_CORRECT_SELECT_TOOL_SETTING,
        TE_FID_OCR_BASE_SETTING,
        TE_FID_OCR_AUTO_STRING_CUTOUT,
        TE_FID_OCR_CHAR_CUTOUT,
        TE_FID_OCR_DICTIONARY_SETTING,
        TE_FID_OCR_JUDGE_SETTING,
        TE_FID_OCR_FIXED_STRING_CUTOUT,
        TE_FID_OCR_DETECT_AUTO_STRING_CUTOUT,
        TE_FID_OCR_DETECT_CHAR_CUTOUT,
        TE_FID_OCR_DETECT_AUTO_STRING_RATIO_CUTOUT,
        TE_FID_OCR_DETECT_CHAR_RATIO_CUTOUT,
        TE_FID_OCR_FIXED_TWIN_RECT,
        TE_FID_OCR_DICTIONARY_REGIST_SELECT,
        TE_FID_OCR_DICTIONARY_REGIST_FIXCHAR,
        TE_FID_OCR_JUDGE_SETTING_DETAIL,
        TE_FID_OCR_JUDGE_METHOD_DETAILED,
        TE_FID_OCR_SELECT_CHAR,
        TE_FID_OCR_SELECT_CHAR_FIXED,
        TE_FID_ENVIRONMENT_NAVI_POSITION_ADJUSTMENT,
        TE_FID_ENVIRONMENT_NAVI_BRIGHTNESS_ADJUSTMENT,
        TE_FID_ENVIRONMENT_NAVI_POSITION_FINE_ADJUSTMENT,
        TE_FID_ENVIRONMENT_NAVI_FOCUS_SLIDE,
        TE_FID_ENVIRONMENT_NAVI_BUNDLE_DISPLAY,
        TE_FID_SELECT_REGISTER_IMAGE
    }
    public enum VapiGraphicDrawItemTypeValue
    {
        /// <summary>
        /// TYPE_ITEM_NONE is -1, which puts TYPE_ITEM_RECTANGLE at 0 and TYPE_ITEM_OCR_STRING at
        /// 12. The default value of this enum is therefore RECTANGLE, not NONE.
        /// </summary>
        TYPE_ITEM_NONE = -1,
        TYPE_ITEM_RECTANGLE,
        TYPE_ITEM_ROTATE_RECTANGLE,
        TYPE_ITEM_CIRCLE,
        TYPE_ITEM_CONCENTRIC,
        TYPE_ITEM_ELLIPSE,
        TYPE_ITEM_ARC,
        TYPE_ITEM_TURN_CROSS,
        TYPE_ITEM_LINE_2POINT,
        TYPE_ITEM_LINE_RHO_THETA,
        TYPE_ITEM_FIXED_STRING,
        TYPE_ITEM_NUMERICAL_STRING,
        TYPE_ITEM_ACTIVE_STRING,
        TYPE_ITEM_OCR_STRING
    }
}
