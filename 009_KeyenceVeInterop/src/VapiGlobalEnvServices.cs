/*
 * Gives managed code a lazily created shared wrapper around a pointer obtained from Module1.age.
 * The environment settings block is handed out through getEnvMiscParam. This wrapper never frees
 * its pointer, because unmanageDelete only clears it whatever the flag says. Each getEnvMiscParam
 * call builds a new non-owning VapiGlobalEnvMiscParamBody around the pointer returned by
 * Module1.agd.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
/// <summary>
/// 環境設定関連の機能のヘルパ
/// </summary>
/// <remarks>
/// アンマネージ側の AppGlobalEnvServices と環境設定系関連の挙動の橋渡しを行う.
/// </remarks>
public class VapiGlobalEnvServices : IDisposable
{

    //再キャスト時使いたいメンバへのポインタ
    internal unsafe AppGlobalEnvServices* getPtr(){ return _uthis; }

    /// <summary>
    ///取得可能な環境設定系情報ヘルパを初期化
    /// </summary>
    public unsafe VapiGlobalEnvServices() {
        // _bUnmageCreated is set, but unmanageDelete ignores it, so this class does not free the
        // pointer.
        _uthis = Module1.age();

        //管理するポインタの取り扱いを変更する.
        _bUnmageCreated = true;
    }

    //再キャスト時用のコンストラクタ
    internal unsafe VapiGlobalEnvServices(AppGlobalEnvServices* uthis) {
        _uthis = uthis;

        //アンマネージ側でシングルトンを用意しているので一時構造体扱いにして解放しない.
        _bUnmageCreated = false;
    }

    //アンマネージ側オブジェクト初期化フラグを渡す
    //※ この関数を他ファイル(他アセンブリ)でcall可能にする関連設定が必要
    internal void setUnmanageCreated() {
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
        if (_bUnmageCreated) {
            _uthis = null;
        }
        else {
            _uthis = null;
        }
    }

    //constructor / destructor.
    ~VapiGlobalEnvServices () { Dispose(false); }
        # region メンバアクセス関数群.

    /// <summary>
    /// このヘルパが管理するインスタンスを参照する.
    /// </summary>
    /// <returns>インスタンスの参照.</returns>
    public static VapiGlobalEnvServices getInstance() {
        // The first call creates the instance; later calls return that same object even after it
        // was disposed, when its pointer is null.
        if(null == _it) {
            _it = new VapiGlobalEnvServices();
        }
        return _it;
    }

    /// <summary>
    /// 環境設定系の設定情報を参照する.
    /// </summary>
    /// <returns>参照された設定情報.</returns>
    public unsafe VapiGlobalEnvMiscParamBody getEnvMiscParam() {
        AppGlobalEnvMiscParamBody* body_ = Module1.agd(_uthis);
        // A null pointer gives null rather than a wrapper around null, so callers must check the
        // result before use.
        if (null == body_ )  // nullから呼び出すと、返りのインスタンスがnullだとnullを返す
            return null;
        // The wrapper does not own the block, so disposing it leaves the settings in place for the
        // next call.
        return new VapiGlobalEnvMiscParamBody(body_) ;
    }
    # endregion

    #region 内部クラスメンバ・メソッド

    //メンバ
    //操作対象となるアンマネージ側オブジェクトのポインタ
    private unsafe AppGlobalEnvServices* _uthis;

    //マネージ側でポインタの取り扱いを変更するためのフラグ
    private bool _bUnmageCreated;

    //-------------------------------------------------------------
    //  IDisposable Members  (デストラクタから参照する)
    //-------------------------------------------------------------
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {

        //マネージドコードからの呼び出し
        if (bDisposing == true)
        {
            unmanageDelete();
        }

        //アンマネージドコードからの呼び出し
        else {
            unmanageDelete();
        }
    }
    public void Dispose() {
        Dispose(true);               GC.SuppressFinalize(this);
    }


    //マネージ側で用意する static な変数

    //シングルトンインスタンス
    static VapiGlobalEnvServices _it = null;

    # endregion

}
}
