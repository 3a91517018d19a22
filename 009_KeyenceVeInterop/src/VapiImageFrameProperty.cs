/*
 * Wraps one native image-frame property block in a managed class and exposes each native field as
 * a property that reads and writes straight through a raw pointer. The public constructor
 * allocates the block and owns it. The internal constructor wraps a block held elsewhere, and
 * setUnmanageCreated hands ownership to the wrapper. Dispose and the finalizer both end in
 * uthis_delete, which frees the block only when it is owned and then nulls the pointer. The nested
 * AffineParam and RegistImageSpecifier classes follow the same ownership pattern, while sub-object
 * getters return fresh wrappers pointing into the parent's block.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Keyence.Ve.Interop
{
    /// <summary>
    /// CAppImageFrameProperty
    /// </summary>
    public class VapiImageFrameProperty : IDisposable
    {
        /// <summary>
        /// Pointer to the native block that every property dereferences; uthis_delete sets it to
        /// null, so properties are only usable before Dispose or finalization.
        /// </summary>
        private unsafe AppImageFrameProperty* _uthis;
        /// <summary>
        /// Ownership flag: true means uthis_delete must release the block, false means the wrapper
        /// only borrows it and just forgets the pointer.
        /// </summary>
        private bool _bUnmageCreated;

        public const Int32 MAX_IMAGE_FRAME_NO = 99;
        public const Int32 IMAGE_FRAME_NAME_LENGTH = 64;
        /// <summary>
        /// Passed as the element count to the targetUnitProperty array wrapper, so that wrapper
        /// gets 64 entries whatever value numTargetUnit holds.
        /// </summary>
        public const Int32 MAX_NUM_TARGET_UNITS = 64;

        /// <summary>
        /// Hands out the raw pointer to other interop code; who releases the block is still decided
        /// only by _bUnmageCreated.
        /// </summary>
        internal unsafe AppImageFrameProperty* getPtr()
        {
            return _uthis;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public unsafe VapiImageFrameProperty()
        {
            // Allocates a raw block of fixed size; if the result is null, _uthis is left null.
            AppImageFrameProperty *p = (AppImageFrameProperty*)Module1.@new(21356);
            try
            {
                // The block goes through Module1.aeo before it is stored; if that throws, the
                // catch releases the block and rethrows, so the allocation is not leaked.
                _uthis = p == null ? null : Module1.aeo(p,0);
            }
            catch
            {
                Module1.delete(p);
                throw;
            }
            // Set only after construction succeeds; if the constructor throws, the finalizer can
            // still run, but with the flag false it frees nothing the catch already freed.
            _bUnmageCreated = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="uthis"></param>
        internal unsafe VapiImageFrameProperty(AppImageFrameProperty* uthis)
        {
            // Borrowing constructor: the wrapper reads and writes the caller's block but frees
            // nothing unless setUnmanageCreated is called later.
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        /// <summary>
        /// クラス管理下のポインタであるとマークする
        /// </summary>
        internal void setUnmanageCreated()
        {
            // Transfers responsibility for a borrowed block to this wrapper, so the next Dispose
            // or finalizer releases it.
            _bUnmageCreated = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization; it
        /// releases the block through the same path.
        /// </summary>
        ~VapiImageFrameProperty() 
        {
            _dispose();
        }

        // メンバの解放
        private void _dispose()
        {
            uthis_delete();
        }

        // Unmanageリソースの削除
        private unsafe void uthis_delete()
        {
            // アンマネージドポインタの削除
            if(_bUnmageCreated)
            {
                // The pointer is copied to a local and checked, so a block that was never
                // allocated or was already released skips both native calls.
                AppImageFrameProperty *p = _uthis;
                if(p!=null)
                {
                    // Module1.sb is given the block before Module1.delete releases it.
                    Module1.sb(p);
                    Module1.delete(p);
                }
                // Nulling the pointer makes any later call a no-op, because a second Dispose or a
                // finalizer finds p null.
                _uthis = null;
            } else
            {
                // 削除しない
                _uthis = null;
            }
        }

        #region Public API
        /// <summary>
        /// Each property works on the native field directly with no managed copy, so native code
        /// sharing the block sees every change at once.
        /// </summary>
        public unsafe Int32 imageFrameNo
        {
            get
            {
                return _uthis->imageFrameNo;
            }
            set
            {
                _uthis->imageFrameNo = value;
            }
        }
        public unsafe VapiRect framePos
        {
            get
            {
                // Returns a new wrapper over the address of the embedded rectangle, not a copy, so
                // it is only usable while this object's block is alive.
                return new VapiRect(&_uthis->framePos);
            }
        }
        public unsafe ImageType imageType
        {
            get
            {
                // The cast does no range check, so any integer in the native field comes back
                // unchanged, including one that ImageType does not name.
                return (ImageType)_uthis->imageType;
            }
            set
            {
                _uthis->imageType = (Int32)value;
            }
        }
        public unsafe bool isFocusable
        {
            set
            {
                // Native flags are stored as Int32: true writes 1 and false writes 0, and the
                // getter treats any nonzero value as true, so a native 2 reads back as true.
                _uthis->isFocusable = value ? 1:0;
            }
            get
            {
                return _uthis->isFocusable != 0;
            }
        }
        public unsafe bool bDrawFrameBorder
        {
            set
            {
                _uthis->bDrawFrameBorder = value ? 1 : 0;
            }
            get
            {
                return _uthis->bDrawFrameBorder != 0;
            }
        }
        public unsafe bool isAffineTransformEnabled
        {
            set
            {
                _uthis->isAffineTransformEnabled = value ? 1 : 0;
            }
            get
            {
                return _uthis->isAffineTransformEnabled != 0;
            }
        }
        public unsafe bool isCorrectiveAffineTransform
        {
            set
            {
                _uthis->isCorrectiveAffineTransform = value ? 1 : 0;
            }
            get
            {
                return _uthis->isCorrectiveAffineTransform != 0;
            }
        }
        public unsafe bool bIgnorePosAdj
        {
            set
            {
                _uthis->bIgnorePosAdj = value ? 1 : 0;
            }
            get
            {
                return _uthis->bIgnorePosAdj != 0;
            }
        }
        public unsafe ZoomPropertyType zoomPropertyType
        {
            get
            {
                return (ZoomPropertyType)_uthis->zoomPropertyType;
            }
            set
            {
                _uthis->zoomPropertyType = (Int32)value;
            }
        }
        public unsafe VapiZoomProperty frameZoomProperty
        {
            get
            {
                // Like framePos, this is a view into the block, so edits made through it change
                // this frame's zoom settings directly.
                return new VapiZoomProperty(&_uthis->frameZoomProperty);
            }
        }
        public unsafe bool isTargetAllUnits
        {
            set
            {
                // Stored separately from numTargetUnit and targetUnitProperty; nothing in this
                // class keeps the three consistent.
                _uthis->isTargetAllUnits = value ? 1 : 0;
            }
            get
            {
                return _uthis->isTargetAllUnits != 0;
            }
        }
        public unsafe Int32 numTargetUnit
        {
            get
            {
                return _uthis->numTargetUnit;
            }
            set
            {
                // Written as given, with no check against MAX_NUM_TARGET_UNITS.
                _uthis->numTargetUnit = value;
            }
        }
        public unsafe VapiUnitImageProperty_Array targetUnitProperty
        {
            get
            {
                // The array wrapper gets a length of 64 from MAX_NUM_TARGET_UNITS rather than
                // numTargetUnit; with numTargetUnit at 3, it is still built over 64 entries.
                return new VapiUnitImageProperty_Array(&_uthis->targetUnitProperty, MAX_NUM_TARGET_UNITS);
            }
        }
        public unsafe Int32 initCurrentUnitId
        {
            set
            {
                _uthis->initCurrentUnitId = value;
            }
            get
            {
                return _uthis->initCurrentUnitId;
            }
        }
        public unsafe Int32 currentUnitId
        {
            set
            {
                _uthis->currentUnitId = value;
            }
            get
            {
                return _uthis->currentUnitId;
            }
        }
        public unsafe bool bDisplayMultipleUnits
        {
            set
            {
                _uthis->bDisplayMultipleUnits = value ? 1 : 0;
            }
            get
            {
                return _uthis->bDisplayMultipleUnits != 0;
            }
        }
        public unsafe Int32 initImageProcType
        {
            set
            {
                // Raw Int32 with no check; the ImageProcType class supplies named Int32 constants
                // from -1 to 10 that can be assigned here.
                _uthis->initImageProcType = value;
            }
            get
            {
                return _uthis->initImageProcType;
            }
        }
        public unsafe Int32 currentImageProcType
        {
            set
            {
                _uthis->currentImageProcType = value;
            }
            get
            {
                return _uthis->currentImageProcType;
            }
        }
        public unsafe VapiProductSpecifier productSpecifier
        {
            get
            {
                // Another view into the block; it is not a detached copy.
                return new VapiProductSpecifier(&_uthis->productSpecifier);
            }
        }
        public unsafe String imageVariable
        {
            set
            {
                // CUtil::unicode2mbs
                IntPtr p = Marshal.StringToHGlobalAnsi(value);
                sbyte *q1, q2;
                q1 = (sbyte*)p.ToPointer();
                q2 = q1;
                // StringToHGlobalAnsi has produced a null-terminated byte string in the system
                // ANSI code page in unmanaged memory; this loop counts its bytes up to the
                // terminator.
                while(*q2!=0)
                {
                    q2++;
                }
                // The length is in bytes, not characters, so a character that takes two bytes in
                // the ANSI code page counts twice toward the limit.
                Int32 length = (Int32)(q2-q1);
                // The native field holds 86 bytes including the terminator, so at most 85 bytes
                // fit: an 85-byte string passes and an 86-byte string throws.
                if(length >= 86)
                {
                    // 85 文字以内
                    Marshal.FreeHGlobal(p);
                    // The temporary buffer is freed before throwing, and the native field is left
                    // as it was.
                    throw new IndexOutOfRangeException();
                }
    			// The length check has already made sure the bytes plus the terminator fit in the
    			// 86-byte field.
    			Module1.strncpy_s(_uthis->imageVariable, 86u, q1, uint.MaxValue);
                // q1 still points to the start of the buffer returned by StringToHGlobalAnsi, so
                // this frees that allocation.
                Marshal.FreeHGlobal((IntPtr)q1);
            }
            get
            {
                // Reads the fixed field up to its first null byte and decodes it with the ANSI
                // code page.
                return Marshal.PtrToStringAnsi((IntPtr)_uthis->imageVariable);
            }
        }
        public unsafe RegistImageSpecifier registImageSpecifier
        {
            get
            {
                // The returned wrapper comes from the borrowing constructor, so neither disposing
                // it nor its finalizer frees memory inside this block.
                return new RegistImageSpecifier(&_uthis->registImageSpecifier);
            }
        }
        public unsafe String imageFilePath
        {
            set
            {
                // CUtil::unicode2mbs
                IntPtr p = Marshal.StringToHGlobalAnsi(value);
                sbyte *q1, q2;
                q1 = (sbyte*)p.ToPointer();
                q2 = q1;
                while(*q2!=0)
                {
                    q2++;
                }
                Int32 length = (Int32)(q2-q1);
                // Same scheme as imageVariable with a 256-byte field: up to 255 bytes plus the
                // terminator fit, and a 256-byte path throws IndexOutOfRangeException.
                if(length >= 256)
                {
                    // 255 文字以内
                    Marshal.FreeHGlobal(p);
                    throw new IndexOutOfRangeException();
                }
    			// The bytes and terminator are already known to fit the 256-byte field at this
    			// point.
    			Module1.strncpy_s(_uthis->imageFilePath, 256u, q1, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)q1);
            }
            get
            {
                return Marshal.PtrToStringAnsi((IntPtr)_uthis->imageFilePath);
            }
        }
        public unsafe bool bLinkImageFileToCamera
        {
            set
            {
                _uthis->bLinkImageFileToCamera = value ? 1 : 0;
            }
            get
            {
                return _uthis->bLinkImageFileToCamera != 0;
            }
        }
        public unsafe Int32 linkedCameraId
        {
            set
            {
                _uthis->linkedCameraId = value;
            }
            get
            {
                return _uthis->linkedCameraId;
            }
        }
        /// <summary>
        /// sbyte fields pass through unchanged; an Int32 constant such as
        /// ImageOperateSourceId.IMAGE_AFTER_OPERATE (3) can be assigned directly, because C#
        /// converts a constant in the range -128 to 127 implicitly.
        /// </summary>
        public unsafe sbyte imageOperateSourceId
        {
            set
            {
                _uthis->imageOperateSourceId = value;
            }
            get
            {
                return _uthis->imageOperateSourceId;
            }
        }
        public unsafe sbyte dispImageOperateFilteredImage
        {
            set
            {
                _uthis->dispImageOperateFilteredImage = value;
            }
            get
            {
                return _uthis->dispImageOperateFilteredImage;
            }
        }
        public unsafe sbyte dispVariableRelatedImage
        {
            set
            {
                _uthis->dispVariableRelatedImage = value;
            }
            get
            {
                return _uthis->dispVariableRelatedImage;
            }
        }
        public unsafe sbyte isAffineByCameraStartLineOffset
        {
            set
            {
                _uthis->isAffineByCameraStartLineOffset = value;
            }
            get
            {
                return _uthis->isAffineByCameraStartLineOffset;
            }
        }
        public unsafe sbyte dispContinuousCapturedImage
        {
            set
            {
                _uthis->dispContinuousCapturedImage = value;
            }
            get
            {
                return _uthis->dispContinuousCapturedImage;
            }
        }
        public unsafe sbyte calibrationSourceId
        {
            set
            {
                // The CalibrationSourceId constants, 0 to 17, fit the sbyte range in the same way.
                _uthis->calibrationSourceId = value;
            }
            get
            {
                return _uthis->calibrationSourceId;
            }
        }
        #endregion
        #region IDisposable implementation
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call uthis_delete, so an explicit Dispose and finalization release the
            // block the same way.
            if (disposing)
            {
                // Dispose managed stuff
                uthis_delete();
            }
            else
            {
                // Dispose unmanaged stuff
                uthis_delete();
            }
        }

        public void Dispose()
        {
            Dispose(true); // dispose all objects
            // Stops the finalizer from running after an explicit Dispose; by then uthis_delete has
            // already nulled the pointer.
            GC.SuppressFinalize(this);  // object already disposed. Don’t call finalize
        }
        #endregion

        /// <summary>
        /// 定義
        /// </summary>
        public class ImageProcType
        {
            public const Int32 INVALID_IMAGE_PROC_TYPE = -1;
            public const Int32 THROUGH_WITHOUT_GRAPHICS_IMAGE = 0;
            public const Int32 THROUGH_IMAGE = 1;
            public const Int32 FILTERING_IMAGE = 2;
            public const Int32 FULL_SCREEN_FILTERING_IMAGE = 3;
            public const Int32 MAPPING_IMAGE = 4;
            public const Int32 COLOR_SAMPLING_IMAGE = 5;
            public const Int32 COLOR_SAMPLING_OUTSIDE_SPECIFIED_COLOR = 6;
            public const Int32 COLOR_SAMPLING_OUTSIDE_GRAY = 7;
            public const Int32 MAKE_REGION_SUBTRACT_IMAGE = 8;
            public const Int32 MAKE_FULL_SCREEN_SUBTRACT_IMAGE = 9;
            public const Int32 FILTERING_IMAGE_ALL_UNITS = 10;
            /// <summary>
            /// Equals the number of valid values, 0 through 10; INVALID_IMAGE_PROC_TYPE (-1) lies
            /// outside that range.
            /// </summary>
            public const Int32 MAX_NUM_VALID_IMAGE_PROC_TYPE = 11;
        }
        public class AffineParam : IDisposable
        {
            /// <summary>
            /// Follows the same ownership rule as the outer class: freed in uthis_delete only when
            /// _bUnmageCreated is true.
            /// </summary>
            private unsafe AppImageFrameProperty.AffineParam *_uthis;
            private bool _bUnmageCreated;

            /// <summary>
            /// Limits offered to callers; the setters below do not apply them.
            /// </summary>
            public const Int32 MAX_TRANSLATION_RANGE = 8192;
            public const Int32 MAX_ROTATION_ANGLE = 10000;

            internal unsafe AppImageFrameProperty.AffineParam *getPtr()
            {
                return _uthis;
            }
            public unsafe AffineParam()
            {
                // Allocates the parameter block and sets xm, ym, angle, centerPointUsing, xc and
                // yc to zero, so a new instance starts with all-zero values; a null result leaves
                // _uthis null.
                AppImageFrameProperty.AffineParam *p = (AppImageFrameProperty.AffineParam*)Module1.@new(44);
                try
                {
                    if (p != null)
                    {
                        p->xm = (Double)(0);
                        p->ym = (Double)(0);
                        p->angle = (Double)(0);
                        p->centerPointUsing = 0;
                        p->xc = (Double)(0);
                        p->yc = (Double)(0);
                        _uthis = p;
                    }
                    else
                    {
                        _uthis = null;
                    }
                }
                catch
                {
                    // Releases the block and rethrows if any of the zeroing steps throws.
                    Module1.delete(p);
                    throw;
                }
                // The instance is marked as owner even when the allocation returned null.
                _bUnmageCreated = true;
            }

            internal unsafe AffineParam(AppImageFrameProperty.AffineParam* uthis)
            {
                // Borrowing constructor: it wraps a block held elsewhere, and uthis_delete will
                // not free it unless setUnmanageCreated is called.
                _uthis = uthis;
                _bUnmageCreated = false;
            }

            /// <summary>
            /// クラス管理下のポインタであるとマークする
            /// </summary>
            internal void setUnmanageCreated()
            {
                _bUnmageCreated = true;
            }

            ~AffineParam()
            {
                _dispose();
            }

            private void _dispose()
            {
                uthis_delete();
            }

            private unsafe void uthis_delete()
            {
                // Only Module1.delete is called here, with no Module1.sb step, and the pointer is
                // nulled whether or not the block was owned.
                if (_bUnmageCreated)
                {
                    // アンマネージドポインタの削除
                    Module1.delete(_uthis);
                }
                _uthis = null;
            }

            #region Public API
            /// <summary>
            /// Each parameter is a plain Double or Int32 read from or written to the native block,
            /// with no check against MAX_TRANSLATION_RANGE or MAX_ROTATION_ANGLE.
            /// </summary>
            public unsafe Double xm
            {
                set
                {
                    _uthis->xm = value;
                }
                get
                {
                    return _uthis->xm;
                }
            }
            public unsafe Double ym
            {
                set
                {
                    _uthis->ym = value;
                }
                get
                {
                    return _uthis->ym;
                }
            }
            public unsafe Double angle
            {
                set
                {
                    _uthis->angle = value;
                }
                get
                {
                    return _uthis->angle;
                }
            }
            public unsafe Int32 centerPointUsing
            {
                set
                {
                    _uthis->centerPointUsing = value;
                }
                get
                {
                    return _uthis->centerPointUsing;
                }
            }
            public unsafe Double xc
            {
                set
                {
                    _uthis->xc = value;
                }
                get
                {
                    return _uthis->xc;
                }
            }
            public unsafe Double yc
            {
                set
                {
                    _uthis->yc = value;
                }
                get
                {
                    return _uthis->yc;
                }
            }
            #endregion
            #region IDisposable implementation
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                // Both branches release the block through uthis_delete, as in the outer class.
                if (disposing)
                {
                    // Dispose managed stuff
                    uthis_delete();
                }
                else
                {
                    // Dispose unmanaged stuff
                    uthis_delete();
                }
            }

            public void Dispose()
            {
                Dispose(true); // dispose all objects
                GC.SuppressFinalize(this);  // object already disposed. Don’t call finalize
            }
            #endregion
        }

        /// <summary>
        /// Has only a borrowing constructor; instances come from the parent's registImageSpecifier
        /// getter and free nothing unless setUnmanageCreated is called.
        /// </summary>
        public class RegistImageSpecifier : IDisposable
        {
            private unsafe AppImageFrameProperty.RegistImageSpecifier *_uthis;
            private bool _bUnmageCreated;

            internal unsafe AppImageFrameProperty.RegistImageSpecifier *getPtr()
            {
                return _uthis;
            }
            internal unsafe RegistImageSpecifier(AppImageFrameProperty.RegistImageSpecifier* uthis)
            {
                _uthis = uthis;
                _bUnmageCreated = false;
            }

            /// <summary>
            /// クラス管理下のポインタであるとマークする
            /// </summary>
            internal void setUnmanageCreated()
            {
                _bUnmageCreated = true;
            }

            /// <summary>
            /// Runs only if Dispose was not called; with the borrowing flag it just clears the
            /// pointer.
            /// </summary>
            ~RegistImageSpecifier()
            {
                _dispose();
            }

            private void _dispose()
            {
                uthis_delete();
            }

            private unsafe void uthis_delete()
            {
                if (_bUnmageCreated)
                {
                    // アンマネージドポインタの削除
                    Module1.delete(_uthis);
                }
                _uthis = null;
            }

            #region Public API
            public unsafe VapiCameraIdDefs cameraId
            {
                set
                {
                    // The enum is stored as a raw Int32, and the getter casts it back with no
                    // check that the value is a defined member.
                    _uthis->cameraId = (Int32)value;
                }
                get
                {
                    return (VapiCameraIdDefs)_uthis->cameraId;
                }
            }
            public unsafe Int32 registImageNo
            {
                set
                {
                    _uthis->registImageNo = value;
                }
                get
                {
                    return _uthis->registImageNo;
                }
            }
            #endregion
            #region IDisposable implementation
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Dispose managed stuff
                    uthis_delete();
                }
                else
                {
                    // Dispose unmanaged stuff
                    uthis_delete();
                }
            }

            /// <summary>
            /// Releases through uthis_delete and then suppresses the finalizer, as the other two
            /// classes do.
            /// </summary>
            public void Dispose()
            {
                Dispose(true); // dispose all objects
                GC.SuppressFinalize(this);  // object already disposed. Don’t call finalize
            }
            #endregion
        }
        /// <summary>
        /// イメージ作成に関わるソースIDの定義
        /// </summary>
        /// <remarks>
        /// イメージ演算の場合のソースイメージの指定はイメージ演算系フィルタで設定するため
        /// ここでは指定しない。
        /// </remarks>
        public class ImageOperateSourceId
        {
            /// <summary>
            /// フィルタのデフォルト。
            /// イメージ演算の場合は@"INPUT1@で扱う、 それ以外は@"INPUT"で扱います。
            /// </summary>
            public const Int32 IMAGE_DEFAULT = 0;

            /// <summary>
            /// イメージ演算の場合は@"INPUT1@で扱う、 それ以外は無効。
            /// </summary>
            public const Int32 IMAGE_SOURCE_1 = 1;

            /// <summary>
            /// イメージ演算の場合は@"INPUT2@で扱う、 それ以外は無効。
            /// </summary>
            public const Int32 IMAGE_SOURCE_2 = 2;

            /// <summary>
            /// イメージ演算フィルタを前段に持つフィルタの演算が適用されたイメージ。
            /// 上記以外は無効。
            /// </summary>
            public const Int32 IMAGE_AFTER_OPERATE = 3;
        }

        /// <summary>
        /// カメラキャリブレーションに使用する画像のソース
        /// </summary>
        public class CalibrationSourceId
        {
            /// <summary>
            /// フィルタのデフォルト。
            /// </summary>
            public const Int32 CALIB_IMAGE_DEFAULT = 0;
            /// <summary>
            /// 校正イメージポーズ番号 1の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_1 = 1;
            /// <summary>
            /// 校正イメージポーズ番号 2の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_2 = 2;
            /// <summary>
            /// 校正イメージポーズ番号 3の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_3 = 3;
            /// <summary>
            /// 校正イメージポーズ番号 4の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_4 = 4;
            /// <summary>
            /// 校正イメージポーズ番号 5の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_5 = 5;
            /// <summary>
            /// 校正イメージポーズ番号 6の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_6 = 6;
            /// <summary>
            /// 校正イメージポーズ番号 7の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_7 = 7;
            /// <summary>
            /// 校正イメージポーズ番号 8の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_8 = 8;
            /// <summary>
            /// 校正イメージポーズ番号 9の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_9 = 9;
            /// <summary>
            /// 校正イメージポーズ番号 10の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_10 = 10;
            /// <summary>
            /// 校正イメージポーズ番号 11の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_11 = 11;
            /// <summary>
            /// 校正イメージポーズ番号 12の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_12 = 12;
            /// <summary>
            /// 校正イメージポーズ番号 13の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_13 = 13;
            /// <summary>
            /// 校正イメージポーズ番号 14の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_14 = 14;
            /// <summary>
            /// 校正イメージポーズ番号 15の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_15 = 15;
            /// <summary>
            /// 校正イメージポーズ番号 16の画像
            /// </summary>
            public const Int32 CALIB_POSE_IMAGE_16 = 16;
            /// <summary>
            /// 校正イメージポーズ画像に対して、カメラキャリブレーションの前段にイメージ演算フィルタで作成した画像
            /// </summary>
            public const Int32 CALIB_IMAGE_AFTER_OPERATE = 17;
        }

        /// <summary>
        /// The imageType getter casts the native Int32 straight to this enum, so only these listed
        /// values carry names.
        /// </summary>
        public enum ImageType : int
        {
            INVALID_IMAGE_TYPE = -1,
            UNIT_INPUT_IMAGE = 1,
            UNIT_REGIST_IMAGE = 2,
            IMAGE_VARIABLE = 4,
            FIXED_RIGIST_IMAGE = 8,
            FIXED_FILE_IMAGE = 16,
            UNIT_IMAGE_REGION_IMAGE = 32,
            MAX_IMAGE_TYPE = 6,
        }
        public enum ZoomPropertyType : int
        {
            /// <summary>
            /// Members take the implicit values 0, 1 and 2 in declaration order, and these are the
            /// Int32 values the zoomPropertyType field stores.
            /// </summary>
            ZOOM_PROPERTY_TYPE_CAMERA,
            ZOOM_PROPERTY_TYPE_UNIT,
            ZOOM_PROPERTY_TYPE_FRAME,
        }
    }
}

#pragma warning restore 1591
