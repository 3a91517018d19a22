/*
 * Wraps a native variant record, reached only through Module1 calls and fixed byte offsets, and
 * exposes its contents to managed callers as typed views. VapiVariant either allocates and
 * constructs the 32-byte native record itself or wraps one handed in by internal code, and it
 * reads an integer type code from the record to decide which view a getter may return. The nested
 * Integer, Double, VoidPtr, IPoint, DPoint, Line, Circle and Xyt classes each hold a raw pointer,
 * a native type code and an element count, and they read or write fields at fixed offsets. All of
 * them except VoidPtr also have an indexer that steps through flat arrays or big arrays to return
 * one element view. Strings and arrays created through the setters and createArray are recorded by
 * flags, so Dispose frees them before the record itself; views borrow that memory and free
 * nothing, so they must not be used after the owning variant is disposed.
 */
using Keyence.Ve.Resource;
using System;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// Managed handle over one native variant record. Every property passes _uthis to Module1, and
    /// Dispose sets _uthis to null, so members should not be called after disposal.
    /// </summary>
    public class VapiVariant: IDisposable
    {
        /// <summary>
        /// Native record this object reads and writes. It is either allocated by the public
        /// constructor or borrowed from the caller of the internal one, and Dispose_ sets it to
        /// null.
        /// </summary>
        private unsafe JalderiaVariant* _uthis = null;
        /// <summary>
        /// True only when the public constructor made the record, so Dispose_ deletes it; a
        /// borrowed record is never deleted here.
        /// </summary>
        private bool _bUnmageCreated = false;
        /// <summary>
        /// Set by either string setter; tells Dispose_ to release the string buffer held in the
        /// record with Marshal.FreeHGlobal.
        /// </summary>
        private bool _bUnmanagedStringCreated = false;
        /// <summary>
        /// Set by createArray; tells Dispose_ to hand the stored array block back to
        /// Module1.freeArray.
        /// </summary>
        private bool _bUnmanagedArrayCreated = false;
        
        //================================================================================
        // デストラクタ
        private void Destruct()
        {
            // Forwards to the same cleanup that Dispose runs.
            Dispose_();
        }

        /// <summary>
        /// Releases resources in a fixed order. The string buffer and array block are read back out
        /// of the record first, because deleting the record first would leave their pointers in
        /// freed memory. Each flag is cleared as its resource goes, so a second call frees nothing
        /// and only sets _uthis to null again.
        /// </summary>
        private void Dispose_()
        {
            unsafe
            {
                if (_bUnmanagedStringCreated)
                {
                    // The pointer freed is whatever the record holds at this moment, read back
                    // through JalderiaVariant_str_get rather than kept from the setter.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*) Module1.JalderiaVariant_str_get(_uthis));
                    _bUnmanagedStringCreated = false;
                }
                if (_bUnmanagedArrayCreated)
                {
                    // The block comes from the record's array slot, filled by createArray under
                    // the same flag.
                    Module1.freeArray(Module1.JalderiaVariant_array_get(_uthis));
                    _bUnmanagedArrayCreated = false;
                }
                if (_bUnmageCreated)
                {
                    // Counterpart of the Module1.@new call in the public constructor.
                    Module1.delete((void*) _uthis);
                    _uthis = null;
                }
                else
                {
                    // A borrowed record is only forgotten, not deleted, since its owner lives
                    // outside this object.
                    _uthis = null;
                }

            }
        }
        
        /// <summary>
        /// Hands the raw record to other internal interop code; the pointer is null after Dispose
        /// and, for a borrowed record, only as valid as its owner keeps it.
        /// </summary>
        internal unsafe JalderiaVariant* getPtr()
        {
            return _uthis;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public VapiVariant()
        {
            // Allocates 32 bytes and constructs a record in place. If construction throws, the
            // finally block deletes the raw block because success is still false. If allocation
            // returns null, construction is skipped and _uthis ends up null. In both non-throwing
            // cases the object counts itself as owner, so Dispose_ will call delete.
            JalderiaVariant* uRaw = (JalderiaVariant*) Module1.@new(32u);
            JalderiaVariant* uRaw1;
            // Stays false if JalderiaVariant_construct throws, which is exactly what the finally
            // block tests.
            bool success = false;
            try
            {
                if (uRaw != null)
                {
                    uRaw1 = Module1.JalderiaVariant_construct(uRaw);
                }
                else
                {
                    // A null allocation skips construction and leaves the new object holding a
                    // null record.
                    uRaw1 = null;
                }
                success = true;
            }
            finally
            {
                if (!success)
                {
                    // Only the raw block is released here; the exception keeps propagating, so the
                    // object is never completed.
                    Module1.delete((void*) uRaw);
                }
            }
            _uthis = uRaw1;
            // Marks the record as owned, so Dispose_ deletes it.
            _bUnmageCreated = true;
        }
        
        
        /// <summary>
        /// コンストラクタ、JalderiaVariantポインタ指定用
        /// </summary>
        /// <param name="uthis"></param>
        unsafe internal VapiVariant(JalderiaVariant* uthis)
        {
            // Wraps a record owned elsewhere, so Dispose_ will not delete it. Strings or arrays
            // later set through this wrapper are still freed by Dispose_, because those flags are
            // independent of ownership.
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        /// <summary>
        /// 数値型
        /// </summary>
        unsafe public VapiVariant.Integer ival
        {
            get
            {
                // Picks an Integer view by the native type code. Scalar codes 1 to 6 view the
                // value slot directly, array codes 19 to 24 view the array the slot points to, and
                // any other code gives null. Reading an untyped record (code -1) changes it,
                // because it is first set to integer 0, so this getter has a side effect.
                int type = Module1.JalderiaVariant_type_get(_uthis);
                // Element count, passed on only for array codes; scalar views keep a count of 0.
                int length = Module1.JalderiaVariant_length_get(_uthis);
                switch (type)
                {
                    case -1:
                        Module1.JalderiaVariant_set(_uthis, 0);
                        // Wrapped as code 1, which Integer.val reads and writes as a 4-byte int.
                        return new VapiVariant.Integer(Module1.JalderiaVariant_value_get(_uthis), 1);

                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        // The native code is kept as the view's type, and it selects the read
                        // width in Integer.val.
                        return new VapiVariant.Integer(Module1.JalderiaVariant_value_get(_uthis), type);

                    // Array codes; code 23 is also decoded as text by str, and the type property
                    // reports it as TYPE_STRING rather than TYPE_INTA.
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                        {
                            // For array codes the value slot holds a pointer to the elements or to
                            // a big-array header, so it is dereferenced once here.
                            void* array = *(void**) Module1.JalderiaVariant_value_get(_uthis);
                            // Bit 31 of the 32-bit word at byte 28 of the record sets the
                            // big-array flag: a word of 0x80000010 gives true and 0x00000010 gives
                            // false.
                            bool bBigArray = ((*(uint*) ((byte*) _uthis + 28)) >> 31 & 1) != 0;
                            return new VapiVariant.Integer(array, type, length, bBigArray);
                        }
                }
                // Any other code, including double, string and point codes, gives null rather than
                // throwing.
                return null;
            }
        }

        /// <summary>
        /// 浮動小数点型
        /// </summary>
        unsafe public VapiVariant.Double dval
        {
            get
            {
                // Same pattern as ival, for floating point: code 0 views the value slot, code 18
                // views the array behind it, anything else gives null, and an untyped record is
                // first set to 0.0.
                int type = Module1.JalderiaVariant_type_get(_uthis);
                int length = Module1.JalderiaVariant_length_get(_uthis);
                switch (type)
                {
                    case -1:
                        Module1.JalderiaVariant_set(_uthis, 0.0);
                        // Wrapped as code 0, so Double.val reads and writes 8 bytes.
                        return new VapiVariant.Double(Module1.JalderiaVariant_value_get(_uthis), 0);

                    case 0:
                        return new VapiVariant.Double(Module1.JalderiaVariant_value_get(_uthis), 0);

                    case 18:
                        {
                            void* array = *(void**) Module1.JalderiaVariant_value_get(_uthis);
                            // Same big-array bit as in ival: bit 31 of the word at byte 28.
                            bool bBigArray = ((*(uint*) ((byte*) _uthis + 28)) >> 31 & 1) != 0;
                            // The view keeps code 18, so its val returns 0; the elements are
                            // reached through its indexer.
                            return new VapiVariant.Double(array, 18, length, bBigArray);
                        }
                }
                return null;
            }
        }

        /// <summary>
        /// 任意のデータ型（VOID*型）
        /// </summary>
        unsafe public VapiVariant.VoidPtr intptr
        {
            get
            {
                // Only code 9 yields a view, whose ptr property reads the pointer stored in the
                // value slot; other codes give null.
                int type = Module1.JalderiaVariant_type_get(_uthis);
                switch (type)
                {
                    // An untyped variant is first set to code 9 holding a null pointer, then
                    // wrapped as pointer code 9.
                    case -1:
                        Module1.JalderiaVariant_set(_uthis, 9, (void*) null, 0);
                        return new VapiVariant.VoidPtr(Module1.JalderiaVariant_value_get(_uthis), 9);

                    case 9:
                        // The view points at the value slot itself, not at the stored pointer, so
                        // VoidPtr.ptr can also overwrite what the record holds.
                        return new VapiVariant.VoidPtr(Module1.JalderiaVariant_value_get(_uthis), 9);
                }
                return null;
            }
        }

        /// <summary>
        /// 文字列
        /// </summary>
        unsafe public string str
        {
            get
            {
                // Codes 8 and 23 are decoded through the shared stringConvertController instance;
                // all other codes give null.
                int type = Module1.JalderiaVariant_type_get(_uthis);
                switch (type)
                {
                    case 8:
                    case 23:
                        {
                            stringConvertController* controller = Module1.stringConvertController_getInstance();
                            // The buffer pointer is read from the record again on every get.
                            System.IntPtr native = (System.IntPtr)(void*) Module1.JalderiaVariant_str_get(_uthis);
                            return Module1.stringConvertController_toString(controller, native);
                        }
                }
                return null;
            }

            set
            {
                // Only an untyped record (code -1) accepts a string; otherwise
                // InvalidOperationException is thrown before anything is allocated.
                if (Module1.JalderiaVariant_type_get(_uthis) != -1)
                {
                    throw new System.InvalidOperationException();
                }
                // The managed string is converted by the same controller instance that the getter
                // uses to decode.
                System.IntPtr native = Module1.stringConvertController_toNative(Module1.stringConvertController_getInstance(), value);
                sbyte* uRaw = (sbyte*) native.ToPointer();
                // The record keeps the buffer pointer itself, so the buffer has to stay allocated
                // until Dispose_ frees it.
                Module1.JalderiaVariant_set(_uthis, uRaw);
                // Dispose_ will free the stored buffer with Marshal.FreeHGlobal.
                _bUnmanagedStringCreated = true;
            }
        }

        /// <summary>
        /// 任意のエンコードの文字列 Ansiにデコードして取得する
        /// </summary>
        unsafe public string strConvertToAnsi
        {
            get
            {
                // Accepts the same codes as str, but decodes the buffer with
                // Marshal.PtrToStringAnsi as a null-terminated ANSI string, bypassing the
                // controller.
                int type = Module1.JalderiaVariant_type_get(_uthis);
                switch (type)
                {
                    case 8:
                    case 23:
                        return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)(void*) Module1.JalderiaVariant_str_get(_uthis));
                }
                return null;
            }

            set
            {
                // Same precondition as the str setter: the record must still have code -1.
                if (Module1.JalderiaVariant_type_get(_uthis) != -1)
                {
                    throw new System.InvalidOperationException();
                }
                // Marshal.StringToHGlobalAnsi allocates on the unmanaged heap; the matching
                // Marshal.FreeHGlobal runs in Dispose_.
                System.IntPtr native = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
                sbyte* uRaw = (sbyte*) native.ToPointer();
                Module1.JalderiaVariant_set(_uthis, uRaw);
                _bUnmanagedStringCreated = true;
            }
        }

        /// <summary>
        /// 型の確認
        /// </summary>
        unsafe public VapiVariantType type
        {
            get
            {
                // Maps the native code to the public enum with the same table as convertType.
                // Codes not listed, namely -1, 7, 14, 17, 25 to 27 and 32, give TYPE_UNDEFINED.
                // Codes 11 and 12 both give TYPE_IPOINT, and codes 29 and 30 both give
                // TYPE_IPOINTA.
                switch (Module1.JalderiaVariant_type_get(_uthis))
                {
                    case 0:
                        return VapiVariantType.TYPE_DOUBLE;
                    case 1: case 2: case 3: case 4: case 5: case 6:
                        return VapiVariantType.TYPE_INT;
                    case 8: case 23:
                        return VapiVariantType.TYPE_STRING;
                    case 9:
                        return VapiVariantType.TYPE_INTPTR;
                    case 10:
                        return VapiVariantType.TYPE_DPOINT;
                    case 11: case 12:
                        return VapiVariantType.TYPE_IPOINT;
                    case 13:
                        return VapiVariantType.TYPE_LINE;
                    case 15:
                        return VapiVariantType.TYPE_CIRCLE;
                    case 16:
                        return VapiVariantType.TYPE_XYT;
                    case 18:
                        return VapiVariantType.TYPE_DOUBLEA;
                    case 19: case 20: case 21: case 22: case 24:
                        return VapiVariantType.TYPE_INTA;
                    case 28:
                        return VapiVariantType.TYPE_DPOINTA;
                    case 29: case 30:
                        return VapiVariantType.TYPE_IPOINTA;
                    case 31:
                        return VapiVariantType.TYPE_LINEA;
                    case 33:
                        return VapiVariantType.TYPE_CIRCLEA;
                    case 34:
                        return VapiVariantType.TYPE_XYTA;
                }
                return VapiVariantType.TYPE_UNDEFINED;
            }
        }

        /// <summary>
        /// 配列かどうか
        /// </summary>
        unsafe public bool bIsArray
        {
            get
            {
                // The native answer becomes true for any non-zero value.
                return Module1.JalderiaVariant_bIsArray(_uthis) != 0;
            }
        }

        /// <summary>
        /// 配列長さ
        /// </summary>
        unsafe public int length
        {
            get
            {
                // Returned unchanged from the native record; ival and dval pass the same value to
                // array views as their index bound.
                return Module1.JalderiaVariant_length_get(_uthis);
            }
        }

        /// <summary>
        /// これはBigArrayかどうか取得する
        /// </summary>
        unsafe public bool bIsReferenced
        {
            get
            {
                // Non-zero from the native call means true. This is a separate native query, not
                // the bit at byte 28 that ival and dval read for their big-array flag.
                return Module1.JalderiaVariant_bIsReferenced(_uthis) != 0;
            }
        }

        /// <summary>
        /// 配列のタイプ・配列数指定。
        /// </summary>
        /// <param name="arrayType">配列のタイプ</param>
        /// <param name="arrayNum">配列の数</param>
        /// <returns></returns>
        unsafe public VapiStatus createArray(VapiVariantType arrayType, int arrayNum)
        {
            // Returns INVALID_OPERATION and allocates nothing unless the record is still untyped
            // (code -1).
            if (Module1.JalderiaVariant_type_get(_uthis) != -1)
            {
                VapiStatus status = new VapiStatus();
                status.val = VapiStatus.Status.INVALID_OPERATION;
                return status;
            }
            // The enum's integer value minus 18 picks the case, and that same integer is stored as
            // the native code. Element sizes are 8 bytes for code 18, 4 for 19, 16 for 28, 8 for
            // 29, 16 for 31 and 24 for 33 and 34. Any other enum value returns INVALID_PARAM with
            // nothing allocated.
            switch ((int) arrayType - 18)
            {
                case 0:
                    {
                        int num;
                        // The bound is the largest count whose byte size, count times 8, fits in
                        // 32 unsigned bits. The uint cast also sends negative counts to the else
                        // branch. For arrayNum 100 the size is 800 bytes.
                        if ((uint) arrayNum <= 536870911U)
                        {
                            num = arrayNum << 3;
                        }
                        else
                        {
                            // A negative or too-large count passes -1, which becomes 0xFFFFFFFF
                            // after the uint cast below.
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // The block and count are stored under code 18, which dval later wraps as
                        // a double array.
                        Module1.JalderiaVariant_set(_uthis, 18, uRaw, arrayNum);
                        // Dispose_ returns the block to Module1.freeArray.
                        _bUnmanagedArrayCreated = true;
                        break;
                    }
                    
                case 1:
                    {
                        int num;
                        // 4-byte elements: the bound 1073741823 keeps count times 4 within 32
                        // unsigned bits, so 10 elements take 40 bytes.
                        if ((uint) arrayNum <= 1073741823U)
                        {
                            num = arrayNum << 2;
                        }
                        else
                        {
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // Stored as code 19, which Integer's indexer reads as 4-byte elements of
                        // code 1.
                        Module1.JalderiaVariant_set(_uthis, 19, uRaw, arrayNum);
                        _bUnmanagedArrayCreated = true;
                        break;
                    }
                    
                case 10:
                    {
                        int num;
                        // 16-byte elements: 268435455 times 16 is 4294967280, the largest multiple
                        // of 16 below 2^32.
                        if ((uint) arrayNum <= 268435455U)
                        {
                            num = arrayNum * 16;
                        }
                        else
                        {
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // Code 28 matches the 16-byte stride used by DPoint's indexer.
                        Module1.JalderiaVariant_set(_uthis, 28, uRaw, arrayNum);
                        _bUnmanagedArrayCreated = true;
                        break;
                    }
                    
                case 11:
                    {
                        int num;
                        // 8-byte elements, with the same bound as the double case.
                        if ((uint) arrayNum <= 536870911U)
                        {
                            num = arrayNum << 3;
                        }
                        else
                        {
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // Code 29, which IPoint's indexer reads as 8-byte points of code 11.
                        Module1.JalderiaVariant_set(_uthis, 29, uRaw, arrayNum);
                        _bUnmanagedArrayCreated = true;
                        break;
                    }
                    
                case 13:
                    {
                        int num;
                        // 16-byte elements, with the same bound as code 28.
                        if ((uint) arrayNum <= 268435455U)
                        {
                            num = arrayNum * 16;
                        }
                        else
                        {
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // Code 31, stepped 16 bytes at a time by Line's indexer.
                        Module1.JalderiaVariant_set(_uthis, 31, uRaw, arrayNum);
                        _bUnmanagedArrayCreated = true;
                        break;
                    }
                    
                case 15:
                    {
                        int num;
                        // 24-byte elements: 178956970 times 24 is 4294967280, the largest such
                        // product below 2^32; 5 circles take 120 bytes.
                        if ((uint) arrayNum <= 178956970U)
                        {
                            num = arrayNum * 24;
                        }
                        else
                        {
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // Code 33, stepped 24 bytes at a time by Circle's indexer.
                        Module1.JalderiaVariant_set(_uthis, 33, uRaw, arrayNum);
                        _bUnmanagedArrayCreated = true;
                        break;
                    }
                    
                case 16:
                    {
                        int num;
                        // Same 24-byte bound as the circle case.
                        if ((uint) arrayNum <= 178956970U)
                        {
                            num = arrayNum * 24;
                        }
                        else
                        {
                            num = - 1;
                        }
                        void* uRaw = Module1.allocateArray((uint) num);
                        // Code 34, stepped 24 bytes at a time by Xyt's indexer.
                        Module1.JalderiaVariant_set(_uthis, 34, uRaw, arrayNum);
                        _bUnmanagedArrayCreated = true;
                        break;
                    }

                default:
                    {
                        VapiStatus status1 = new VapiStatus();
                        status1.val = VapiStatus.Status.INVALID_PARAM;
                        return status1;
                    }
            }
            // Reached only after one of the array cases has allocated and stored its block.
            VapiStatus status2 = new VapiStatus();
            status2.val = VapiStatus.Status.SUCCESS;
            return status2;
        }

        //================================================================================
        // デストラクタ
        //--------------------------------------------------------------------------------
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool disposing)
        {
            // The disposing argument is not consulted; both paths run the same Dispose_ cleanup.
            Dispose_();
        }
        public void Dispose()
        {
            // Runs the cleanup, then tells the runtime that no finalizer call is needed for this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// ネイティブのタイプをVAPI側のタイプに変換
        /// </summary>
        /// <param name="nativeType">ネイティブのタイプ</param>
        /// <returns></returns>
        static public VapiVariantType convertType(int nativeType)
        {
	        // Static form of the type property's table, for a raw native code obtained elsewhere.
	        // The two tables have to be kept in step, and unknown codes give TYPE_UNDEFINED.
	        switch( nativeType )
	        {
	        case 0:
		        return VapiVariantType.TYPE_DOUBLE;
	        case 1: case 2: case 3: case 4: case 5: case 6:
		        return VapiVariantType.TYPE_INT;
	        case 8: case 23:
		        return VapiVariantType.TYPE_STRING;
	        case 9:
		        return VapiVariantType.TYPE_INTPTR;
	        case 10:
		        return VapiVariantType.TYPE_DPOINT;
	        case 11: case 12:
		        return VapiVariantType.TYPE_IPOINT;
	        case 13:
		        return VapiVariantType.TYPE_LINE;
	        case 15:
		        return VapiVariantType.TYPE_CIRCLE;
	        case 16:
		        return VapiVariantType.TYPE_XYT;
	        case 18:
		        return VapiVariantType.TYPE_DOUBLEA;
	        case 19:  case 20:  case 21:  case 22: case 24:
		        return VapiVariantType.TYPE_INTA;
	        case 28:
		        return VapiVariantType.TYPE_DPOINTA;
	        case 29: case 30:
		        return VapiVariantType.TYPE_IPOINTA;
	        case 31:
		        return VapiVariantType.TYPE_LINEA;
	        case 33:
		        return VapiVariantType.TYPE_CIRCLEA;
	        case 34:
		        return VapiVariantType.TYPE_XYTA;
	        default:
		        return VapiVariantType.TYPE_UNDEFINED;
	        }
        }

        /// <summary>
        /// 整数型
        /// </summary>
        public class Integer: IDisposable
        {
            /// <summary>
            /// Points at a single value, at a flat element block or, when _bBigArray is set, at a
            /// big-array header. The memory belongs to the variant and is never freed here.
            /// </summary>
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Holds the native code (1 to 6 for scalars, 19 to 24 for arrays), not an enum value;
            /// Dispose_ sets it to -1, so every accessor falls through.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            /// <summary>
            /// Bounds the indexer. Element views are built with 0, so indexing an element always
            /// throws.
            /// </summary>
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            /// <summary>
            /// Chooses between header-based addressing and plain pointer arithmetic in the indexer.
            /// </summary>
            private bool _bBigArray = false;		// Bigアレイかどうか

            /// <summary>
            /// Exposes the raw pointer to internal code; it is null after Dispose.
            /// </summary>
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            /// <summary>
            /// Private, so views come only from the internal constructors.
            /// </summary>
            private Integer()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal Integer(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                // Array view: the pointer is the element block or big-array header read from the
                // record's value slot.
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal Integer(void* uRaw, int type)
            {
                // Scalar or element view. _bBigArray keeps its false default, and the count 0
                // makes the indexer reject every index.
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            /// <summary>
            /// Only forgets the pointer and sets the code to -1, so val returns 0, writes are
            /// dropped and the indexer returns null. The underlying memory is untouched and is
            /// freed, if at all, by the owning VapiVariant.
            /// </summary>
            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }
            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            /// <summary>
            /// Nothing native is released; only the view's own fields are cleared.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列ポインタ
            /// </summary>
            /// <param name="index">インデックス</param>
            /// <returns></returns>
            unsafe public VapiVariant.Integer this[int index]
            {
                // Bounds are checked before the type, so an out-of-range index always throws. Each
                // array code 19 to 24 maps to a scalar code 1 to 6 and its byte width.
                get
                {
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    int elementSize;
                    int elementType;
                    // Example: code 21 gives elementSize 2 and elementType 3, so index 5 of a flat
                    // array lies 10 bytes past the start and is read as a signed 16-bit value.
                    switch (_type - 19)
                    {
                        case 0:
                            elementSize = 4;
                            elementType = 1;
                            break;
                        case 1:
                            elementSize = 4;
                            elementType = 2;
                            break;
                        case 2:
                            elementSize = 2;
                            elementType = 3;
                            break;
                        case 3:
                            elementSize = 2;
                            elementType = 4;
                            break;
                        case 4:
                            elementSize = 1;
                            elementType = 5;
                            break;
                        case 5:
                            elementSize = 1;
                            elementType = 6;
                            break;
                        default:
                            return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        // The stored pointer is treated as a big-array header whose first int
                        // decides the addressing.
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        // Read afresh on every lookup, so the choice below is made per access.
                        int header = *(int*) bigArray;
                        // With the header's low bit set, elements are contiguous from the data
                        // pointer at byte 8, and the stride is header >> 1. For header 17 the
                        // stride is 8, so index 3 lies 24 bytes past the data pointer. Otherwise
                        // JalderiaBigArray_at locates the element.
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // Flat arrays are contiguous, so index times the element width gives the
                        // byte offset.
                        uRaw = (byte*) _uRaw + index * elementSize;
                    }
                    // The element view has no count, so it cannot itself be indexed.
                    return new VapiVariant.Integer(uRaw, elementType);
                }
            }

            /// <summary>
            /// ネイティブのサイズが１６bitの場合、自動的に変換して入力、取得を行う
            /// </summary>
            unsafe public int val
            {
                get
                {
                    // The read width follows the native code: 1 and 2 read 4 bytes, 3 signed 16
                    // bits, 4 unsigned 16 bits, 5 signed 8 bits and 6 unsigned 8 bits. An array or
                    // disposed view returns 0.
                    switch (_type - 1)
                    {
                        case 0:
                            return *(int*) _uRaw;
                        case 1:
                            return *(int*) _uRaw;
                        case 2:
                            return *(short*) _uRaw;
                        case 3:
                            return *(ushort*) _uRaw;
                        case 4:
                            return *(sbyte*) _uRaw;
                        case 5:
                            return *(byte*) _uRaw;
                    }
                    
                    return 0;

                }
                set
                {
                    // Writes truncate to the native width and use a signed cast for both 16-bit
                    // codes and both 8-bit codes, so the getter reinterprets the bits. Storing
                    // 40000 under code 4 writes -25536 and reads back as 40000; storing 300 under
                    // code 6 writes 44. Codes outside 1 to 6 ignore the value.
                    switch (_type - 1)
                    {
                        case 0:
                            *(int*) _uRaw = value;
                            break;
                        case 1:
                            *(int*) _uRaw = value;
                            break;
                        case 2:
                            *(short*) _uRaw = (short) value;
                            break;
                        case 3:
                            *(short*) _uRaw = (short) value;
                            break;
                        case 4:
                            *(sbyte*) _uRaw = (sbyte) value;
                            break;
                        case 5:
                            *(sbyte*) _uRaw = (sbyte) value;
                            break;
                    }
                    
                }
            }
        }


        /// <summary>
        /// 浮動小数点型
        /// </summary>
        public class Double: IDisposable
        {
            /// <summary>
            /// Points at one 8-byte double, a flat double block or a big-array header; the memory
            /// belongs to the variant.
            /// </summary>
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code: 0 for a scalar, 18 for an array, -1 after Dispose_.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            /// <summary>
            /// Index bound; it is 0 for scalars and for elements.
            /// </summary>
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか

            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            /// <summary>
            /// Private, so views come only from the internal constructors.
            /// </summary>
            private Double()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal Double(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                // Array view, built by VapiVariant.dval for code 18.
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal Double(void* uRaw, int type)
            {
                // Scalar view; the count 0 rejects every index.
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            /// <summary>
            /// Frees nothing; setting the code to -1 makes val return 0 and ignore writes.
            /// </summary>
            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }
            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列ポインタ
            /// </summary>
            /// <param name="index">インデックス</param>
            /// <returns></returns>
            unsafe public VapiVariant.Double this[int index]
            {
                get
                {
                    // Bounds come first, so scalar views, whose count is 0, always throw here;
                    // only code 18 then yields elements.
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    if (_type != 18)
                    {
                        return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        int header = *(int*) bigArray;
                        // Same header rule as Integer's indexer; each element is one double.
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // Flat double arrays step 8 bytes, so index 4 is 32 bytes in.
                        uRaw = (byte*) _uRaw + index * 8;
                    }
                    // Each element is a code-0 view, so val works on it directly.
                    return new VapiVariant.Double(uRaw, 0);
                }
            }
            
            unsafe public double val
            {
                get
                {
                    // Only code 0 holds a single double; array views read 0 here.
                    if (_type != 0)
                    {
                        return 0;
                    }
                    return *(double*) _uRaw;
                }
                set
                {
                    // Writes under any other code are dropped silently.
                    if (_type == 0)
                    {
                        *(double*) _uRaw = value;
                    }
                    
                }
            }
        }


        /// <summary>
        /// 任意のデータ型（VOID* 型）
        /// </summary>
        public class VoidPtr: IDisposable
        {
            /// <summary>
            /// Points at the record's value slot for code 9, which itself holds a pointer.
            /// </summary>
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code; only 9 enables ptr.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか
            
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            private VoidPtr()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal VoidPtr(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                // Takes a count and big-array flag, though VoidPtr has no indexer that reads them.
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal VoidPtr(void* uRaw, int type)
            {
                // Form used by VapiVariant.intptr, with code 9.
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            /// <summary>
            /// Clears the view only; the slot and the pointer stored in it are untouched.
            /// </summary>
            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }
            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// ポインタ型のときのポインタ
            /// </summary>
            unsafe public System.IntPtr ptr
            {
                get
                {
                    // Other codes give IntPtr.Zero, the same value a null pointer stored under
                    // code 9 reads as, so the two cannot be told apart from the result.
                    if (_type != 9)
                    {
                        return new System.IntPtr(0);
                    }
                    // Dereferences the slot once: the result is the stored pointer, not the slot's
                    // address.
                    return new System.IntPtr(*(void**) _uRaw);
                }

                set
                {
                    // Replaces the stored pointer in the record; nothing here frees the old
                    // target.
                    if (_type == 9)
                    {
                        *(void**) _uRaw = value.ToPointer();
                    }
                }
            }
        }


        /// <summary>
        /// 整数点
        /// </summary>
        public class IPoint: IDisposable
        {
            /// <summary>
            /// Points at one point, or at an array block or big-array header of points.
            /// </summary>
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code: 11 for 32-bit coordinates, 12 for 16-bit ones, 29 or 30 for arrays of
            /// them.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか
            
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            private IPoint()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal IPoint(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal IPoint(void* uRaw, int type)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }

            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列の場合、配列ポインタ取得、非配列の場合、nullを返還
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            unsafe public VapiVariant.IPoint this[int index]
            {
                get
                {
                    // Code 29 holds 8-byte points of code 11 and code 30 holds 4-byte points of
                    // code 12; other codes give null after the bounds check.
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    int elementSize;
                    int elementType;
                    switch (_type)
                    {
                        case 29:
                            elementSize = 8;
                            elementType = 11;
                            break;
                        case 30:
                            elementSize = 4;
                            elementType = 12;
                            break;
                        default:
                            return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        int header = *(int*) bigArray;
                        // Same big-array header rule as in Integer's indexer.
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // Example: under code 30, index 3 lies 12 bytes in.
                        uRaw = (byte*) _uRaw + index * elementSize;
                    }
                    return new VapiVariant.IPoint(uRaw, elementType);
                }
            }
            
            unsafe public int x
            {
                get
                {
                    // x is the first field: a 4-byte int for code 11, a 2-byte short for code 12,
                    // and 0 for anything else.
                    int num = _type;
                    switch (num)
                    {
                        case 11:
                            return *(int*) _uRaw;
                        
                        case 12:
                            return *(short*) _uRaw;
                    }
                    
                    return 0;
                }
                set
                {
                    // Under code 12 the value is truncated to 16 bits, so 70000 is stored as 4464;
                    // codes other than 11 and 12 ignore it.
                    int num = _type;
                    if (num != 11)
                    {
                        if (num == 12)
                        {
                            *(short*) _uRaw = (short) value;
                        }
                    }
                    else
                    {
                        *(int*) _uRaw = value;
                    }
                    
                }
            }
            
            unsafe public int y
            {
                get
                {
                    // y follows x: at byte 4 for code 11 and at byte 2 for code 12.
                    int num = _type;
                    switch (num)
                    {
                        case 11:
                            return *(int*) ((byte*) _uRaw + 4);
                        
                        case 12:
                            return *(short*) ((byte*) _uRaw + 2);
                    }
                    
                    return 0;
                }
                set
                {
                    // Same truncation under code 12; other codes ignore the value.
                    int num = _type;
                    if (num != 11)
                    {
                        if (num == 12)
                        {
                            *(short*) ((byte*) _uRaw + 2) = (short) value;
                        }
                    }
                    else
                    {
                        *(int*) ((byte*) _uRaw + 4) = value;
                    }
                    
                }
            }
        }


        /// <summary>
        /// 浮動小数点点
        /// </summary>
        public class DPoint: IDisposable
        {
            /// <summary>
            /// Points at one point, or at an array block or header of points; memory belongs to the
            /// variant.
            /// </summary>
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code: 10 for a point, 28 for an array.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか
            
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            private DPoint()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal DPoint(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal DPoint(void* uRaw, int type)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }
            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列の場合、配列ポインタ取得、非配列の場合、nullを返還
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            unsafe public VapiVariant.DPoint this[int index]
            {
                get
                {
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    // Only code 28 yields elements.
                    if (_type != 28)
                    {
                        return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        int header = *(int*) bigArray;
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // Two doubles per point give a 16-byte stride, so index 2 lies 32 bytes
                        // in.
                        uRaw = (byte*) _uRaw + index * 16;
                    }
                    // Each element is a code-10 view.
                    return new VapiVariant.DPoint(uRaw, 10);
                }
            }
            
            unsafe public double x
            {
                get
                {
                    // x is the double at byte 0; codes other than 10 read 0.
                    if (_type != 10)
                    {
                        return 0;
                    }
                    return *(double*) _uRaw;
                }
                set
                {
                    // Writes are dropped unless the code is 10.
                    if (_type == 10)
                    {
                        *(double*) _uRaw = value;
                    }
                    
                }
            }
            
            unsafe public double y
            {
                get
                {
                    if (_type != 10)
                    {
                        return 0;
                    }
                    // y is the double at byte 8.
                    return *(double*) ((byte*) _uRaw + 8);
                }
                set
                {
                    if (_type == 10)
                    {
                        *(double*) ((byte*) _uRaw + 8) = value;
                    }
                }
            }
        }


        /// <summary>
        /// 直線(angle,rho)。原点から垂直に降ろした足の座標を(rho cos angle, rho sin angle)とした場合、
        /// 直線はこの座標上にある、方向 angle の直線と定義される
        /// </summary>
        public class Line: IDisposable
        {
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code: 13 for a line, 31 for an array.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか
            
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            private Line()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal Line(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal Line(void* uRaw, int type)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }

            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列の場合、配列ポインタ取得、非配列の場合、nullを返還
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            unsafe public VapiVariant.Line this[int index]
            {
                get
                {
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    // Only code 31 yields elements.
                    if (_type != 31)
                    {
                        return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        int header = *(int*) bigArray;
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // angle and rho are two doubles, so elements step 16 bytes.
                        uRaw = (byte*) _uRaw + index * 16;
                    }
                    // Elements are code-13 views.
                    return new VapiVariant.Line(uRaw, 13);
                }
            }
            
            unsafe public double angle
            {
                get
                {
                    if (_type != 13)
                    {
                        return 0;
                    }
                    // angle is the double at byte 0.
                    return *(double*) _uRaw;
                }
                set
                {
                    // Writes under codes other than 13 are ignored.
                    if (_type == 13)
                    {
                        *(double*) _uRaw = value;
                    }
                    
                }
            }
            
            unsafe public double rho
            {
                get
                {
                    if (_type != 13)
                    {
                        return 0;
                    }
                    // rho is the double at byte 8.
                    return *(double*) ((byte*) _uRaw + 8);
                }
                set
                {
                    if (_type == 13)
                    {
                        *(double*) ((byte*) _uRaw + 8) = value;
                    }
                }
            }
        }


        /// <summary>
        /// 円
        /// </summary>
        public class Circle: IDisposable
        {
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code: 15 for a circle, 33 for an array.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか
            
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            private Circle()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal Circle(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal Circle(void* uRaw, int type)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }

            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列の場合、配列ポインタ取得、非配列の場合、nullを返還
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            unsafe public VapiVariant.Circle this[int index]
            {
                get
                {
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    // Only code 33 yields elements.
                    if (_type != 33)
                    {
                        return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        int header = *(int*) bigArray;
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // cx, cy and rad are three doubles, so elements step 24 bytes and index 2
                        // starts 48 bytes in.
                        uRaw = (byte*) _uRaw + index * 24;
                    }
                    return new VapiVariant.Circle(uRaw, 15);
                }
            }
            
            unsafe public double cx
            {
                get
                {
                    if (_type != 15)
                    {
                        return 0;
                    }
                    // cx is the double at byte 0 and is readable only under code 15.
                    return *(double*) _uRaw;
                }
                set
                {
                    if (_type == 15)
                    {
                        *(double*) _uRaw = value;
                    }
                    
                }
            }
            
            unsafe public double cy
            {
                get
                {
                    if (_type != 15)
                    {
                        return 0;
                    }
                    // cy is the double at byte 8.
                    return *(double*) ((byte*) _uRaw + 8);
                }
                set
                {
                    if (_type == 15)
                    {
                        *(double*) ((byte*) _uRaw + 8) = value;
                    }
                }
            }
            
            unsafe public double rad
            {
                get
                {
                    if (_type != 15)
                    {
                        return 0;
                    }
                    // rad is the third double, at byte 16.
                    return *(double*) ((byte*) _uRaw + 16);
                }
                set
                {
                    if (_type == 15)
                    {
                        *(double*) ((byte*) _uRaw + 16) = value;
                    }
                }
            }
        }


        /// <summary>
        /// xyt
        /// </summary>
        public class Xyt: IDisposable
        {
            private unsafe void* _uRaw = null;		// 元データのポインタ
            /// <summary>
            /// Native code: 16 for a single value, 34 for an array.
            /// </summary>
            private int _type = 0;					// 元データの型、VapiVariantType参照
            private int _arrayNum = 0;				// 配列の場合、配列の数、非配列場合は、0が入る
            private bool _bBigArray = false;		// Bigアレイかどうか
            
            internal unsafe void* getPtr()
            {
                return _uRaw;
            }


            private Xyt()
            {
                // デフォルトコンストラクタを封印
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            /// <param name="arrayNum">配列の場合、配列の数、非配列場合は、0が入る</param>
            /// <param name="bBigArray">Bigアレイかどうか</param>
            unsafe internal Xyt(void* uRaw, int type, int arrayNum, bool bBigArray)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = arrayNum;
                _bBigArray = bBigArray;
            }
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="uRaw">元データのポインタ</param>
            /// <param name="type">元データの型、VapiVariantType参照</param>
            unsafe internal Xyt(void* uRaw, int type)
            {
                _uRaw = uRaw;
                _type = type;
                _arrayNum = 0;
            }
            
            //================================================================================
            // デストラクタ
            private void Destruct()
            {
                Dispose_();
            }

            private void Dispose_()
            {
                unsafe
                {
                    _uRaw = null;
                    _type = -1;
                }
            }

            //================================================================================
            // デストラクタ
            //--------------------------------------------------------------------------------
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected unsafe virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
            {
                Dispose_();
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// 配列の場合、配列ポインタ取得、非配列の場合、nullを返還
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            unsafe public VapiVariant.Xyt this[int index]
            {
                get
                {
                    if (index < 0 || index >= _arrayNum)
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    // Only code 34 yields elements.
                    if (_type != 34)
                    {
                        return null;
                    }
                    void* uRaw;
                    if (_bBigArray)
                    {
                        JalderiaBigArray* bigArray = (JalderiaBigArray*) _uRaw;
                        int header = *(int*) bigArray;
                        if ((header & 1) != 0)
                        {
                            uRaw = (byte*) *(void**) ((byte*) bigArray + 8) + (header >> 1) * index;
                        }
                        else
                        {
                            uRaw = Module1.JalderiaBigArray_at(bigArray, index);
                        }
                    }
                    else
                    {
                        // x, y and t are three doubles, so the stride is 24 bytes, as for circles.
                        uRaw = (byte*) _uRaw + index * 24;
                    }
                    // Elements are code-16 views.
                    return new VapiVariant.Xyt(uRaw, 16);
                }
            }
            
            unsafe public double x
            {
                get
                {
                    if (_type != 16)
                    {
                        return 0;
                    }
                    // x is the double at byte 0; other codes read 0.
                    return *(double*) _uRaw;
                }
                set
                {
                    if (_type == 16)
                    {
                        *(double*) _uRaw = value;
                    }
                    
                }
            }

            unsafe public double y
            {
                get
                {
                    if (_type != 16)
                    {
                        return 0;
                    }
                    // y is the double at byte 8.
                    return *(double*) ((byte*) _uRaw + 8);
                }
                set
                {
                    if (_type == 16)
                    {
                        *(double*) ((byte*) _uRaw + 8) = value;
                    }
                }
            }
            
            unsafe public double t
            {
                get
                {
                    if (_type != 16)
                    {
                        return 0;
                    }
                    // t is the double at byte 16, the last of the three.
                    return *(double*) ((byte*) _uRaw + 16);
                }
                set
                {
                    // Writes take effect only under code 16.
                    if (_type == 16)
                    {
                        *(double*) ((byte*) _uRaw + 16) = value;
                    }
                }
            }
        }
    }
}
