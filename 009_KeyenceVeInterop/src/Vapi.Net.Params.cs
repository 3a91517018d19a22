/*
 * Wraps four native parameter structures in disposable managed classes: software activation info,
 * a custom menu entry, a display pattern property and a product specifier. Each class reads and
 * writes the native fields through a raw pointer. A class either allocates and constructs its own
 * native object in its public constructor, or wraps a pointer handed to its internal constructor.
 * The _bUnmageCreated flag records which case applies, and ClearAndFree deletes the native object
 * only when the wrapper owns it. After Dispose the pointer is null, so properties and getters need
 * a live wrapper. String setters convert text to ANSI, check its byte length against the fixed
 * native buffer, and copy it with Module1.strncpy_s.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// Owns or borrows one native AppSoftwareActivationInfo, and disposal deletes it only when this
    /// wrapper owns it.
    /// </summary>
    public class VapiSoftwareActivationInfo : IDisposable
    {
        public enum ActivationType
        {
            ACTIVATED_NOT_AVAIL,
            ACTIVATED_PRODUCT,
            ACTIVATED_TRIAL,
            ACTIVATED_DEMO,
        }

        public enum ApplicationId
        {
            IMAGE_DATABASE,
            IMAGE_DATABASE_V2,
        }

        /// <summary>
        /// Hands out the raw pointer without transferring ownership. After Dispose, an owned object
        /// has been deleted, so a pointer taken earlier is no longer valid.
        /// </summary>
        internal unsafe AppSoftwareActivationInfo* getPtr() => _uthis;

        private unsafe AppSoftwareActivationInfo* _uthis;
        /// <summary>
        /// True when this wrapper must delete the native object on release. The public constructor
        /// and setUnmanageCreated set it, and the wrapping constructor clears it.
        /// </summary>
        private bool _bUnmageCreated;

        public unsafe VapiSoftwareActivationInfo()
        {
            // The finally block deletes the raw block only when _ctor throws, because both normal
            // paths set flag to true before leaving the try. If Module1.@new returns null, no
            // constructor runs and _uthis stays null while still marked as owned.
            var ptr = (AppSoftwareActivationInfo*)Module1.@new(92);
            bool flag = false;
            {
                AppSoftwareActivationInfo* instance;
                try
                {
                    if (ptr != null)
                    {
                        instance = ptr->_ctor();
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                        instance = null;
                    }
                }
                finally
                {
                    if (!flag)
                        ptr->delete();
                }

                _uthis = instance;
                _bUnmageCreated = true;
            }
        }

        /// <summary>
        /// Borrowing constructor: Dispose only forgets this pointer unless setUnmanageCreated is
        /// called later.
        /// </summary>
        internal unsafe VapiSoftwareActivationInfo(AppSoftwareActivationInfo* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        /// <summary>
        /// Transfers ownership to this wrapper, so a later Dispose deletes the native object
        /// instead of just dropping the pointer.
        /// </summary>
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void callPerfectlySafelyAtTheEnd()
        {
            ClearAndFree();
        }

        /// <summary>
        /// Owned objects are deleted and borrowed ones are simply forgotten; in both cases _uthis
        /// ends up null.
        /// </summary>
        private unsafe void ClearAndFree()
        {
            if (this._bUnmageCreated)
            {
                this._uthis->delete();
                this._uthis = null;
            }
            else
                this._uthis = null;
        }

        public unsafe ActivationType type
        {
            // Reads the first four bytes of the native struct as the activation kind. Stored
            // values 0 to 3 map to ACTIVATED_NOT_AVAIL through ACTIVATED_DEMO, and any other value
            // comes back as an unnamed enum value.
            get => (ActivationType)(*(int*)_uthis);
            set => *(int*)_uthis = (int)value;
        }

        public unsafe string activationCode
        {
            get => Marshal.PtrToStringAnsi((IntPtr)(_uthis->activationCode));
            set
            {
                // StringToHGlobalAnsi converts through the system ANSI code page, so the length
                // measured below counts bytes, not characters.
                IntPtr stringPtr = Marshal.StringToHGlobalAnsi(value);

                sbyte* source = (sbyte*)stringPtr.ToPointer();
                sbyte* ptr2 = source;
                // Hand-rolled strlen that walks ptr2 up to the terminating zero; an empty string
                // gives length 0.
                if (*(sbyte*)source != '\0')
                    do
                    {
                        ++ptr2;
                    } while (*(sbyte*)ptr2 != 0);
                int length = (int)(ptr2 - source);
                // The native buffer holds 65 bytes including the terminator, so at most 64 bytes
                // fit. A 64-byte code passes, while a 65-byte code frees the temporary buffer and
                // throws IndexOutOfRangeException, leaving the stored code unchanged.
                if (65 <= length)
                {
                    Marshal.FreeHGlobal(stringPtr);
                    throw new IndexOutOfRangeException();
                }
                Module1.strncpy_s(_uthis->activationCode, 65U, (sbyte*)source, uint.MaxValue);

                // The temporary ANSI copy is freed on the success path as well, so only the native
                // field keeps the text.
                Marshal.FreeHGlobal((IntPtr)source);
            }
        }

        /// <summary>
        /// The date parts and validDays are plain ints passed straight through with no range check.
        /// </summary>
        public unsafe int activatedYear
        {
            get => _uthis->activatedYear;
            set => _uthis->activatedYear = (int)value;
        }

        public unsafe int activatedMonth
        {
            get => _uthis->activatedMonth;
            set => _uthis->activatedMonth = (int)value;
        }

        public unsafe int activatedDay
        {
            get => _uthis->activatedDay;
            set => _uthis->activatedDay = (int)value;
        }

        public unsafe int validDays
        {
            get => _uthis->validDays;
            set => _uthis->validDays = (int)value;
        }

        public unsafe uint serialNo
        {
            // The field is stored natively as an int and reinterpreted in both directions. A
            // native -1 reads as 4294967295, and setting 3000000000 stores -1294967296.
            get => (uint)_uthis->serialNo;
            set => _uthis->serialNo = (int)value;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ClearAndFree();
            }
            else
            {
                ClearAndFree();
            }
        }

        /// <summary>
        /// Releases the native object now and suppresses finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Wraps a native custom menu entry. Apart from construction and release, it exposes only
    /// read-only queries that forward to native methods.
    /// </summary>
    public class VapiCustomMenuEntryParamBody : IDisposable
    {
        public enum RegistType
        {
            REGTYPE_NONE,
            REGTYPE_TOOL_ALL,
            REGTYPE_MNEMONIC,
            REGTYPE_FRAME,
        }

        /// <summary>
        /// Values are explicit, so declaration order does not set them. For example,
        /// 1D_VERIFICATION_SETTING is 33 although it is listed after 19, and 38 and 39 have no
        /// name.
        /// </summary>
        public enum CustomMenuFrameId
        {
            VAPI_CUSTOM_MENU_FRAME_ID_INVALID = -1,
            VAPI_CUSTOM_MENU_FRAME_ID_TOOL_ALL = 0,
            VAPI_CUSTOM_MENU_FRAME_ID_REGION = 1,
            VAPI_CUSTOM_MENU_FRAME_ID_COLOR_EXTRACT = 2,
            VAPI_CUSTOM_MENU_FRAME_ID_FILTER = 3,
            VAPI_CUSTOM_MENU_FRAME_ID_SEARCH_AREA = 4,
            VAPI_CUSTOM_MENU_FRAME_ID_PATTERN_AREA = 5,
            VAPI_CUSTOM_MENU_FRAME_ID_OCR_CUTOUT_LINE = 6,
            VAPI_CUSTOM_MENU_FRAME_ID_OCR_CUTOUT_CHAR = 7,
            VAPI_CUSTOM_MENU_FRAME_ID_OCR_CUTOUT_CHAR_FIXED = 8,
            VAPI_CUSTOM_MENU_FRAME_ID_OCR_DIC = 9,
            VAPI_CUSTOM_MENU_FRAME_ID_OCR_JUDGE_SETTING = 10,
            VAPI_CUSTOM_MENU_FRAME_ID_CALIPER_COLOR_EXTRACT = 11,
            VAPI_CUSTOM_MENU_FRAME_ID_CALIPER_FILTER = 12,
            VAPI_CUSTOM_MENU_FRAME_ID_FEATURE_EXTRACT_SETTING = 13,
            VAPI_CUSTOM_MENU_FRAME_ID_2D_DETECT_SETTING = 14,
            VAPI_CUSTOM_MENU_FRAME_ID_2D_READ_DATA_SETTING = 15,
            VAPI_CUSTOM_MENU_FRAME_ID_2D_JUDGE_SETTING = 16,
            VAPI_CUSTOM_MENU_FRAME_ID_1D_DETECT_SETTING = 17,
            VAPI_CUSTOM_MENU_FRAME_ID_1D_READ_DATA_SETTING = 18,
            VAPI_CUSTOM_MENU_FRAME_ID_1D_JUDGE_SETTING = 19,
            VAPI_CUSTOM_MENU_FRAME_ID_1D_VERIFICATION_SETTING = 33,
            VAPI_CUSTOM_MENU_FRAME_ID_CONNECTOR_IMAGE_INTEGRATE = 20,
            VAPI_CUSTOM_MENU_FRAME_ID_CONNECTOR_LEAD = 21,
            VAPI_CUSTOM_MENU_FRAME_ID_CONNECTOR_BORDER = 22,
            VAPI_CUSTOM_MENU_FRAME_ID_CONNECTOR_DATUM_LINE = 23,
            VAPI_CUSTOM_MENU_FRAME_ID_CONNECTOR_INSPECTION = 24,
            VAPI_CUSTOM_MENU_FRAME_ID_2D_VERIFICATION_SETTING = 25,
            VAPI_CUSTOM_MENU_FRAME_ID_HEIGHT_EXTRACT = 26,
            VAPI_CUSTOM_MENU_FRAME_ID_CALIPER_HEIGHT_EXTRACT = 27,
            VAPI_CUSTOM_MENU_FRAME_ID_HEIGHT_REF_PLANE = 28,
            VAPI_CUSTOM_MENU_FRAME_ID_FILTER_ERODE = 29,
            VAPI_CUSTOM_MENU_FRAME_ID_FILTER_DILATE = 30,
            VAPI_CUSTOM_MENU_FRAME_ID_HEIGHT_FILTER = 31,
            VAPI_CUSTOM_MENU_FRAME_ID_GRAY_BLOB_THRESHOLD = 32,
            VAPI_CUSTOM_MENU_FRAME_ID_PATTERN_TRAX_FEATURE_EXTRACT_SETTING = 34,
            VAPI_CUSTOM_MENU_FRAME_ID_PROF_MSR_PROFILE_LINE_SETTING = 35,
            VAPI_CUSTOM_MENU_FRAME_ID_ST3_FEATURE_EXTRACT_SETTING = 36,
            VAPI_CUSTOM_MENU_FRAME_ID_COLOR_CLASS_GROUP_EDIT = 37,
            VAPI_CUSTOM_MENU_FRAME_ID_COLOR_CLASS_REGISTER_GROUP = 40,
            VAPI_CUSTOM_MENU_FRAME_ID_COLOR_TRAX_REGISTER_COLOR = 41,
            VAPI_CUSTOM_MENU_FRAME_ID_COLOR_TRAX_FOREGROUND_COLOR_EXTRACT = 42,
            VAPI_CUSTOM_MENU_FRAME_ID_COLOR_TRAX_BACKGROUND_COLOR_EXTRACT = 43,
        }

        internal unsafe AppCustomMenuEntryParamBody* getPtr() => _uthis;

        private unsafe AppCustomMenuEntryParamBody* _uthis;
        private bool _bUnmageCreated;

        public unsafe VapiCustomMenuEntryParamBody()
        {
            // Uses the same allocate-then-construct pattern as the other wrappers: the block is
            // deleted only if _ctor throws.
            var ptr = (AppCustomMenuEntryParamBody*)Module1.@new(172);
            bool flag = false;
            {
                AppCustomMenuEntryParamBody* instance;
                try
                {
                    if (ptr != null)
                    {
                        instance = ptr->_ctor();
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                        instance = null;
                    }
                }
                finally
                {
                    if (!flag)
                        ptr->delete();
                }

                _uthis = instance;
                _bUnmageCreated = true;
            }
        }

        internal unsafe VapiCustomMenuEntryParamBody(AppCustomMenuEntryParamBody* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void callPerfectlySafelyAtTheEnd()
        {
            ClearAndFree();
        }

        /// <summary>
        /// On the owned path this version checks for null and runs the native destructor before
        /// delete. A second Dispose, or a failed allocation, therefore only clears the pointer.
        /// </summary>
        private unsafe void ClearAndFree()
        {
            if (this._bUnmageCreated)
            {
                if (_uthis != null)
                {
                    _uthis->_dtor();
                    _uthis->delete();
                }
                this._uthis = null;
            }
            else
                this._uthis = null;
        }

        /// <summary>
        /// The native result is an integer flag, and any nonzero value maps to true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool canEditOnRunningMode()
            => _uthis->canEditOnRunningMode() != 0;

        public unsafe string getMultiLangName()
        {
            // Converts the native string to managed text through the shared string convert
            // controller, whereas getMnemonicString uses ANSI marshalling.
            var cStr = _uthis->getMultiLangNameP(-1);
            stringConvertController* controller = Module1.getStringConvertController();
            IntPtr ptr = (IntPtr)(void*)cStr;
            return Module1.toManagedString(controller, ptr);
        }

        public unsafe int getToolId()
            => _uthis->getToolId();

        public unsafe int getFixedFrameId()
            => _uthis->getFixedFrameId();

        public unsafe string getMultiLangHelpStr()
        {
            var cStr = _uthis->getMultiLangHelpStrP(-1);
            stringConvertController* controller = Module1.getStringConvertController();
            IntPtr ptr = (IntPtr)(void*)cStr;
            return Module1.toManagedString(controller, ptr);
        }

        /// <summary>
        /// Reads the mnemonic as an ANSI C string.
        /// </summary>
        public unsafe string getMnemonicString()
            => Marshal.PtrToStringAnsi((IntPtr)(void*)_uthis->getMnemonicStr());

        public unsafe int getDispToolId()
            => _uthis->getDispToolId();

        /// <summary>
        /// Casts the native integer straight to RegistType, so values outside 0 to 3 come back as
        /// unnamed enum values.
        /// </summary>
        public unsafe RegistType getRegistType() => (RegistType)_uthis->getRegistType();

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ClearAndFree();
            }
            else
            {
                ClearAndFree();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Wraps a native display-pattern record: scalar fields are exposed as properties, and nested
    /// structures as wrapper objects built from field addresses.
    /// </summary>
    public class VapiDispPatternProperty : IDisposable
    {
        public const int DISP_PATTERN_NAME_LENGTH = 64;
        public const int MAX_NUM_IMAGE_FRAME_PROPERTY = 16;
        public const int MAX_NUM_DATA_ELEMENT_PROPERTY = 4100;
        public const int MAX_NUM_DATA_ELEMENT_IN_PAGE = 500;

        public enum LinkType
        {
            FIXED_IMAGE_FRAME,
            FOCUSED_IMAGE_FRAME,
            UNLINKED,
        }

        internal unsafe AppDispPatternProperty* getPtr() => _uthis;

        private unsafe AppDispPatternProperty* _uthis;
        private bool _bUnmageCreated;

        public unsafe VapiDispPatternProperty()
        {
            // Follows the same allocation and failure handling as the other constructors, except
            // that the native constructor receives 0.
            var ptr = (AppDispPatternProperty*)Module1.@new(5300);
            bool flag = false;
            {
                AppDispPatternProperty* instance;
                try
                {
                    if (ptr != null)
                    {
                        instance = ptr->_ctor(0);
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                        instance = null;
                    }
                }
                finally
                {
                    if (!flag)
                        ptr->delete();
                }

                _uthis = instance;
                _bUnmageCreated = true;
            }
        }

        internal unsafe VapiDispPatternProperty(AppDispPatternProperty* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void callPerfectlySafelyAtTheEnd()
        {
            ClearAndFree();
        }

        private unsafe void ClearAndFree()
        {
            if (this._bUnmageCreated)
            {
                this._uthis->delete();
                this._uthis = null;
            }
            else
                this._uthis = null;
        }

        public unsafe int dispPatternNo
        {
            get => (int)_uthis->dispPatternNo;
            set => _uthis->dispPatternNo = (int)value;
        }

        /// <summary>
        /// Each read builds a new Vapi_BOOL_Array from the field's address and an element count of
        /// 5; the property has no setter.
        /// </summary>
        public unsafe Vapi_BOOL_Array userPermissionFlag
            => new Vapi_BOOL_Array((int*)_uthis->userPermissionFlag, 5);

        /// <summary>
        /// The native field is a short, so the setter truncates: 70000 is stored and read back as
        /// 4464. The same applies to currentFocusedImageFrameNo and refImmediateVariableEnabled.
        /// </summary>
        public unsafe int initFocusedImageFrameNo
        {
            get => (int)_uthis->initFocusedImageFrameNo;
            set => _uthis->initFocusedImageFrameNo = (short)value;
        }

        public unsafe int currentFocusedImageFrameNo
        {
            get => (int)_uthis->currentFocusedImageFrameNo;
            set => _uthis->currentFocusedImageFrameNo = (short)value;
        }

        public unsafe int refImmediateVariableEnabled
        {
            get => (int)_uthis->refImmediateVariableEnabled;
            set => _uthis->refImmediateVariableEnabled = (short)value;
        }

        public unsafe LinkType linkedImageFrameType
        {
            // Casts the native int to LinkType: 0 is a fixed frame, 1 the focused frame and 2
            // unlinked; other values stay unnamed.
            get => (LinkType)_uthis->linkedImageFrameType;
            set => _uthis->linkedImageFrameType = (int)value;
        }

        public unsafe int linkedImageFrameNo
        {
            get => (int)_uthis->linkedImageFrameNo;
            set => _uthis->linkedImageFrameNo = (int)value;
        }

        /// <summary>
        /// Each read builds a new VapiColor from the field's address; there is no setter, and
        /// backgroundColorNg works the same way.
        /// </summary>
        public unsafe VapiColor backgroundColorNormal
        {
            get => new VapiColor(&_uthis->backgroundColorNormal);
        }

        public unsafe VapiColor backgroundColorNg
        {
            get => new VapiColor(&_uthis->backgroundColorNg);
        }

        public unsafe string judgeValueText
        {
            get => Marshal.PtrToStringAnsi((IntPtr)(_uthis->judgeValueText));
            set
            {
                IntPtr stringPtr = Marshal.StringToHGlobalAnsi(value);

                sbyte* source = (sbyte*)stringPtr.ToPointer();
                sbyte* ptr2 = source;
                if (*(sbyte*)source != '\0')
                    do
                    {
                        ++ptr2;
                    } while (*(sbyte*)ptr2 != 0);
                int length = (int)(ptr2 - source);
                // Applies the same ANSI byte check against an 86-byte buffer, so up to 85 bytes
                // plus the terminator fit. An 85-byte text is copied, while an 86-byte text throws
                // before any copy.
                if (86 <= length)
                {
                    Marshal.FreeHGlobal(stringPtr);
                    throw new IndexOutOfRangeException();
                }
                Module1.strncpy_s(_uthis->judgeValueText, 86U, (sbyte*)source, uint.MaxValue);

                Marshal.FreeHGlobal((IntPtr)source);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ClearAndFree();
            }
            else
            {
                ClearAndFree();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Identifies a product record by store id plus either a history offset or a group offset and
    /// an in-group offset, with three constructors for these forms.
    /// </summary>
    public class VapiProductSpecifier : IDisposable
    {
        /// <summary>
        /// Negative members are special selectors and 0 to 7 are plain store numbers. Constructors
        /// and setStoreId take an int, so any value can be passed.
        /// </summary>
        public enum StoreIdDef
        {
            STOREID_INVALID = -1,
            STOREID_IMMEDIATE = -2,
            STOREID_RECENT = -3,
            STOREID_0 = 0,
            STOREID_1 = 1,
            STOREID_2 = 2,
            STOREID_3 = 3,
            STOREID_4 = 4,
            STOREID_5 = 5,
            STOREID_6 = 6,
            STOREID_7 = 7,
        }

        internal unsafe AppProductSpecifier* getPtr() => _uthis;

        private unsafe AppProductSpecifier* _uthis;
        private bool _bUnmageCreated;

        /// <summary>
        /// Group form: passes all three values to the native constructor with no range check on the
        /// managed side.
        /// </summary>
        public unsafe VapiProductSpecifier(int storeId, int groupOffset, int inGroupOffset)
        {
            var ptr = (AppProductSpecifier*)Module1.@new(12);
            bool flag = false;
            {
                AppProductSpecifier* instance;
                try
                {
                    if (ptr != null)
                    {
                        instance = ptr->_ctor(storeId, groupOffset, inGroupOffset);
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                        instance = null;
                    }
                }
                finally
                {
                    if (!flag)
                        ptr->delete();
                }

                _uthis = instance;
                _bUnmageCreated = true;
            }
        }

        /// <summary>
        /// History form: the native constructor receives only the store id and the history offset.
        /// </summary>
        public unsafe VapiProductSpecifier(int storeId, int histOffset)
        {
            var ptr = (AppProductSpecifier*)Module1.@new(12);
            bool flag = false;
            {
                AppProductSpecifier* instance;
                try
                {
                    if (ptr != null)
                    {
                        instance = ptr->_ctor(storeId, histOffset);
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                        instance = null;
                    }
                }
                finally
                {
                    if (!flag)
                        ptr->delete();
                }

                _uthis = instance;
                _bUnmageCreated = true;
            }
        }

        /// <summary>
        /// Default form: passes store id -3, the value of StoreIdDef.STOREID_RECENT, with history
        /// offset 0.
        /// </summary>
        public unsafe VapiProductSpecifier()
        {
            var ptr = (AppProductSpecifier*)Module1.@new(12);
            bool flag = false;
            {
                AppProductSpecifier* instance;
                try
                {
                    if (ptr != null)
                    {
                        instance = ptr->_ctor(-3, 0);
                        flag = true;
                    }
                    else
                    {
                        flag = true;
                        instance = null;
                    }
                }
                finally
                {
                    if (!flag)
                        ptr->delete();
                }

                _uthis = instance;
                _bUnmageCreated = true;
            }
        }

        internal unsafe VapiProductSpecifier(AppProductSpecifier* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void callPerfectlySafelyAtTheEnd()
        {
            ClearAndFree();
        }

        private unsafe void ClearAndFree()
        {
            if (this._bUnmageCreated)
            {
                this._uthis->delete();
                this._uthis = null;
            }
            else
                this._uthis = null;
        }

        /// <summary>
        /// Casts the native return code straight to VapiStatus.Status and wraps it. Nothing is
        /// thrown on failure, so callers must check the returned status; the other setters work the
        /// same way.
        /// </summary>
        public unsafe VapiStatus setStoreId(int storeId)
        {
            VapiStatus vapiStatus;
            vapiStatus.val = (VapiStatus.Status)_uthis->setStoreId(storeId);
            return vapiStatus;
        }

        public unsafe int getStoreId()
            => _uthis->getStoreId();

        public unsafe VapiStatus setHistOffset(int histOffset)
        {
            VapiStatus vapiStatus;
            vapiStatus.val = (VapiStatus.Status)_uthis->setHistOffset(histOffset);
            return vapiStatus;
        }

        public unsafe int getHistOffset()
            => _uthis->getHistOffset();

        public unsafe VapiStatus setGroupOffset(int groupOffset)
        {
            VapiStatus vapiStatus;
            vapiStatus.val = (VapiStatus.Status)_uthis->setGroupOffset(groupOffset);
            return vapiStatus;
        }

        public unsafe int getGroupOffset()
            => _uthis->getGroupOffset();

        public unsafe VapiStatus setInGroupOffset(int inGroupOffset)
        {
            VapiStatus vapiStatus;
            vapiStatus.val = (VapiStatus.Status)_uthis->setInGroupOffset(inGroupOffset);
            return vapiStatus;
        }

        public unsafe int getInGroupOffset()
            => _uthis->getInGroupOffset();

        /// <summary>
        /// Compares native pointers, not field values. Two specifiers built separately with the
        /// same store and offsets compare false, while two wrappers over one native object compare
        /// true. Because it is an instance method, it is called by name.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool op_Equality(VapiProductSpecifier val)
            => this._uthis == val._uthis;

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ClearAndFree();
            }
            else
            {
                ClearAndFree();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
