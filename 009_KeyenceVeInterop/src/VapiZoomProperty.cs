/*
 * Wraps a native zoom-settings record and its embedded sub-records as disposable managed objects
 * whose properties read and write native fields through raw pointers. The outer wrapper and
 * ZoomValue can allocate their own native block through a public constructor and then own it. Each
 * wrapper built from a pointer borrows memory held elsewhere and only drops the pointer on
 * dispose. That includes the wrappers returned by the zoomValue, normal, detectPoint and region
 * getters and by the array indexer. The two enums are passed to and from the native enums by
 * numeric value.
 */
namespace Keyence.Ve.Interop{
    using libded;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class VapiZoomProperty : IDisposable
    {
        private unsafe AppZoomProperty* _uthis;
        /// <summary>
        /// True when dispose must destruct and free _uthis, false for a pointer borrowed through
        /// the internal constructor; setUnmanageCreated switches a wrapper to owning.
        /// </summary>
        private bool _bUnmageCreated;

        public const int SCROLLABLE_RANGE = 32768;
        /// <summary>
        /// Written as the default zoomFactor by NormalZoomProperty.setDefault, while the
        /// detect-point and region defaults use 100.
        /// </summary>
        public const int ZOOM_FACTOR_FIT = 16777214;

        internal unsafe AppZoomProperty* getPtr()
        {
            return this._uthis;
        }

        public unsafe VapiZoomProperty()
        {
            // Allocates 0x70 bytes and runs the native constructor on them; flag is set in both
            // branches, so the finally block frees the raw block only when that constructor
            // throws, and a null allocation leaves _uthis null.
            AppZoomProperty* ptr = (AppZoomProperty*)std.@new(0x70);
            bool flag = false;
            try
            {
                if (ptr != null)
                {
                    this._uthis = AppZoomProperty.AppZoomProperty_(ptr);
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
        /// Borrows uthis without ownership, so disposal only clears the pointer.
        /// </summary>
        internal unsafe VapiZoomProperty(AppZoomProperty* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        ~VapiZoomProperty()
        {
            this.Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is not consulted; finalizer and Dispose both run unsafeDispose.
            this.unsafeDispose();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void unsafeDispose()
        {
            // An owned record goes through the native destructor and then std.delete; _uthis is
            // cleared in both branches, so a second dispose sees null and frees nothing.
            if (this._bUnmageCreated)
            {
                AppZoomProperty* uthis = this._uthis;
                if (uthis != null)
                {
                    AppZoomProperty.n_Destructor(uthis);
                    std.delete((void*)uthis);
                }
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }

        public unsafe UnitCoordinateType coordinateType
        {
            get
            {
                // Plain casts with no range check: a native value other than 0 or 1 comes back as
                // an undefined UnitCoordinateType, so the managed member order must keep matching
                // the native one.
                return (UnitCoordinateType)this._uthis->coordinateType;
            }
            set
            {
                this._uthis->coordinateType = (AppZoomProperty.UnitCoordinateType)value;
            }
        }

        public unsafe ZoomType type
        {
            get
            {
                // Same unchecked cast as coordinateType; valid values are 0, 1 and 2 in ZoomType
                // declaration order.
                return (ZoomType)this._uthis->type;
            }
            set
            {
                this._uthis->type = (AppZoomProperty.ZoomType)value;
            }
        }

        public unsafe ZoomValue zoomValue
        {
            get
            {
                global::AppZoomProperty.ZoomValue* valuePtr = &this._uthis->zoomValue;
                // Every read builds a new borrowed ZoomValue over the field embedded in this
                // record, so it must not be used after the owner of _uthis is disposed.
                return new ZoomValue(valuePtr);
            }
        }

        public unsafe NormalZoomProperty normal
        {
            get
            {
                global::AppZoomProperty.NormalZoomProperty* normalPtr = &this._uthis->normal;
                // Borrowed wrapper over the embedded normal settings; disposing it leaves the
                // outer record intact.
                return new NormalZoomProperty(normalPtr);
            }
        }

        public unsafe DetectPointZoomProperty detectPoint
        {
            get
            {
                global::AppZoomProperty.DetectPointZoomProperty* pointPtr = &this._uthis->detectPoint;
                // Borrowed wrapper over the embedded detect-point settings, tied to the lifetime
                // of this record.
                return new DetectPointZoomProperty(pointPtr);
            }
        }

        public unsafe RegionZoomProperty region
        {
            get
            {
                global::AppZoomProperty.RegionZoomProperty* propertyPtr = &this._uthis->region;
                // Borrowed wrapper over the embedded region settings, tied to the lifetime of this
                // record.
                return new RegionZoomProperty(propertyPtr);
            }
        }

        public class DetectPointZoomProperty : IDisposable
        {
            private unsafe global::AppZoomProperty.DetectPointZoomProperty* _uthis;
            private bool _bUnmageCreated;

            internal unsafe global::AppZoomProperty.DetectPointZoomProperty* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Only a pointer constructor exists, so each instance starts borrowed until
            /// setUnmanageCreated is called.
            /// </summary>
            internal unsafe DetectPointZoomProperty(global::AppZoomProperty.DetectPointZoomProperty* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            ~DetectPointZoomProperty()
            {
                this.Dispose(false);
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                this.unsafeDispose();
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            private unsafe void unsafeDispose()
            {
                // An owning wrapper frees the block with std.delete and calls no native
                // destructor; a borrowed one only drops the pointer.
                if (this._bUnmageCreated)
                {
                    std.delete((void*)this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe uint zoomFactor
            {
                get
                {
                    return this._uthis->zoomFactor;
                }
                set
                {
                    this._uthis->zoomFactor = value;
                }
            }

            public unsafe int offsetX
            {
                get
                {
                    return this._uthis->offsetX;
                }
                set
                {
                    this._uthis->offsetX = value;
                }
            }

            public unsafe int offsetY
            {
                get
                {
                    return this._uthis->offsetY;
                }
                set
                {
                    this._uthis->offsetY = value;
                }
            }

            public unsafe bool usesJudgedLabel
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // Any nonzero stored byte reads as true; the setter writes 1 or 0.
                    byte uValue = this._uthis->usesJudgedLabel != 0 ? (byte) 1 : (byte) 0;
                    return uValue != 0;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    byte uValue_bool = value ? (byte) 1 : (byte) 0;
                    this._uthis->usesJudgedLabel = uValue_bool;
                }
            }

            public unsafe int labelNo
            {
                get
                {
                    return this._uthis->labelNo;
                }
                set
                {
                    this._uthis->labelNo = value;
                }
            }

            public unsafe void setDefault()
            {
                global::AppZoomProperty.DetectPointZoomProperty* uthis = this._uthis;
                // Resets the record in place: factor 100, zero offsets, usesJudgedLabel stored as
                // byte 1, and labelNo -1.
                uthis->zoomFactor = 100;
                uthis->offsetX = 0;
                uthis->offsetY = 0;
                uthis->usesJudgedLabel = 1;
                uthis->labelNo = -1;
            }
        }

        public partial class NormalZoomProperty : IDisposable
        {
            private unsafe global::AppZoomProperty.NormalZoomProperty* _uthis;
            private bool _bUnmageCreated;

            internal unsafe global::AppZoomProperty.NormalZoomProperty* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Borrows uthis; the normal getter of VapiZoomProperty is what creates these.
            /// </summary>
            internal unsafe NormalZoomProperty(global::AppZoomProperty.NormalZoomProperty* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            ~NormalZoomProperty()
            {
                this.Dispose(false);
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                this.unsafeDispose();
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            public unsafe uint zoomFactor
            {
                get
                {
                    return this._uthis->zoomFactor;
                }
                set
                {
                    this._uthis->zoomFactor = value;
                }
            }

            public unsafe VapiPoint srcPoint
            {
                get
                {
                    global::AppZoomProperty.NormalZoomProperty* uthis = this._uthis;
                    JalderiaPoint* pointPtr = &uthis->srcPoint;
                    // Wraps the address of the srcPoint field inside the native record rather than
                    // a separate point.
                    return new VapiPoint(pointPtr);
                }
            }

            public unsafe VapiPoint destPoint
            {
                get
                {
                    global::AppZoomProperty.NormalZoomProperty* uthis = this._uthis;
                    JalderiaPoint* pointPtr = &uthis->destPoint;
                    // Wraps the address of the destPoint field inside the native record.
                    return new VapiPoint(pointPtr);
                }
            }

            public unsafe void setDefault()
            {
                global::AppZoomProperty.NormalZoomProperty* uthis = this._uthis;
                // The default factor is ZOOM_FACTOR_FIT rather than the 100 that the detect-point
                // and region defaults write.
                uthis->zoomFactor = ZOOM_FACTOR_FIT;
                // default(JalderiaPoint) zero-fills both source and destination points.
                uthis->srcPoint = default(JalderiaPoint);
                uthis->destPoint = default(JalderiaPoint);
            }
        }

        public class RegionZoomProperty : IDisposable
        {
            private unsafe global::AppZoomProperty.RegionZoomProperty* _uthis;
            private bool _bUnmageCreated;

            internal unsafe global::AppZoomProperty.RegionZoomProperty* getPtr()
            {
                return this._uthis;
            }

            /// <summary>
            /// Borrows uthis; the region getter of VapiZoomProperty is what creates these.
            /// </summary>
            internal unsafe RegionZoomProperty(global::AppZoomProperty.RegionZoomProperty* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            ~RegionZoomProperty()
            {
                this.Dispose(false);
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                this.unsafeDispose();
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            private unsafe void unsafeDispose()
            {
                // An owning wrapper releases the block with std.delete alone; a borrowed one only
                // clears _uthis.
                if (this._bUnmageCreated)
                {
                    std.delete((void*)this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe bool usesAutoZoomFactor
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    // Nonzero reads as true; the setter stores 1 or 0.
                    byte uValue = this._uthis->usesAutoZoomFactor != 0 ? (byte) 1 : (byte) 0;
                    return uValue != 0;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    byte uValue_bool = value ? (byte) 1 : (byte) 0;
                    this._uthis->usesAutoZoomFactor = uValue_bool;
                }
            }

            public unsafe uint zoomFactor
            {
                get
                {
                    return this._uthis->zoomFactor;
                }
                set
                {
                    this._uthis->zoomFactor = value;
                }
            }

            // OffsetX
            public unsafe int offsetX
            {
                get
                {
                    return this._uthis->offsetX;
                }
                set
                {
                    this._uthis->offsetX = value;
                }
            }

            // OffsetY
            public unsafe int offsetY
            {
                get
                {
                    return this._uthis->offsetY;
                }
                set
                {
                    this._uthis->offsetY = value;
                }
            }

            public unsafe void setDefault()
            {
                global::AppZoomProperty.RegionZoomProperty* uthis = this._uthis;
                // Resets in place: automatic factor off (byte 0), factor 100 and both offsets 0.
                uthis->usesAutoZoomFactor = 0;
                uthis->zoomFactor = 100;
                uthis->offsetX = 0;
                uthis->offsetY = 0;
            }
        }

        public class ZoomValue : IDisposable
        {
            private unsafe global::AppZoomProperty.ZoomValue* _uthis;
            private bool _bUnmageCreated;

            internal unsafe global::AppZoomProperty.ZoomValue* getPtr()
            {
                return this._uthis;
            }

            public unsafe ZoomValue()
            {
                // Allocates 0x20 bytes and runs the native ZoomValue constructor; flag is set in
                // both branches, so the finally block frees the block only if that constructor
                // throws, and the wrapper is marked owning afterwards.
                global::AppZoomProperty.ZoomValue* ptr = (global::AppZoomProperty.ZoomValue*)std.@new(0x20);
                bool flag = false;
                try
                {
                    if (ptr != null)
                    {
                        this._uthis = AppZoomProperty.ZoomValue.ZoomValue_(ptr);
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
            /// Borrows uthis, as the zoomValue getter of VapiZoomProperty does; dispose then only
            /// clears the pointer.
            /// </summary>
            internal unsafe ZoomValue(global::AppZoomProperty.ZoomValue* uthis)
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
            }

            internal void setUnmanageCreated()
            {
                this._bUnmageCreated = true;
            }

            ~ZoomValue()
            {
                this.Dispose(false);
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                this.unsafeDispose();
            }

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            private unsafe void unsafeDispose()
            {
                // An owning wrapper passes a non-null pointer to the native destructor with 1 as
                // its second argument and makes no separate std.delete call; _uthis is cleared in
                // both branches.
                if (this._bUnmageCreated)
                {
                    global::AppZoomProperty.ZoomValue* uthis = this._uthis;
                    if (uthis != null)
                    {
                        AppZoomProperty.ZoomValue.n_Destructor(uthis, 1);
                    }
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }

            public unsafe uint zoomFactor
            {
                get
                {
                    return this._uthis->zoomFactor;
                }
                set
                {
                    this._uthis->zoomFactor = value;
                }
            }

            public unsafe VapiPoint srcZoomPoint
            {
                get
                {
                    global::AppZoomProperty.ZoomValue* uthis = this._uthis;
                    // Wraps the address of the srcZoomPoint field inside this native value.
                    JalderiaPoint* pointPtr = &uthis->srcZoomPoint;
                    return new VapiPoint(pointPtr);
                }
            }

            public unsafe VapiPoint dstZoomPoint
            {
                get
                {
                    global::AppZoomProperty.ZoomValue* uthis = this._uthis;
                    // Wraps the address of the dstZoomPoint field inside this native value.
                    JalderiaPoint* pointPtr = &uthis->dstZoomPoint;
                    return new VapiPoint(pointPtr);
                }
            }

            public unsafe VapiPoint offset
            {
                get
                {
                    global::AppZoomProperty.ZoomValue* uthis = this._uthis;
                    // Wraps the address of the offset field inside this native value.
                    JalderiaPoint* pointPtr = &uthis->offset;
                    return new VapiPoint(pointPtr);
                }
            }
        }

        /// <summary>
        /// Values are 0 and 1 by declaration order; coordinateType casts straight to and from the
        /// native enum, so reordering members changes what is stored.
        /// </summary>
        public enum UnitCoordinateType
        {
            COORD_TYPE_PRE_ADJUST,
            COORD_TYPE_POST_ADJUST
        }

        /// <summary>
        /// Values are 0, 1 and 2 by declaration order, cast directly to and from the native field
        /// by the type property.
        /// </summary>
        public enum ZoomType
        {
            NORMAL_ZOOM_TYPE,
            UNIT_DETECT_POINT_ZOOM_TYPE,
            UNIT_REGION_ZOOM_TYPE
        }
    }

    public class VapiZoomProperty_Array : IDisposable
    {
        private unsafe AppZoomProperty* _arrayPtr;
        private int _arrayNum;

        internal VapiZoomProperty_Array()
        {
        }

        /// <summary>
        /// Stores the base pointer and element count as given; neither is checked here, and only
        /// the indexer checks bounds against _arrayNum.
        /// </summary>
        internal unsafe VapiZoomProperty_Array(AppZoomProperty* arrayPtr, int arrayNum)
        {
            _arrayPtr = arrayPtr;
            _arrayNum = arrayNum;
        }

        ~VapiZoomProperty_Array()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees nothing: neither _arrayPtr nor any element is released by this wrapper.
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

        public unsafe VapiZoomProperty this[int index]
        {
            get
            {
                // A negative index or one at or beyond _arrayNum throws before any pointer
                // arithmetic.
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                // Elements are 0x70 bytes apart, the size the public VapiZoomProperty constructor
                // allocates; index 3 starts 3 * 0x70 = 336 bytes past _arrayPtr, and the returned
                // wrapper borrows that slot.
                global::AppZoomProperty* ptr = (global::AppZoomProperty*)((byte*)_arrayPtr + index * 0x70);
                return new VapiZoomProperty(ptr);
            }
        }
    }
}
