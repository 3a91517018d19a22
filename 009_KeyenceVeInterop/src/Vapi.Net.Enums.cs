/*
 * Defines the integer enumerations shared across this interop namespace. They cover barcode and 2D
 * code reading, character recognition, calibration, camera and controller models, capture image
 * kinds, console keys, delimiters and edge search. No enum carries an attribute or explicit base
 * type, so each is an int enum and its default value is whichever member equals 0. Many enums end
 * with a `*_COUNT`, `*_NUM` or `MAX_*` member whose value is the number of members before it.
 * Several enums reuse one value under two names, and the numbers themselves are the contract, so
 * renumbering a member changes what every stored or passed int means.
 */
using Keyence.Ve.Interop;

namespace Keyence.Ve.Interop
{
    #region Enums



    /// <summary>
    /// Enumerations
    /// </summary>

    /// <summary>
    /// VapiBcTypeEnum
    /// </summary>
    public enum VapiBcTypeEnum
    {
        /// <summary>
        /// BC_TYPE_INVALID sits at 0, so a zero-initialised field or `default(VapiBcTypeEnum)`
        /// reads as invalid. The real types run from 1 to 9.
        /// </summary>
        BC_TYPE_INVALID = 0,
        BC_TYPE_C39 = 1,
        BC_TYPE_C128 = 2,
        BC_TYPE_EAN = 3,
        BC_TYPE_GS1 = 4,
        BC_TYPE_ITF = 5,
        BC_TYPE_NW7 = 6,
        BC_TYPE_PHARMA = 7,
        BC_TYPE_C93 = 8,
        BC_TYPE_TOF = 9,
        /// <summary>
        /// BC_TYPE_COUNT = 10 counts all ten members before it, INVALID included, so an array
        /// indexed by this enum needs ten slots. Value 9 (BC_TYPE_TOF) is the last usable index.
        /// </summary>
        BC_TYPE_COUNT = 10,
    }


    /// <summary>
    /// VapiBcUsageOfSymbolEnum
    /// </summary>
    public enum VapiBcUsageOfSymbolEnum
    {
        /// <summary>
        /// SPECIAL is 0 and is therefore the default. BC_USAGE_OF_SYMBOL_COUNT = 2 is the number of
        /// real choices.
        /// </summary>
        BC_USAGE_OF_SYMBOL_SPECIAL = 0,
        BC_USAGE_OF_SYMBOL_NORMAL = 1,
        BC_USAGE_OF_SYMBOL_COUNT = 2,
    }


    /// <summary>
    /// VapiBlobAngleEnum
    /// </summary>
    public enum VapiBlobAngleEnum
    {
        /// <summary>
        /// BLOB_ANGLE_NONE is 2, not 0, so an unset value reads as BLOB_ANGLE_180.
        /// </summary>
        BLOB_ANGLE_180 = 0,
        BLOB_ANGLE_360 = 1,
        BLOB_ANGLE_NONE = 2,
    }


    /// <summary>
    /// VapiBorderProcMode
    /// </summary>
    public enum VapiBorderProcMode
    {
        /// <summary>
        /// FILL is 0 and is the default when nothing is assigned.
        /// </summary>
        BORDER_PROC_TYPE_FILL = 0,
        BORDER_PROC_TYPE_EXTEND = 1,
    }


    /// <summary>
    /// VapiCalibDistortionAxisDirection
    /// </summary>
    public enum VapiCalibDistortionAxisDirection
    {
        /// <summary>
        /// Values 0 to 3 are the four screen directions and 4 and 5 the two handedness choices in
        /// the same enum, so code that must tell the groups apart can compare against 3.
        /// </summary>
        AXIS_DIRECTION_LEFT = 0,
        AXIS_DIRECTION_UP = 1,
        AXIS_DIRECTION_RIGHT = 2,
        AXIS_DIRECTION_DOWN = 3,
        AXIS_DIRECTION_RIGHTHANDED = 4,
        AXIS_DIRECTION_LEFTHANDED = 5,
    }


    /// <summary>
    /// VapiCalibDistortionCorrectionType
    /// </summary>
    public enum VapiCalibDistortionCorrectionType
    {
        /// <summary>
        /// LENSONLY is 0 and is the default.
        /// </summary>
        CORRECTION_TYPE_LENSONLY = 0,
        CORRECTION_TYPE_ALL = 1,
    }


    /// <summary>
    /// VapiCalibDistortionLensType
    /// </summary>
    public enum VapiCalibDistortionLensType
    {
        /// <summary>
        /// LENS_TYPE_NONE is 0 and is the default. AUTO is the last member at 4.
        /// </summary>
        LENS_TYPE_NONE = 0,
        LENS_TYPE_LOW_LEVEL = 1,
        LENS_TYPE_HI_LEVEL = 2,
        LENS_TYPE_ASYMMETRY = 3,
        LENS_TYPE_AUTO = 4,
    }


    /// <summary>
    /// VapiCalibDistortionPatternType
    /// </summary>
    public enum VapiCalibDistortionPatternType
    {
        /// <summary>
        /// CHESS is 0 and is the default pattern.
        /// </summary>
        PATTERN_TYPE_CHESS = 0,
        PATTERN_TYPE_DOT = 1,
    }


    /// <summary>
    /// VapiCalibDistortionSizeType
    /// </summary>
    public enum VapiCalibDistortionSizeType
    {
        SIZE_TYPE_SCALE = 0,
        SIZE_TYPE_PIXEL = 1,
    }


    /// <summary>
    /// VapiCalibDistortionStatus
    /// </summary>
    public enum VapiCalibDistortionStatus
    {
        /// <summary>
        /// UNEXECUTED is 0, so a freshly zeroed status reads as not yet run rather than as success
        /// or failure.
        /// </summary>
        CALIBRATION_STATUS_UNEXECUTED = 0,
        CALIBRATION_STATUS_SUCCESS = 1,
        CALIBRATION_STATUS_FAIL = 2,
    }


    /// <summary>
    /// VapiCalibrationStructElementCountEnum
    /// </summary>
    public enum VapiCalibrationStructElementCountEnum
    {
        /// <summary>
        /// These members are element counts, not choices. Sizing an array needs a cast, as in `new
        /// double[(int)CALIBRATION_RSLT_DATA_ELEMENT_COUNT]`, which gives 28 slots; the other
        /// member gives 43.
        /// </summary>
        CALIBRATION_RSLT_DATA_ELEMENT_COUNT = 28,
        CALIBRATION_MID_DATA_ELEMENT_COUNT = 43,
    }


