/*
 * Wraps an unmanaged block of I/O pin settings. It exposes pin numbering, timing limits and
 * defaults as constants and forwards each setter to one Module1 function together with _uthis.
 * There is no public constructor: instances come only from internal code that passes an existing
 * pointer. They free that pointer only after setUnmanageCreated. Setters hand their arguments to
 * Module1 without comparing them against the constants here, and return the function's int result
 * as a VapiStatus.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
/// <summary>
/// プラグプログラムの環境設定系情報ヘルパで扱われる構造体
/// </summary>
public class VapiGlobalEnvPlugDeviceParamBody : IDisposable
{
    // 外部I/O出力の端子数
    public const int NUM_NORM_OUT = 24;
    public const int NUM_FAST_OUT =  4;
    public const int NUM_NORM_IN  = 16;
    public const int NUM_FAST_IN  =  4;
    /// <summary>
    /// NUM_ALL_OUT and NUM_ALL_IN give index ranges: outputs use 0..31 though only 24 normal and 4
    /// fast pins are named, and inputs use 32..57 though only 20 (32..51) are named.
    /// </summary>
    public const int NUM_ALL_OUT  = 32;
    public const int NUM_ALL_IN   = 26;
    /// <summary>
    /// 58, the size of both ranges together, which is MAX_PLUG_IDX_IN + 1.
    /// </summary>
    public const int NUM_ALL      = NUM_ALL_OUT  + NUM_ALL_IN;


    /// <summary>
    /// pindex
    /// </summary>
    public enum PinIndex {
        IO_OUT_00 = 0,
        IO_OUT_01 = 1,
        IO_OUT_02 = 2,
        IO_OUT_03 = 3,
        IO_OUT_04 = 4,
        IO_OUT_05 = 5,
        IO_OUT_06 = 6,
        IO_OUT_07 = 7,
        IO_OUT_08 = 8,
        IO_OUT_09 = 9,
        IO_OUT_10 = 10,
        IO_OUT_11 = 11,
        IO_OUT_12 = 12,
        IO_OUT_13 = 13,
        IO_OUT_14 = 14,
        IO_OUT_15 = 15,
        IO_OUT_16 = 16,
        IO_OUT_17 = 17,
        IO_OUT_18 = 18,
        IO_OUT_19 = 19,
        IO_OUT_20 = 20,
        IO_OUT_21 = 21,
        IO_OUT_22 = 22,
        IO_OUT_23 = 23,

        /// <summary>
        /// Fast outputs follow the normal ones directly, leaving 28..31 unnamed before the inputs
        /// start at 32.
        /// </summary>
        IO_OUT_F_00 = 24,
        IO_OUT_F_01 = 25,
        IO_OUT_F_02 = 26,
        IO_OUT_F_03 = 27,

        IO_IN_00  = 32,
        IO_IN_01  = 33,
        IO_IN_02  = 34,
        IO_IN_03  = 35,
        IO_IN_04  = 36,
        IO_IN_05  = 37,
        IO_IN_06  = 38,
        IO_IN_07  = 39,
        IO_IN_08  = 40,
        IO_IN_09  = 41,
        IO_IN_10  = 42,
        IO_IN_11  = 43,
        IO_IN_12  = 44,
        IO_IN_13  = 45,
        IO_IN_14  = 46,
        IO_IN_15  = 47,
        /// <summary>
        /// Fast inputs follow the 16 normal inputs at 48..51; 52..57 lie in the input range but
        /// have no name.
        /// </summary>
        IO_IN_F_00= 48,
        IO_IN_F_01= 49,
        IO_IN_F_02= 50,
        IO_IN_F_03= 51,
    };

    // シリーズごとの先頭ポート番号,先頭配列番号と
    // プログラムイン/プログラムアウト出力可能な端子数を指定するための定数
    public const int MIN_PLUG_IDX_OUT = 0;
    public const int MAX_PLUG_IDX_OUT = 31;
    public const int MIN_PLUG_IDX_IN  = 32;
    public const int MAX_PLUG_IDX_IN  = 57;
    /// <summary>
    /// Range for the bit argument of setOutVariable and setInVariable, which those methods pass on
    /// unchecked.
    /// </summary>
    public const int MIN_ASSIGNABLE_BIT = 0;
    public const int MAX_ASSIGNABLE_BIT = 31;

    public const int MIN_OUTPUT_START_TIME = 1;
    public const int MAX_OUTPUT_START_TIME = 999;
    public const int MIN_OUTPUT_CYCLE      = 2;     // 2以下だと、UI迂回した瞬間communicating error
    /// <summary>
    /// Handshake variants allow lower bounds: cycle 1 instead of 2, and output time 0 instead of 1.
    /// </summary>
    public const int MIN_OUTPUT_CYCLE_HSHAKE = 1;     // 2以下だと、UI迂回した瞬間communicating error
    public const int MAX_OUTPUT_CYCLE      = 1000;
    public const int MIN_OUTPUT_TIME       = 1;
    public const int MIN_OUTPUT_TIME_HSHAKE  = 0;
    public const int MAX_OUTPUT_TIME       = 999;

    public const int MIN_ONE_SHOT_TIME     = 1;
    public const int MAX_ONE_SHOT_TIME     = 9999;  // しかし画面上は最大999msとなる


    // GOOD本体出力の動作モード
    // 通常のGOOD出力 or トリガ要求後にSTO監視して出力 or トリガ要求後OneShotタイマ出力
    public const int HOLD_METHOD_FOR_GOOD = 0;
    public const int HOLD_METHOD_STO_SYNC = 1;
    public const int HOLD_METHOD_ONE_SHOT = 2;
    /// <summary>
    /// MAX_NUM_HOLD_METHOD is the count, 3, so valid methods are 0..2, and DEFAULT_HOLD_METHOD 1
    /// selects HOLD_METHOD_STO_SYNC.
    /// </summary>
    public const int MAX_NUM_HOLD_METHOD  = 3;

    /// <summary>
    /// 各ポートのデフォルトパラメータ
    /// </summary>
    public const int DEFAULT_OUTPUT_START_TIME = 5;
    /// <summary>
    /// Defaults lie inside the limits above: start 5 within 1..999, cycle 15 within 2..1000, output
    /// time 10 within 1..999 and one-shot 500 within 1..9999.
    /// </summary>
    public const int DEFAULT_OUTPUT_CYCLE      = 15;
    public const int DEFAULT_OUTPUT_TIME       = 10;
    public const int DEFAULT_IS_NORMAL_OPEN    = 1;
    public const int DEFAULT_IS_HANDSHAKE      = 0;
    public const int DEFAULT_HOLD_METHOD       = 1;
    public const int DEFAULT_ONE_SHOT_TIME     = 500;

        //再キャスト時使いたいメンバへのポインタ
    internal unsafe AppGlobalEnvPlugDeviceParamBody* getPtr(){ return _uthis; }


    //再キャスト時用のコンストラクタ
    internal unsafe VapiGlobalEnvPlugDeviceParamBody(AppGlobalEnvPlugDeviceParamBody* uthis) {
        // The only constructor; the object does not own the block until setUnmanageCreated is
        // called.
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
        // Deletes only owned blocks; _uthis is null afterwards either way, so later setter calls
        // pass null to Module1.
        if (_bUnmageCreated) {
            Module1.delete(_uthis);
            _uthis = null;
        }
        else {
            _uthis = null;
        }
    }

    //constructor / destructor.
    ~VapiGlobalEnvPlugDeviceParamBody () { Dispose(false); }

    # region メンバアクセス関数群.

    /// <summary>
    /// 管理する値を初期値に戻す.
    /// </summary>
    public unsafe void loadDefaultParams() {
        Module1.agc(_uthis);
    }

    /// <summary>
    /// 出力携帯を指定(OUT端子のみ選択済みの場合).
    /// </summary>
    /// <param name="startTime">はじめに出力されるまでの時間(ms).</param>
    /// <param name="outputCycle">出力間隔(ms).</param>
    /// <param name="outputTime">比較出力時間(ms).</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setPlugTime(int startTime, int outputCycle, int outputTime) {
        VapiStatus status;
        // The three values go to Module1.agb as given, and limits such as MIN_OUTPUT_CYCLE are not
        // applied here.
        status.val = (VapiStatus.Status)Module1.agb(_uthis,startTime,outputCycle,outputTime);
        return status;
    }

    /// <summary>
    /// 出力トリガのマイナスを指定(OUT端子のみ選択済みの場合).
    /// </summary>
    /// <param name="plugNo">ピン番号.</param>
    /// <param name="bIsNormalOpen">OFFの時支持する.</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setIsNormalOpen(PinIndex plugNo, [MarshalAs(UnmanagedType.U1)] bool bIsNormalOpen) {
        VapiStatus status;
        // The pin becomes its int index (IO_OUT_F_00 gives 24) and the bool becomes 1 or 0.
        status.val = (VapiStatus.Status)Module1.afz(_uthis,(int)plugNo,(bIsNormalOpen==true)? 1: 0);
        return status;
    }

    /// <summary>
    /// 出力フラグ先ビット1つを指定(OUT端子のみ選択済みの場合).
    /// </summary>
    /// <param name="plugNo"></param>
    /// <param name="variableId">システム変数ID.</param>
    /// <param name="bit">ビット位置(0～31).</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setOutVariable(PinIndex plugNo, VapiSystemVariableId variableId, int bit) {
        VapiStatus status;
        // bit is not compared with MIN_ASSIGNABLE_BIT..MAX_ASSIGNABLE_BIT here, and the PinIndex
        // parameter accepts input and output pins alike.
        status.val = (VapiStatus.Status)Module1.afx(_uthis,(int)plugNo,(int)variableId,bit);
        return status;
    }

    /// <summary>
    /// 入力フラグ先ビット1つを指定(OUT端子のみ選択済みの場合).
    /// </summary>
    /// <param name="plugNo"></param>
    /// <param name="variableId">システム変数ID.</param>
    /// <param name="bit">ビット位置(0～31).</param>
    /// <returns>エラー情報.</returns>
    public unsafe VapiStatus setInVariable(PinIndex plugNo, VapiSystemVariableId variableId, int bit) {
        VapiStatus status;
        // Same argument handling as setOutVariable, using Module1.afv in place of Module1.afx.
        status.val = (VapiStatus.Status)Module1.afv(_uthis,(int)plugNo,(int)variableId,bit);
        return status;
    }
    # endregion

    #region 内部クラスメンバ・メソッド

    //メンバ
    //操作対象となるアンマネージ側オブジェクトのポインタ
    private unsafe AppGlobalEnvPlugDeviceParamBody* _uthis;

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
            // Both paths end in unmanageDelete, so ownership alone decides whether the block is
            // freed.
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


    # endregion

}
}
