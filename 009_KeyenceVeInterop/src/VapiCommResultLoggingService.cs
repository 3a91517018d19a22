/*
 * Wraps a native result-logging service handle and exposes its calls as managed methods that
 * return VapiStatus. getInstance hands out one shared instance. startLog and stopLog drive logging
 * per system id. addCallback stores a static managed delegate and then arms native notifications,
 * and callbackHandler passes each event to that delegate asynchronously. setResultData picks a
 * unit, and the get methods then read its values by item, array and member index. The native
 * object is deleted on dispose only when this wrapper owns it.
 */
#pragma warning disable 1591

namespace Keyence.Ve.Interop
{

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using global::System.Diagnostics;
                                                                    
public unsafe class VapiCommResultLoggingService : VapiCommServiceCommonInterface
{
    public enum  CallbackEventType
    {
        CALLBACK_HEADER = 0x00,
        CALLBACK_DATA = 0x01,
        CALLBACK_STOP_LOG = 0x02,
        // The names VisionRemocon uses; its main form and log view act on a new header.
        RESULT_NOTIFY_RESULTLOG_HEADER = CALLBACK_HEADER, NewData = CALLBACK_HEADER, RESULT = CALLBACK_HEADER,
        RESULT_NOTIFY_RESULTLOG_DATA = CALLBACK_DATA, RESULT_NOTIFY_RESULTLOG_END = CALLBACK_STOP_LOG,
    } ;
    
    /// <summary>
    /// Native handle passed to every Interop call; it is set to null by _Dispose.
    /// </summary>
    private AppCommResultLoggingService * _uthis;
    internal AppCommResultLoggingService * getPtr() {return _uthis;}
    /// <summary>
    /// True when this wrapper owns the native object, either by creating it or through
    /// setUnmanageCreated; only then does _Dispose delete it.
    /// </summary>
    private bool _bUnmageCreated;
    /// <summary>
    /// Filled lazily by getInstance and reused by every later call.
    /// </summary>
    private static VapiCommResultLoggingService _it = null;
    public delegate void VapiCommResultLoggingServiceCallbackFuncDelegate(int systemId, CallbackEventType eventType, VapiStatus status);
	/// <summary>
	/// Static, so all instances share one handler; addCallback replaces it and removeCallback
	/// clears it.
	/// </summary>
	public static VapiCommResultLoggingServiceCallbackFuncDelegate callBackFunc;
    
    #region NEW
    
    public  VapiCommResultLoggingService()
    {
        // The flag is set only after the native object is created; if creation throws, the finally
        // runs base.Dispose(true).
        var fDispose = false;
        try
        {
        _uthis = Interop.app_CommResultLoggingService_new();
        _bUnmageCreated = true;
        fDispose = true;
        }
        finally
        {
            if (!fDispose)
                base.Dispose(true);
        }
    }
    

    /// <summary>
    /// Adopts an existing native pointer without owning it, so disposing leaves the native object
    /// alive unless setUnmanageCreated is called.
    /// </summary>
    internal  VapiCommResultLoggingService(AppCommResultLoggingService * uthis)
        
    {
        var fDispose = false;
        try
        {
			this._uthis = uthis;
            _bUnmageCreated = false;
        fDispose = true;
        }
        finally
        {
            if (!fDispose)
                base.Dispose(true);
        }
    }

    internal void setUnmanageCreated(){ _bUnmageCreated = true;}
        
    
    #endregion
    