    /// <summary>
    /// VapiCameraDeviceType
    /// </summary>
    public enum VapiCameraDeviceType
    {
        /// <summary>
        /// Camera models are grouped in numbered families: digital models from 0, then analog,
        /// line, height and laser-scanner models, each counted up from its own base. The family of
        /// a value can be found by comparing it with the bases 256, 512, 1024 and 2048.
        /// </summary>
        XZ_035C_CAMERA = 0,
        XZ_035M_CAMERA = 1,
        XZ_S035C_CAMERA = 2,
        XZ_S035M_CAMERA = 3,
        XZ_200C_CAMERA = 4,
        XZ_200M_CAMERA = 5,
        XZ_S200C_CAMERA = 6,
        XZ_S200M_CAMERA = 7,
        XZ_H035C_CAMERA = 8,
        XZ_H035M_CAMERA = 9,
        XZ_H200C_CAMERA = 10,
        XZ_H200M_CAMERA = 11,
        XZ_500C_CAMERA = 12,
        XZ_500M_CAMERA = 13,
        XZ_V2_H035C_CAMERA = 14,
        XZ_V2_H035M_CAMERA = 15,
        XZ_V2_H200C_CAMERA = 16,
        XZ_V2_H200M_CAMERA = 17,
        XZ_H2100C_CAMERA = 18,
        XZ_H2100M_CAMERA = 19,
        CA_HX048C_CAMERA = 20,
        CA_HX048M_CAMERA = 21,
        CA_HX200C_CAMERA = 22,
        CA_HX200M_CAMERA = 23,
        CA_HX500C_CAMERA = 24,
        CA_HX500M_CAMERA = 25,
        /// <summary>
        /// MAX_DIGITAL_CAMERA_TYPES = 26 is one past the last digital model (25), so it counts the
        /// 26 digital entries.
        /// </summary>
        MAX_DIGITAL_CAMERA_TYPES = 26,
        /// <summary>
        /// ANALOG_CAMERA_BASE = 256 is not a model itself. Each analog model is base plus 1 to 15,
        /// e.g. CA_CM10_ANALOG_CAMERA = 256 + 5 = 261.
        /// </summary>
        ANALOG_CAMERA_BASE = 256,
        CA_CM20_ANALOG_CAMERA = 257,
        CS_8570D_ANALOG_CAMERA = 258,
        CS_8560D_ANALOG_CAMERA = 259,
        CS_8550Di_ANALOG_CAMERA = 260,
        CA_CM10_ANALOG_CAMERA = 261,
        XC_ST50_ANALOG_CAMERA = 262,
        XC_EI50_ANALOG_CAMERA = 263,
        XC_EI30_ANALOG_CAMERA = 264,
        XC_EU50_ANALOG_CAMERA = 265,
        CS_8630i_ANALOG_CAMERA = 266,
        XC_56_ANALOG_CAMERA = 267,
        XC_HR50_ANALOG_CAMERA = 268,
        XC_HR57_ANALOG_CAMERA = 269,
        CV_A11_ANALOG_CAMERA = 270,
        CV_A2_ANALOG_CAMERA = 271,
        /// <summary>
        /// 15 counts the analog models 257 to 271. Because it is a count, its value also equals
        /// XZ_V2_H035M_CAMERA, and `Enum.ToString` does not specify which of two names sharing a
        /// value it returns.
        /// </summary>
        MAX_ANALOG_CAMERA_TYPES = 15,
        /// <summary>
        /// The line family follows the same scheme: XZ_HL04M_CAMERA = 512 + 2 = 514, and
        /// MAX_LINE_CAMERA_TYPES = 3 counts 513 to 515.
        /// </summary>
        LINE_CAMERA_BASE = 512,
        XZ_HL02M_CAMERA = 513,
        XZ_HL04M_CAMERA = 514,
        XZ_HL08M_CAMERA = 515,
        MAX_LINE_CAMERA_TYPES = 3,
        /// <summary>
        /// The height family holds two models at 1025 and 1026, counted by MAX_HEIGHT_CAMERA_TYPES
        /// = 2.
        /// </summary>
        HEIGHT_CAMERA_BASE = 1024,
        XZ_HEIGHT_10_CAMERA = 1025,
        XZ_HEIGHT_30_CAMERA = 1026,
        MAX_HEIGHT_CAMERA_TYPES = 2,
        /// <summary>
        /// The laser-scanner family has one model at 2049, counted by MAX_LASER_SCANNER_TYPES = 1.
        /// </summary>
        LASER_SCANNER_BASE = 2048,
        XZ_LASER_SCANNER_CAMERA = 2049,
        MAX_LASER_SCANNER_TYPES = 1,
        /// <summary>
        /// 47 is the sum of the family counts: 26 digital + 15 analog + 3 line + 2 height + 1 laser
        /// = 47.
        /// </summary>
        MAX_CAMERA_TYPES = 47,
    }


    /// <summary>
    /// VapiCameraIdDefs
    /// </summary>
    public enum VapiCameraIdDefs
    {
        /// <summary>
        /// Camera IDs are zero-based. MAX_CAMERA_ID = 3 is the highest valid ID and shares its
        /// value with CAMERA4_ID, so a range check must use `&lt;=`.
        /// </summary>
        CAMERA1_ID = 0,
        CAMERA2_ID = 1,
        CAMERA3_ID = 2,
        CAMERA4_ID = 3,
        MAX_CAMERA_ID = 3,
    }


    /// <summary>
    /// VapiCameraNoDefs
    /// </summary>
    public enum VapiCameraNoDefs
    {
        /// <summary>
        /// Camera numbers are one-based: CAMERA_NO_n equals CAMERA{n}_ID + 1. Here MAX_CAMERA_NO =
        /// 4 is inclusive and shares its value with CAMERA_NO_4.
        /// </summary>
        CAMERA_NO_1 = 1,
        CAMERA_NO_2 = 2,
        CAMERA_NO_3 = 3,
        CAMERA_NO_4 = 4,
        MAX_CAMERA_NO = 4,
    }


