/*
 * Declares integer-valued enumerations for execution-condition bounds and types, EGS settings,
 * edge methods and height extraction and capture options; it has no methods or state. Apart from a
 * few explicit numbers, each member is one above the member before it, so inserting or reordering
 * a member shifts the value of every later member. Most enums end with a COUNT or NUM member whose
 * implicit value equals the number of members ahead of it.
 */
using System.Windows.Forms;
using Keyence.Ve.Interop;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// Holds bounds rather than choices: MIN is 0, the V1 maximum is 9 and the general maximum is
    /// 99, so a range check has to pick which maximum applies.
    /// </summary>
    public enum VapiExecConditionRange
    {
        MIN_EXEC_COND_NUMBER = 0,
        MAX_EXEC_COND_NUMBER_V1 = 9,
        MAX_EXEC_COND_NUMBER = 99,
    }

    public enum VapiEgsEdgeMapEnum
    {
        EGS_EDGE_MAP_OFF,           // マップしない.
        EGS_EDGE_MAP_PATTERN,       // 強エッジの位置へ線分フィッティングし、基準位置に対しての逆射影するオフを求める.
        EGS_EDGE_MAP_INPUT,         // 入力Imageから算出.
        EGS_EDGE_MAP_NO_FRAME_PATTERN,      // 強エッジの位置へ線分フィッティング。矩形枠の0点(一番左)とx座標から距離を求める.
        /// <summary>
        /// EGS_EDGE_MAP_DUAL is 4, so EGS_EDGE_MAP_COUNT comes out as 5 and covers every mapping
        /// mode above.
        /// </summary>
        EGS_EDGE_MAP_DUAL,
        EGS_EDGE_MAP_COUNT
    }

    public enum VapiEgsScaleModeEnum
    {
        EGS_SCALE_MODE_UNIFORM_SCALE,
        EGS_SCALE_MODE_UNIFORM_SCALE_PRINCIPAL_SCALE,
        EGS_SCALE_MODE_PRINCIPAL_SCALE_SUB_SCALE,
        EGS_SCALE_MODE_NUM
    }

    public enum VapiEgsSymmetryModeEnum
    {
        EGS_SYMMETRY_MODE_HIGH,    // 高.
        EGS_SYMMETRY_MODE_LOW,     // 低.
        EGS_SYMMETRY_MODE_NUM
    }

    public enum VapiEgsPrecisionModeEnum
    {
        EGS_PRECISION_MODE_HIGH,   // 高.
        EGS_PRECISION_MODE_LOW,    // 低.
        EGS_PRECISION_MODE_NUM
    }

    public enum VapiEgsExceptAngleStandardAngleNum
    {
        /// <summary>
        /// Numbering starts at 1, so each value equals the number in its name, 1 through 4. The
        /// default value of this enum, 0, matches no member.
        /// </summary>
        EGS_EXCEPT_ANGLE_STANDARD_ANGLE_NUM_1 = 1,
        EGS_EXCEPT_ANGLE_STANDARD_ANGLE_NUM_2,
        EGS_EXCEPT_ANGLE_STANDARD_ANGLE_NUM_3,
        EGS_EXCEPT_ANGLE_STANDARD_ANGLE_NUM_4
    }

    public enum VapiEgsToleranceEnum
    {
        EGS_TOLERANCE_LOWEST,
        EGS_TOLERANCE_LOWER,
        EGS_TOLERANCE_LOW,
        EGS_TOLERANCE_NORMAL,
        EGS_TOLERANCE_HIGH,
        EGS_TOLERANCE_HIGHER,
        EGS_TOLERANCE_HIGHEST,
        /// <summary>
        /// Seven levels run from LOWEST at 0 to HIGHEST at 6, with NORMAL in the middle at 3, so
        /// EGS_TOLERANCE_COUNT is 7.
        /// </summary>
        EGS_TOLERANCE_COUNT
    }

    public enum VapiEgsReductionRateModeEnum
    {
        EGS_REDUCTION_RATE_MODE_AUTO,
        EGS_REDUCTION_RATE_MODE_MANUAL,
        /// <summary>
        /// The AUTO_ levels come after AUTO and MANUAL, so they occupy 2 through 8 and do not line
        /// up with VapiEgsToleranceEnum; EGS_REDUCTION_RATE_MODE_AUTO_NORMAL is 5 while
        /// EGS_TOLERANCE_NORMAL is 3.
        /// </summary>
        EGS_REDUCTION_RATE_MODE_AUTO_LOWEST,
        EGS_REDUCTION_RATE_MODE_AUTO_LOWER,
        EGS_REDUCTION_RATE_MODE_AUTO_LOW,
        EGS_REDUCTION_RATE_MODE_AUTO_NORMAL,
        EGS_REDUCTION_RATE_MODE_AUTO_HIGH,
        EGS_REDUCTION_RATE_MODE_AUTO_HIGHER,
        EGS_REDUCTION_RATE_MODE_AUTO_HIGHEST,
        EGS_REDUCTION_RATE_MODE_NUM
    }
    public enum VapiExecConditionType
    {
        EXEC_COND_NONE,
        EXEC_COND_NOT_EXECUTABLE,
        EXEC_COND_REF_UNIT_RESULT,
        EXEC_COND_REF_EXEC_COND_NUMBER,
        EXEC_COND_REF_EXEC_COND_NUMBER_MULTI,
        EXEC_COND_REF_CC_MAX_AREA_GROUP
    }
    public enum VapiEgsFeatureKindEnum
    {
        EGS_FEATURE_KIND_EDGE,
        EGS_FEATURE_KIND_EDGE_NO_POLARITY,
        EGS_FEATURE_KIND_WHITE_LINE,
        EGS_FEATURE_KIND_BLACK_LINE,
        EGS_FEATURE_KIND_LINE,
        EGS_FEATURE_KIND_LINE_NO_POLARITY,
        EGS_FEATURE_KIND_COUNT
    }

    public enum VapiEgsFeaturesSelectionMode
    {
        EGS_FEATURES_SELECTION_MODE_LONG_TO_SHORT,
        EGS_FEATURES_SELECTION_MODE_SHORT_TO_LONG,
        EGS_FEATURES_SELECTION_MODE_NUM
    }

    /// <summary>
    /// Six members numbered 0 to 5, with no count member to size a table by.
    /// </summary>
    public enum VapiEgsDisplayIndex
    {
        EGS_DISPLAY_TRAIN_FINE_INDEX,
        EGS_DISPLAY_TRAIN_COARSE_INDEX,
        EGS_DISPLAY_RUN_FINE_INDEX,
        EGS_DISPLAY_RUN_COARSE_INDEX,
        EGS_DISPLAY_SUB_TRAIN_FINE_INDEX,
        EGS_DISPLAY_SUB_TRAIN_COARSE_INDEX
    }
    public enum VapiEgsEdgeMethodEnum
    {
        EGS_EDGE_METHOD_LOW,
        EGS_EDGE_METHOD_NORMAL,
        EGS_EDGE_METHOD_HIGH,
        EGS_EDGE_METHOD_MANUAL,
        /// <summary>
        /// LIMIT_NUM is 4 and counts only LOW, NORMAL, HIGH and MANUAL. NONE follows it at 5, so
        /// EGS_EDGE_METHOD_COUNT is 6, and a loop bounded by LIMIT_NUM never reaches NONE.
        /// </summary>
        EGS_EDGE_METHOD_LIMIT_NUM,
        EGS_EDGE_METHOD_NONE,
        EGS_EDGE_METHOD_COUNT
    }

    public enum VapiHeightExtractMode
    {
        HE_NONE,
        HE_ONE_POINT,
        HE_THREE_POINT,
        HE_REALTIME,
        HE_REF_ZERO_PLANE,
        HE_REF_DETECT_PLANE,
        HE_REF_EXTRACT_PLANE
    }
    public enum VapiHeightCameraTargetCaptureImageOption
    {
        /// <summary>
        /// The explicit 0 makes capturing both images the default value of this enum.
        /// </summary>
        OPT_CAPTURE_BOTH_HEIGHT_AND_GRAY_IMAGE = 0,
        OPT_CAPTURE_HEIGHT_IMAGE_ONLY,
        OPT_CAPTURE_GRAY_IMAGE_ONLY
    }
}
