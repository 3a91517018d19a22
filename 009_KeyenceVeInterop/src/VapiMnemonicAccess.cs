/*
 * Wraps native mnemonic-access entry points for managed callers. Each static method copies its
 * string arguments into unmanaged memory as ANSI text with Marshal.StringToHGlobalAnsi and passes
 * them, along with native pointers taken from wrapper objects such as VapiVariant,
 * VapiReferencedMnemonicAcquireContext and VapiCheckMnemonicParam, to the matching Module1 call.
 * It then frees the copies and returns the native result cast to a managed type. Methods that
 * return text build a temporary native mnemonic string, let the native call fill it, copy its
 * characters into a managed string and delete it. An instance holds only a native pointer and a
 * flag that decides whether release deletes it.
 */
using System;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// Instances carry only a native pointer and its ownership flag; every query and update method
    /// is static and needs no instance.
    /// </summary>
    public class VapiMnemonicAccess : IDisposable
    {
        /// <summary>
        /// Values are fixed explicitly and are not in ascending order (the last member is 9,
        /// smaller than most before it), so iterating the enum in declaration order does not give
        /// sorted values.
        /// </summary>
        public enum DataType
        {
            PARAM_COMMON = 7,		//!< ユニット内パラメータ
            PARAM_DETAIL = 8,		//!< 検査ディテール
            PARAM_PREPROCESS_FILTER = 14,	//!< 前処理
            PARAM_CAMERA = 16,		/*!< カメラパラメータ */
            PARAM_RAYTRAX = 59,		//!< RayTrax
            PARAM_RAYTRAX_REGION = 60,		//!<RayTraxのマスク画像
            PARAM_RAYTRAX_PATTERN = 61,		//!<RayTraxのグレーパターン
            PARAM_COLORTRAX = 94,			//!<ColorTrax
            PARAM_COLORTRAX_REGION = 95,	//!<ColorTraxのマスク画像
            PARAM_COLORTRAX_PATTERN = 96,	//!<ColorTraxのカラーパターン
            PARAM_DETECT_MARK = 71,		//!<マーク検出パラメータ
            PARAM_REGION = 9,		//!<計測対象領域
        }
        /// <summary>
        /// Members take the implicit values 0 to 6 in declaration order; getResourceId switches on
        /// these integers, so inserting or reordering members changes which resource id each phrase
        /// maps to.
        /// </summary>
        public enum PhraseId
        {
            RAYTRAX_NORMAL_IMAGE,
            RAYTRAX_SHAPE1_IMAGE,
            RAYTRAX_SHAPE2_IMAGE,
            RAYTRAX_SHAPE3_IMAGE,
            RAYTRAX_TEXTURE_IMAGE,
            RAYTRAX_GRADIENT_X_IMAGE,
            RAYTRAX_GRADIENT_Y_IMAGE,
        }
        #region プライベート変数
        //! 内部ポインタへのハンドル
        unsafe AppMnemonicAccess* _uthis;
        /// <summary>
        /// True when this instance owns the native object and must delete it on release. The
        /// internal constructor starts it false for a borrowed pointer, and setUnmanageCreated
        /// turns ownership on.
        /// </summary>
        bool _bUnmageCreated;
        #endregion
        #region 内部メソッド
        //! 内部ポインタの取得です。\n
        unsafe internal AppMnemonicAccess* getPtr()
        {
            return _uthis;
        }
        #endregion
        //! コンストラクタ
        unsafe internal VapiMnemonicAccess(AppMnemonicAccess* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }
        /// <summary>
        /// Call this only when this instance should take over deleting the native object; the next
        /// release then deletes it.
        /// </summary>
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        /// <summary>
        /// Deletes the native object only when it is owned; both branches clear the pointer, so
        /// getPtr returns null after disposal.
        /// </summary>
        unsafe private void releaseUnmanaged()
        {
            if (this._bUnmageCreated)
            {
                Module1.delete(this._uthis);
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }
        /// <summary>
        /// The disposing flag is not consulted; the native pointer is released the same way
        /// whatever value is passed.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #region static

        /// <summary>
        /// The result variant is created and assigned to val before the native call, so the caller
        /// receives an object even when the returned status reports failure. The ANSI copy of str
        /// lives only until the call returns.
        /// </summary>
        unsafe public static VapiStatus getValue(out VapiVariant val, string str)
        {
            VapiStatus apiResult;
            VapiVariant tmpValue = val = new VapiVariant();
            // The native call writes through this pointer, filling the object the caller receives
            // as val.
            JalderiaVariant* pVariable = tmpValue.getPtr();

            JalderiaStatus ret;			/* 格納時の成否		*/
            sbyte* pmid;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            pmid = (sbyte*)ptrmid.ToPointer();

            ret = Module1.VapiMnemonicAccess_getValue(pVariable, pmid);

            Marshal.FreeHGlobal(ptrmid);

            // The native status is cast by its number, so VapiStatus.Status must keep the same
            // numbering as JalderiaStatus.
            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Follows the same flow as getValue but uses the native initial-value query; val is
        /// likewise created before the call and returned whatever the status is.
        /// </summary>
        unsafe public static VapiStatus getInitialValue(out VapiVariant val, string str)
        {
            VapiStatus apiResult;
            VapiVariant tmpValue = val = new VapiVariant();
            JalderiaVariant* pVariable = tmpValue.getPtr();

            JalderiaStatus ret;          /* インスタンス生成時の成否 */
            sbyte* pmid;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            pmid = (sbyte*)ptrmid.ToPointer();
            ret = Module1.VapiMnemonicAccess_getInitialValue(pVariable, pmid);
            Marshal.FreeHGlobal(ptrmid);

            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Passes the caller's variant by its native pointer, so the native side reads the value
        /// directly from the caller's object. A disposed val gives a null pointer from getPtr.
        /// </summary>
        unsafe public static VapiStatus setValue(string str, VapiVariant val)
        {
            VapiStatus apiResult;
            JalderiaStatus ret;          /* 格納時の成否 */
            sbyte* pmid;
            JalderiaVariant* pVariable;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            void* tmpName = ptrmid.ToPointer();
            pmid = (sbyte*)tmpName;
            pVariable = val.getPtr();
            ret = Module1.VapiMnemonicAccess_setValue(pmid, pVariable);
            Marshal.FreeHGlobal(ptrmid);

            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Uses the same marshalling as setValue; only the native entry point differs.
        /// </summary>
        unsafe public static VapiStatus forcedSetValue(string str, VapiVariant val)
        {
            VapiStatus apiResult;
            JalderiaStatus ret;          /* 格納時の成否 */
            sbyte* pmid;
            JalderiaVariant* pVariable;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            void* tmpName = ptrmid.ToPointer();
            pmid = (sbyte*)tmpName;
            pVariable = val.getPtr();
            ret = Module1.VapiMnemonicAccess_forcedSetValue(pmid, pVariable);
            Marshal.FreeHGlobal(ptrmid);

            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Keeps only the converted pointer and frees it by casting it back to IntPtr, which gives
        /// the same address that StringToHGlobalAnsi returned.
        /// </summary>
        unsafe public static VapiStatus setDefaultValue(string str)
        {
            VapiStatus apiResult;
            sbyte* pmid = (sbyte*)Marshal.StringToHGlobalAnsi(str).ToPointer();
            apiResult.val = (VapiStatus.Status)Module1.VapiMnemonicAccess_setDefaultValue(pmid);

            Marshal.FreeHGlobal((IntPtr)pmid);
            return apiResult;
        }
        /// <summary>
        /// Uses the same marshalling as setValue, routed to the native initial-value setter.
        /// </summary>
        unsafe public static VapiStatus setInitialValue(string str, VapiVariant val)
        {
            VapiStatus apiResult;

            JalderiaStatus ret;			/* 格納時の成否		*/
            sbyte* pmid;
            JalderiaVariant* pVariable;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            void* tmpName = ptrmid.ToPointer();

            pmid = (sbyte*)tmpName;
            pVariable = val.getPtr();

            ret = Module1.VapiMnemonicAccess_setInitialValue(pmid, pVariable);

            Marshal.FreeHGlobal(ptrmid);

            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Builds a temporary native mnemonic string in an 86-byte block from an ANSI copy of
        /// mnemonicString and passes it to the native call with the ANSI copy of str. It then
        /// deletes the temporary object before freeing the ANSI buffer that object was built from.
        /// </summary>
        unsafe public static VapiStatus setReference(string str, string mnemonicString)
        {
            VapiStatus apiResult;

            JalderiaStatus ret;			/* 格納時の成否		*/
            sbyte* pmid;
            AppMnemonicString* pMnemonicString;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            void* tmpName = ptrmid.ToPointer();

            pmid = (sbyte*)tmpName;

            IntPtr ptrmnemonicString = Marshal.StringToHGlobalAnsi(mnemonicString);
            void* tmpName1 = ptrmnemonicString.ToPointer();
            AppMnemonicString* pMemory = (AppMnemonicString*)Module1.@new(86);
            // The flag stays false only if the native string constructor throws; the finally block
            // then frees the raw 86-byte block before the exception propagates. A null allocation
            // also sets the flag, because there is nothing to free. The other methods below use
            // the same guard.
            bool bMemAlloc = false;
            try
            {
                if (pMemory != null)
                {
                    pMnemonicString = Module1.new_VAPI_JALDERIA_MNEMONIC_STRING(pMemory, (sbyte*)tmpName1);
                    bMemAlloc = true;
                }
                else
                {
                    pMnemonicString = null;
                    bMemAlloc = true;
                }
            }
            finally
            {
                if (!bMemAlloc)
                {
                    Module1.delete(pMemory);
                }
            }
            ret = Module1.VapiMnemonicAccess_setReference(pmid, pMnemonicString);
            // The temporary object is deleted right after the call, and both ANSI buffers are
            // freed only after that.
            Module1.delete(pMnemonicString);
            Marshal.FreeHGlobal(ptrmnemonicString);
            Marshal.FreeHGlobal(ptrmid);
            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Creates an empty native mnemonic string, lets the native call fill it for the mnemonic
        /// named in str, and copies its characters into mnemonicString. The out string is set
        /// whatever status comes back.
        /// </summary>
        unsafe public static VapiStatus getReference(out string mnemonicString, string str)
        {
            VapiStatus apiResult;
	        AppMnemonicString* pMnemonicString;
            AppMnemonicString* pMemory = (AppMnemonicString*)Module1.@new(86);
            bool bMemAlloc = false;
            try
            {
                if (pMemory != null)
                {
                    pMnemonicString = Module1.new_VAPI_JALDERIA_MNEMONIC_STRING(pMemory);
                    bMemAlloc = true;
                }
                else
                {
                    pMnemonicString = null;
                    bMemAlloc = true;
                }
            }
            finally
            {
                if (!bMemAlloc)
                {
                    Module1.delete(pMemory);
                }
            }

            JalderiaStatus ret;			/* 格納時の成否		*/
	        sbyte* pmid;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            void* tmpName0 = ptrmid.ToPointer();

            pmid = (sbyte*)tmpName0;

	        ret = Module1.VapiMnemonicAccess_getReference(pMnemonicString, pmid);
            IntPtr tmpName1 = (IntPtr)Module1.VAPI_JALDERIA_MNEMONIC_STRING_c_str(pMnemonicString);
            // The copy is made before the delete on the next line so that the characters are read
            // while the native object still exists.
            mnemonicString = Marshal.PtrToStringAnsi(tmpName1);
            Module1.delete(pMnemonicString);

            Marshal.FreeHGlobal(ptrmid);

            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }
        /// <summary>
        /// Follows the getReference pattern with two output objects, one for the high limit and one
        /// for the low limit, both filled by a single native call keyed by resultMnemonicStr; each
        /// block has its own allocation guard.
        /// </summary>
        unsafe public static VapiStatus getToleranceMnemonicString(out string hiLimitStr, out string loLimitStr, string resultMnemonicStr)
        {
            VapiStatus apiResult;

	        AppMnemonicString* pMnemonicStringHi;
	        AppMnemonicString* pMnemonicStringLo;
            AppMnemonicString* pMemoryHi = (AppMnemonicString*)Module1.@new(86);
            bool bMemAllocHi = false;
            try
            {
                if (pMemoryHi != null)
                {
                    pMnemonicStringHi = Module1.new_VAPI_JALDERIA_MNEMONIC_STRING(pMemoryHi);
                    bMemAllocHi = true;
                }
                else
                {
                    pMnemonicStringHi = null;
                    bMemAllocHi = true;
                }
            }
            finally
            {
                if (!bMemAllocHi)
                {
                    Module1.delete(pMemoryHi);
                }
            }
            AppMnemonicString* pMemoryLo = (AppMnemonicString*)Module1.@new(86);
            bool bMemAllocLo = false;
            try
            {
                if (pMemoryLo != null)
                {
                    pMnemonicStringLo = Module1.new_VAPI_JALDERIA_MNEMONIC_STRING(pMemoryLo);
                    bMemAllocLo = true;
                }
                else
                {
                    pMnemonicStringLo = null;
                    bMemAllocLo = true;
                }
            }
            finally
            {
                if (!bMemAllocLo)
                {
                    Module1.delete(pMemoryLo);
                }
            }

	        JalderiaStatus ret;			/* 格納時の成否		*/
	        sbyte* prMid;
            IntPtr struRMid = Marshal.StringToHGlobalAnsi(resultMnemonicStr);
            prMid = (sbyte*)struRMid.ToPointer();

            // The high-limit object comes before the low-limit one in the argument list; swapping
            // them would swap the two out strings.
            ret = Module1.VapiMnemonicAccess_getToleranceMnemonicString(pMnemonicStringHi, pMnemonicStringLo, prMid);
            IntPtr tmpName0 = (IntPtr)Module1.VAPI_JALDERIA_MNEMONIC_STRING_c_str(pMnemonicStringHi);
            hiLimitStr = Marshal.PtrToStringAnsi(tmpName0);
            IntPtr tmpName1 = (IntPtr)Module1.VAPI_JALDERIA_MNEMONIC_STRING_c_str(pMnemonicStringLo);
            loLimitStr = Marshal.PtrToStringAnsi(tmpName1);
            Module1.delete(pMnemonicStringHi);
            Module1.delete(pMnemonicStringLo);

            Marshal.FreeHGlobal(struRMid);

            apiResult.val = (VapiStatus.Status)ret;
            return apiResult;
        }

        /// <summary>
        /// The native result is an integer, and any nonzero value counts as true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isValidParam(string str)
        {
	        bool ret;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            sbyte* tmpName = (sbyte*)ptrmid.ToPointer();
            ret = Module1.VapiMnemonicAccess_isValidParam(tmpName) != 0;

            Marshal.FreeHGlobal(ptrmid);

	        return ret;
        }
        /// <summary>
        /// Passes rCtx by its native pointer, so whatever the native search writes into the context
        /// stays there and is visible through its properties and to the next call given the same
        /// context. rStr is copied from the native string even when the result is false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool findReferencedMnemonicFirst(out string rStr, int unitId, VapiReferencedMnemonicAcquireContext rCtx)
        {
	        AppMnemonicString* pStr;
            AppMnemonicString* pMemory = (AppMnemonicString*)Module1.@new(86);
            bool bMemAlloc = false;
            try
            {
                if (pMemory != null)
                {
                    pStr = Module1.new_VAPI_JALDERIA_MNEMONIC_STRING(pMemory);
                    bMemAlloc = true;
                }
                else
                {
                    pStr = null;
                    bMemAlloc = true;
                }
            }
            finally
            {
                if (!bMemAlloc)
                {
                    Module1.delete(pMemory);
                }
            }

            bool ret;
            AppReferencedMnemonicAcquireContext* pRCtx;
            pRCtx = rCtx.getPtr();

            ret = Module1.VapiMnemonicAccess_findReferencedMnemonicFirst(pStr, unitId, pRCtx) != 0;
            IntPtr tmpName = (IntPtr)Module1.VAPI_JALDERIA_MNEMONIC_STRING_c_str(pStr);
            rStr = Marshal.PtrToStringAnsi(tmpName);
            Module1.delete(pStr);

            return ret;
        }
        /// <summary>
        /// Same as findReferencedMnemonicFirst except for the native entry point; pass the same
        /// context instance as the previous call so that the values written into it carry over.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool findReferencedMnemonicNext(out string rStr, int unitId, VapiReferencedMnemonicAcquireContext rCtx)
        {
	        AppMnemonicString* pStr;
            AppMnemonicString* pMemory = (AppMnemonicString*)Module1.@new(86);
            bool bMemAlloc = false;
            try
            {
                if (pMemory != null)
                {
                    pStr = Module1.new_VAPI_JALDERIA_MNEMONIC_STRING(pMemory);
                    bMemAlloc = true;
                }
                else
                {
                    pStr = null;
                    bMemAlloc = true;
                }
            }
            finally
            {
                if (!bMemAlloc)
                {
                    Module1.delete(pMemory);
                }
            }

            bool ret;
            AppReferencedMnemonicAcquireContext* pRCtx;
            pRCtx = rCtx.getPtr();

            ret = Module1.VapiMnemonicAccess_findReferencedMnemonicNext(pStr, unitId, pRCtx) != 0;
            IntPtr tmpName = (IntPtr)Module1.VAPI_JALDERIA_MNEMONIC_STRING_c_str(pStr);
            rStr = Marshal.PtrToStringAnsi(tmpName);
            Module1.delete(pStr);

            return ret;
        }

        /// <summary>
        /// Copies the raw bytes of the native string for resId into a new array without the
        /// terminating zero, leaving code-page conversion to the caller. The returned native
        /// pointer is only read here, not freed.
        /// </summary>
        unsafe public static void resIdToString(int resId, VapiLanguageType language, out sbyte[] stringDataArray)
        {
            sbyte* pStringData = Module1.VapiMnemonicAccess_resIdToString(resId, (int)language);
            uint i;
            sbyte* tmp = pStringData;
            while (*tmp != 0x00) ++tmp;
            int length = (int)(tmp - pStringData);
            stringDataArray = new sbyte[length];

            for (i = 0; i < length; ++i)
            {
                stringDataArray[i] = pStringData[i];
            }
        }
        /// <summary>
        /// Converts the native bytes with a stringConvertController switched to the requested
        /// language, then restores the language the controller had before. VapiLanguageType is cast
        /// by number to both int and AppLanguageType, so these enums must share numbering.
        /// </summary>
        unsafe public static string resIdToString(int resId, VapiLanguageType language)
        {
            sbyte* str;
            str = Module1.VapiMnemonicAccess_resIdToString(resId, (int)language);
            stringConvertController* tmpName = Module1.new_stringConvertController();
            AppLanguageType oldLanguage;
            oldLanguage = (AppLanguageType)Module1.stringConvertController_getLanguage(tmpName);
            Module1.stringConvertController_setLanguage(tmpName, (AppLanguageType)language);
            IntPtr tmpName0 = (IntPtr)str;
            string ret = Module1.stringConvertController_convertFrom(tmpName, tmpName0);
            Module1.stringConvertController_setLanguage(tmpName, oldLanguage);
            return ret;
        }

        /// <summary>
        /// Maps a PhraseId integer to a fixed resource id, and any value outside the seven members
        /// returns -1. Example: 1 gives 8093 and 6 gives 8098, while 0 gives 8099 rather than 8092.
        /// </summary>
        public static int getResourceId(int phraseId)
		{
			int nRet = -1;
            switch (phraseId) {
			case (int)PhraseId.RAYTRAX_NORMAL_IMAGE:
				nRet = 8099;
				break;
			case (int)PhraseId.RAYTRAX_SHAPE1_IMAGE:
				nRet = 8093;
				break;
			case (int)PhraseId.RAYTRAX_SHAPE2_IMAGE:
				nRet = 8094;
				break;
			case (int)PhraseId.RAYTRAX_SHAPE3_IMAGE:
				nRet = 8095;
				break;
			case (int)PhraseId.RAYTRAX_TEXTURE_IMAGE:
				nRet = 8096;
				break;
			case (int)PhraseId.RAYTRAX_GRADIENT_X_IMAGE:
				nRet = 8097;
				break;
			case (int)PhraseId.RAYTRAX_GRADIENT_Y_IMAGE:
				nRet = 8098;
				break;
			}
            return nRet;
		}

        /// <summary>
        /// Any nonzero native result means true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isArray(string str)
        {
	        bool ret;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            sbyte* tmpName = (sbyte*)ptrmid.ToPointer();
            ret = Module1.VapiMnemonicAccess_isArray(tmpName) != 0;

            Marshal.FreeHGlobal(ptrmid);

	        return ret;
        }
        /// <summary>
        /// Returns the native count unchanged, with no check against isArray.
        /// </summary>
        unsafe public static int getArrayNum(string str)
        {
            int ret;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            sbyte* tmpName = (sbyte*)ptrmid.ToPointer();
            ret = Module1.VapiMnemonicAccess_getArrayNum(tmpName);

            Marshal.FreeHGlobal(ptrmid);

	        return ret;
        }
        /// <summary>
        /// Collapses the native type code into a VapiVariantType value. Several codes share one
        /// managed type: 1 to 6 all become TYPE_INT, and 8 and 23 become TYPE_STRING. Codes with no
        /// case, such as 7, 14 or 17, fall through to TYPE_UNDEFINED. The result is returned as an
        /// int, and the ANSI copy is freed after the switch.
        /// </summary>
        unsafe public static int getType(string str)
        {
            int ret;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(str);
            sbyte* tmpName = (sbyte*)ptrmid.ToPointer();
            switch (Module1.VapiMnemonicAccess_getType(tmpName))
            {
                case 0:
                    ret = (int)VapiVariantType.TYPE_DOUBLE;
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    ret = (int)VapiVariantType.TYPE_INT;
                    break;
                case 8:
                case 23:
                    ret = (int)VapiVariantType.TYPE_STRING;
                    break;
                case 9:
                    ret = (int)VapiVariantType.TYPE_INTPTR;
                    break;
                case 10:
                    ret = (int)VapiVariantType.TYPE_DPOINT;
                    break;
                case 11:
                case 12:
                    ret = (int)VapiVariantType.TYPE_IPOINT;
                    break;
                case 13:
                    ret = (int)VapiVariantType.TYPE_LINE;
                    break;
                case 15:
                    ret = (int)VapiVariantType.TYPE_CIRCLE;
                    break;
                case 16:
                    ret = (int)VapiVariantType.TYPE_XYT;
                    break;
                case 18:
                    ret = (int)VapiVariantType.TYPE_DOUBLEA;
                    break;
                case 19:
                case 20:
                case 21:
                case 22:
                case 24:
                    ret = (int)VapiVariantType.TYPE_INTA;
                    break;
                case 28:
                    ret = (int)VapiVariantType.TYPE_DPOINTA;
                    break;
                case 29:
                case 30:
                    ret = (int)VapiVariantType.TYPE_IPOINTA;
                    break;
                case 31:
                    ret = (int)VapiVariantType.TYPE_LINEA;
                    break;
                case 33:
                    ret = (int)VapiVariantType.TYPE_CIRCLEA;
                    break;
                case 34:
                    ret = (int)VapiVariantType.TYPE_XYTA;
                    break;
                default:
                    ret = (int)VapiVariantType.TYPE_UNDEFINED;
                    break;
            }
            Marshal.FreeHGlobal(ptrmid);

	        return ret;
        }

        /// <summary>
        /// Passes checkTargetStr with checkParam's native pointer; a nonzero native result means
        /// true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static unsafe public bool checkMnemonicString(string checkTargetStr, VapiCheckMnemonicParam checkParam)
        {
            bool ret;
            IntPtr ptrmid = Marshal.StringToHGlobalAnsi(checkTargetStr);
            void* tmpName = ptrmid.ToPointer();
            CheckMnemonicParam* pCheckParam;
            pCheckParam = checkParam.getPtr();
            ret = Module1.VapiMnemonicAccess_checkMnemonicString((sbyte*)tmpName, pCheckParam) != 0;

            Marshal.FreeHGlobal(ptrmid);

            return ret;
        }
        /// <summary>
        /// This overload passes a second mnemonic string instead of a parameter object; both ANSI
        /// copies are freed after the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static unsafe public bool checkMnemonicString(string checkTargetStr, string paramMnemonicStr)
        {
            bool ret;
            IntPtr tmpName = Marshal.StringToHGlobalAnsi(checkTargetStr);
            void* ptrCheckTargetStr = tmpName.ToPointer();
            sbyte* pmStr;
            IntPtr tmpName1 = Marshal.StringToHGlobalAnsi(paramMnemonicStr);
            pmStr = (sbyte*)tmpName1.ToPointer();
            ret = Module1.VapiMnemonicAccess_checkMnemonicString((sbyte*)ptrCheckTargetStr, pmStr) != 0;

            Marshal.FreeHGlobal(tmpName);
            Marshal.FreeHGlobal(tmpName1);

            return ret;
        }
        #endregion
    }
}