    /// <summary>
    /// VapiCaptureImageType
    /// </summary>
    public enum VapiCaptureImageType
    {
        /// <summary>
        /// INVALID_CAPTURE_IMAGE_TYPE = -1 lies below every real type, so the default 0 is
        /// GENERAL_CAPTURE_IMAGE_TYPE, not invalid. The values run without gaps from -1 to 40.
        /// </summary>
        INVALID_CAPTURE_IMAGE_TYPE = -1,
        GENERAL_CAPTURE_IMAGE_TYPE = 0,
        HEIGHT_CAPTURE_IMAGE_TYPE = 1,
        HEIGHT_GRAY_CAPTURE_IMAGE_TYPE = 2,
        RAYTRAX_FROM_ALL_DIR_CAPTURE_IMAGE_TYPE = 3,
        RAYTRAX_AMBIENT_CAPTURE_IMAGE_TYPE = 4,
        RAYTRAX_FROM_T_CAPTURE_IMAGE_TYPE = 5,
        RAYTRAX_FROM_T_R_CAPTURE_IMAGE_TYPE = 6,
        RAYTRAX_FROM_R_CAPTURE_IMAGE_TYPE = 7,
        RAYTRAX_FROM_B_R_CAPTURE_IMAGE_TYPE = 8,
        RAYTRAX_FOR_OSCILLATION_CORRECTION_CAPTURE_IMAGE_IMAGE_TYPE = 9,
        RAYTRAX_FROM_B_CAPTURE_IMAGE_TYPE = 10,
        RAYTRAX_FROM_B_L_CAPTURE_IMAGE_TYPE = 11,
        RAYTRAX_FROM_L_CAPTURE_IMAGE_TYPE = 12,
        RAYTRAX_FROM_T_L_CAPTURE_IMAGE_TYPE = 13,
        RAYTRAX_FOR_TRACKING_CAPTURE_IMAGE_IMAGE_TYPE = 14,
        RAYTRAX_GRADIENT_X_CAPTURE_IMAGE_TYPE = 15,
        RAYTRAX_GRADIENT_Y_CAPTURE_IMAGE_TYPE = 16,
        RAYTRAX_SHAPE_1_CAPTURE_IMAGE_TYPE = 17,
        RAYTRAX_SHAPE_2_CAPTURE_IMAGE_TYPE = 18,
        RAYTRAX_SHAPE_3_CAPTURE_IMAGE_TYPE = 19,
        RAYTRAX_TEXTURE_CAPTURE_IMAGE_TYPE = 20,
        /// <summary>
        /// The COLORTRAX entries continue the same numbering from 21 after the RAYTRAX entries end
        /// at 20, so both sets share one value space.
        /// </summary>
        COLORTRAX_COLOR_UV = 21,
        COLORTRAX_COLOR_B = 22,
        COLORTRAX_COLOR_G = 23,
        COLORTRAX_COLOR_AM = 24,
        COLORTRAX_COLOR_R = 25,
        COLORTRAX_COLOR_FR = 26,
        COLORTRAX_COLOR_IR = 27,
        COLORTRAX_COLOR_W = 28,
        COLORTRAX_COLOR_AVE = 29,
        COLORTRAX_COLOR_COLOR = 30,
        COLORTRAX_COLOR_EXTENDED_COLOR = 31,
        COLORTRAX_AMBIENT_CAPTURE_IMAGE_TYPE = 32,
        COLORTRAX_FOR_TRACKING_CAPTURE_IMAGE_TYPE_1 = 33,
        COLORTRAX_FOR_TRACKING_CAPTURE_IMAGE_TYPE_2 = 34,
        COLORTRAX_FOR_TRACKING_CAPTURE_IMAGE_TYPE_3 = 35,
        COLORTRAX_CLUSTERING_INDEX_IMAGE = 36,
        COLORTRAX_EXTRACTED_IMAGE = 37,
        COLORTRAX_RESERVED_IMAGE_TYPE2 = 38,
        COLORTRAX_RESERVED_IMAGE_TYPE3 = 39,
        COLORTRAX_RESERVED_IMAGE_TYPE4 = 40,
    }


    /// <summary>
    /// VapiCheckMnemonicAcceptableCategoryEnum
    /// </summary>
    public enum VapiCheckMnemonicAcceptableCategoryEnum
    {
        /// <summary>
        /// Apart from NO_CARE = 0, each value is a single bit, so categories combine with bitwise
        /// OR. LOCAL_VARIABLE | GLOBAL_VARIABLE gives 3. Because the enum has no [Flags] attribute,
        /// `ToString` on such a combination prints the number rather than names.
        /// </summary>
        ACCEPT_CATEGORY_NO_CARE = 0,
        ACCEPT_CATEGORY_LOCAL_VARIABLE = 1,
        ACCEPT_CATEGORY_GLOBAL_VARIABLE = 2,
        ACCEPT_CATEGORY_IMAGE_VARIABLE = 4,
        ACCEPT_CATEGORY_SYSTEM_VARIABLE = 8,
        ACCEPT_CATEGORY_PARAM_MNEMONIC = 16,
        ACCEPT_CATEGORY_RESULT_MNEMONIC = 32,
    }


    /// <summary>
    /// VapiCheckMnemonicAcceptableIndexEnum
    /// </summary>
    public enum VapiCheckMnemonicAcceptableIndexEnum
    {
        /// <summary>
        /// The index choices are single bits as well. VALUE | REFERENCE gives 5, and a test for one
        /// choice must mask, e.g. `(v &amp; ACCEPT_INDEX_EMPTY) != 0`.
        /// </summary>
        ACCEPT_INDEX_NO_CARE = 0,
        ACCEPT_INDEX_VALUE = 1,
        ACCEPT_INDEX_EMPTY = 2,
        ACCEPT_INDEX_REFERENCE = 4,
    }


    /// <summary>
    /// VapiCheckMnemonicAcceptableTypeEnum
    /// </summary>
    public enum VapiCheckMnemonicAcceptableTypeEnum
    {
        /// <summary>
        /// Type choices are bits 1 through 64, so all seven can be combined. POINT | CIRCLE gives
        /// 6, and ORing all seven gives 127.
        /// </summary>
        ACCEPT_TYPE_NO_CARE = 0,
        ACCEPT_TYPE_SCALAR = 1,
        ACCEPT_TYPE_POINT = 2,
        ACCEPT_TYPE_CIRCLE = 4,
        ACCEPT_TYPE_RTLINE = 8,
        ACCEPT_TYPE_XYT = 16,
        ACCEPT_TYPE_CHAR = 32,
        ACCEPT_TYPE_STRING = 64,
    }


