/*
 * Gives managed code read and write access to native records for capture positions, camera info,
 * image-log units and image-log headers. Each wrapper holds a raw pointer and reads or writes
 * fields at fixed byte offsets. A single-record wrapper either allocates and constructs its own
 * native block, which it deletes on release, or wraps a pointer it is given, which it only forgets
 * on release. The _Array classes are non-owning views over records laid out one after another, and
 * their indexers return non-owning element wrappers. Text fields go through a native string
 * controller that converts between .NET strings and fixed-capacity UTF-8 buffers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// Wraps a 20-byte native capture-position record: x and y are single bytes at offsets 0 and 1,
    /// and captureImageType is a 4-byte int at offset 4.
    /// </summary>
    public class VapiHistoryTransferCapturePos : IDisposable
    {
        /// <summary>
        /// Every property dereferences this pointer without a null check. After release, or when
        /// allocation returned null, any access goes through a null pointer.
        /// </summary>
        private unsafe AppHistoryTransferCapturePos* _uthis;
        /// <summary>
        /// True when release must delete the native block, which is set by the public constructor
        /// or setUnmanageCreated. False when the memory belongs to something else, such as a
        /// containing record.
        /// </summary>
        private bool _bUnmageCreated;

        /// <summary>
        /// Hands the raw pointer to other interop code in the assembly without transferring
        /// ownership.
        /// </summary>
        unsafe internal AppHistoryTransferCapturePos* getPtr()
        {
            return this._uthis;
        }

        /// <summary>
        /// Allocates 20 native bytes and runs the native constructor on them. If New returns null,
        /// construction is skipped and _uthis stays null.
        /// </summary>
        unsafe public VapiHistoryTransferCapturePos()
        {
            AppHistoryTransferCapturePos* _tmp1 = (AppHistoryTransferCapturePos*)NativeMethods.New(20u);
            AppHistoryTransferCapturePos* _tmp2;
            // Becomes true only after construction returns, so the finally block can tell a
            // throwing constructor apart from success.
            bool _initSucceeded3 = false;
            try
            {
                _tmp2 = (_tmp1 == null) ? null : NativeMethods.ConstructHistoryTransferCapturePos(_tmp1);
                _initSucceeded3 = true;
            }
            finally
            {
                // Construction threw, so the raw allocation is deleted here instead of leaking.
                // The exception still propagates and _uthis is never assigned.
                if (!_initSucceeded3)
                {
                    NativeMethods.Delete((void*)_tmp1);
                }
            }
            this._uthis = _tmp2;

            // From here the wrapper owns the block and deletes it on Dispose or finalization.
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Creates a non-owning wrapper, as the array indexer does for records inside a larger
        /// block. Release only clears the pointer.
        /// </summary>
        unsafe internal VapiHistoryTransferCapturePos(AppHistoryTransferCapturePos* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        /// <summary>
        /// Makes release delete the pointed-to memory, so it suits only a pointer that was itself
        /// returned by an allocation.
        /// </summary>
        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Runs the native release, then tells the GC to skip the finalizer, which would otherwise
        /// run the release again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe private void ___MarkReleased()
        {
            this.____MarkReleased();
        }

        /// <summary>
        /// Deletes the block only when it is owned. Both branches zero the pointer, so the wrapper
        /// cannot reach the memory afterwards.
        /// </summary>
        unsafe private void ____MarkReleased()
        {
            if (this._bUnmageCreated)
            {
                NativeMethods.Delete((void*)this._uthis);
                this._uthis = (AppHistoryTransferCapturePos*)(void *)0;
            }
            else
            {
                this._uthis = (AppHistoryTransferCapturePos*)(void *)0;
            }
        }

        /// <summary>
        /// The native field is a signed byte, so the getter sign-extends and the setter keeps only
        /// the low 8 bits. For example, setting 200 stores (sbyte)200 = -56, and reading returns
        /// -56; only -128 to 127 round-trip.
        /// </summary>
        unsafe public int x
        {
            get
            {
                return (int)*((sbyte *)this._uthis + 0);
            }
            set
            {
                *((sbyte *)this._uthis + 0) = (sbyte)value;
            }
        }

        /// <summary>
        /// Uses the same one-byte signed storage as x, at offset 1.
        /// </summary>
        unsafe public int y
        {
            get
            {
                return (int)*((sbyte *)this._uthis + 1);
            }
            set
            {
                *((sbyte *)this._uthis + 1) = (sbyte)value;
            }
        }

        /// <summary>
        /// A 4-byte int at offset 4; offsets 2 and 3 are not touched by this wrapper.
        /// </summary>
        unsafe public int captureImageType
        {
            get
            {
                return *(int *)((byte *)this._uthis + 4);
            }
            set
            {
                *(int *)((byte *)this._uthis + 4) = value;
            }
        }

        /// <summary>
        /// Covers wrappers that are never disposed by running the same release, so an owned block
        /// is freed here at the latest.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        ~VapiHistoryTransferCapturePos()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// The disposing flag is ignored: Dispose and the finalizer perform the identical native
        /// release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            this.____MarkReleased();
        }
    }

    /// <summary>
    /// A fixed-length, non-owning view over native capture-position records placed 20 bytes apart.
    /// </summary>
    public class VapiHistoryTransferCapturePos_Array : IDisposable
    {
        private unsafe AppHistoryTransferCapturePos* _arrayPtr;
        /// <summary>
        /// Set by the creator and never checked here for null or sign.
        /// </summary>
        private int _arrayNum;

        /// <summary>
        /// Leaves the pointer null and the count zero, so every index fails the range check.
        /// </summary>
        unsafe internal VapiHistoryTransferCapturePos_Array()
        {
        }

        unsafe internal VapiHistoryTransferCapturePos_Array(AppHistoryTransferCapturePos* arrayPtr, int arrayNum)
        {
            this._arrayPtr = arrayPtr;
            this._arrayNum = arrayNum;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ___MarkReleased()
        {
            this.____MarkReleased();
        }

        private void ____MarkReleased()
        {
        }

        /// <summary>
        /// Checks the range, then wraps base + index * 20; for example, index 3 is 60 bytes past
        /// the base. Each call creates a fresh wrapper over the same memory, so writes through one
        /// wrapper show through the others.
        /// </summary>
        unsafe public VapiHistoryTransferCapturePos this[int index]
        {
            get
            {
                if (index < 0 || index >= this._arrayNum)
                    throw new IndexOutOfRangeException();
                else
                    return new VapiHistoryTransferCapturePos((AppHistoryTransferCapturePos*)((byte *)this._arrayPtr + index * 20));
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        ~VapiHistoryTransferCapturePos_Array()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Empty because the view owns nothing, so disposing or finalizing it frees no native
        /// memory.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
    }

    /// <summary>
    /// Wraps a 3828-byte native camera-info record: captureCount at offset 0, an inline table of
    /// 190 capture positions from offset 4, and isHeight at offset 3804.
    /// </summary>
    public class VapiHistoryTransferCameraInfo : IDisposable
    {
        private unsafe AppHistoryTransferCameraInfo* _uthis;
        private bool _bUnmageCreated;

        unsafe internal AppHistoryTransferCameraInfo* getPtr()
        {
            return this._uthis;
        }

        unsafe public VapiHistoryTransferCameraInfo()
        {
            // Layout check: the 4-byte count plus 190 × 20 = 3800 bytes of positions ends at 3804,
            // and the isHeight int ends at 3808. The last 20 bytes of the 3828 are not accessed
            // here.
            AppHistoryTransferCameraInfo* _tmp1 = (AppHistoryTransferCameraInfo*)NativeMethods.New(3828u);
            AppHistoryTransferCameraInfo* _tmp2;
            bool _initSucceeded3 = false;
            try
            {
                _tmp2 = (_tmp1 == null) ? null : NativeMethods.ConstructHistoryTransferCameraInfo(_tmp1);
                _initSucceeded3 = true;
            }
            finally
            {
                if (!_initSucceeded3)
                {
                    NativeMethods.Delete((void*)_tmp1);
                }
            }
            this._uthis = _tmp2;

            this._bUnmageCreated = true;
        }

        unsafe internal VapiHistoryTransferCameraInfo(AppHistoryTransferCameraInfo* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe private void ___MarkReleased()
        {
            this.____MarkReleased();
        }

        unsafe private void ____MarkReleased()
        {
            if (this._bUnmageCreated)
            {
                NativeMethods.Delete((void*)this._uthis);
                this._uthis = (AppHistoryTransferCameraInfo*)(void *)0;
            }
            else
            {
                this._uthis = (AppHistoryTransferCameraInfo*)(void *)0;
            }
        }

        unsafe public int captureCount
        {
            get
            {
                return *(int *)((byte *)this._uthis + 0);
            }
            set
            {
                *(int *)((byte *)this._uthis + 0) = value;
            }
        }

        /// <summary>
        /// The table is inline and its length is the constant 190, not captureCount, so entries
        /// past the count are reachable too. The view points into this wrapper's block and is
        /// usable only while that block lives.
        /// </summary>
        unsafe public VapiHistoryTransferCapturePos_Array allocationPosList
        {
            get
            {
                return new VapiHistoryTransferCapturePos_Array((AppHistoryTransferCapturePos*)((byte *)this._uthis + 4), 190);
            }
        }

        /// <summary>
        /// Stored as a 4-byte int: any nonzero value reads as true, and the setter writes 1 or 0.
        /// </summary>
        unsafe public bool isHeight
        {
            [return: MarshalAs(UnmanagedType.U1)]get
            {
                return (*(int *)((byte *)this._uthis + 3804) == 0) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]set
            {
                *(int *)((byte *)this._uthis + 3804) = (value ? 1 : 0);
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        ~VapiHistoryTransferCameraInfo()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Releases the same way as the capture-position wrapper, deleting only when owned.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            this.____MarkReleased();
        }
    }

    /// <summary>
    /// Wraps a 108-byte native unit-info record: unitNo is an int at offset 0, and unitName is a
    /// 101-byte UTF-8 buffer at offset 4. There is no public constructor, so instances come only
    /// from internal code such as the array indexer.
    /// </summary>
    public class VapiImageLogUnitInfo : IDisposable
    {
        private unsafe AppImageLogUnitInfo* _uthis;
        private bool _bUnmageCreated;

        unsafe internal AppImageLogUnitInfo* getPtr()
        {
            return this._uthis;
        }

        unsafe internal VapiImageLogUnitInfo(AppImageLogUnitInfo* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe private void ___MarkReleased()
        {
            this.____MarkReleased();
        }

        unsafe private void ____MarkReleased()
        {
            if (this._bUnmageCreated)
            {
                NativeMethods.Delete((void*)this._uthis);
                this._uthis = (AppImageLogUnitInfo*)(void *)0;
            }
            else
            {
                this._uthis = (AppImageLogUnitInfo*)(void *)0;
            }
        }

        unsafe public int unitNo
        {
            get
            {
                return *(int *)((byte *)this._uthis + 0);
            }
            set
            {
                *(int *)((byte *)this._uthis + 0) = value;
            }
        }

        /// <summary>
        /// The getter decodes the inline buffer at offset 4 from UTF-8 through the shared string
        /// controller.
        /// </summary>
        unsafe public String unitName
        {
            get
            {
                stringConvertController* v_controller = NativeMethods.GetStringConvertController();
                return NativeMethods.Utf8PtrToString(v_controller, (IntPtr)(void *)((byte *)this._uthis + 4));
            }
            // Converts the value to a native UTF-8 copy, measures it up to its terminating zero,
            // and copies it into the 101-byte buffer with strncpy_s.
            set
            {
                sbyte* v_strPtr1;
                sbyte* v_endPtr2;
                int v_strLength3;
                IntPtr v_hGlobal4;
                stringConvertController* v_controller = NativeMethods.GetStringConvertController();
                v_hGlobal4 = NativeMethods.StringToUtf8Ptr(v_controller, value);
                v_strPtr1 = (sbyte*)v_hGlobal4.ToPointer();
                v_endPtr2 = v_strPtr1;
                while (*v_endPtr2 != 0)
                {
                    v_endPtr2++;
                }
                v_strLength3 = (int)(v_endPtr2 - v_strPtr1);
                // A length of 101 or more leaves no room for the terminator. For example, 100
                // bytes fit with the terminator, but 101 do not. The length counts UTF-8 bytes, so
                // a non-ASCII character counts as more than one.
                if (101 <= v_strLength3)
                {
                    // Buffer-size control types 3 and 4 let an oversized string through to
                    // strncpy_s with count uint.MaxValue. Any other type rejects it with
                    // IndexOutOfRangeException.
                    if (3 != NativeMethods.GetBufSizeControlType(v_controller) && 4 != NativeMethods.GetBufSizeControlType(v_controller))
                        throw new IndexOutOfRangeException();
                    else
                        NativeMethods.strncpy_s((sbyte*)this._uthis + 4, 101u, v_strPtr1, uint.MaxValue);
                    // Frees the native UTF-8 copy made by StringToUtf8Ptr once the copy into the
                    // buffer is done.
                    Marshal.FreeHGlobal((IntPtr)(void *)v_strPtr1);
                }
                else
                {
                    // The string fits with its terminator, so it is copied straight into the
                    // buffer.
                    NativeMethods.strncpy_s((sbyte*)this._uthis + 4, 101u, v_strPtr1, uint.MaxValue);
                    Marshal.FreeHGlobal(v_hGlobal4);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        ~VapiImageLogUnitInfo()
        {
            this.Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            this.____MarkReleased();
        }
    }

    /// <summary>
    /// A non-owning view over native unit-info records placed 108 bytes apart, handled the same way
    /// as the capture-position view.
    /// </summary>
    public class VapiImageLogUnitInfo_Array : IDisposable
    {
        private unsafe AppImageLogUnitInfo* _arrayPtr;
        private int _arrayNum;

        unsafe internal VapiImageLogUnitInfo_Array()
        {
        }

        unsafe internal VapiImageLogUnitInfo_Array(AppImageLogUnitInfo* arrayPtr, int arrayNum)
        {
            this._arrayPtr = arrayPtr;
            this._arrayNum = arrayNum;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void ___MarkReleased()
        {
            this.____MarkReleased();
        }

        private void ____MarkReleased()
        {
        }

        /// <summary>
        /// The element address is base + index * 108; for example, index 2 lands 216 bytes in.
        /// </summary>
        unsafe public VapiImageLogUnitInfo this[int index]
        {
            get
            {
                if (index < 0 || index >= this._arrayNum)
                    throw new IndexOutOfRangeException();
                else
                    return new VapiImageLogUnitInfo((AppImageLogUnitInfo*)((byte *)this._arrayPtr + index * 108));
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        ~VapiImageLogUnitInfo_Array()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Empty, so the unit records are never freed through this view.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }
    }

    /// <summary>
    /// Wraps an 80-byte native image-log header: a setting id at offset 0, settingName as a 61-byte
    /// UTF-8 buffer at offset 8, unitNum at offset 72, and a pointer to the unit-info records at
    /// offset 76.
    /// </summary>
    public class VapiImageLogHeader : IDisposable
    {
        private unsafe AppImageLogHeader* _uthis;
        private bool _bUnmageCreated;

        unsafe internal AppImageLogHeader* getPtr()
        {
            return this._uthis;
        }

        unsafe public VapiImageLogHeader()
        {
            // Only the setting id at the start of the block is constructed natively. Nothing else
            // in the 80 bytes is initialized here.
            AppImageLogHeader* _tmp1 = (AppImageLogHeader*)NativeMethods.New(80u);
            AppImageLogHeader* _tmp2;
            bool _initSucceeded3 = false;
            try
            {
                if (_tmp1 != null)
                {
                    NativeMethods.ConstructSettingId((AppSettingId*)_tmp1);
                    _tmp2 = _tmp1;
                }
                else
                {
                    _tmp2 = null;
                }
                _initSucceeded3 = true;
            }
            finally
            {
                if (!_initSucceeded3)
                {
                    NativeMethods.Delete((void*)_tmp1);
                }
            }
            this._uthis = _tmp2;

            this._bUnmageCreated = true;
        }

        unsafe internal VapiImageLogHeader(AppImageLogHeader* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe private void ___MarkReleased()
        {
            this.____MarkReleased();
        }

        unsafe private void ____MarkReleased()
        {
            if (this._bUnmageCreated)
            {
                NativeMethods.Delete((void*)this._uthis);
                this._uthis = (AppImageLogHeader*)(void *)0;
            }
            else
            {
                this._uthis = (AppImageLogHeader*)(void *)0;
            }
        }

        /// <summary>
        /// Each call wraps the header's own first bytes as a setting id, so the two objects share
        /// memory.
        /// </summary>
        unsafe public VapiSettingId settingId
        {
            get
            {
                return new VapiSettingId((AppSettingId*)this._uthis);
            }
        }

        unsafe public String settingName
        {
            get
            {
                stringConvertController* v_controller = NativeMethods.GetStringConvertController();
                return NativeMethods.Utf8PtrToString(v_controller, (IntPtr)(void *)((byte *)this._uthis + 8));
            }
            set
            {
                sbyte* v_strPtr1;
                sbyte* v_endPtr2;
                int v_strLength3;
                IntPtr v_hGlobal4;
                stringConvertController* v_controller = NativeMethods.GetStringConvertController();
                v_hGlobal4 = NativeMethods.StringToUtf8Ptr(v_controller, value);
                v_strPtr1 = (sbyte*)v_hGlobal4.ToPointer();
                v_endPtr2 = v_strPtr1;
                while (*v_endPtr2 != 0)
                {
                    v_endPtr2++;
                }
                v_strLength3 = (int)(v_endPtr2 - v_strPtr1);
                // The buffer holds 61 bytes, so names of up to 60 UTF-8 bytes fit with the
                // terminator, and 61 or more take the control-type check.
                if (61 <= v_strLength3)
                {
                    if (3 != NativeMethods.GetBufSizeControlType(v_controller) && 4 != NativeMethods.GetBufSizeControlType(v_controller))
                        throw new IndexOutOfRangeException();
                    else
                        NativeMethods.strncpy_s((sbyte*)this._uthis + 8, 61u, v_strPtr1, uint.MaxValue);
                    // Frees the converted UTF-8 copy after the oversized copy is made.
                    Marshal.FreeHGlobal((IntPtr)(void *)v_strPtr1);
                }
                else
                {
                    NativeMethods.strncpy_s((sbyte*)this._uthis + 8, 61u, v_strPtr1, uint.MaxValue);
                    Marshal.FreeHGlobal(v_hGlobal4);
                }
            }
        }

        /// <summary>
        /// unitNo uses this count as the array length. Changing it does not resize or reallocate
        /// the records the pointer at offset 76 refers to.
        /// </summary>
        unsafe public int unitNum
        {
            get
            {
                return *(int *)((byte *)this._uthis + 72);
            }
            set
            {
                *(int *)((byte *)this._uthis + 72) = value;
            }
        }

        /// <summary>
        /// Reads the count at offset 72 and the element pointer stored at offset 76, then wraps
        /// them in a view. Unlike allocationPosList, the records live behind a pointer, so the view
        /// depends on the memory that pointer names rather than on this header's block.
        /// </summary>
        unsafe public VapiImageLogUnitInfo_Array unitNo
        {
            get
            {
                AppImageLogHeader* _ptr = this._uthis;
                int __ref = *(int *)((byte *)_ptr + 72);
                return new VapiImageLogUnitInfo_Array(*(AppImageLogUnitInfo **)((byte *)_ptr + 76),__ref);
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        ~VapiImageLogHeader()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Deletes the header block when owned. This does not touch the unit records behind the
        /// pointer at offset 76.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            this.____MarkReleased();
        }
    }
}
