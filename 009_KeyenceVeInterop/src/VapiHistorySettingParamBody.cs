/*
 * Wraps an unmanaged block of history store conditions, registered one by one by index and cleared
 * together. The public constructor requests 104528 bytes from Module1.@new, passes them to
 * Module1.se and keeps the pointer that se returns. The internal constructor wraps a block owned
 * elsewhere. Both methods forward _uthis and their arguments to one Module1 function. Dispose
 * frees the block only when this object owns it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
/// <summary>
/// 履歴保存条件ヘルパので使われる構造体.
///
/// 最大で最新1万件までを履歴として保存できます.
/// 以下のシステム変数・システム情報を除いて最大10個まで保存できます.
///  (1)Judgement
///  (2)LastError
///  (3)すべて0の異常でないシステム変数
///  (4)時刻取得系のワードデータシステム変数
///  (5)ワードデータシステム変数でトリガーコード以外のすべて
///  (6)システム情報の「トリガ回数」「トリガリトライ回数」
///  (7)自己診断ツールの項目で保存可能なものすべて
/// </summary>
public class VapiHistorySettingParamBody : IDisposable
{
    /// <summary>
    /// 保存する履歴条件の最大数
    /// </summary>
    public const int MAX_STORE_COUNT = 10;

    /// <summary>全結果履歴</summary>
    public const int STORE_CONDITION_TYPE_JUDGE_ALL = 0;
    /// <summary>不良結果履歴</summary>
    public const int STORE_CONDITION_TYPE_JUDGE_NG  = 1;

    //再キャスト時使いたいメンバへのポインタ
    internal unsafe AppHistorySettingParamBody* getPtr(){ return _uthis; }

    /// <summary>
    /// パラメータを初期化後、作成.
    /// </summary>
    public unsafe VapiHistorySettingParamBody() {
        AppHistorySettingParamBody* uthis_ = (AppHistorySettingParamBody*)Module1.@new(104528u);
        bool bConstructed = false;
        try
        {
            if (null != uthis_ ) {
                // _uthis takes the pointer returned by Module1.se, not uthis_ itself; if se
                // throws, bConstructed stays false and the finally block deletes the raw
                // allocation.
                _uthis = Module1.se(uthis_);
            }
            else {
                // A failed allocation leaves _uthis null without throwing, and later calls then
                // pass null to Module1.
                _uthis = null;
            }
            bConstructed = true;
        }
        finally
        {
            if (!bConstructed) {
                Module1.delete(uthis_);
            }
        }

        //管理するポインタの取り扱いを変更する.
        _bUnmageCreated = true;
    }

    //再キャスト時用のコンストラクタ
    internal unsafe VapiHistorySettingParamBody(AppHistorySettingParamBody* uthis) {
        _uthis = uthis;

        //一時構造体なのでアンマネージ側オブジェクト初期化フラグをこちらに渡さない.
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
    /// アンマネージオブジェクトを解放する.
    /// </summary>
    private unsafe void unmanageDelete() {
        // When owned, the block is deleted through _uthis, the pointer from Module1.se; otherwise
        // it is only forgotten.
        if (_bUnmageCreated) {
            Module1.delete(_uthis);
            _uthis = null;
        }
        else {
            _uthis = null;
        }
    }

    //constructor / destructor.
    ~VapiHistorySettingParamBody () { Dispose(false); }

    # region メンバアクセス関数群.

    /// <summary>
    /// 指定保存条件番号の保存条件情報を登録する.
    /// 登録可能な条件情報は最大10個まで.
    /// </summary>
    /// <param name="index">保存条件番号.</param>
    /// <param name="pInfo">登録する保存条件情報. </param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setStoreConditionInfo(int index, VapiStoreConditionInfo pInfo) {
        VapiStatus status;
        // getPtr is called on pInfo, so a null pInfo throws NullReferenceException; index is
        // passed on without a check against MAX_STORE_COUNT.
        AppStoreConditionInfo* info_ = pInfo.getPtr();
        status.val = (VapiStatus.Status)Module1.agh(_uthis,index, info_);
        return status;
    }

    /// <summary>
    /// 登録済み履歴保存条件すべてクリア(初期化)する.
    /// </summary>
    public unsafe void clearAll() {
        // Resets every stored condition in one call, so conditions set earlier have to be
        // registered again.
        Module1.agf(_uthis);
    }

    # endregion

    #region 内部クラスメンバ・メソッド

    //メンバ
    //操作対象となるアンマネージ側オブジェクトのポインタ
    private unsafe AppHistorySettingParamBody* _uthis;

    //マネージ側でポインタの取り扱いを変更するためのフラグ
    private bool _bUnmageCreated = false;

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
        // SuppressFinalize stops the finalizer from running Dispose(false) after the block has
        // already been released.
        Dispose(true);               GC.SuppressFinalize(this);
    }


    # endregion

}
}