    #region DELETE
    void __delete()
    {
        _Dispose();
    }
    /// <summary>
    /// Both branches run _Dispose first; the finally makes sure base.Dispose still runs if the
    /// native delete throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            try {
                _Dispose();
            } finally { 
                    base.Dispose(true);
            }
            
        }
        else
        {
            try {
                _Dispose();
            } finally { base.Dispose(false); }
        }
    }
    unsafe private void _Dispose()
    {
           if (_bUnmageCreated)
           {
               Interop.app_CommResultLoggingService_delete(_uthis);
               _uthis = null;
           }
           else
               _uthis = null;
    }

    #endregion
    
    public static VapiCommResultLoggingService getInstance()
    {
        if(_it == null){
            _it = new VapiCommResultLoggingService();
        }
        return _it;
    }
    
    public  VapiStatus startLog(Int32 systemId, string rootDir, [MarshalAs(UnmanagedType.U1)] Boolean logOutInfo, [MarshalAs(UnmanagedType.U1)] Boolean bNotify)
    {
        // rootDir becomes an ASCII buffer; if the allocator returns zero, a null pointer is passed
        // instead.
        IntPtr rootDirIntPtr = Allocator.Instance.GetAsciiStrPointer(rootDir); sbyte * rootDirIdirPtr = null;
        if (rootDirIntPtr != IntPtr.Zero)
            rootDirIdirPtr = (sbyte *)rootDirIntPtr.ToPointer();
        VapiStatus ret = new VapiStatus();
        // The booleans go to native code as bytes 1 or 0.
        ret.val = (VapiStatus.Status)Interop.app_CommResultLoggingService_startLog(_uthis, systemId, rootDirIdirPtr, logOutInfo ? (byte)1 : (byte)0, bNotify ? (byte)1 : (byte)0);
        // The string buffer is freed as soon as the native call returns.
        if (rootDirIntPtr != IntPtr.Zero) Marshal.FreeHGlobal(rootDirIntPtr);
        
         return ret;
    }
    public  VapiStatus stopLog(Int32 systemId)
    {
        VapiStatus ret = new VapiStatus();
        ret.val = (VapiStatus.Status)Interop.app_CommResultLoggingService_stopLog(_uthis, systemId);
        
         return ret;
    }
    
    public void callbackHandler(int systemId, CallbackEventType eventType, VapiStatus status)
	{
        AsyncCallback callback = new AsyncCallback(callbackHandlerFinished);
        // BeginInvoke runs the handler on a thread-pool thread, so the caller does not wait for
        // it; callBackFunc must already be set by addCallback.
        callBackFunc.BeginInvoke(systemId, eventType, status, callback , null);
	}

    /// <summary>
    /// EndInvoke finishes the asynchronous call and rethrows there any exception the handler threw.
    /// </summary>
    public static void callbackHandlerFinished(IAsyncResult ar)
	{
		((VapiCommResultLoggingServiceCallbackFuncDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
	}

    public  void addCallback(VapiCommResultLoggingServiceCallbackFuncDelegate func)
    {
        // The delegate is in place before the native side is armed, so the first event finds it.
        callBackFunc = func;
        Interop.app_CommResultLoggingService_addCallback(_uthis);
    }

    /// <summary>
    /// The header of the running result log, in a new block owned by its wrapper; the unit tables it
    /// points to stay the service's. The wrapper is handed out whatever the status.
    /// </summary>
    public  VapiStatus getHeaderInfo(Int32 systemId, ref VapiResultLogHeader pHeader)
    {
        VapiResultLogHeader header = new VapiResultLogHeader();
        pHeader = header;
        VapiStatus ret = new VapiStatus();
        // The native call fills the header's block in place through its pointer, so the wrapper
        // already handed out sees the result.
        ret.val = (VapiStatus.Status)Interop.app_CommResultLoggingService_getHeaderInfo(_uthis, systemId, header.getPtr());
        
         return ret;
    }

    public  void removeCallback()
    {
		// The native side is disarmed before the delegate is cleared, which is the reverse of the
		// order in addCallback.
		Interop.app_CommResultLoggingService_removeCallback(_uthis);
		callBackFunc = null;
    }
    
    public  VapiStatus setResultData(Int32 systemId, Int32 unitNo)
    {
        VapiStatus ret = new VapiStatus();
        ret.val = (VapiStatus.Status)Interop.app_CommResultLoggingService_setResultData(_uthis, systemId, unitNo);
        
         return ret;
    }
    public  VapiStatus getResultBinaryData(out Byte[] outData, Int32 itemIdx, Int32 arrayIdx, Int32 memberIdx)
    {
        // The buffer has a fixed size of 128 bytes, and the native call is given no size; the
        // final argument is always 0.
        IntPtr outDataIntPtr = Allocator.Instance.GetBufferPointer(128);
        void * outDataIdirPtr = outDataIntPtr.ToPointer();
        VapiStatus ret = new VapiStatus();
        ret.val = (VapiStatus.Status)Interop.app_CommResultLoggingService_getResultBinaryData(_uthis, outDataIdirPtr, itemIdx, arrayIdx, memberIdx, 0);
        // outData is always 128 bytes long and is copied even when the status is not SUCCESS.
        outData = new Byte[128];Marshal.Copy(outDataIntPtr, outData,0, 128); Marshal.FreeHGlobal(outDataIntPtr);
        
         return ret;
    }
    /// <summary>
    /// One value of the data setResultData picked, as text; outStr is left as it is unless the
    /// status is SUCCESS.
    /// </summary>
    public  VapiStatus getResultTextData(ref string outStr, Int32 itemIdx, Int32 arrayIdx, Int32 memberIdx)
    {
        // The buffer is 256 bytes, and its size is passed in so the native side can bound what it
        // writes.
        IntPtr outStrIntPtr = Allocator.Instance.GetBufferPointer(256);
        VapiStatus ret = new VapiStatus();
        ret.val = (VapiStatus.Status)Interop.app_CommResultLoggingService_getResultTextData(_uthis, (sbyte *)outStrIntPtr.ToPointer(), 256, itemIdx, arrayIdx, memberIdx);
        if (ret.val == VapiStatus.Status.SUCCESS)
            outStr = stringConvertController.getInstance()->toManagedString(outStrIntPtr);
        // The buffer is freed whatever the status.
        Marshal.FreeHGlobal(outStrIntPtr);
        
         return ret;
    }
    
}

}

#pragma warning restore 1591