    /// <summary>
    /// VapiChrRecogCodeEnum
    /// </summary>
    public enum VapiChrRecogCodeEnum
    {
        /// <summary>
        /// CHR_END = -1 sits below every character code, so it cannot be mistaken for a
        /// recognisable character.
        /// </summary>
        CHR_END = -1,
        CHR_0 = 0,
        CHR_1 = 1,
        CHR_2 = 2,
        CHR_3 = 3,
        CHR_4 = 4,
        CHR_5 = 5,
        CHR_6 = 6,
        CHR_7 = 7,
        CHR_8 = 8,
        CHR_9 = 9,
        /// <summary>
        /// Digits keep their own value (CHR_7 = 7), and letters continue from 10, so CHR_A is 10
        /// and CHR_Z is 35, as in base 36.
        /// </summary>
        CHR_A = 10,
        CHR_B = 11,
        CHR_C = 12,
        CHR_D = 13,
        CHR_E = 14,
        CHR_F = 15,
        CHR_G = 16,
        CHR_H = 17,
        CHR_I = 18,
        CHR_J = 19,
        CHR_K = 20,
        CHR_L = 21,
        CHR_M = 22,
        CHR_N = 23,
        CHR_O = 24,
        CHR_P = 25,
        CHR_Q = 26,
        CHR_R = 27,
        CHR_S = 28,
        CHR_T = 29,
        CHR_U = 30,
        CHR_V = 31,
        CHR_W = 32,
        CHR_X = 33,
        CHR_Y = 34,
        CHR_Z = 35,
        CHR_BAR = 36,
        CHR_DOT = 37,
        CHR_CLN = 38,
        CHR_SLSH = 39,
        /// <summary>
        /// CHR_U01 to CHR_U20 take the 20 values 40 to 59.
        /// </summary>
        CHR_U01 = 40,
        CHR_U02 = 41,
        CHR_U03 = 42,
        CHR_U04 = 43,
        CHR_U05 = 44,
        CHR_U06 = 45,
        CHR_U07 = 46,
        CHR_U08 = 47,
        CHR_U09 = 48,
        CHR_U10 = 49,
        CHR_U11 = 50,
        CHR_U12 = 51,
        CHR_U13 = 52,
        CHR_U14 = 53,
        CHR_U15 = 54,
        CHR_U16 = 55,
        CHR_U17 = 56,
        CHR_U18 = 57,
        CHR_U19 = 58,
        CHR_U20 = 59,
        CHR_VRTY_NUM = 60,
        CHR_SPACE = 61,
        CHR_ASTERISK = 62,
        CHR_SHARP = 63,
        CHR_YEAR4 = 64,
        CHR_YEAR2 = 65,
        CHR_MONTH = 66,
        CHR_DAY = 67,
        CHR_HOUR = 68,
        CHR_CALC = 69,
        /// <summary>
        /// CHR_STD and CHR_REG are two names for 70. A switch cannot list both, and `ToString` may
        /// report either name.
        /// </summary>
        CHR_STD = 70,
        CHR_REG = 70,
        /// <summary>
        /// Each START/END pair spans ten values, e.g. 71 to 80. A code falls in a group when START
        /// &lt;= code &lt;= END, and its offset is code - START, so 75 gives offset 4.
        /// </summary>
        CHR_EYEAR_START = 71,
        CHR_EYEAR_END = 80,
        CHR_EMONTH_START = 81,
        CHR_EMONTH_END = 90,
        CHR_EDAY_START = 91,
        CHR_EDAY_END = 100,
        CHR_EHOUR_START = 101,
        CHR_EHOUR_END = 110,
        CHR_EMINUTE_START = 111,
        CHR_EMINUTE_END = 120,
        CHR_ECALENDAR_SHIFT_START = 121,
        CHR_ECALENDAR_SHIFT_END = 130,
        /// <summary>
        /// CHR_MAX_ID_NUM = 131 is one past the last range end (130), so 131 slots cover every code
        /// from 0 upward.
        /// </summary>
        CHR_MAX_ID_NUM = 131,
    }


    /// <summary>
    /// VapiChrRecogCutoutMethodEnum
    /// </summary>
    public enum VapiChrRecogCutoutMethodEnum
    {
        /// <summary>
        /// Projection cutout is 0 and is the default method.
        /// </summary>
        CHR_PROJ_CUTOUT = 0,
        CHR_RATIO_SPCFY_CUTOUT = 1,
        CHR_FIXED_CUTOUT = 2,
    }


    /// <summary>
    /// VapiChrRecogCutoutModeEnum
    /// </summary>
    public enum VapiChrRecogCutoutModeEnum
    {
        /// <summary>
        /// AUTO is 0 and is the default mode.
        /// </summary>
        CHR_AUTO_CUTOUT = 0,
        CHR_MANU_CUTOUT = 1,
    }


    /// <summary>
    /// VapiChrRecogECalendarEnum
    /// </summary>
    public enum VapiChrRecogECalendarEnum
    {
        /// <summary>
        /// The only member is a size, 10. That matches the ten values in each E-range START/END
        /// pair above.
        /// </summary>
        ECALENDAR_MAX_TABLE_NUM = 10,
    }


    /// <summary>
    /// VapiChrRecogLineApex
    /// </summary>
    public enum VapiChrRecogLineApex
    {
        /// <summary>
        /// These index the two ends of a line: start at 0, end at 1.
        /// </summary>
        CHR_PNT_ST = 0,
        CHR_PNT_ED = 1,
    }


    /// <summary>
    /// VapiChrRecogRectApex
    /// </summary>
    public enum VapiChrRecogRectApex
    {
        /// <summary>
        /// The corner order goes down the left edge, across the bottom and up the right edge:
        /// left-top 0, left-bottom 1, right-bottom 2, right-top 3.
        /// </summary>
        CHR_PNT_LT = 0,
        CHR_PNT_LB = 1,
        CHR_PNT_RB = 2,
        CHR_PNT_RT = 3,
    }


    /// <summary>
    /// VapiChrRecogStepEnum
    /// </summary>
    public enum VapiChrRecogStepEnum
    {
        /// <summary>
        /// DEC_INC is 0 and is the default step.
        /// </summary>
        CHR_DEC_INC = 0,
        CHR_HEX_INC = 1,
    }


    /// <summary>
    /// VapiChrRecogTargetEnum
    /// </summary>
    public enum VapiChrRecogTargetEnum
    {
        /// <summary>
        /// CHRRCG_NONE = -1 keeps "no target" out of the 0-based choices, so the default 0 is
        /// ALL_CHAR.
        /// </summary>
        CHRRCG_NONE = -1,
        CHRRCG_ALL_CHAR = 0,
        CHRRCG_SETTING_CHAR_TYPE = 1,
        CHRRCG_SETTING_CHAR_ONLY = 2,
        CHRRCG_SELECTED_CHAR = 3,
    }


    /// <summary>
    /// VapiChrRecogTypeEnum
    /// </summary>
    public enum VapiChrRecogTypeEnum
    {
        /// <summary>
        /// NUM_CHRRCG_TYPE = 6 counts all six members, including ALL and NONE, not only the four
        /// character groups.
        /// </summary>
        CHRRCG_TYPE_NUMBER = 0,
        CHRRCG_TYPE_ALPHABET = 1,
        CHRRCG_TYPE_SIGN = 2,
        CHRRCG_TYPE_UTIL = 3,
        CHRRCG_TYPE_ALL = 4,
        CHRRCG_TYPE_NONE = 5,
        NUM_CHRRCG_TYPE = 6,
    }


