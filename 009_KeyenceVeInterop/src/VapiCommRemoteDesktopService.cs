/*
 * Drives a controller's remote desktop from managed code through one singleton wrapper. The
 * wrapper holds a native object that the public constructor gets from Module1.abo and marks as
 * owned, so finalizeUnmanaged deletes it. A caller connects, starts and stops the session, asks
 * for screen updates, and sends key, mouse and touch input. Events reach callbackHandler, which
 * calls the static callBackFunc set by addCallback. The screen is read with getRemoteDesktopSize
 * and copied with getRemoteDesktopImage. Each method passes the stored pointer to a Module1
 * function and turns its integer result into a VapiStatus.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    public class VapiCommRemoteDesktopService : VapiCommServiceCommonInterface
    {
        /// <summary>
        /// Pointer that every call passes; when _bUnmageCreated is set, finalizeUnmanaged deletes
        /// the object it points to.
        /// </summary>
        unsafe private AppCommRemoteDesktopService* _uthis;
        private bool _bUnmageCreated; // 残コードでunmanageコードが生成されている
        #region VapiCommRemoteDesktopService - Singleton
        private static VapiCommRemoteDesktopService _it;

        unsafe internal AppCommRemoteDesktopService* getPtr()
        {
            return this._uthis;
        }

        unsafe public VapiCommRemoteDesktopService()
        {
            // If Module1.abo throws, flag stays false and the base is disposed before the
            // exception propagates.
            bool flag = false;
            try
            {
                this._uthis = Module1.abo();
                this._bUnmageCreated = true;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Adopts a pointer without owning it, so finalizeUnmanaged only sets it to null unless
        /// setUnmanageCreated is called first.
        /// </summary>
        unsafe internal VapiCommRemoteDesktopService(AppCommRemoteDesktopService* uthis)
        {
            bool flag = false;
            try
            {
                this._uthis = uthis;
                this._bUnmageCreated = false;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Marks the pointer as owned, so finalizeUnmanaged deletes it; use this only where nothing
        /// else deletes that object.
        /// </summary>
        internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }
        private void destruct()
        {
            this.finalizeUnmanaged();
        }
        unsafe private void finalizeUnmanaged()
        {
            if (this._bUnmageCreated)
            {
                // An owned native object is deleted; a borrowed one is only let go.
                Module1.delete(this._uthis);
                // Set to null after the delete, so a later call or Dispose passes null instead of
                // the freed address.
                this._uthis = (AppCommRemoteDesktopService*)((void*)0);
            }
            else
            {
                this._uthis = (AppCommRemoteDesktopService*)((void*)0);
            }
        }
        public static VapiCommRemoteDesktopService getInstance()
        {
            // The first call constructs and owns the native object; every later call returns that
            // same wrapper.
            if (VapiCommRemoteDesktopService._it == null)
            {
                VapiCommRemoteDesktopService._it = new VapiCommRemoteDesktopService();
            }
            return VapiCommRemoteDesktopService._it;
        }
        public enum AcquireMode
        {
            MODE_UP_NEW,
            MODE_UP_ABSOLUTE,
            // The name VisionRemocon uses for an update that arrives through the callback.
            AsyncImage = MODE_UP_NEW
        }
        public enum UpdateMode
        {
            MODE_RDT,
            MODE_CAPTURE = 1,
            // The name VisionRemocon uses when it connects for its remote desktop view.
            RequestPolling = MODE_RDT
        }
        public delegate void VapiCommRemoteDesktopServiceCallbackFuncDelegate(int systemId, VapiStatus status);

        /// <summary>
        /// Static and shared by all instances: addCallback sets it and removeCallback clears it.
        /// </summary>
        public static VapiCommRemoteDesktopServiceCallbackFuncDelegate callBackFunc;

        unsafe public VapiStatus connect(int systemId, VapiCommRemoteDesktopService.UpdateMode mode)
        {
            VapiStatus result = default(VapiStatus);
            // mode goes through as its integer, so MODE_RDT and RequestPolling both send 0 and
            // MODE_CAPTURE sends 1.
            result.val = (VapiStatus.Status)Module1.abn(this._uthis, systemId, (int)mode);
            return result;
        }

        public void callbackHandler(int systemId, VapiStatus status)
        {
            // Unlike the capture and command services, this calls the delegate synchronously, so
            // the caller waits for it; a null delegate throws NullReferenceException.
            VapiCommRemoteDesktopService.callBackFunc(systemId, status);
        }

        unsafe public VapiStatus startRemoteDesktop(int systemId)
        {
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.abm(this._uthis, systemId);
            return result;
        }

        unsafe public VapiStatus stopRemoteDesktop(int systemId)
        {
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.abl(this._uthis, systemId);
            return result;
        }

        unsafe public VapiStatus updateScreen(int systemId, VapiCommRemoteDesktopService.AcquireMode mode)
        {
            VapiStatus result = default(VapiStatus);
            // AsyncImage and MODE_UP_NEW both send 0; MODE_UP_ABSOLUTE sends 1.
            result.val = (VapiStatus.Status)Module1.abk(this._uthis, systemId, (int)mode);
            return result;
        }

        unsafe public VapiStatus remoteControl(int systemId, VapiConsoleKeyCode keycode, VapiConsoleKeyCode subKeycode, int count)
        {
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.abj(this._uthis, systemId, (int)keycode, (int)subKeycode, count);
            return result;
        }

        unsafe public VapiStatus remoteMouseControl(int systemId, VapiMouseEventId mouseEventId, int posX, int posY)
        {
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.abi(this._uthis, systemId, (int)mouseEventId, posX, posY);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isUsableMouseEventId(int mouseEventId, int protocolVersion)
        {
            bool result;
            // Static, so it needs no service object; any nonzero result from Module1.aba counts as
            // usable, and a result of 2 returns true as well.
            if (Module1.aba(mouseEventId, protocolVersion) == 0)
            {
                result = false;
                return result;
            }
            result = true;
            return result;
        }

        unsafe public VapiStatus remoteTouchControl(int systemId, List<Point> Points)
        {
            // Each point takes 8 bytes, with X and then Y as 32-bit ints.
            int num = 0;
            int count = Points.Count;
            int size;
            // Beyond 536870911 points the byte count would not fit in 32 bits, so size becomes -1,
            // which the uint cast below turns into 4294967295.
            if ((long)count > 536870911L)
            {
                size = -1;
            }
            else
            {
                // For example, 3 points give 24 bytes.
                size = count << 3;
            }
            IPOINT* points = (IPOINT*)Module1.abh((uint)size);
            // An empty list skips the copy and passes a count of 0.
            if (0 < count)
            {
                // Point num starts at byte num*8, so for num 2, X goes at 16 and Y at 20.
                do
                {
                    *(int*)((byte*)points + num * 8) = Points[num].X;
                    *(int*)((byte*)points + num * 8 + 4) = Points[num].Y;
                    num++;
                }
                while (num < count);
            }
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.abg(this._uthis, systemId, points, count);
            Module1.wl((void*)points);
            return result;
        }

        unsafe public void addCallback(VapiCommRemoteDesktopService.VapiCommRemoteDesktopServiceCallbackFuncDelegate func)
        {
            // The delegate is in place before the native side is armed, so the first event finds it.
            VapiCommRemoteDesktopService.callBackFunc = func;
            Module1.AppCommRemoteDesktopService_addCallback(this._uthis);
        }

        /// <summary>
        /// Size of the last screen the controller sent.
        /// </summary>
        unsafe public VapiStatus getRemoteDesktopSize(out int width, out int height)
        {
            // Locals give fixed addresses for the native call; the out parameters are copied from
            // them afterwards, so they read 0 if nothing was written.
            int w = 0;
            int h = 0;
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.AppCommRemoteDesktopService_getRemoteDesktopSize(this._uthis, &w, &h);
            width = w;
            height = h;
            return result;
        }

        /// <summary>
        /// Copies the last screen the controller sent into the bitmap, as far as both reach.
        /// </summary>
        unsafe public VapiStatus getRemoteDesktopImage(Bitmap bmp)
        {
            VapiStatus result = default(VapiStatus);
            // LockBits presents the pixels as 32-bit ARGB, 4 bytes each, whatever the bitmap's own
            // format is; the stride is passed so that rows are stepped by it rather than by
            // width*4.
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                // Width and height come from the bitmap, so a bitmap sized from
                // getRemoteDesktopSize matches the screen.
                result.val = (VapiStatus.Status)Module1.AppCommRemoteDesktopService_getRemoteDesktopImage(this._uthis, (byte*)data.Scan0.ToPointer(), data.Stride, bmp.Width, bmp.Height);
            }
            finally
            {
                // Runs even if the native call throws, so the bitmap is not left locked.
                bmp.UnlockBits(data);
            }
            return result;
        }

        /// <summary>
        /// The controller's user groups and the key assignments of each; every record is a block its
        /// wrapper owns. Both arrays are empty unless the count could be read.
        /// </summary>
        unsafe public VapiStatus getKeyCustomizeParam(int systemId, out VapiUserGroupInfo[] userGroupInfo, out VapiGlobalEnvKeyCustomizeParamBody[] keyCustomizeParam)
        {
            int num = 0;
            VapiStatus result = default(VapiStatus);
            result.val = (VapiStatus.Status)Module1.AppCommRemoteDesktopService_getKeyCustomizeCount(this._uthis, systemId, &num);
            // On failure the count becomes 0, the loop never runs, and result keeps the failure
            // status.
            if (result.val != VapiStatus.Status.SUCCESS)
            {
                num = 0;
            }
            userGroupInfo = new VapiUserGroupInfo[num];
            keyCustomizeParam = new VapiGlobalEnvKeyCustomizeParamBody[num];
            // Afterwards result holds only the last record's status; with a count of 3, a failure
            // at index 0 or 1 is hidden when index 2 succeeds.
            for (int i = 0; i < num; i++)
            {
                // A user group record is its 33-byte name and the password flag at 36.
                userGroupInfo[i] = new VapiUserGroupInfo((UserGroupInfo*)Module1.@new(40u));
                userGroupInfo[i].setUnmanageCreated();
                keyCustomizeParam[i] = new VapiGlobalEnvKeyCustomizeParamBody((AppGlobalEnvKeyCustomizeParamBody*)Module1.@new((uint)sizeof(AppGlobalEnvKeyCustomizeParamBody)));
                keyCustomizeParam[i].setUnmanageCreated();
                // The native side fills both records in place through the wrappers' pointers, for
                // i from 0 to num-1.
                result.val = (VapiStatus.Status)Module1.AppCommRemoteDesktopService_getKeyCustomizeParam(this._uthis, systemId, i, userGroupInfo[i].getPtr(), keyCustomizeParam[i].getPtr());
            }
            return result;
        }

        unsafe public void removeCallback()
        {
            // The native side is called first; the static delegate is then cleared for all
            // instances.
            Module1.abd(this._uthis);
            VapiCommRemoteDesktopService.callBackFunc = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The return inside try still runs the finally, so base.Dispose(true) follows; in both
            // paths an owned native object is deleted before the base is disposed.
            if (disposing)
            {
                try
                {
                    this.finalizeUnmanaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.finalizeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
