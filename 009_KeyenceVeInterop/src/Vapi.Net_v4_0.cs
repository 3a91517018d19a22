/*
 * Status values, numeric limits and id lists, all fixed integers, laid out so they can be
 * marshalled to unmanaged code unchanged. VapiStatus wraps one int-backed Status value. Its
 * operators and Equals overloads compare only that number, so a raw Status and a wrapped one can
 * be tested against each other in either order. The constant classes and the two mnemonic enums
 * hold no state and are read as compile-time values, so the numbers, not the names, are what must
 * stay stable.
 */
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop {
    [StructLayout(LayoutKind.Sequential)]
    public partial struct VapiStatus {
        /// <summary>
        /// This is the only field, so with sequential layout the struct has the size and layout of
        /// a single int. Adding a field before or after it would change that layout.
        /// </summary>
        public Status val;

        /// <summary>
        /// Codes 0 to 37 run without gaps, then jump to 98 and 99, then 100 to 102. The lines after
        /// CANCELED only add second names for these numbers and no new values.
        /// </summary>
        public enum Status : int {
            SUCCESS = 0,
            FAIL = 1,
            INVALID_PARAM = 2,
            NULL_POINTER_ERROR = 3,
            ERR_WORK_MEMORY = 4,
            MEMORY_ALLOCATION_ERROR = 5,
            NOT_FOUND = 6,
            NO_SPACE = 7,
            TIMEOUT = 8,
            ALREADY_EXISTS = 9,
            RESOURCE_BUSY = 10,
            ENTRIES_OVER_FLOW = 11,
            OUT_OF_RANGE = 12,
            NOT_AVAIL = 13,
            INVALID_OPERATION = 14,
            IO_ERROR = 15,
            NOT_PERMIT = 16,
            OPERATION_NOT_FINISHED = 17,
            INVALID_FILE = 18,
            CALC_ERROR = 19,
            SKIP_ERROR = 20,
            UNDEFINED = 21,
            LOCKED = 22,
            CLIPPED = 23,
            VERSION_MISMATCH = 24,
            ERR_RESOURCE_MEMORY = 25,
            ERR_IMAGE_MEMORY = 26,
            INVALID_SHAPE = 27,
            NOT_AUTHORIZED = 28,
            SUBTRACT_HIGHRESTRICTION_ERROR = 29,
            INVALID_DEPENDENCY = 30,
            NO_SD_CARD = 31,
            WRITE_PROTECTED = 32,
            READONLY = 33,
            POS_ADJ_FAILED = 34,
            CONNECTOR_UNUSABLE = 35,
            SETTING_ERROR = 36,
            HIGH_FUNC_UNUSABLE = 37,
            UNKNOWN_ERROR = 98,
            NO_SUPPORT = 99,
            // The link to the controller is gone or was never made (no session for the system id).
            NOT_CONNECT = 100,
            // A log that was not started was asked to stop or to report.
            NOT_START = 101,
            // A request was cancelled before it ended.
            CANCELED = 102,
            // The names VisionRemocon uses for the same values. The disconnect statuses also
            // carry the names of the system-record states its main form reacts to.
            OK = SUCCESS, Success = SUCCESS, STATUS_SUCCESS = SUCCESS, VAPI_OK = SUCCESS, VAPI_SUCCESS = SUCCESS, VAPI_STATUS_SUCCESS = SUCCESS,
            /// <summary>
            /// Each alias shares its target's number, so VAPI_OK == SUCCESS is true, and a switch
            /// cannot list an alias and its target as separate cases. ToString on such a value may
            /// return any one of the names that share it.
            /// </summary>
            STATUS_FAIL_ERROR_STATUS = FAIL,
            VAPIERROR_BAD_PARAM = INVALID_PARAM, VAPI_EINVAL = INVALID_PARAM,
            RDT_ALLOCATION_FAILURE = MEMORY_ALLOCATION_ERROR,
            ETHER_NODETECT = NOT_FOUND, VAPI_ENOENT = NOT_FOUND, VAPI_STATUS_SERVICE_HOST_NOTFOUND = NOT_FOUND,
            VE_TIMEOUT = TIMEOUT, STATUS_FAIL_TIMEOUT = TIMEOUT,
            VAPIERROR_ALREADY_CONNECT = ALREADY_EXISTS, VAPI_EALREADY = ALREADY_EXISTS,
            BUSY = RESOURCE_BUSY, VAPIERROR_BUSY = RESOURCE_BUSY, STATUS_FAIL_HOST_OPE = RESOURCE_BUSY,
            VAPIERROR_OUT_OF_RANGE = OUT_OF_RANGE,
            VAPI_STATUS_SERVICE_NOT_READY = NOT_AVAIL,
            INVALID_REQUEST = INVALID_OPERATION, VAPIERROR_NOT_OPERATABLE = INVALID_OPERATION,
            COMMUNICATION_ERROR = IO_ERROR, SERIAL_DISCONNECT = IO_ERROR, COM_GETSYSINFO = IO_ERROR,
            VAPI_STATUS_INVALID_SOCKET = IO_ERROR, VAPI_STATUS_MULTICAST_ERROR = IO_ERROR, VAPI_STATUS_SOCKET_INIT_ERROR = IO_ERROR, VAPI_STATUS_SOCKET_OPEN_ERROR = IO_ERROR,
            RDT_NO_UPDATE_CONCENT = NOT_PERMIT, VAPI_TESTINGED = NOT_PERMIT,
            /// <summary>
            /// Three differently named codes all land on LOCKED (22), so a test for PORT_LOCKED
            /// also matches BUSY_SYSTEMCONTROL and EXIST_RECORD.
            /// </summary>
            PORT_LOCKED = LOCKED, BUSY_SYSTEMCONTROL = LOCKED, EXIST_RECORD = LOCKED,
            STATUS_FAIL_UNEXPECTED = UNKNOWN_ERROR,
            ETHER_DISCONNECT = NOT_CONNECT, NO_RECORD = NOT_CONNECT, STATUS_FAIL_CONNECT = NOT_CONNECT, VAPIERROR_NOT_CONNECT = NOT_CONNECT,
            VAPIERROR_NOT_START = NOT_START,
            COMING_GETSYSINFO = CANCELED
        }

        /// <summary>
        /// Converts by a plain numeric cast with no range check, so the number is kept as is. For
        /// example, 8 becomes TIMEOUT, and a number with no name here is still stored and simply
        /// matches no member.
        /// </summary>
        internal VapiStatus(JalderiaStatus ustatus) {
            this.val = (Status)ustatus;
        }

        public void evaluate(params int[] args) {
        }

        /// <summary>
        /// Each comparison looks only at the wrapped numbers, and there are overloads for both
        /// operand orders, so Status == VapiStatus and VapiStatus == Status both compile. The U1
        /// attribute sets the marshalled form of the bool to one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(Status val, VapiStatus c2) { return (val == c2.val); }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(VapiStatus c1, Status val) { return (c1.val == val); }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(VapiStatus c1, VapiStatus c2) { return (c1.val == c2.val); }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(Status val, VapiStatus c2) { return (val != c2.val); }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(VapiStatus c1, Status val) { return (c1.val != val); }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(VapiStatus c1, VapiStatus c2) { return (c1.val != c2.val); }

        /// <summary>
        /// This is the same test as ==, offered as methods: s.Equals(Status.NOT_FOUND) is true
        /// whenever s holds 6, including when s was built from ETHER_NODETECT or VAPI_ENOENT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(Status cval) { return (cval == this.val); }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(VapiStatus c) { return (c.val == this.val); }
    }

    /// <summary>
    /// Being const, these values are copied into each calling assembly when it is compiled, so
    /// changing one needs those callers rebuilt. The three reserved invalid markers are all
    /// 100000000, and the default marker 99999999 sits just one below them, so tests against them
    /// must be exact integer comparisons.
    /// </summary>
    public class VapiCommonTypes {
        public const double cDBLCMP_ARROWABLE_ERROR = 0.0001;
        public const int cRESERVED_VAL_FOR_DEFAULT = 99999999;
        public const int cRESERVED_VAL_FOR_SWITCH_INVALID = 100000000;
        public const int cCTRL_SWITCH_MAX_CASE = 65;
        public const int cRESERVED_VAL_FOR_WAIT_INVALID = 100000000;
        public const int cVARIABLE_WAIT_CONDITION_NUM = 8;
        public const int cTIMER_ID_FOR_TIMEOUT = 8;
        public const int cTIMER_ID_FOR_EXEC_UNIT = 9;
        public const int cRESERVED_VAL_FOR_PLUG_WAIT_NONE = 100000000;
        public const int cPLUG_WAIT_CONDITION_NUM = 20;
        public const int cMAX_COMPLEX_PEEK_NUM = 32;
    }

    /// <summary>
    /// Here -1 marks the "none" or non-interlaced choice, so 0 is a real selection (interlaced,
    /// gray) and not an unset default.
    /// </summary>
    public class VapiDspTypes {
        public const int cNON_INTERLACE = -1;
        public const int cINTERLACE = 0;

        public const int cFORMAT_NONE = -1;
        public const int cFORMAT_GRAY = 0;
        public const int cFORMAT_HSV = 1;
        public const int cFORMAT_BGR = 2;
        public const int cFORMAT_ARGB = 3;
        public const int cFORMAT_BIT = 4;
        /// <summary>
        /// cFORMAT_BIT_HALF and cFORMAT_BIT_2 share the number 5, so they cannot be separate switch
        /// cases. The later BIT_n constants run from 6 to 10, and those numbers are not bit counts.
        /// </summary>
        public const int cFORMAT_BIT_HALF = 5;
        public const int cFORMAT_BIT_2 = 5;
        public const int cFORMAT_BIT_4 = 6;
        public const int cFORMAT_BIT_8 = 7;
        public const int cFORMAT_BIT_16 = 8;
        public const int cFORMAT_BIT_32 = 9;
        public const int cFORMAT_BIT_64 = 10;

        public const int cNUM_EDGERECT = 4;
        public const int cNUM_EDGECIRCLE = 3;

        public const int cNUM_MASK_PEEK = 4;
        public const int cMAX_POLYGON_APEX = 16;
        public const int cMAX_QUADRANGLE_APEX = 4;
        public const int cMAX_STAIN_GROUP_CNT = 99;
        public const int cSHELL_EXTEND_SIZE = 2;
        public const int cSTK_DSC_CNT = 2;

        public const int cMIN_EXTENDED_CUSTOM_FILTER_SIZE = 3;
        public const int cMAX_EXTENDED_CUSTOM_FILTER_SIZE = 21;
        /// <summary>
        /// This is computed at compile time as 21 * 21 = 441, the element count of the largest
        /// square filter. The smallest, 3 by 3, would hold 9.
        /// </summary>
        public const int cMAX_EXTENDED_CUSTOM_MATRIX_SIZE = cMAX_EXTENDED_CUSTOM_FILTER_SIZE * cMAX_EXTENDED_CUSTOM_FILTER_SIZE;
    }

    public class VapiCommandMnemonic {
        /// <summary>
        /// cCAID_NONE is -1, then the members count up from 0 in order, CAID_AL = 0 through CAID_NW
        /// = 8. That leaves MAX_NUM_ARGUMENT_MNEMONIC_ID = 9 as the member count. Inserting a
        /// member anywhere other than just before the MAX entry renumbers every later one.
        /// </summary>
        public enum ArgumentMnemonicId : int {
            cCAID_NONE = -1,
            CAID_AL,
            CAID_FC,
            CAID_PV,
            CAID_NX,
            CAID_AB,
            CAID_RL,
            CAID_RS,
            CAID_IM,
            CAID_NW,
            MAX_NUM_ARGUMENT_MNEMONIC_ID
        }

        /// <summary>
        /// This enum follows the same scheme: CMID_T1 = 0 through CMID_ESW = 107, so
        /// MAX_NUM_COMMAND_MNEMONIC_ID is 108 and can size an array indexed by these ids. Names
        /// such as CMID_RS (5) and CAID_RS (6) belong to different enum types with different
        /// numbers and cannot be compared without a cast.
        /// </summary>
        public enum CommandMnemonicId : int {
            cCMID_NONE = -1,
            CMID_T1,
            CMID_T2,
            CMID_T3,
            CMID_T4,
            CMID_RR,
            CMID_RS,
            CMID_R0,
            CMID_S0,
            CMID_RM,
            CMID_TE,
            CMID_TQ,
            CMID_LK,
            CMID_OE,
            CMID_MW,
            CMID_MS,
            CMID_MR,
            CMID_WP,
            CMID_RP,
            CMID_IW,
            CMID_IS,
            CMID_IR,
            CMID_PW,
            CMID_PR,
            CMID_BS,
            CMID_CA,
            CMID_CD,
            CMID_SS,
            CMID_CW,
            CMID_UW,
            CMID_UR,
            CMID_VW,
            CMID_VR,
            CMID_GW,
            CMID_GR,
            CMID_FW,
            CMID_FR,
            CMID_ZM,
            CMID_SC,
            CMID_FT,
            CMID_DC,
            CMID_DO,
            CMID_DR,
            CMID_WI,
            CMID_RI,
            CMID_KY,
            CMID_EC,
            CMID_TM,
            CMID_CC,
            CMID_BC,
            CMID_CE,
            CMID_TW,
            CMID_TR,
            CMID_I0,
            CMID_TC,
            CMID_TS,
            CMID_HE,
            CMID_HC,
            CMID_HS,
            CMID_HR,
            CMID_PS,
            CMID_LE,
            CMID_LQ,
            CMID_WH,
            CMID_UC,
            CMID_UA,
            CMID_UD,
            CMID_WO,
            CMID_TA,
            CMID_CR,
            CMID_RE,
            CMID_DG,
            CMID_PC,
            CMID_PM,
            CMID_PD,
            CMID_MWX,
            CMID_MSX,
            CMID_MRX,
            CMID_IWX,
            CMID_ISX,
            CMID_IRX,
            CMID_RU,
            CMID_NU,
            CMID_NW,
            CMID_NR,
            CMID_OW,
            CMID_OR,
            CMID_RB,
            CMID_VI,
            CMID_WG,
            CMID_UT,
            CMID_UE,
            CMID_BU,
            CMID_FV,
            CMID_FI,
            CMID_ES,
            CMID_EI,
            CMID_TG,
            CMID_AT,
            CMID_OPW,
            CMID_OPR,
            CMID_DDF,
            CMID_DSW,
            CMID_DSR,
            CMID_PCR,
            CMID_PCW,
            CMID_PCS,
            CMID_ESR,
            CMID_ESW,
            MAX_NUM_COMMAND_MNEMONIC_ID
        }
    }
}