    /// <summary>
    /// VapiChrRecogZeroSuppressEnum
    /// </summary>
    public enum VapiChrRecogZeroSuppressEnum
    {
        /// <summary>
        /// ZERO_SPRS is 0 and is the default.
        /// </summary>
        CHR_ZERO_SPRS = 0,
        CHR_PRE_SPACE = 1,
        CHR_BCK_SPACE = 2,
        CHR_PCK_SPACE = 3,
    }


    /// <summary>
    /// VapiCodeCellNumDMEnum
    /// </summary>
    public enum VapiCodeCellNumDMEnum
    {
        /// <summary>
        /// The value is an index, not a size: ANY is 0, and the listed sizes follow in ascending
        /// order. The sizes grow by 2, then 4, then 8 and then irregular steps, so no formula maps
        /// an index to a size.
        /// </summary>
        CODE_CELL_NUM_DM_ANY = 0,
        CODE_CELL_NUM_DM_10x10 = 1,
        CODE_CELL_NUM_DM_12x12 = 2,
        CODE_CELL_NUM_DM_14x14 = 3,
        CODE_CELL_NUM_DM_16x16 = 4,
        CODE_CELL_NUM_DM_18x18 = 5,
        CODE_CELL_NUM_DM_20x20 = 6,
        CODE_CELL_NUM_DM_22x22 = 7,
        CODE_CELL_NUM_DM_24x24 = 8,
        CODE_CELL_NUM_DM_26x26 = 9,
        CODE_CELL_NUM_DM_32x32 = 10,
        CODE_CELL_NUM_DM_36x36 = 11,
        CODE_CELL_NUM_DM_40x40 = 12,
        CODE_CELL_NUM_DM_44x44 = 13,
        CODE_CELL_NUM_DM_48x48 = 14,
        CODE_CELL_NUM_DM_52x52 = 15,
        CODE_CELL_NUM_DM_64x64 = 16,
        CODE_CELL_NUM_DM_72x72 = 17,
        CODE_CELL_NUM_DM_80x80 = 18,
        CODE_CELL_NUM_DM_88x88 = 19,
        CODE_CELL_NUM_DM_96x96 = 20,
        CODE_CELL_NUM_DM_104x104 = 21,
        CODE_CELL_NUM_DM_120x120 = 22,
        CODE_CELL_NUM_DM_132x132 = 23,
        CODE_CELL_NUM_DM_144x144 = 24,
    }


    /// <summary>
    /// VapiCodeCellNumMicroQREnum
    /// </summary>
    public enum VapiCodeCellNumMicroQREnum
    {
        /// <summary>
        /// For Micro QR the side grows by 2 per step, so index n gives 9 + 2n cells. Index 3 gives
        /// 15x15.
        /// </summary>
        CODE_CELL_NUM_MICRO_QR_ANY = 0,
        CODE_CELL_NUM_MICRO_QR_11x11 = 1,
        CODE_CELL_NUM_MICRO_QR_13x13 = 2,
        CODE_CELL_NUM_MICRO_QR_15x15 = 3,
        CODE_CELL_NUM_MICRO_QR_17x17 = 4,
    }


    /// <summary>
    /// VapiCodeCellNumQREnum
    /// </summary>
    public enum VapiCodeCellNumQREnum
    {
        /// <summary>
        /// For QR the side is 17 + 4n cells for index n from 1 to 40. Index 10 gives 57x57, and
        /// index 40 gives 177x177. Index 0 means any size.
        /// </summary>
        CODE_CELL_NUM_QR_ANY = 0,
        CODE_CELL_NUM_QR_21x21 = 1,
        CODE_CELL_NUM_QR_25x25 = 2,
        CODE_CELL_NUM_QR_29x29 = 3,
        CODE_CELL_NUM_QR_33x33 = 4,
        CODE_CELL_NUM_QR_37x37 = 5,
        CODE_CELL_NUM_QR_41x41 = 6,
        CODE_CELL_NUM_QR_45x45 = 7,
        CODE_CELL_NUM_QR_49x49 = 8,
        CODE_CELL_NUM_QR_53x53 = 9,
        CODE_CELL_NUM_QR_57x57 = 10,
        CODE_CELL_NUM_QR_61x61 = 11,
        CODE_CELL_NUM_QR_65x65 = 12,
        CODE_CELL_NUM_QR_69x69 = 13,
        CODE_CELL_NUM_QR_73x73 = 14,
        CODE_CELL_NUM_QR_77x77 = 15,
        CODE_CELL_NUM_QR_81x81 = 16,
        CODE_CELL_NUM_QR_85x85 = 17,
        CODE_CELL_NUM_QR_89x89 = 18,
        CODE_CELL_NUM_QR_93x93 = 19,
        CODE_CELL_NUM_QR_97x97 = 20,
        CODE_CELL_NUM_QR_101x101 = 21,
        CODE_CELL_NUM_QR_105x105 = 22,
        CODE_CELL_NUM_QR_109x109 = 23,
        CODE_CELL_NUM_QR_113x113 = 24,
        CODE_CELL_NUM_QR_117x117 = 25,
        CODE_CELL_NUM_QR_121x121 = 26,
        CODE_CELL_NUM_QR_125x125 = 27,
        CODE_CELL_NUM_QR_129x129 = 28,
        CODE_CELL_NUM_QR_133x133 = 29,
        CODE_CELL_NUM_QR_137x137 = 30,
        CODE_CELL_NUM_QR_141x141 = 31,
        CODE_CELL_NUM_QR_145x145 = 32,
        CODE_CELL_NUM_QR_149x149 = 33,
        CODE_CELL_NUM_QR_153x153 = 34,
        CODE_CELL_NUM_QR_157x157 = 35,
        CODE_CELL_NUM_QR_161x161 = 36,
        CODE_CELL_NUM_QR_165x165 = 37,
        CODE_CELL_NUM_QR_169x169 = 38,
        CODE_CELL_NUM_QR_173x173 = 39,
        CODE_CELL_NUM_QR_177x177 = 40,
    }


    /// <summary>
    /// VapiCodeCellNumRectDMEnum
    /// </summary>
    public enum VapiCodeCellNumRectDMEnum
    {
        /// <summary>
        /// Index 0 accepts any size. CODE_CELL_NUM_RECT_DM_COUNT = 7 counts that 0 together with
        /// the six sizes.
        /// </summary>
        CODE_CELL_NUM_RECT_DM_ANY = 0,
        CODE_CELL_NUM_RECT_DM_8x18 = 1,
        CODE_CELL_NUM_RECT_DM_8x32 = 2,
        CODE_CELL_NUM_RECT_DM_12x26 = 3,
        CODE_CELL_NUM_RECT_DM_12x36 = 4,
        CODE_CELL_NUM_RECT_DM_16x36 = 5,
        CODE_CELL_NUM_RECT_DM_16x48 = 6,
        CODE_CELL_NUM_RECT_DM_COUNT = 7,
    }


