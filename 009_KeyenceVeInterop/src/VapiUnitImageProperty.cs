/*
 * Wraps a native unit-image record, reached through a raw pointer, as a disposable managed object
 * whose properties read and write the native fields directly. A flag sets ownership. The public
 * constructor allocates and constructs the record and owns it, so disposal destroys its embedded
 * zoom property and frees the block. The internal pointer constructor only borrows, so disposal
 * just drops the pointer. The zoomProperty getter and the array indexer both hand out borrowed
 * wrappers into memory held elsewhere.
 */
namespace Keyence.Ve.Interop{
    using libded;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class VapiUnitImageProperty : IDisposable
    {
        private unsafe global::AppUnitImageProperty* _uthis;
        /// <summary>
        /// True when this wrapper must destroy and free _uthis on dispose, false for a borrowed
        /// pointer; setUnmanageCreated turns a borrowed wrapper into an owning one.
        /// </summary>
        private bool _bUnmageCreated;

        internal unsafe global::AppUnitImageProperty* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiUnitImageProperty()
        {
            // Allocates 0x7c bytes and runs the native constructor on them. flag becomes true in
            // both branches, so the finally block frees the raw block only if the constructor call
            // throws; a null allocation leaves _uthis null.
            global::AppUnitImageProperty* ptr = (global::AppUnitImageProperty*)std.@new(0x7c);
            bool flag = false;
            try
            {
                if (ptr != null)
                {
                    this._uthis = AppUnitImageProperty.AppUnitImageProperty_(ptr);
                    flag = true;
                }
                else
                {
                    this._uthis = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    std.delete((void*)ptr);
                }
            }
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Borrows uthis, so disposing this wrapper leaves the native record untouched.
        /// </summary>
        internal unsafe VapiUnitImageProperty(global::AppUnitImageProperty* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        ~VapiUnitImageProperty()
        {
            this.Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored, so the finalizer and explicit Dispose take the same path.
            this.unsafeDispose();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void unsafeDispose()
        {
            // An owned record has its embedded zoom property destructed before the block is freed;
            // the pointer is cleared in both branches.
            if (this._bUnmageCreated)
            {
                global::AppUnitImageProperty* uthis = this._uthis;
                if (uthis != null)
                {
                    AppZoomProperty.n_Destructor((AppZoomProperty*)(&uthis->zoomProperty));
                    std.delete((void*)uthis);
                }
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }

        public unsafe int unitId
        {
            get
            {
                return this._uthis->unitId;
            }
            set
            {
                this._uthis->unitId = value;
            }
        }

        public unsafe bool isCurrentUnitTarget { [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true; the setter stores only 1 or 0.
                byte uValue = this._uthis->isCurrentUnitTarget != 0 ? (byte) 1 : (byte) 0;
                return uValue != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                byte uValue_bool = value ? (byte) 1 : (byte) 0;
                this._uthis->isCurrentUnitTarget = uValue_bool;
            }
        }

        public unsafe VapiZoomProperty zoomProperty
        {
            get
            {
                global::AppUnitImageProperty* uthis = this._uthis;
                global::AppZoomProperty* uuthis = (global::AppZoomProperty*)(&uthis->zoomProperty);
                // Each call builds a new non-owning wrapper around the zoomProperty field inside
                // this record, usable only while that record is alive.
                return new VapiZoomProperty(uuthis);
            }
        }

        public unsafe sbyte throughModeImageSourceId
        {
            get
            {
                return this._uthis->throughModeImageSourceId;
            }
            set
            {
                this._uthis->throughModeImageSourceId = value;
            }
        }
    }

    public class VapiUnitImageProperty_Array : IDisposable
    {
        private unsafe AppUnitImageProperty* _arrayPtr;
        private int _arrayNum;

        internal VapiUnitImageProperty_Array()
        {
        }

        internal unsafe VapiUnitImageProperty_Array(AppUnitImageProperty* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }

        ~VapiUnitImageProperty_Array()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases nothing: this wrapper never frees _arrayPtr, and the elements it returns are
        /// borrowed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe VapiUnitImageProperty this[int index]
        {
            get
            {
                // Rejects a negative index or any index at or past _arrayNum before memory is
                // touched.
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                // Elements sit 0x7c bytes apart, the same size the public constructor allocates;
                // index 2 starts 2 * 0x7c = 248 bytes past _arrayPtr, and the returned wrapper
                // borrows that slot.
                global::AppUnitImageProperty* ptr = (global::AppUnitImageProperty*)((byte*)_arrayPtr + index * 0x7c);
                return new VapiUnitImageProperty(ptr);
            }
        }
    }
}
