/*
 * Gives fixed int codes to the values this interop layer exchanges: system variable ids, unit
 * types, variant value types, trigger, timer and user-group numbers, and wait conditions. Only
 * enums are declared, with no methods or state. Each member's number is its identity once
 * converted to int, so renumbering or inserting members changes the meaning of every stored or
 * passed value. Some enums end in a count or a maximum member, and several are sparse, so an int
 * inside the range is not always a named member.
 */
namespace Keyence.Ve.Interop
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Ids run without gaps from 0 to 118, and NUM_OF_SYSTEM_VARIABLES gives the count. An array of
    /// that length therefore holds one slot per id, indexed by the id cast to int. A
    /// zero-initialized field reads as SYSTEM_VARIABLE_PRCCOUNT.
    /// </summary>
    public enum VapiSystemVariableId
    {
	    SYSTEM_VARIABLE_PRCCOUNT			            = 0,
	    SYSTEM_VARIABLE_NGCOUNT				            = 1,
	    SYSTEM_VARIABLE_TRGTIME				            = 2,
	    SYSTEM_VARIABLE_PRCTIME				            = 3,
	    SYSTEM_VARIABLE_SETTINGDRV			            = 4,
	    SYSTEM_VARIABLE_SETTINGNO			            = 5,
	    /// <summary>
	    /// The eight timer ids sit in a row, so the timer with index k (0 to 7, as in
	    /// VapiUserTimerIdEnum) has id 6 + k. For example, USER_TIMER_ID_3 gives 9, which is
	    /// SYSTEM_VARIABLE_USERTIMER3.
	    /// </summary>
	    SYSTEM_VARIABLE_USERTIMER0			            = 6,
	    SYSTEM_VARIABLE_USERTIMER1			            = 7,
	    SYSTEM_VARIABLE_USERTIMER2			            = 8,
	    SYSTEM_VARIABLE_USERTIMER3			            = 9,
	    SYSTEM_VARIABLE_USERTIMER4			            = 10,
	    SYSTEM_VARIABLE_USERTIMER5			            = 11,
	    SYSTEM_VARIABLE_USERTIMER6			            = 12,
	    SYSTEM_VARIABLE_USERTIMER7			            = 13,
	    SYSTEM_VARIABLE_PRCYEAR				            = 14,
	    SYSTEM_VARIABLE_PRCMONTH			            = 15,
	    SYSTEM_VARIABLE_PRCDAY				            = 16,
	    SYSTEM_VARIABLE_PRCHOUR				            = 17,
	    SYSTEM_VARIABLE_PRCMINUTE			            = 18,
	    SYSTEM_VARIABLE_PRCSECOND			            = 19,
	    SYSTEM_VARIABLE_USERGROUP			            = 20,
	    SYSTEM_VARIABLE_KEYSTATUS			            = 21,
	    SYSTEM_VARIABLE_OPLOGSTATUS			            = 22,
	    /// <summary>
	    /// The history statuses follow the same pattern from 23, so history n has id 23 + n. For
	    /// example, HIST5 is 28.
	    /// </summary>
	    SYSTEM_VARIABLE_HIST0_STATUS		            = 23,
	    SYSTEM_VARIABLE_HIST1_STATUS		            = 24,
	    SYSTEM_VARIABLE_HIST2_STATUS		            = 25,
	    SYSTEM_VARIABLE_HIST3_STATUS		            = 26,
	    SYSTEM_VARIABLE_HIST4_STATUS		            = 27,
	    SYSTEM_VARIABLE_HIST5_STATUS		            = 28,
	    SYSTEM_VARIABLE_HIST6_STATUS		            = 29,
	    SYSTEM_VARIABLE_HIST7_STATUS		            = 30,
	    SYSTEM_VARIABLE_PLATFORM			            = 31,
	    /// <summary>
	    /// TRG1 to TRG4 are 32 to 35 and TRG1_READY to TRG4_READY are 43 to 46. With a
	    /// VapiTriggerIdDefs value t from 0 to 3, these are 32 + t and 43 + t. For example,
	    /// TRIGGER3_ID (2) gives 34 and 45.
	    /// </summary>
	    SYSTEM_VARIABLE_TRG1				            = 32,
	    SYSTEM_VARIABLE_TRG2				            = 33,
	    SYSTEM_VARIABLE_TRG3				            = 34,
	    SYSTEM_VARIABLE_TRG4				            = 35,
	    SYSTEM_VARIABLE_EXT					            = 36,
	    SYSTEM_VARIABLE_TEST				            = 37,
	    SYSTEM_VARIABLE_RESET				            = 38,
	    SYSTEM_VARIABLE_FLASH1				            = 39,
	    SYSTEM_VARIABLE_FLASH2				            = 40,
	    SYSTEM_VARIABLE_FLASH3				            = 41,
	    SYSTEM_VARIABLE_FLASH4				            = 42,
	    SYSTEM_VARIABLE_TRG1_READY			            = 43,
	    SYSTEM_VARIABLE_TRG2_READY			            = 44,
	    SYSTEM_VARIABLE_TRG3_READY			            = 45,
	    SYSTEM_VARIABLE_TRG4_READY			            = 46,
	    SYSTEM_VARIABLE_ERROR0				            = 47,
	    SYSTEM_VARIABLE_ERROR1				            = 48,
	    SYSTEM_VARIABLE_ERROR0_CODE			            = 49,
	    SYSTEM_VARIABLE_ERROR1_CODE			            = 50,
	    SYSTEM_VARIABLE_ERROR0_CLEAR		            = 51,
	    SYSTEM_VARIABLE_ERROR1_CLEAR		            = 52,
	    SYSTEM_VARIABLE_RUN					            = 53,
	    SYSTEM_VARIABLE_WAITREADY			            = 54,
	    SYSTEM_VARIABLE_BUSY				            = 55,
	    SYSTEM_VARIABLE_PST					            = 56,
	    /// <summary>
	    /// The three lettered blocks of eight are back to back: INDATA_ASYNC A to H is 57 to 64,
	    /// OUTDATA is 65 to 72 and OUTDATA_ASYNC is 73 to 80. Letter index i (A = 0) gives base +
	    /// i, so OUTDATA_C is 65 + 2 = 67.
	    /// </summary>
	    SYSTEM_VARIABLE_INDATA_ASYNC_A		            = 57,
	    SYSTEM_VARIABLE_INDATA_ASYNC_B		            = 58,
	    SYSTEM_VARIABLE_INDATA_ASYNC_C		            = 59,
	    SYSTEM_VARIABLE_INDATA_ASYNC_D		            = 60,
	    SYSTEM_VARIABLE_INDATA_ASYNC_E		            = 61,
	    SYSTEM_VARIABLE_INDATA_ASYNC_F		            = 62,
	    SYSTEM_VARIABLE_INDATA_ASYNC_G		            = 63,
	    SYSTEM_VARIABLE_INDATA_ASYNC_H		            = 64,
	    SYSTEM_VARIABLE_OUTDATA_A			            = 65,
	    SYSTEM_VARIABLE_OUTDATA_B			            = 66,
	    SYSTEM_VARIABLE_OUTDATA_C			            = 67,
	    SYSTEM_VARIABLE_OUTDATA_D			            = 68,
	    SYSTEM_VARIABLE_OUTDATA_E			            = 69,
	    SYSTEM_VARIABLE_OUTDATA_F			            = 70,
	    SYSTEM_VARIABLE_OUTDATA_G			            = 71,
	    SYSTEM_VARIABLE_OUTDATA_H			            = 72,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_A		            = 73,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_B		            = 74,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_C		            = 75,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_D		            = 76,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_E		            = 77,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_F		            = 78,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_G		            = 79,
	    SYSTEM_VARIABLE_OUTDATA_ASYNC_H		            = 80,
	    SYSTEM_VARIABLE_JGALL				            = 81,
	    SYSTEM_VARIABLE_JAHOLD				            = 82,
	    SYSTEM_VARIABLE_UNITERROR			            = 83,
	    SYSTEM_VARIABLE_STO					            = 84,
	    SYSTEM_VARIABLE_CMDCODE				            = 85,
	    SYSTEM_VARIABLE_CMDPARAM			            = 86,
	    SYSTEM_VARIABLE_CMDPARAMOFFSET		            = 87,
	    SYSTEM_VARIABLE_PLC					            = 88,
	    SYSTEM_VARIABLE_CST					            = 89,
	    SYSTEM_VARIABLE_CMDREADY			            = 90,
	    SYSTEM_VARIABLE_ACK					            = 91,
	    SYSTEM_VARIABLE_NACK				            = 92,
	    SYSTEM_VARIABLE_SD1EXIST			            = 93,
	    SYSTEM_VARIABLE_SD1FREESPACE		            = 94,
	    SYSTEM_VARIABLE_SD2EXIST			            = 95,
	    SYSTEM_VARIABLE_SD2FREESPACE		            = 96,
	    SYSTEM_VARIABLE_TOPDIALOGID			            = 97,
	    SYSTEM_VARIABLE_DISPPTNID			            = 98,
	    SYSTEM_VARIABLE_DISPUNITID			            = 99,
	    SYSTEM_VARIABLE_DISPIMGNO			            = 100,
	    SYSTEM_VARIABLE_DISPIMGTYPE			            = 101,
	    SYSTEM_VARIABLE_DISPPAGENO			            = 102,
	    SYSTEM_VARIABLE_INDATA_FIELDBUS		            = 103,
	    SYSTEM_VARIABLE_CONTROLLER_ID		            = 104,
	    SYSTEM_VARIABLE_UNIT_EDIT_STATUS	            = 105,
	    /// <summary>
	    /// The camera READY, STATUS and NUM groups start at 106, 110 and 114. Camera c (1 to 4) in
	    /// each group has id base + c - 1, so CAMERA3_STATUS is 110 + 2 = 112.
	    /// </summary>
	    SYSTEM_VARIABLE_CAMERA1_READY		            = 106,
	    SYSTEM_VARIABLE_CAMERA2_READY		            = 107,
	    SYSTEM_VARIABLE_CAMERA3_READY		            = 108,
	    SYSTEM_VARIABLE_CAMERA4_READY		            = 109,
	    SYSTEM_VARIABLE_CAMERA1_STATUS		            = 110,
	    SYSTEM_VARIABLE_CAMERA2_STATUS		            = 111,
	    SYSTEM_VARIABLE_CAMERA3_STATUS		            = 112,
	    SYSTEM_VARIABLE_CAMERA4_STATUS		            = 113,
	    SYSTEM_VARIABLE_CAMERA1_NUM			            = 114,
	    SYSTEM_VARIABLE_CAMERA2_NUM			            = 115,
	    SYSTEM_VARIABLE_CAMERA3_NUM			            = 116,
	    SYSTEM_VARIABLE_CAMERA4_NUM			            = 117,
	    SYSTEM_VARIABLE_RETEST_STATUS		            = 118,
	    /// <summary>
	    /// This is a count, not an id. The largest valid id is one less, 118.
	    /// </summary>
	    NUM_OF_SYSTEM_VARIABLES             = 119,
    }

    /// <summary>
    /// The codes rise with the duration, from 0 up to 5. They are selectors, not amounts of time,
    /// so a code must be turned into a duration through the names and never used as a number of
    /// seconds.
    /// </summary>
    public enum VapiTeachingCalibrationAnticipatedExecTimeEnum
    {
	    /// <summary>
	    /// A zero-initialized field holds TEACHING_CALIBRATION_EXECUTIOIN_TIME_30SEC and not this
	    /// invalid value. Code that relies on "unset" being -1 must assign it explicitly.
	    /// </summary>
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_INVALID	= -1,	// Invalid value
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_30SEC	    = 0,	// 30 seconds
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_1MIN		= 1,	// 1 minute
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_5MIN		= 2,	// 5 minute
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_10MIN	    = 3,	// 10 minute
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_30MIN	    = 4,	// 30 minute
	    TEACHING_CALIBRATION_EXECUTIOIN_TIME_60MIN	    = 5,	// 60 minute
    }


    /// <summary>
    /// The trigger ids are zero-based, so TRIGGER1_ID is 0 and trigger n has id n - 1.
    /// </summary>
    public enum VapiTriggerIdDefs
    {
	    TRIGGER1_ID	                = 0,
	    TRIGGER2_ID	                = 1,
	    TRIGGER3_ID	                = 2,
	    TRIGGER4_ID	                = 3,
	    /// <summary>
	    /// MAX_TRIGGER_ID is an inclusive maximum equal to TRIGGER4_ID, not a count. A loop over
	    /// triggers runs while id &lt;= MAX_TRIGGER_ID, which covers 4 ids. Because the two names
	    /// share the value 3, Enum.ToString on 3 may return either name.
	    /// </summary>
	    MAX_TRIGGER_ID              =3,//!< Maximum trigger number
    }

    /// <summary>
    /// The values are sparse: 2, 7 and 16 are among the unused numbers, and the largest is 105. An
    /// int cast to this enum can therefore be an unnamed value, and Enum.IsDefined is the way to
    /// tell. Loops over a range or array indexing by value do not fit this enum.
    /// </summary>
    public enum VapiUnitTypeEnum
    {
        /// <summary>
        /// A zero-initialized field reads as UNIT_TYPE_AREA, not this undefined value, because AREA
        /// is 0.
        /// </summary>
        UNIT_TYPE_UNDEFINED                                 = -1,
        UNIT_TYPE_AREA                                      =  0,
        UNIT_TYPE_SEARCH                                    =  1,
        UNIT_TYPE_EDGE_SEARCH                               =  3,
        UNIT_TYPE_EDGE_POS                                  =  4,
        UNIT_TYPE_EDGE_WIDTH                                =  5,
        UNIT_TYPE_EDGE_PITCH                                =  6,
        UNIT_TYPE_EDGE_ANGLE                                =  8,
        UNIT_TYPE_EDGE_PAIRS                                =  9,
        UNIT_TYPE_STAIN                                     = 10,
        UNIT_TYPE_BLOB                                      = 11,
        UNIT_TYPE_TREND_EDGE_POS                            = 12,
        UNIT_TYPE_TREND_EDGE_WIDTH                          = 13,
        UNIT_TYPE_GRAY_INSPECTION                           = 14,
        UNIT_TYPE_RGB_INSPECTION                            = 15,
        UNIT_TYPE_CHAR_RECOG                                = 17,
        UNIT_TYPE_GRAPHICDRAW                               = 18,
        UNIT_TYPE_CAPTURE                                   = 21,
        UNIT_TYPE_MATH                                      = 38,
        UNIT_TYPE_POS_ADJ                                   = 39,
        UNIT_TYPE_TREND_EDGE_STAIN                          = 40,
        UNIT_TYPE_2D_CODE_READER                            = 44,
        UNIT_TYPE_GRAY_BLOB                                 = 45,
        UNIT_TYPE_CONNECTOR                                 = 46,
        UNIT_TYPE_STATISTICAL_COMPARE_AUTO                  = 47,
        /// <summary>
        /// The caliper members fill 51 to 68 without gaps. A test such as value &gt;= 51 &amp;&amp;
        /// value &lt;= 68 matches exactly these eighteen.
        /// </summary>
        UNIT_TYPE_CALIPER_INTERSECT_LL                      = 51,
        UNIT_TYPE_CALIPER_INTERSECT_PER_LP                  = 52,
        UNIT_TYPE_CALIPER_DISTANCE_PP                       = 53,
        UNIT_TYPE_CALIPER_DISTANCE_LP                       = 54,
        UNIT_TYPE_CALIPER_DISTANCE_LL                       = 55,
        UNIT_TYPE_CALIPER_DISTANCE_CP                       = 56,
        UNIT_TYPE_CALIPER_DISTANCE_CL                       = 57,
        UNIT_TYPE_CALIPER_DISTANCE_CC                       = 58,
        UNIT_TYPE_CALIPER_DETECT_LINE                       = 59,
        UNIT_TYPE_CALIPER_DETECT_CIRCLE                     = 60,
        UNIT_TYPE_CALIPER_ANGLE_LL                          = 61,
        UNIT_TYPE_CALIPER_ANGLE_PP                          = 62,
        UNIT_TYPE_CALIPER_MIDPOINT_PP                       = 63,
        UNIT_TYPE_CALIPER_CENTERPOINT_QUAD                  = 64,
        UNIT_TYPE_CALIPER_MEDIAN_LINE_LL                    = 65,
        UNIT_TYPE_CALIPER_WIDTH_TREND                       = 66,
        UNIT_TYPE_CALIPER_DISTANCE_TREND                    = 67,
        UNIT_TYPE_CALIPER_WIDTH                             = 68,
        UNIT_TYPE_1D_CODE_READER                            = 69,
        /// <summary>
        /// This group runs from 77 to 83 but has no member at 81, so a range test on 77 to 83 would
        /// also accept the unnamed value 81.
        /// </summary>
        UNIT_TYPE_CONNECTOR_MULTI_INSPECTION_AREA           = 77,
        UNIT_TYPE_CONNECTOR_MULTI_INSPECTION_BLOB           = 78,
        UNIT_TYPE_CONNECTOR_MULTI_INSPECTION_STAIN          = 79,
        UNIT_TYPE_CONNECTOR_MULTI_INSPECTION_GRAY           = 80,
        UNIT_TYPE_CONNECTOR_MULTI_INSPECTION_TREND_EDGE_POS = 82,
        UNIT_TYPE_CONNECTOR_MULTI_INSPECTION_TREND_EDGE_WIDTH = 83,
        UNIT_TYPE_HEIGHT_MEASURE                            = 84,//!< Height measure
        UNIT_TYPE_IMAGE_REGION                              = 86,//!< Image region
        UNIT_TYPE_HEIGHT_TREND                              = 88,// !<Height trend
        UNIT_TYPE_ROBOT_POSITIONING                         = 89,
        UNIT_TYPE_ROBOT_CALC_POS                            = 90,
        UNIT_TYPE_GEOMETRIC_SEARCH                          = 91,// <!Geometric search
        UNIT_TYPE_PROF_MSR					                = 92, // <!Profile detection
        UNIT_TYPE_MULTI_HEIGHT_MEASURE                      = 93, //!<Multi height measure unit
        UNIT_TYPE_CALIPER_HEIGHT_TPTP                       = 94, //!<Height measurement of multiple points
        UNIT_TYPE_MULTI_IMG_POS_ADJ                         = 95, //!<Positioning correction using multiple images
        UNIT_TYPE_PROF_MSR_CONT                             = 96, // <!Continuous profile measurement
        UNIT_TYPE_ST3									    = 99, // <!Z depth estimation No.3
        UNIT_TYPE_COLOR_CLASSIFICATION                      = 103,
        UNIT_TYPE_XXX                                       = 105,
    }

    /// <summary>
    /// A zero-initialized field selects UPDATE_PATTERN_LOW_SPEED_MODE.
    /// </summary>
    public enum VapiUpdatePatternModeEmum 
    {
	    UPDATE_PATTERN_LOW_SPEED_MODE       = 0,            // Low-speed mode (strict)
        UPDATE_PATTERN_HIGH_SPEED_MODE      = 1,            // High-speed mode
        UPDATE_PATTERN_COMMAND_MODE         = 2,            // Command mode
    }
    /// <summary>
    /// The administrator group is 0 and the user groups are 1 to 4.
    /// </summary>
    public enum VapiUserGroupNum
    {
	    ADMIN_GROUP_NUM                 = 0,		// Administrator
	    USER_GROUP_NUM1	                = 1,		// User 1
	    USER_GROUP_NUM2	                = 2,		// User 2
	    USER_GROUP_NUM3	                = 3,		// User 3
	    USER_GROUP_NUM4	                = 4,		// User 4
	    /// <summary>
	    /// Unlike MAX_TRIGGER_ID, this is a count: valid group numbers are 0 to 4. An array sized
	    /// with it has one slot per group.
	    /// </summary>
	    MAX_NUM_USER_GROUP              = 5,		// Maximum number of groups
    }

    /// <summary>
    /// Index k here lines up with SYSTEM_VARIABLE_USERTIMERk at 6 + k.
    /// </summary>
    public enum VapiUserTimerIdEnum
    {
	    USER_TIMER_ID_0     = 0,
	    USER_TIMER_ID_1     = 1,
	    USER_TIMER_ID_2     = 2,
	    USER_TIMER_ID_3     = 3,
	    USER_TIMER_ID_4     = 4,
	    USER_TIMER_ID_5     = 5,
	    USER_TIMER_ID_6     = 6,
	    USER_TIMER_ID_7     = 7,
    }

    /// <summary>
    /// The members start at 1, so default(VapiValidTestType) is 0, which has no name.
    /// </summary>
    public enum VapiValidTestType
    {
        VALID_TEST_INVALID_UNITS                = 1,
        VALID_TEST_RESOURCE_OVERFLOW            = 2,
    }

    /// <summary>
    /// VARIABLE_ELEMENT_ALL is 0 and the single elements X to CR are 1 to 7.
    /// </summary>
    public enum VapiVariableElementId
    {
	    VARIABLE_ELEMENT_ALL	= 0,
	    VARIABLE_ELEMENT_X		= 1,
	    VARIABLE_ELEMENT_Y		= 2,
	    VARIABLE_ELEMENT_RHO	= 3,
	    VARIABLE_ELEMENT_THETA	= 4,
	    VARIABLE_ELEMENT_CX		= 5,
	    VARIABLE_ELEMENT_CY		= 6,
	    VARIABLE_ELEMENT_CR		= 7,
	    /// <summary>
	    /// This member takes no explicit value, so it is 8, one past CR. That makes it the count of
	    /// all ids including ALL, or one past the last single element.
	    /// </summary>
	    NUM_VARIABLE_ELEMENT_ID
    }

    /// <summary>
    /// The values are sparse, and a zero-initialized field reads as TYPE_DOUBLE rather than
    /// TYPE_UNDEFINED.
    /// </summary>
    public enum VapiVariantType
    {
	    TYPE_UNDEFINED	= -1,
	    TYPE_DOUBLE		= 0,
	    TYPE_INT		= 1,
	    TYPE_STRING		= 8,
	    TYPE_INTPTR		= 9,
	    TYPE_DPOINT		= 10,
	    TYPE_IPOINT		= 11,
	    TYPE_LINE		= 13,
	    TYPE_CIRCLE		= 15,
	    TYPE_XYT		= 16,
	    /// <summary>
	    /// Every array type listed is its scalar type plus 18. For example, DOUBLE 0 becomes
	    /// DOUBLEA 18, DPOINT 10 becomes DPOINTA 28 and XYT 16 becomes XYTA 34. STRING and INTPTR
	    /// have no array member here.
	    /// </summary>
	    TYPE_DOUBLEA	= 18,
	    TYPE_INTA		= 19,
	    TYPE_DPOINTA	= 28,
	    TYPE_IPOINTA	= 29,
	    TYPE_LINEA		= 31,
	    TYPE_CIRCLEA	= 33,
	    TYPE_XYTA		= 34,
    }

    /// <summary>
    /// A zero-initialized field means an edge wait.
    /// </summary>
    public enum VapiWaitPlugConditionEnum
    {
        WAIT_EDGE_TRIGGER                   = 0,
        WAIT_LEVEL_TRIGGER					= 1,
    }

    public enum VapiWaitPlugDirEnum
    {
	    /// <summary>
	    /// The first three values name a transition direction and the last two name a steady state.
	    /// The default is PLUG_UP_DIR.
	    /// </summary>
	    PLUG_UP_DIR                     = 0,
	    PLUG_DOWN_DIR					= 1,
	    PLUG_BOTH_DIR					= 2,
	    PLUG_ON							= 3,
	    PLUG_OFF                        = 4,
    }

    /// <summary>
    /// A zero-initialized field combines the conditions with AND.
    /// </summary>
    public enum VapiWaitTotalJudgeConditionEnum
    {
        WAIT_AND_CONDITION              = 0,                // AND terms
        WAIT_OR_CONDITION               = 1,                // OR conditions
    }

    public enum VapiWaitVaraibleConditionEnum
    {
	    /// <summary>
	    /// Zero is the default value of this enum, so a field left unset means no variable
	    /// condition.
	    /// </summary>
	    WAIT_VARIABLE_NONE              = 0,				// Invalid
	    WAIT_VARIABLE_WITHIN_LIMIT		= 1,				// within [m2,m3]
	    WAIT_VARIABLE_BEYOND_LIMIT		= 2,				// Out of [m2,m3]
	    WAIT_VARIABLE_EQUAL				= 3,				// = m2
	    WAIT_VARIABLE_NOT_EQUAL         = 4,				// != m2
	    WAIT_VARIABLE_MORE_THAN			= 5,				// > m2
	    WAIT_VARIABLE_LESS_THAN			= 6,				// < m2
	    WAIT_VARIABLE_EQUAL_OR_MORE		= 7,				// >= m2
	    WAIT_VARIABLE_EQUAL_OR_LESS		= 8,				// <= m2
	    /// <summary>
	    /// Codes 9 to 14 are variants of the two-bound tests at 1 and 2, and each trailing note
	    /// gives which bound is inclusive.
	    /// </summary>
	    WAIT_VARIABLE_WITHIN_NE_LIMIT	= 9,				// <=range range<=
	    WAIT_VARIABLE_WITHIN_LT_LIMIT	= 10,				// <=range range>
	    WAIT_VARIABLE_WITHIN_MT_LIMIT	= 11,				// <range range<=
	    WAIT_VARIABLE_BEYOND_MT_LIMIT	= 12,				// <=range range<=
	    WAIT_VARIABLE_BEYOND_LT_LIMIT	= 13,				// <=range range>
	    WAIT_VARIABLE_BEYOND_EQ_LIMIT	= 14,				// <range range<
    }
}