    /// <summary>
    /// VapiCodeColorEnum
    /// </summary>
    public enum VapiCodeColorEnum
    {
        /// <summary>
        /// CODE_COLOR_COUNT = 3 includes ANY, so it is the number of values 0 to 2, not the number
        /// of colours.
        /// </summary>
        CODE_COLOR_ANY = 0,
        CODE_COLOR_BLACK = 1,
        CODE_COLOR_WHITE = 2,
        CODE_COLOR_COUNT = 3,
    }


    /// <summary>
    /// VapiCodeDetectionModeEnum
    /// </summary>
    public enum VapiCodeDetectionModeEnum
    {
        /// <summary>
        /// This and the following code enums each end with a COUNT equal to the number of members
        /// before it. In each of them the member at 0 is the default.
        /// </summary>
        CODE_DETECTION_MODE_GREEDINESS = 0,
        CODE_DETECTION_MODE_NORMAL = 1,
        CODE_DETECTION_MODE_TIME_STABILITY = 2,
        CODE_DETECTION_MODE_COUNT = 3,
    }


    /// <summary>
    /// VapiCodeDistortionTypeEnum
    /// </summary>
    public enum VapiCodeDistortionTypeEnum
    {
        CODE_DISTORTION_TYPE_NORMAL = 0,
        CODE_DISTORTION_TYPE_PERSPECTIVE = 1,
        CODE_DISTORTION_TYPE_CYLINDER = 2,
        CODE_DISTORTION_TYPE_COUNT = 3,
    }


    /// <summary>
    /// VapiCodeECIModeEnum
    /// </summary>
    public enum VapiCodeECIModeEnum
    {
        CODE_ECI_MODE_IGNORE = 0,
        CODE_ECI_MODE_OUTPUT = 1,
        CODE_ECI_MODE_COUNT = 2,
    }


    /// <summary>
    /// VapiCodeErrorReason
    /// </summary>
    public enum VapiCodeErrorReason
    {
        /// <summary>
        /// NONE is 0, so an untouched reason reads as no error.
        /// </summary>
        CODE_ERROR_REASON_NONE = 0,
        CODE_ERROR_REASON_DETECTMISS = 1,
        CODE_ERROR_REASON_DECODEMISS = 2,
        CODE_ERROR_REASON_TIMEOUT = 3,
        CODE_ERROR_REASON_COUNT = 4,
    }


    /// <summary>
    /// VapiCodeFuncTypeEnum
    /// </summary>
    public enum VapiCodeFuncTypeEnum
    {
        CODE_FUNC_TYPE_NORMAL = 0,
        CODE_FUNC_TYPE_TUNING = 1,
        CODE_FUNC_TYPE_COUNT = 2,
    }


    /// <summary>
    /// VapiCodeMirrorInvertEnum
    /// </summary>
    public enum VapiCodeMirrorInvertEnum
    {
        CODE_MIRROR_INVERT_ANY = 0,
        CODE_MIRROR_INVERT_NONE = 1,
        CODE_MIRROR_INVERT_EXIST = 2,
        CODE_MIRROR_INVERT_COUNT = 3,
    }


    /// <summary>
    /// VapiCodeScaleTypeEnum
    /// </summary>
    public enum VapiCodeScaleTypeEnum
    {
        CODE_SCALE_TYPE_SMALL = 0,
        CODE_SCALE_TYPE_MEDIUM = 1,
        CODE_SCALE_TYPE_LARGE = 2,
        CODE_SCALE_TYPE_UNLIMITED = 3,
        CODE_SCALE_TYPE_COUNT = 4,
    }


    /// <summary>
    /// VapiCodeSymbologyIdentifierEnum
    /// </summary>
    public enum VapiCodeSymbologyIdentifierEnum
    {
        CODE_SYMBOLOGY_IDENTIFIER_NONE = 0,
        CODE_SYMBOLOGY_IDENTIFIER_OUTPUT = 1,
        CODE_SYMBOLOGY_IDENTIFIER_COUNT = 2,
    }


    /// <summary>
    /// VapiCodeTypeEnum
    /// </summary>
    public enum VapiCodeTypeEnum
    {
        /// <summary>
        /// The code type selects which cell-size enum above applies: QR, Micro QR, square DM or
        /// rectangular DM.
        /// </summary>
        CODE_TYPE_QR = 0,
        CODE_TYPE_MICRO_QR = 1,
        CODE_TYPE_DM = 2,
        CODE_TYPE_RECT_DM = 3,
        CODE_TYPE_COUNT = 4,
    }


    /// <summary>
    /// VapiCodeUsageOfSymbolEnum
    /// </summary>
    public enum VapiCodeUsageOfSymbolEnum
    {
        CODE_USAGE_OF_SYMBOL_SPECIAL = 0,
        CODE_USAGE_OF_SYMBOL_NORMAL = 1,
        CODE_USAGE_OF_SYMBOL_COUNT = 2,
    }


    /// <summary>
    /// VapiColorExtractTypeEnum
    /// </summary>
    public enum VapiColorExtractTypeEnum
    {
        /// <summary>
        /// NONE is -1 and LIMIT is 0. These numbers differ from the similar enum below, where
        /// COLORFULL is 2 rather than 4, so casting an int from one enum to the other changes its
        /// meaning.
        /// </summary>
        COLOR_EXTRA_NONE = -1,
        COLOR_EXTRA_LIMIT = 0,
        COLOR_EXTRA_LIMIT2 = 1,
        COLOR_EXTRA_COLORGRAY = 2,
        COLOR_EXTRA_GRAY = 3,
        COLOR_EXTRA_COLORFULL = 4,
        COLOR_EXTRA_RGBGRAY = 5,
    }


    /// <summary>
    /// VapiColorSpaceEnum
    /// </summary>
    public enum VapiColorSpaceEnum
    {
        /// <summary>
        /// COL_SP_COUNT = 4 counts the four colour spaces 0 to 3.
        /// </summary>
        COL_SP_RGB = 0,
        COL_SP_LAB = 1,
        COL_SP_LUV = 2,
        COL_SP_HSV = 3,
        COL_SP_COUNT = 4,
    }


