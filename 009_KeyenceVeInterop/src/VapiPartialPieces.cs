/*
 * Adds hand-written pieces to the partial wrappers of a native vision library. Constructors
 * allocate a native record, keep it in _uthis and set _bUnmageCreated to mark it as owned. Release
 * routines read that flag to choose between deleting the record and merely clearing the pointer.
 * Forwarding joins reach the controller find service, two methods marshal tool parameters and
 * bitmaps out of the engine, VapiVisionServices passes engine events asynchronously to a static
 * delegate, and Allocator hands out unmanaged buffers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using libded;

[assembly: InternalsVisibleTo("Tests")]

namespace Keyence.Ve.Interop
{
    public partial struct VapiStatus
    {
        public VapiStatus(Status status)
        {
            this.val = status;
        }
    }

    public partial class VapiCommSystemInfo
    {
        /// <summary>
        /// An empty controller record owned by this wrapper.
        /// </summary>
        public unsafe VapiCommSystemInfo()
        {
            // The record is sized from the native struct, and the flag set next records that this
            // wrapper allocated it.
            _uthis = (AppCommSystemInfo*)Module1.@new((uint)sizeof(AppCommSystemInfo));
            _bUnmageCreated = true;
        }
    }

    public partial class VapiCommServiceCommonInterface
    {
        /// <summary>
        /// Base of the singleton services; each derived service holds its own native pointer.
        /// </summary>
        protected VapiCommServiceCommonInterface()
        {
            // Services start without ownership: with the flag false, the release routine below
            // only clears _uthis and never deletes the native service.
            _bUnmageCreated = false;
        }

        private unsafe void Ulocalrelease()
        {
            // Only a record this wrapper allocated itself is deleted; a pointer handed in from
            // elsewhere is just forgotten, leaving its lifetime to whoever created it.
            if (_bUnmageCreated)
            {
                Module1.delete((void*)_uthis);
                // Clearing the pointer after deletion stops the wrapper from reaching the freed
                // record through _uthis.
                _uthis = null;
            }
            else
            {
                _uthis = null;
            }
        }
    }

    public partial class VapiCommControllerFindService
    {
        // The native find service is reached through these names.
        private static unsafe AppCommControllerFindService* AppCommControllerFindService_New() => Module1.AppCommControllerFindService_New();
        /// <summary>
        /// Every private static here forwards to the Module1 function of the same name with the
        /// same arguments and returns its result unchanged.
        /// </summary>
        private static unsafe void AppCommControllerFindService_Delete(AppCommControllerFindService* p) => Module1.AppCommControllerFindService_Delete(p);
        private static unsafe JalderiaStatus AppCommControllerFindService_findControllerEther(AppCommControllerFindService* p, int recvTimer, sbyte* ip, int findModel) => Module1.AppCommControllerFindService_findControllerEther(p, recvTimer, ip, findModel);
        private static unsafe JalderiaStatus AppCommControllerFindService_findControllerUSB(AppCommControllerFindService* p, int findModel) => Module1.AppCommControllerFindService_findControllerUSB(p, findModel);
        private static unsafe JalderiaStatus AppCommControllerFindService_clearInfo(AppCommControllerFindService* p) => Module1.AppCommControllerFindService_clearInfo(p);
        private static unsafe JalderiaStatus AppCommControllerFindService_cancelFindRequest(AppCommControllerFindService* p) => Module1.AppCommControllerFindService_cancelFindRequest(p);
        private static unsafe void AppCommControllerFindService_setCallback(AppCommControllerFindService* p) => Module1.AppCommControllerFindService_setCallback(p);
        /// <summary>
        /// The count comes back through the int pointer and the status as the return value, so a
        /// caller checks the status before reading the count.
        /// </summary>
        private static unsafe JalderiaStatus AppCommControllerFindService_getControllerCount(AppCommControllerFindService* p, int* count) => Module1.AppCommControllerFindService_getControllerCount(p, count);
        private static unsafe JalderiaStatus AppCommControllerFindService_getControllerInfo(AppCommControllerFindService* p, int index, AppCommSystemInfo* info) => Module1.AppCommControllerFindService_getControllerInfo(p, index, info);
    }

    public partial class VapiCameraCommonParamBody
    {
        private unsafe void bcj()
        {
            // Same release rule as above: the body is deleted only when this wrapper allocated it.
            if (_bUnmageCreated)
            {
                Module1.delete((void*)_uthis);
                _uthis = null;
            }
            else
            {
                _uthis = null;
            }
        }
    }

    public partial class VapiPosAdjParamBody
    {
        public unsafe VapiPosAdjParamBody()
        {
            // Allocates sizeof(AppPosAdjParamBody) bytes and takes ownership, which biv below
            // relies on to delete the body.
            this._uthis = (AppPosAdjParamBody*)Module1.@new((uint)sizeof(AppPosAdjParamBody));
            this._bUnmageCreated = true;
        }

        private unsafe void biv()
        {
            if (this._bUnmageCreated)
            {
                Module1.delete((void*)this._uthis);
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }
    }

    public partial class VapiPosAdjParamUnit
    {
        private unsafe void biq()
        {
            // Deletes only an owned record, and clears the pointer either way.
            if (this._bUnmageCreated)
            {
                Module1.delete((void*)this._uthis);
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }
    }

    public partial class VapiSoftwareKeyboardCheckInterface
    {
        private unsafe void callIDispose()
        {
            // Follows the same ownership rule as the other wrappers.
            if (this._bUnmageCreated)
            {
                Module1.delete((void*)this._uthis);
                this._uthis = null;
            }
            else
            {
                this._uthis = null;
            }
        }
    }

    public partial class VapiZoomProperty
    {
        public partial class NormalZoomProperty
        {
            private unsafe void unsafeDispose()
            {
                if (this._bUnmageCreated)
                {
                    // This nested property frees through std.delete rather than Module1.delete,
                    // but ownership still follows the same flag.
                    std.delete((void*)this._uthis);
                    this._uthis = null;
                }
                else
                {
                    this._uthis = null;
                }
            }
        }
    }

    public partial class VapiStoreConditionNameList
    {
        public unsafe VapiStoreConditionNameList()
        {
            // This constructor allocates through NativeMethods.@new, still sized from the struct,
            // and the wrapper owns the result.
            _uthis = (AppStoreConditionNameList*)NativeMethods.@new((uint)sizeof(AppStoreConditionNameList));
            _bUnmageCreated = true;
        }
    }

    public partial class VapiRemoteDriveSpaceInfo
    {
        /// <summary>
        /// Owns an 8-byte record: totalDiskSpace and diskSpace.
        /// </summary>
        public unsafe VapiRemoteDriveSpaceInfo()
        {
            // The size is a literal 8 rather than sizeof, so it must stay in step with the native
            // record's layout.
            _uthis = (AppRemoteDriveSpaceInfo*)Module1.@new(8u);
            _bUnmageCreated = true;
        }
    }

    public partial class VapiWinSimServices
    {
        // Each info record is owned by its wrapper and filled by the engine.
        public partial class GlobalEnvSettingInfo
        {
            public unsafe GlobalEnvSettingInfo()
            {
                // The info records use fixed byte counts: 32 here and for PlugInBinaryInfo, and 36
                // for GlobalVariableInfo and DictionaryInfo; each wrapper owns its record.
                this._uthis = (global::AppWinSimServices.GlobalEnvSettingInfo*)global::Module1.@new(32u);
                this._bUnmageCreated = true;
            }
        }

        public partial class GlobalVariableInfo
        {
            public unsafe GlobalVariableInfo()
            {
                this._uthis = (global::AppWinSimServices.GlobalVariableInfo*)global::Module1.@new(36u);
                this._bUnmageCreated = true;
            }
        }

        public partial class DictionaryInfo
        {
            public unsafe DictionaryInfo()
            {
                this._uthis = (global::AppWinSimServices.DictionaryInfo*)global::Module1.@new(36u);
                this._bUnmageCreated = true;
            }
        }

        public partial class PlugInBinaryInfo
        {
            public unsafe PlugInBinaryInfo()
            {
                this._uthis = (global::AppWinSimServices.PlugInBinaryInfo*)global::Module1.@new(32u);
                this._bUnmageCreated = true;
            }
        }
    }

    public partial class VapiWinSimAutoManualServices
    {
        /// <summary>
        /// bFlag reaches the native side as 1 or 0, and toolId, dataType, bFlag and index go
        /// unchanged to both the count call and each per-item call.
        /// </summary>
        public unsafe void getToolParamList(int toolId, VapiMnemonicAccess.DataType dataType, bool bFlag, int index, out String[] pMnemonicParam)
        {
            // 件数を取得してから、1件ずつ文字列に詰め直す
            int num = NativeMethods.appvapiAWVGetToolParamNum(_uthis, toolId, (int)dataType, bFlag ? 1 : 0, index);
            // One converter is fetched before the loop and reused for every item.
            stringConvertController* converter = NativeMethods.getStringConvertController();
            // With a count of 3 the array gets three entries, filled for i = 0, 1 and 2; a count
            // of 0 gives an empty array.
            pMnemonicParam = new String[num];
            for (int i = 0; i < num; i++)
            {
                pMnemonicParam[i] = NativeMethods.convertNativeString(converter, (IntPtr)NativeMethods.appvapiAWVGetToolParam(_uthis, toolId, (int)dataType, bFlag ? 1 : 0, index, i));
            }
        }

        /// <summary>
        /// width and height are set from the size query even when it fails; pBmp is then null and
        /// the failed status is returned.
        /// </summary>
        private unsafe VapiStatus getBitmapData(int id, out int width, out int height, out Bitmap pBmp, GetImageType imageType)
        {
            int w = 0;
            int h = 0;
            VapiStatus result = new VapiStatus();
            // サイズを取得して、同じサイズの24ビットビットマップにネイティブ側で書き込ませる
            result.val = (VapiStatus.Status)NativeMethods.appvapiAWVGetBitmapSize(_uthis, id, (int)imageType, &w, &h);
            width = w;
            height = h;
            pBmp = null;
            // Returns before any bitmap is created when the size query fails, which keeps pBmp
            // null.
            if (result.val != VapiStatus.Status.SUCCESS)
            {
                return result;
            }
            // For a 640 by 480 size this creates a 640 by 480 bitmap in 24-bit RGB, the same
            // format the lock below uses.
            pBmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            // Locking for writing gives Scan0, the start of the bitmap's pixel memory, which the
            // native call fills directly.
            BitmapData bmpData = pBmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                result.val = (VapiStatus.Status)NativeMethods.appvapiAWVGetBitmapData(_uthis, id, (int)imageType, (sbyte*)bmpData.Scan0.ToPointer());
            }
            finally
            {
                // Unlocking in finally releases the pixel memory even if the native call throws,
                // so the bitmap stays usable.
                pBmp.UnlockBits(bmpData);
            }
            // The status returned is that of the data call; when it fails, pBmp is still handed
            // back.
            return result;
        }
    }

    /// <summary>
    /// Receives the vision engine's events and hands them to the registered delegate.
    /// </summary>
    public class VapiVisionServices
    {
        public delegate void VapiVisionServicesCallbackDelegate(CallbackId eventType, int param1, int param2);

        /// <summary>
        /// The single delegate that events go to; callbackHandler invokes whatever is assigned
        /// here.
        /// </summary>
        public static VapiVisionServicesCallbackDelegate callBackFunc;

        private static VapiVisionServices _it;

        public enum CallbackId
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same one on every later call.
        /// </summary>
        public static VapiVisionServices getInstance()
        {
            if (_it == null)
            {
                _it = new VapiVisionServices();
            }
            return _it;
        }

        /// <summary>
        /// BeginInvoke runs the delegate on a thread-pool thread, so this handler returns without
        /// waiting; callbackHandlerFinished is called when the delegate ends.
        /// </summary>
        public void callbackHandler(CallbackId eventType, int param1, int param2)
        {
            AsyncCallback finished = new AsyncCallback(callbackHandlerFinished);
            callBackFunc.BeginInvoke(eventType, param1, param2, finished, null);
        }

        /// <summary>
        /// EndInvoke completes the asynchronous call started in callbackHandler and rethrows any
        /// exception the delegate threw.
        /// </summary>
        public static void callbackHandlerFinished(IAsyncResult ar)
        {
            ((VapiVisionServicesCallbackDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
        }
    }

    /// <summary>
    /// Unmanaged buffers for native calls; the caller frees each with Marshal.FreeHGlobal.
    /// </summary>
    internal class Allocator
    {
        /// <summary>
        /// Allocator holds no state, so this one shared instance serves every caller.
        /// </summary>
        internal static readonly Allocator Instance = new Allocator();

        internal IntPtr GetAsciiStrPointer(string str)
        {
            // A null string gives IntPtr.Zero and no buffer; otherwise the string is copied as
            // ANSI with a closing zero byte, and the caller frees it with Marshal.FreeHGlobal.
            return str == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(str);
        }

        internal unsafe IntPtr GetBufferPointer(int size)
        {
            IntPtr buffer = Marshal.AllocHGlobal(size);
            // AllocHGlobal leaves the memory uninitialised, so each byte is set to 0; for a size
            // of 4 the loop clears bytes 0 to 3. The caller frees the buffer with
            // Marshal.FreeHGlobal.
            for (int i = 0; i < size; i++)
            {
                ((byte*)buffer.ToPointer())[i] = 0;
            }
            return buffer;
        }
    }
}
