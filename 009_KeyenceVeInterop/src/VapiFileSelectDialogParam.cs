/*
 * Exposes a block of unmanaged memory for a file selection dialog to managed code, reading and
 * writing each field at a fixed byte offset from the pointer _uthis. Flag fields are 4-byte ints
 * shown as bool, and the text fields are fixed-size byte buffers. Text getters hand the buffer
 * address to a converter from Module1. Text setters convert the string, measure it, copy it in
 * with strncpy_s and release the converted buffer. A lazily created static instance backs the
 * static request helpers, which share the first two int fields with bRequested and bShow, and
 * disposing or finalizing only drops the pointer, freeing nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
/// <summary>
/// ファイル選択ダイアログ情報.
/// </summary>
public class VapiFileSelectDialogParam : IDisposable
{
    /// <summary>
    /// Only EXT_MAX_LEN is read by code here, in the defaultExt setter; the other string setters
    /// use literal sizes, 256 for title and filter and 780 for selectedFilePath, which holds 779
    /// bytes plus the terminating zero.
    /// </summary>
    public const int TITLE_MAX_LEN                 = 256;
    public const int FILLTER_MAX_LEN               = 256;
    public const int EXT_MAX_LEN                   =  64;
    public const int FILE_FULL_PATH_LENGTH         = 779;

    //再キャスト時使いたいメンバへのポインタ
    internal unsafe AppFileSelectDialogParam* getPtr(){ return _uthis; }

    //constructor.
    public unsafe VapiFileSelectDialogParam() {
        // The pointer comes from Module1.aev, and unmanageDelete never frees it, so setting the
        // flag below does not change cleanup in this class.
        _uthis = Module1.aev();
        //管理するポインタの取り扱いを変更する.
        _bUnmageCreated = true;
    }

    //再キャスト時用のコンストラクタ
    internal unsafe VapiFileSelectDialogParam(AppFileSelectDialogParam* uthis) {
        // Wraps an existing block without taking it over; every accessor reads and writes the
        // caller's memory directly, so this wrapper must not be used after that block is gone.
        _uthis = uthis;
        //一時構造体なのでアンマネージ側オブジェクト初期化フラグをこちらに渡さない.
        _bUnmageCreated = false;
    }

    //アンマネージ側オブジェクト初期化フラグを渡す
    //※ この関数を他ファイル(他アセンブリ)でcall可能にする関連設定が必要
    internal void setUnmanageCreated() {
        // Only the flag changes; unmanageDelete treats both values alike in this class, so release
        // behaviour stays the same.
        _bUnmageCreated = true;
    }

    /// <summary>
    /// デストラクタより呼ばれるアンマネージオブジェクト解放メソッド.
    /// </summary>
    private void cppDtor() {
        unmanageDelete();
    }

    /// <summary>
    /// 管理するポインタを手放す.
    /// </summary>
    private unsafe void unmanageDelete() {
        // Both branches just clear _uthis and neither frees the block; any property access after
        // this dereferences a null pointer and raises NullReferenceException.
        if (_bUnmageCreated) {
            _uthis = null;
        }
        else {
            _uthis = null;
        }
    }

    //desctructor.
    ~VapiFileSelectDialogParam() { Dispose(false); }

    # region メンバアクセス関数群.

    /// <summary>
    /// Int at byte offset 0; any nonzero value reads as true and the setter writes exactly 1 or 0.
    /// The static request helpers below use the same field.
    /// </summary>
    public unsafe bool bRequested {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            byte b_ = (0 == *((int*)_uthis))? (byte)0: (byte)1;
            return (b_ != 0);
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *((int*)_uthis)  = (true == value)? 1: 0;
        }
    }

    /// <summary>
    /// Int at byte offset 4, the same field written by setShowRequest and setHideRequest and read
    /// by isShowRequest.
    /// </summary>
    public unsafe bool bShow {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            byte b_ = (0 == *((int*)_uthis + 1))? (byte)0: (byte)1;
            return (b_ != 0);
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *((int*)_uthis + 1)  = (true == value)? 1: 0;
        }
    }

    /// <summary>
    /// Int at byte offset 8, stored and returned as is with no range check.
    /// </summary>
    public unsafe int maxLength {
        get {
            return *((int*)_uthis + 2);
        }
        set {
            *((int*)_uthis + 2)  = value;
        }
    }

    /// <summary>
    /// Int at byte offset 12; nonzero means true.
    /// </summary>
    public unsafe bool bOpen {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            byte b_ = (0 == *((int*)_uthis + 3))? (byte)0: (byte)1;
            return (b_ != 0);
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *((int*)_uthis + 3)  = (true == value)? 1: 0;
        }
    }

    /// <summary>
    /// 256-byte text buffer starting at byte 16 (int index 4) and ending at byte 272, where
    /// initialFileName begins.
    /// </summary>
    public unsafe string titleStr {
        get {
            //sbyte[256]
            stringConvertController* converter = Module1.si();
            // Only the raw buffer address is passed to Module1.sj, together with the converter
            // from Module1.si, and no length goes with it.
            return Module1.sj(converter, (IntPtr)((sbyte*)((int*)_uthis + 4)));
        }
        set {
            stringConvertController* converter = Module1.si();
            IntPtr converted = Module1.sk(converter, value);
            sbyte* buf = (sbyte*)converted.ToPointer();
            sbyte* value2 = buf;
            // Counts bytes up to the terminating zero of the converted text; an empty string skips
            // the loop and gives len 0, so the field is set to an empty string.
            if(*buf != 0){
                do{
                    value2++;
                }while(*value2 != 0);
            }
            long len = ((long)value2 - (long)buf);
            // When the text fills or exceeds the 256-byte buffer, Module1.sm on the converter must
            // return 3 or 4; otherwise IndexOutOfRangeException is thrown before any copy, so, for
            // example, a 300-byte result with another code leaves the field unchanged.
            if(256 <= len){
                if(3 != Module1.sm(converter) && 4 != Module1.sm(converter))
                    throw new IndexOutOfRangeException();
                Module1.strncpy_s((sbyte*)((int*)_uthis + 4), 256U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }else{
                // Shorter text is copied whole, including its terminating zero, and the converted
                // buffer is then released, so it is not read again.
                Module1.strncpy_s((sbyte*)((int*)_uthis + 4), 256U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }
        }
    }
    /// <summary>
    /// Same steps as titleStr, but through the file-system converter from Module1.sp, with
    /// Module1.sq reading and Module1.sr and Module1.ss writing; 256 bytes at byte 272 (int index
    /// 68).
    /// </summary>
    public unsafe string initialFileName {
        get {
            //sbyte[256]
            FileSystemStringConvertController* converter = Module1.sp();
            return Module1.sq(converter, (IntPtr)((sbyte*)((int*)_uthis + 68)));
        }
        set {
            FileSystemStringConvertController* converter = Module1.sp();
            IntPtr converted = Module1.sr(converter, value);
            sbyte* buf = (sbyte*)converted.ToPointer();
            sbyte* value2 = buf;
            if(*buf != 0){
                do{
                    value2++;
                }while(*value2 != 0);
            }
            long len = ((long)value2 - (long)buf);
            if(256 <= len){
                if(3 != Module1.ss(converter) && 4 != Module1.ss(converter))
                    throw new IndexOutOfRangeException();
                Module1.strncpy_s((sbyte*)((int*)_uthis + 68), 256U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }else{
                Module1.strncpy_s((sbyte*)((int*)_uthis + 68), 256U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }
        }
    }
    /// <summary>
    /// 525 bytes at byte 528 (int index 132), running to byte 1053 where selectedFilePath starts;
    /// the setter's length limit is also 525.
    /// </summary>
    public unsafe string initialPath {
        get {
            //sbyte[525]
            FileSystemStringConvertController* converter = Module1.sp();
            return Module1.sq(converter, (IntPtr)((sbyte*)((int*)_uthis + 132)));
        }
        set {
            FileSystemStringConvertController* converter = Module1.sp();
            IntPtr converted = Module1.sr(converter, value);
            sbyte* buf = (sbyte*)converted.ToPointer();
            sbyte* value2 = buf;
            if(*buf != 0){
                do{
                    value2++;
                }while(*value2 != 0);
            }
            long len = ((long)value2 - (long)buf);
            if(525 <= len){
                if(3 != Module1.ss(converter) && 4 != Module1.ss(converter))
                    throw new IndexOutOfRangeException();
                Module1.strncpy_s((sbyte*)((int*)_uthis + 132), 525U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }else{
                Module1.strncpy_s((sbyte*)((int*)_uthis + 132), 525U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }
        }
    }
    /// <summary>
    /// 780 bytes at byte 1053, addressed through a byte pointer because 1053 is not a multiple of
    /// 4; the buffer ends at byte 1833.
    /// </summary>
    public unsafe string selectedFilePath {
        get {
            //sbyte[780]
            FileSystemStringConvertController* converter = Module1.sp();
            return Module1.sq(converter, (IntPtr)((sbyte*)_uthis + 1053));
        }
        set {
            FileSystemStringConvertController* converter = Module1.sp();
            IntPtr converted = Module1.sr(converter, value);
            sbyte* buf = (sbyte*)converted.ToPointer();
            sbyte* value2 = buf;
            if(*buf != 0){
                do{
                    value2++;
                }while(*value2 != 0);
            }
            long len = ((long)value2 - (long)buf);
            if(780 <= len){
                if(3 != Module1.ss(converter) && 4 != Module1.ss(converter))
                    throw new IndexOutOfRangeException();
                Module1.strncpy_s((sbyte*)_uthis + 1053, 780U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }else{
                Module1.strncpy_s((sbyte*)_uthis + 1053, 780U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }
        }
    }
    /// <summary>
    /// 256 bytes at byte 1833, using the general converter as titleStr does; it ends at byte 2089,
    /// and filterIndex starts at 2092, the next 4-byte boundary.
    /// </summary>
    public unsafe string filter {
        get {
            //sbyte[256]
            stringConvertController* converter = Module1.si();
            return Module1.sj(converter, (IntPtr)((sbyte*)_uthis + 1833));
        }
        set {
            stringConvertController* converter = Module1.si();
            IntPtr converted = Module1.sk(converter, value);
            sbyte* buf = (sbyte*)converted.ToPointer();
            sbyte* value2 = buf;
            if(*buf != 0){
                do{
                    value2++;
                }while(*value2 != 0);
            }
            long len = ((long)value2 - (long)buf);
            if(256 <= len){
                if(3 != Module1.sm(converter) && 4 != Module1.sm(converter))
                    throw new IndexOutOfRangeException();
                Module1.strncpy_s((sbyte*)_uthis + 1833, 256U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }else{
                Module1.strncpy_s((sbyte*)_uthis + 1833, 256U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }
        }
    }
    /// <summary>
    /// Int at byte 2092 (index 523), passed through unchecked.
    /// </summary>
    public unsafe int filterIndex {
        get {
            return *((int*)_uthis + 523);
        }
        set {
            *((int*)_uthis + 523)  = value;
        }
    }

    /// <summary>
    /// Int at byte 2096; nonzero reads as true.
    /// </summary>
    public unsafe bool addExtension {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            byte b_ = (0 == *((int*)_uthis + 524))? (byte)0: (byte)1;
            return (b_ != 0);
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *((int*)_uthis + 524)  = (true == value)? 1: 0;
        }
    }
    /// <summary>
    /// 64 bytes at byte 2100 (int index 525); the setter's limit EXT_MAX_LEN equals the 64 passed
    /// to strncpy_s.
    /// </summary>
    public unsafe string defaultExt {
        get {
            //sbyte[64]
            FileSystemStringConvertController* converter = Module1.sp();
            return Module1.sq(converter, (IntPtr)((sbyte*)((int*)_uthis + 525)));
        }
        set {
            FileSystemStringConvertController* converter = Module1.sp();
            IntPtr converted = Module1.sr(converter, value);
            sbyte* buf = (sbyte*)converted.ToPointer();
            sbyte* value2 = buf;
            if(*buf != 0){
                do{
                    value2++;
                }while(*value2 != 0);
            }
            long len = ((long)value2 - (long)buf);
            if(VapiFileSelectDialogParam.EXT_MAX_LEN <= len){
                if(3 != Module1.ss(converter) && 4 != Module1.ss(converter))
                    throw new IndexOutOfRangeException();
                Module1.strncpy_s((sbyte*)((int*)_uthis + 525), 64U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }else{
                Module1.strncpy_s((sbyte*)((int*)_uthis + 525), 64U, buf, uint.MaxValue);
                Marshal.FreeHGlobal((IntPtr)buf);
            }
        }
    }
    /// <summary>
    /// Int at byte 2676 (index 669), read as a flag like the others.
    /// </summary>
    public unsafe bool overWriteConfirm {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            byte b_ = (0 == *((int*)_uthis + 669))? (byte)0: (byte)1;
            return (b_ != 0);
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *((int*)_uthis + 669)  = (true == value)? 1: 0;
        }
    }
    /// <summary>
    /// Int at byte 2680, directly after overWriteConfirm.
    /// </summary>
    public unsafe bool checkFileExists {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            byte b_ = (0 == *((int*)_uthis + 670))? (byte)0: (byte)1;
            return (b_ != 0);
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *((int*)_uthis + 670)  = (true == value)? 1: 0;
        }
    }
    #region Get/Set method for single instance.
    /// <summary>
    /// Creates the shared instance through the public constructor on first call and returns the
    /// same object afterwards; because it is held in a static field, disposing it elsewhere leaves
    /// later callers with a wrapper whose pointer is null.
    /// </summary>
    public static VapiFileSelectDialogParam getInstance(){
        if(null == _it){
            _it = new VapiFileSelectDialogParam();
        }
        return _it;
    }
    /// <summary>
    /// Writes 1 to the request field (offset 0) and to the show field (offset 4) of the shared
    /// instance; setHideRequest differs only by writing 0 to show.
    /// </summary>
    public static unsafe void setShowRequest(){
        *((int*)getInstance()._uthis)     = 1;
        *((int*)getInstance()._uthis + 1) = 1;
    }
    public static unsafe void setHideRequest() {
        *((int*)getInstance()._uthis)     = 1;
        *((int*)getInstance()._uthis + 1) = 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool isRequestOccurred(){
        // Reads the same int as bRequested, but always on the shared instance.
        byte b_ = (0 == *((int*)getInstance()._uthis))? (byte)0: (byte)1;
        return (b_ != 0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool isShowRequest(){
        byte b_ = (0 == *((int*)getInstance()._uthis +1))? (byte)0: (byte)1;
        return (b_ != 0);
    }
    /// <summary>
    /// Resets only the request field; the show field keeps its last value, so isShowRequest still
    /// reports the previous request after clearing.
    /// </summary>
    public static unsafe void clearRequest(){
        *((int*)getInstance()._uthis)     = 0;
    }
    #endregion

    # endregion

    #region 内部クラスメンバ・メソッド

    //メンバ
    //操作対象となるアンマネージ側オブジェクトのポインタ
    private unsafe AppFileSelectDialogParam* _uthis;

    //マネージ側でポインタの取り扱いを変更するためのフラグ
    private bool _bUnmageCreated;

    //-------------------------------------------------------------
    //  IDisposable Members  (デストラクタから参照する)
    //-------------------------------------------------------------
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {

        //マネージドコードからの呼び出し
        if (true== bDisposing)
        {
            // Explicit disposal and the finalizer end the same way, by dropping the pointer.
            unmanageDelete();
        }

        //アンマネージドコードからの呼び出し
        else {
            unmanageDelete();
        }
    }
    public void Dispose() {
        // SuppressFinalize keeps the finalizer from running Dispose(false) again after an explicit
        // Dispose.
        Dispose(true);               GC.SuppressFinalize(this);
    }


    //マネージ側で用意する static な変数

    //シングルトンインスタンス
    static VapiFileSelectDialogParam _it = null;

    # endregion

}
}