    /// <summary>
    /// VapiColorTraxExtractTypeEnum
    /// </summary>
    public enum VapiColorTraxExtractTypeEnum
    {
        /// <summary>
        /// COLOR_TRAX_EXTRA_TYPE_NUM = 6 counts the members 0 to 5 and leaves out NONE at -1.
        /// </summary>
        COLOR_TRAX_EXTRA_NONE = -1,
        COLOR_TRAX_EXTRA_LIMIT = 0,
        COLOR_TRAX_EXTRA_COLORGRAY = 1,
        COLOR_TRAX_EXTRA_COLORFULL = 2,
        COLOR_TRAX_EXTRA_RGBGRAY = 3,
        COLOR_TRAX_REF_UNIT = 4,
        COLOR_TRAX_EXTRA_MONOCHROMATIC_GRAY = 5,
        COLOR_TRAX_EXTRA_TYPE_NUM = 6,
    }


    /// <summary>
    /// VapiCommandUnitJudgeOption
    /// </summary>
    public enum VapiCommandUnitJudgeOption
    {
        /// <summary>
        /// ALWAYS_OK is 0 and is the default option.
        /// </summary>
        UJG_ALWAYS_OK = 0,
        UJG_REFER_COMMAND_RESULT = 1,
    }


    /// <summary>
    /// VapiConsoleKeyCode
    /// </summary>
    public enum VapiConsoleKeyCode
    {
        /// <summary>
        /// SUB_KEY_NONE = -1 sits below every key, so the default 0 is KEY_0, not "no key".
        /// </summary>
        SUB_KEY_NONE = -1,
        KEY_0 = 0,
        KEY_1 = 1,
        KEY_2 = 2,
        KEY_3 = 3,
        KEY_4 = 4,
        KEY_5 = 5,
        KEY_6 = 6,
        KEY_7 = 7,
        KEY_8 = 8,
        /// <summary>
        /// The direction keys take 9 to 16: the four straight directions first, then the diagonals
        /// in clockwise order from right-up.
        /// </summary>
        KEY_UP = 9,
        KEY_DOWN = 10,
        KEY_LEFT = 11,
        KEY_RIGHT = 12,
        KEY_RIGHTUP = 13,
        KEY_RIGHTDOWN = 14,
        KEY_LEFTDOWN = 15,
        KEY_LEFTUP = 16,
        /// <summary>
        /// KEY_DEF_END = 17 is one past the last key, KEY_LEFTUP = 16.
        /// </summary>
        KEY_DEF_END = 17,
        /// <summary>
        /// KEY_NUM_MAX = 9 counts the nine number keys 0 to 8, so it shares its value with KEY_UP.
        /// </summary>
        KEY_NUM_MAX = 9,
        // The names VisionRemocon uses.
        VAPI_CONSOLE_KEY_0 = KEY_0, VAPI_CONSOLE_KEY_1 = KEY_1, VAPI_CONSOLE_KEY_2 = KEY_2, VAPI_CONSOLE_KEY_3 = KEY_3, VAPI_CONSOLE_KEY_4 = KEY_4,
        /// <summary>
        /// Each alias is defined from its KEY_ member, so the two names are one value, and changing
        /// a KEY_ number moves its alias with it.
        /// </summary>
        VAPI_CONSOLE_KEY_5 = KEY_5, VAPI_CONSOLE_KEY_6 = KEY_6, VAPI_CONSOLE_KEY_7 = KEY_7, VAPI_CONSOLE_KEY_8 = KEY_8,
        VAPI_CONSOLE_KEY_UP = KEY_UP, VAPI_CONSOLE_KEY_DOWN = KEY_DOWN, VAPI_CONSOLE_KEY_LEFT = KEY_LEFT, VAPI_CONSOLE_KEY_RIGHT = KEY_RIGHT,
        VAPI_CONSOLE_KEY_RIGHT_UP = KEY_RIGHTUP, VAPI_CONSOLE_KEY_RIGHT_DOWN = KEY_RIGHTDOWN, VAPI_CONSOLE_KEY_LEFT_DOWN = KEY_LEFTDOWN, VAPI_CONSOLE_KEY_LEFT_UP = KEY_LEFTUP,
    }


    /// <summary>
    /// VapiControllerType
    /// </summary>
    public enum VapiControllerType
    {
        /// <summary>
        /// C_UNKNWON_TYPE = -1 and C_NONE_TYPE = 0 come before the models 1 to 14, so the default
        /// value is NONE.
        /// </summary>
        C_UNKNWON_TYPE = -1,
        C_NONE_TYPE = 0,
        C_CV_X100_TYPE = 1,
        C_CV_X150_TYPE = 2,
        C_CV_X170_TYPE = 3,
        C_CV_X200_TYPE = 4,
        C_CV_X250_TYPE = 5,
        C_CV_X270_TYPE = 6,
        C_CV_X290_TYPE = 7,
        C_CV_X400_TYPE = 8,
        C_CV_X420_TYPE = 9,
        C_CV_X450_TYPE = 10,
        C_CV_X470_TYPE = 11,
        C_CV_X480_TYPE = 12,
        C_CV_X490_TYPE = 13,
        C_CV_X480LJ_TYPE = 14,
    }


    /// <summary>
    /// VapiControllerTypeLimit
    /// </summary>
    public enum VapiControllerTypeLimit
    {
        /// <summary>
        /// The inclusive MIN/MAX pairs mark ranges of VapiControllerType values. 1 to 3 cover
        /// C_CV_X100_TYPE to C_CV_X170_TYPE, 4 to 7 cover C_CV_X200_TYPE to C_CV_X290_TYPE, and 8
        /// to 14 cover C_CV_X400_TYPE to C_CV_X480LJ_TYPE.
        /// </summary>
        C_VA102_MODEL_MIN = 1,
        C_VA102_MODEL_MAX = 3,
        V12B_MODEL_MIN = 4,
        V12B_MODEL_MAX = 7,
        C_CV_X400_MODEL_MIN = 8,
        C_CV_X400_MODEL_MAX = 14,
        /// <summary>
        /// C_CONTROLLER_TYPE_NUM = 15 is one past the last model (14), so values 0 to 14 fit an
        /// array of 15. C_V12B_CONTROLLER_MODEL_NUM shares 7 with V12B_MODEL_MAX.
        /// </summary>
        C_CONTROLLER_TYPE_NUM = 15,
        C_V12B_CONTROLLER_MODEL_NUM = 7,
    }


    /// <summary>
    /// VapiCoordinateSystemEnum
    /// </summary>
    public enum VapiCoordinateSystemEnum
    {
        /// <summary>
        /// RELATIVE is 0 and is the default. COORD_SYS_COUNT = 2.
        /// </summary>
        COORD_SYS_RELATIVE = 0,
        COORD_SYS_ABSOLUTE = 1,
        COORD_SYS_COUNT = 2,
    }


