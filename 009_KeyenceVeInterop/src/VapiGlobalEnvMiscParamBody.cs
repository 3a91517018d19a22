/*
 * Wraps an unmanaged 164-byte block of environment settings and forwards each accessor to one
 * Module1 function together with _uthis. Getters cast that function's int result to an enum, bool
 * or int. Setters return it as a VapiStatus. The public constructor allocates the block, passes it
 * to Module1.wm and owns it. The internal constructor wraps a block owned elsewhere, such as the
 * one handed out by VapiGlobalEnvServices.getEnvMiscParam. Disposal frees the block only when
 * _bUnmageCreated is set.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
/// <summary>
/// 環境系機能情報ヘルパクラスで扱われる構造体(雑多な環境設定系の情報)
/// </summary>
public class VapiGlobalEnvMiscParamBody : IDisposable
{
    /// <summary>
    /// サービスモード起動時にデフォルトで起動する実行モード番号.
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiTriggerTestExecuteMode
    /// </summary>
    public const int DEFAULT_MODE                             = 2;

    /// <summary>
    /// デフォルトのコントローラデバイス番号.
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiSettingId::DeviceId
    /// </summary>
    public const int DEFAULT_DEVICE_ID                        = 1;

    /// <summary>
    /// デフォルト初期設定番号.
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiSettingId
    /// </summary>
    public const int DEFAULT_SETTING_NUMBER                   = 0;

    /// <summary>
    /// デフォルトの結果画像用キャプチャ画像形式 (未使用)
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiImageFormatType
    /// </summary>
    public const int DEFAULT_PREFERRED_IMG_TYPE               = 0;

    /// <summary>
    /// デフォルトメニュー透過
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiGlobalEnvMiscParamBody::TransparentId
    /// </summary>
    public const int DEFAULT_TRANSPARENT_ID                   = 0;

    /// <summary>
    /// デフォルトのユーザ自動操作用キャプチャ画像形式(未使用)
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiImageFormatType
    /// </summary>
    public const int DEFAULT_CAPTURE_IMG_TYPE                 = 0;

    /// <summary>
    /// デフォルトの言語種類
    /// ヘルパ以外で変更された時は以下の列挙体を参照すること.
    /// --参照先 VapiLanguage::Type
    /// </summary>
    public const int DEFAULT_LAGUAGE                          = 0;

    /// <summary>
    /// デフォルトのコントローラユニットスキップ設定
    /// </summary>
    public const int DEFAULT_UNIT_SKIP_SETTING                = 0;

    /// <summary>
    /// デフォルトの初期画面設定
    /// </summary>
    public const int DEFAULT_INITIAL_SCREEN                   = 0;

    /// <summary>
    /// デフォルトのコンソール表示設定
    /// </summary>
    public const bool DEFAULT_USE_XG_CONSOLE                  = false;


    // デフォルトの起動時初期画面設定
    public enum InitialScreenId{
        SCREEN_TYPE_HIDE_FLOW = 0,
        SCREEN_TYPE_DISPLAY_FLOW,
        /// <summary>
        /// Count sentinel: MAX_NUM_INITIAL_SCREENID is 2, one past the last screen id.
        /// </summary>
        MAX_NUM_INITIAL_SCREENID
    };

    // メニュー画面の透過割合
    public enum TransparentId{
        TRANSPARENT_ID_100 = 0,   // 透過率　 0.0
        TRANSPARENT_ID_90,        // 透過率　10.0
        TRANSPARENT_ID_75,        // 透過率　25.0
        TRANSPARENT_ID_50,        // 透過率　50.0
        TRANSPARENT_ID_25,        // 透過率　75.0
        TRANSPARENT_ID_0,         // 透過率　90.0
        /// <summary>
        /// MAX_NUM_TRANSPARENT_ID is 6, the number of ratios above; getMenuTransparentId casts the
        /// raw int without checking it against this bound.
        /// </summary>
        MAX_NUM_TRANSPARENT_ID,
    };

    //再キャスト時使いたいメンバへのポインタ
    internal unsafe AppGlobalEnvMiscParamBody* getPtr(){ return _uthis; }

    /// <summary>
    /// 構造体初期化後、デフォルト設定値で作成.
    /// </summary>
    public unsafe VapiGlobalEnvMiscParamBody() {
        // Requests 164 bytes; if Module1.@new returns null, _uthis stays null with no exception,
        // and every accessor then passes null to Module1.
        AppGlobalEnvMiscParamBody* uthis_ = (AppGlobalEnvMiscParamBody*)Module1.@new(164u);
        bool bConstructed = false;
        try
        {
            if (null != uthis_ ) {
                // _uthis is assigned only after Module1.wm returns, so if that call throws, _uthis
                // stays unset and the finally block deletes the raw block.
                Module1.wm((AppSettingId*)uthis_);
                _uthis = uthis_;
            }
            else {
                _uthis = null;
            }
            bConstructed = true;
        }

        finally
        {
            // bConstructed is false only when an exception left the try block, so the block is
            // deleted here; on success this object keeps it.
            if (!bConstructed) {
                Module1.delete(uthis_);
            }
        }


        //管理するポインタの取り扱いを変更する.
        _bUnmageCreated = true;
    }

    //再キャスト時用のコンストラクタ
    internal unsafe VapiGlobalEnvMiscParamBody(AppGlobalEnvMiscParamBody* uthis) {
        // Non-owning: the flag stays false, so Dispose and the finalizer clear the pointer but
        // leave the block alone.
        _uthis = uthis;
        //一時構造体なのでアンマネージ側オブジェクト初期化フラグをこちらに渡さない.
        _bUnmageCreated = false;
    }

    //アンマネージ側オブジェクト初期化フラグを渡す
    //※ この関数を他ファイル(他アセンブリ)でcall可能にする関連設定が必要
    internal void setUnmanageCreated() {
        // After this call unmanageDelete deletes the wrapped block, so it belongs only on a
        // wrapper whose block nothing else will free.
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
        // Owned blocks are deleted and borrowed ones only forgotten; in both cases _uthis ends
        // null, so any method called after Dispose passes null to Module1.
        if (_bUnmageCreated) {
            Module1.delete(_uthis);
            _uthis = null;
        }
        else {
            _uthis = null;
        }
    }

    //constructor / destructor.
    ~VapiGlobalEnvMiscParamBody () { Dispose(false); }

    # region メンバアクセス関数群.

    /// <summary>
    /// 起動設定IDを指定、コントローラの番号と初期設定番号を指定.起動時の設定となる.
    /// </summary>
    /// <param name="settingId">起動設定ID.</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setInitialSettingId(VapiSettingId settingId) {
        VapiStatus status;
        AppSettingId* settingId_ = settingId.getPtr();
        // settingId.getPtr() is read inside the call, so a null settingId throws
        // NullReferenceException before Module1.afs runs.
        status.val = (VapiStatus.Status)Module1.afs(_uthis,settingId_);
        return status;
    }

    /// <summary>
    /// 管理する値を初期値に戻す.
    /// </summary>
    public unsafe void loadDefaultParams() {
        Module1.afq(_uthis);
    }

    /// <summary>
    /// 言語設定を取得.
    /// </summary>
    /// <returns>現在の言語種類.</returns>
    public unsafe VapiLanguageType getLangType() {
        return (VapiLanguageType)Module1.afp(_uthis);
    }

    /// <summary>
    /// 表示言語を変更する.
    /// </summary>
    /// <param name="langType">言語種類.</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setLangType(VapiLanguageType langType) {
        VapiStatus status;
        // The third argument is fixed at 1, and the int result of Module1.afo becomes the status
        // value.
        status.val = (VapiStatus.Status)Module1.afo(_uthis,(int)langType,1);
        return status;
    }

    /// <summary>
    /// 結果を保存する画像形式設定を取得.
    /// </summary>
    /// <returns>現在のキャプチャ画像形式.</returns>
    public unsafe VapiImageFormatType getPreferredImgType() {
        return (VapiImageFormatType)Module1.afn(_uthis);
    }

    /// <summary>
    /// 結果を保存する画像形式設定をセットする.
    /// </summary>
    /// <returns>取得画像形式.</returns>
    public unsafe VapiStatus setPreferredImgType(VapiImageFormatType preferredImgType) {
        VapiStatus status;
        status.val = (VapiStatus.Status)Module1.afm(_uthis,(int)preferredImgType);
        return status;
    }

    /// <summary>
    /// ユーザー操作の自動実行(ステップ実行)時のキャプチャ画像形式を取得
    /// </summary>
    /// <returns>可能な限りサポートする画像形式.</returns>
    public unsafe VapiImageFormatType getCaptureImgType() {
        return (VapiImageFormatType)Module1.afl(_uthis);
    }

    /// <summary>
    /// ユーザー操作の自動実行(ステップ実行)時のキャプチャ画像形式をセットする
    /// </summary>
    /// <returns>サポートする画像形式.</returns>
    public unsafe VapiStatus setCaptureImgType(VapiImageFormatType imgType) {
        VapiStatus status;
        status.val = (VapiStatus.Status)Module1.afk(_uthis,(int)imgType);
        return status;
    }

    /// <summary>
    /// メニュー透過設定を取得.
    /// </summary>
    /// <returns>透過割合.</returns>
    public unsafe TransparentId getMenuTransparentId() {
        return (TransparentId)Module1.afj(_uthis);
    }

    /// <summary>
    /// メニュー透過設定を変更する.
    /// </summary>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setMenuTransparentId(TransparentId menuTransparentId) {
        VapiStatus status;
        status.val = (VapiStatus.Status)Module1.afi(_uthis,(int)menuTransparentId);
        return status;
    }

    /// <summary>
    /// コントローラユニットスキップ設定を取得.
    /// </summary>
    /// <returns>bool True:使用する / False:使用しない.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool getControllerUnitSkipSetting() {
        // Only an exact 1 reads as true; 0, 2 or any other value reads as false, unlike
        // getVTSeriesConsoleSetting, where any nonzero value is true.
        return (1 == Module1.afh(_uthis))? true : false;
    }

    /// <summary>
    /// コントローラユニットスキップ設定を変更する.
    /// </summary>
    /// <param name="bEnable">bool True:使用する / False:使用しない.</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setControllerUnitSkipSetting([MarshalAs(UnmanagedType.U1)] bool bEnable) {
        // Maps the bool to exactly 1 or 0 before the call.
        int enable;
        if (!bEnable) {
            enable = 0;
        }
        else {
            enable = 1;
        }
        VapiStatus status;
        int bEnable_ = enable;
        status.val = (VapiStatus.Status)Module1.afg(_uthis,bEnable_);
        return status;
    }

    /// <summary>
    /// 初期画面を取得.
    /// </summary>
    /// <returns>screenId.</returns>
    public unsafe int getInitialScreen() {
        // Returns the raw int rather than an InitialScreenId, with no range check.
        return Module1.aff(_uthis);
    }

    /// <summary>
    /// 初期画面を変更する.
    /// </summary>
    /// <param name="screenId">画面指定.</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setInitialScreen(int screenId) {
        VapiStatus status;
        // screenId is passed as given, without a check against MAX_NUM_INITIAL_SCREENID.
        status.val = (VapiStatus.Status)Module1.afe(_uthis,screenId);
        return status;
    }

    /// <summary>
    /// VTR(1000以下の古タイプ)シリーズのコンソール表示設定を取得.
    /// </summary>
    /// <returns>bool True:表示 / False:非表示.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool getVTSeriesConsoleSetting() {
        // Any nonzero result reads as true.
        return (0 == Module1.afd(_uthis))? false : true;
    }

    /// <summary>
    /// VTR(1000以下の古タイプ)シリーズのコンソール表示設定を設定する.
    /// </summary>
    /// <param name="bConsoleSetting">bool True:表示 / False:非表示.</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setVTSeriesConsoleSetting([MarshalAs(UnmanagedType.U1)] bool bConsoleSetting) {
        VapiStatus status;
        status.val = (VapiStatus.Status) Module1.afc(_uthis,(bConsoleSetting==true)? 1: 0);
        return status;
    }
    # endregion

    #region 内部クラスメンバ・メソッド

    //メンバ
    //操作対象となるアンマネージ側オブジェクトのポインタ
    private unsafe AppGlobalEnvMiscParamBody* _uthis;

    //マネージ側でポインタの取り扱いを変更するためのフラグ
    private bool _bUnmageCreated = false;

    //-------------------------------------------------------------
    //  IDisposable Members  (デストラクタから参照する)
    //-------------------------------------------------------------
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {

        //マネージドコードからの呼び出し
        if (true== bDisposing)
        {
            // Both paths end in unmanageDelete, so only _bUnmageCreated decides whether the block
            // is deleted.
            unmanageDelete();
        }

        //アンマネージドコードからの呼び出し
        else {
            unmanageDelete();
        }
    }
    public void Dispose() {
        // Prevents the finalizer from running unmanageDelete again after explicit disposal.
        Dispose(true);               GC.SuppressFinalize(this);
    }


    # endregion

}
}