    /// <summary>
    /// VapiDecimalTypeId
    /// </summary>
    public enum VapiDecimalTypeId
    {
        /// <summary>
        /// FLOAT is 0 and is the default. MAX_NUM_DECIMAL_TYPE = 2 counts both members.
        /// </summary>
        DECIMAL_TYPE_FLOAT = 0,
        DECIMAL_TYPE_FIXED = 1,
        MAX_NUM_DECIMAL_TYPE = 2,
    }


    /// <summary>
    /// VapiDelimiterId
    /// </summary>
    public enum VapiDelimiterId
    {
        /// <summary>
        /// MAX_NUM_DELIMITER = 8 counts the delimiters 0 to 7, DELIMITER_NONE included.
        /// </summary>
        DELIMITER_CR = 0,
        DELIMITER_CR_LF = 1,
        DELIMITER_LF = 2,
        DELIMITER_STX = 3,
        DELIMITER_ETX = 4,
        DELIMITER_ENQ = 5,
        DELIMITER_CODE = 6,
        DELIMITER_NONE = 7,
        MAX_NUM_DELIMITER = 8,
    }


    /// <summary>
    /// VapiDelimiterSettingId
    /// </summary>
    public enum VapiDelimiterSettingId
    {
        /// <summary>
        /// The three START settings come first at 0 to 2, followed by the three END settings at 3
        /// to 5, in the same result, input and output order.
        /// </summary>
        DELIMITER_SET_RSLT_START = 0,
        DELIMITER_SET_COMMAND_INPUT_START = 1,
        DELIMITER_SET_COMMAND_OUTPUT_START = 2,
        DELIMITER_SET_RSLT_END = 3,
        DELIMITER_SET_COMMAND_INPUT_END = 4,
        DELIMITER_SET_COMMAND_OUTPUT_END = 5,
        MAX_NUM_DELIMITER_SETTING = 6,
        /// <summary>
        /// These bounds are inclusive and share values with the settings above, e.g.
        /// MAX_START_DELIMITER_SET is 2, the same as DELIMITER_SET_COMMAND_OUTPUT_START.
        /// </summary>
        MIN_START_DELIMITER_SET = 0,
        MAX_START_DELIMITER_SET = 2,
        MIN_END_DELIMITER_SET = 3,
        MAX_END_DELIMITER_SET = 5,
    }


    /// <summary>
    /// VapiDetectColorEnum
    /// </summary>
    public enum VapiDetectColorEnum
    {
        /// <summary>
        /// The two colours are 0 and 255, the two ends of an 8-bit range.
        /// </summary>
        DETECT_BLACK = 0,
        DETECT_WHITE = 255,
    }


    /// <summary>
    /// VapiDetectTypeEnum
    /// </summary>
    public enum VapiDetectTypeEnum
    {
        /// <summary>
        /// DETECT_NONE is 0, so an unset shape type means no detection.
        /// </summary>
        DETECT_NONE = 0,
        DETECT_CIRCLE = 1,
        DETECT_LINE = 2,
        DETECT_ELLIPSE = 3,
        DETECT_FREECURVE = 4,
    }


    /// <summary>
    /// VapiDialogIdDefs
    /// </summary>
    public enum VapiDialogIdDefs
    {
        /// <summary>
        /// The IDs are not consecutive: 2112 and 2113, then 2132. They cannot be treated as one
        /// range.
        /// </summary>
        cIDD_TARGET_IMAGE_SETTING = 2112,
        cIDD_MULTI_CAPTURE_SETTING = 2113,
        cIDD_MULTI_CAPTURE_DETAIL_SETTING = 2132,
    }


    /// <summary>
    /// VapiEdgeDirEnum
    /// </summary>
    public enum VapiEdgeDirEnum
    {
        /// <summary>
        /// EDGE_DIR_BOTH = 3 equals TO_DARK | TO_LIGHT, 1 | 2. EDGE_DIR_COUNT = 4 counts NONE as
        /// well.
        /// </summary>
        EDGE_DIR_NONE = 0,
        EDGE_DIR_TO_DARK = 1,
        EDGE_DIR_TO_LIGHT = 2,
        EDGE_DIR_BOTH = 3,
        EDGE_DIR_COUNT = 4,
    }


    /// <summary>
    /// VapiEdsDetectTypeEnum
    /// </summary>
    public enum VapiEdsDetectTypeEnum
    {
        /// <summary>
        /// SPEC_POINT is 0 and is the default. EGS_DETECT_TYPE_COUNT = 2.
        /// </summary>
        EGS_DETECT_TYPE_SPEC_POINT = 0,
        EGS_DETECT_TYPE_GRAV_POINT = 1,
        EGS_DETECT_TYPE_COUNT = 2,
    }


    /// <summary>
    /// VapiEgsContrastVariationEnum
    /// </summary>
    public enum VapiEgsContrastVariationEnum
    {
        /// <summary>
        /// SMALL is 0 and is the default. EGS_CONTRAST_VARIATION_NUM = 2 counts both.
        /// </summary>
        EGS_CONTRAST_VARIATION_SMALL = 0,
        EGS_CONTRAST_VARIATION_BIG = 1,
        EGS_CONTRAST_VARIATION_NUM = 2,
    }


    /// <summary>
    /// VapiEgsDialogID
    /// </summary>
    public enum VapiEgsDialogID
    {
        /// <summary>
        /// NOT_SPECIFIED is 0, so an unset dialog ID selects none. EGS_DIALOG_ID_NUM = 4 counts it
        /// with the three dialogs.
        /// </summary>
        EGS_DIALOG_ID_NOT_SPECIFIED = 0,
        EGS_DIALOG_ID_PATTERN_WINDOW = 1,
        EGS_DIALOG_ID_SET_EDGE_WITH_TRAIN_IMAGE = 2,
        EGS_DIALOG_ID_SET_EDGE_WITH_RUN_IMAGE = 3,
        EGS_DIALOG_ID_NUM = 4,
    }


    /// <summary>
    /// VapiEgsDisplayEdgeFeatureEnum
    /// </summary>
    public enum VapiEgsDisplayEdgeFeatureEnum
    {
        /// <summary>
        /// FINE is 0 and is the default. EGS_DISPLAY_FEATURE_NUM = 2 counts both choices.
        /// </summary>
        EGS_DISPLAY_FEATURE_FINE = 0,
        EGS_DISPLAY_FEATURE_COARSE = 1,
        EGS_DISPLAY_FEATURE_NUM = 2,
    }

    #endregion Enums
}
