/*
 * Collects constants shared across the interop layer. They cover screen size, connection limits,
 * judgement and result codes, trigger input codes and trigger-source bit flags. They also cover
 * ranges for scaling, setting numbers and coordinates, length and count limits, and standard
 * paths, file names and variable-name prefix characters. VapiGlobals holds general limits and
 * paths, and takes one value from VapiCommonDefs. Static fields are initialized in textual order,
 * so a path field must come after the fields it is built from.
 */
using Keyence.Ve;
namespace Keyence
{
	namespace Ve
	{
		namespace Interop
		{
			// ===========================================================================
			//		クラス定義
			// ===========================================================================
			public class VapiGlobals
			{
				/// <summary>
				/// The constructor does nothing; every member is const or static and can be used
				/// without an instance.
				/// </summary>
				public VapiGlobals()
				{
				}
				// ===========================================================================
				//		定数定義
				// ===========================================================================
				//画面サイズ
				public const int cSCREEN_WIDTH = 800;
				public const int cSCREEN_HEIGHT = 600;
	
				//最大接続数定義
				public const int cMAX_CAMERAS = 4; //カメラ行列最大数(カメラ数)
				public const int cMAX_TRIGGERS = 2; //外部トリガ入力最大数
				public const int cMAX_FLASH_PLUGS = 8; //フラッシュコントローラ接続最大数
				//判定状態
				public const int cJUDGEMENT_ERROR = 2;
				public const int cJUDGEMENT_NG = 1;
				public const int cJUDGEMENT_OK = 0;
				//演算結果状態
				public const int cRESULT_ERROR_VALUE = 1; //演算エラー
				public const int cRESULT_ERROR_RUNTIME = 2; //実行時エラー(計測不能)
				public const int cMAX_NUM_UNIT = 1000; //最大ユニット数
				/// <summary>
				/// Trigger selection codes reuse the same values: TRIGGER1 and TRIGGER3 are both -1
				/// and TRIGGER2 and TRIGGER4 are both 0, so the value alone does not tell which
				/// pair is meant.
				/// </summary>
				public const int cEXT_TRIGGER1 = -1; //外部トリガ入力1
				public const int cEXT_TRIGGER2 = 0; //外部トリガ入力2
				public const int cEXT_TRIGGER_BOTH = 1; //両方
				public const int cEXT_TRIGGER3 = -1; //外部トリガ入力3
				public const int cEXT_TRIGGER4 = 0; //外部トリガ入力4
	
				//トリガ信号の発生源
				public const int cTRG_SOURCE_UNKNOWN = 0x00000001; //ユーザ起因以外のイベント
				public const int cTRG_SOURCE_TERMINAL = 0x00000002; //外部トリガ入力
				public const int cTRG_SOURCE_CONSOLE = 0x00000004; //コンソール
				public const int cTRG_SOURCE_SERIAL = 0x00000008; //シリアル入力
				public const int cTRG_SOURCE_ETHER = 0x00000010; //イーサーネット入力
				public const int cTRG_SOURCE_DELAY = 0x00000020; //遅延トリガ入力（指令遅延発生装置の出力信号）
				public const int cTRG_SOURCE_INTERNAL = 0x00000040; //内部トリガ入力
	
				//スケーリング係数の最大値
				public const int cMAX_SCALING_COEFFICIENT = 10;
	
				//スケーリング係数の最小値
				public const int cMIN_SCALING_COEFFICIENT = 0;
	
				//スケーリング係数のデフォルト値
				public const int cDEFAULT_SCALING_COEFFICIENT = 1;
	
				//設定番号の最大値
				public const int cMAX_SETTING_NUMBER = 999;
	
				//設定番号の最小値
				public const int cMIN_SETTING_NUMBER = 0;
	
				//設定番号総数
				public const int cNUM_SETTING_NUMBER = 1000;
	
				//設定名称文字数
				public const int cMAX_SETTING_NAME_LENGTH = 60;
	
				//登録画像番号の最大値
				public const int cMAX_NUM_REGIST_IMAGE = 999;
	
				//座標原点 X座標(mm)     とりあえず4000x3000のCCD時の値
				public const double cMAX_ORIGIN_POS_X = 9600;
				public const double cMIN_ORIGIN_POS_X = -9600;
	
				//座標原点 Y座標(mm)
				public const double cMAX_ORIGIN_POS_Y = 7200;
				public const double cMIN_ORIGIN_POS_Y = -7200;
	
				//検出座標 X座標(mm)
				public const double cMAX_DETECT_POINT_POS_X = 9600;
				public const double cMIN_DETECT_POINT_POS_X = -9600;
	
				//検出座標 Y座標(mm)
				public const double cMAX_DETECT_POINT_POS_Y = 7200;
				public const double cMIN_DETECT_POINT_POS_Y = -7200;
	
				//計測回数（計測カウンタ）最大
				public const int cMAX_MEASUREMENT_COUNT = 1000000000;
				//計測パターン用領域の作成可能最小値
				public const int cMIN_SHELL_SIZE_FOR_PATTERN_REGION = 48;
	
				//ユーザーが指定する変数名の最大文字長(end)
				public const int cMAX_NUM_VARIABLE_NAME = 32;
	
				//ニーモニックの文字列最大長
				public const int cMAX_NUM_MNEMONIC_STRING = 85;
	
				//各演算に与えられる登録ユーザのユーザグループ番号
				public const int cMAX_USER_GROUP_ID = 4;
	
				//アカウント最大数
				public const int cACCOUNT_NUM_MAX = 100;
	
				//ユーザ名称最大文字数
				public const int cUSER_NAME_NUM_MAX = 32;
	
				//ユーザーが使用するローカル変数の配列数の最大値
				public const int cMAX_NUM_LOCAL_VARIABLE_ARRAY_NUM = 10000;
	
				//ユーザーが使用するグローバル変数の配列数の最大値
				public const int cMAX_NUM_GLOBAL_VARIABLE_ARRAY_NUM = 1024;
	
				//ユーザーが使用するイメージ変数の配列数の最大値
				public const int cMAX_NUM_IMAGE_VARIABLE_ARRAY_NUM = 512;
	
				//システムで使用するイメージ変数の最大値
				public const int cMAX_NUM_IMAGE_VARIABLE = 512;			//画像変数用(ユーザー+システム数の最大値)
	
				//ローカル変数の格納可能な最大数
				public const int cMAX_NUM_LOCAL_VARIABLE = 10000;
	
				//グローバル変数の格納可能な最大数
				public const int cMAX_NUM_GLOBAL_VARIABLE = 1024;
	
				//システムが使用するイメージ変数の配列数
				public const int cNUM_SYSTEM_IMAGE_VARIABLE = 4;
	
				//確認用
				public const double cDOUBLE_EPSILON = 0.000001;
	
				// vナビゲーションウィンドウの名称
				public const int cWINDOW_NAME_LENGTH = 100;	//名称の文字数最大値
				public const int cUNIT_COMMENT_LENGTH = 512;	//ユニットコメントの文字数最大値
	
				// 演算結果バックアップデータを格納する最大世代数
				public const int cMAX_NUM_STORE_COUNT = 8;
	
				/// <summary>
				/// Taken from VapiCommonDefs, where it is 12, so changing it there changes this
				/// value too.
				/// </summary>
				public const int cPOLYGON_PEAK_NUM_MAX = VapiCommonDefs.cPOLYGON_PEAK_NUM_MAX;
	
				// ======================================================================
				//      標準パス名・ファイル名の定義
				// =======================================================================
	
				public static readonly string cCV_PATH = "\\cv-x";
				public static readonly string cSETTING_FILE_PATH = cCV_PATH + "\\setting";
	
				/// <summary>
				/// The environment, logo and global-variable paths all equal the settings path, so
				/// those files share one folder and differ only by name: env.dat, logo.bmp and
				/// gvar.dat.
				/// </summary>
				public static readonly string cENV_FILE_PATH = cSETTING_FILE_PATH;
	
	            public static readonly string cBACKUP_SETTING_PATH = "d:\\" + cCV_PATH + "\\backup\\setting";
	
				public static readonly string cBACKUP_ENV_PATH = "d:\\" + cCV_PATH + "\\backup\\environment";
	
				public static readonly string cIMAGE_PATH = cCV_PATH + "\\image";
	
				public static readonly string cSTAT_PATH = cCV_PATH + "\\stat";
	
				public static readonly string cSETTING_FILE_NAME = "inspect.dat";
	
				public static readonly string cENV_FILE_NAME = "env.dat";
	
				public static readonly string cDIC_FILE_NAME = "dic";
	
				/// <summary>
				/// The extension includes its leading dot; cDIC_FILE_NAME is the only file name
				/// here without an extension.
				/// </summary>
				public static readonly string cEXT_NAME = ".dat";
	
				public static readonly string cLOGO_FILE_PATH = cSETTING_FILE_PATH;
	
				public static readonly string cBOOT_LOGO_FILE_NAME = "logo.bmp";
	
				public static readonly string cRSLT_VIEW_LOGO_FILE_NAME = "logo2.bmp";
	
				public static readonly string cGLOBAL_VARIABLE_FILE_PATH = cSETTING_FILE_PATH;
	
				public static readonly string cGLOBAL_VARIABLE_FILE_NAME = "gvar.dat";
	
				/// <summary>
				/// The six prefix characters are all different, so the first character of a name is
				/// enough to tell local, global, system, image, temporary and mnemonic names apart;
				/// "#a" is a local name and "$a" a global one.
				/// </summary>
				public static readonly string cFIRSTCHAR_LOCAL_VARIABLE = "#";
				public static readonly string cFIRSTCHAR_GLOBAL_VARIABLE = "$";
				public static readonly string cFIRSTCHAR_SYSTEM_VARIABLE = "%";
				public static readonly string cFIRSTCHAR_IMAGE_VARIABLE = "*";
				public static readonly string cFIRSTCHAR_TEMPORARY_VARIABLE = "@";		//システムが使用
				public static readonly string cFIRSTCHAR_MNEMONIC = "!";
			}
	
			/// <summary>
			/// Several limits here are separate literals with the same values as limits in
			/// VapiGlobals: setting name length 60, measure count, mnemonic length 85, unit name
			/// length 100 and comment length 512. A change in one class is not carried to the
			/// other.
			/// </summary>
			public class VapiCommonDefs
			{
				//	最大ユニット数
				public const int cTOTAL_NUM_UNIT = 1000;
				/// <summary>
				/// Unit IDs 0 to 999 give the 1000 units of cTOTAL_NUM_UNIT.
				/// </summary>
				public const int cCOMMON_MAX_UNIT_ID = 999;
				/// <summary>
				/// Derived from cTOTAL_NUM_UNIT; VapiGlobals.cMAX_NUM_UNIT has the same value but
				/// is its own literal.
				/// </summary>
				public const int cCOMMON_MAX_NUM_UNIT = cTOTAL_NUM_UNIT;
				//	最大登録画像数
				public const int cCOMMON_MAX_REGIST_IMAGE_NO = 1999;
				//	最大辞書番号
				public const int cCOMMON_MAX_DICTIONARY_NO = 999;
				//	最大設定名称文字数
				public const int cCOMMON_MAX_INSPECT_SETTING_NAME_LENGTH = 60;
				//	最大計測回数（計測カウンタ）
				public const int cCOMMON_MAX_MEASURE_COUNT = 1000000000;
				//	最大イメージ変数文字数
				public const int cCOMMON_MAX_IMAGE_VARIABLE_NAME_LENGTH = 32;
				//	最大ニーモニック文字数
				public const int cCOMMON_MAX_NUM_MNEMONIC_LENGTH = 85;
				//	最大ユニット名称文字数
				public const int cCOMMON_MAX_UNIT_NAME_LENGTH = 100;
				//	最大Vナビゲーションコメント文字数
				public const int cCOMMON_MAX_UNIT_COMMENT_LENGTH = 512;
				//	最大ファイルパス文字数
				public const int cMAX_FILEPATH_LENGTH = 255;
				//	最大キャプチャ世代数
				public const int cMAX_CAPTURE_GENERATION = 256;
				//	最大処理結果世代数
				public const int cMAX_RESULT_GENERATION = 256;
				//	最大ファイル名文字数
				public const int cMAX_FILENAME_LENGTH = 255;
				//	起動時コマンドラインの最大文字数
				public const int cMAX_COMMAND_LINE_LENGTH = 256;
				//	装置の情報表示の最大文字数
				public const int cMAX_VARIABLE_INFO_STRING_LENGTH = 64;
				//	ハードウェアバージョンの最大文字数
				public const int cMAX_HARDWARE_VERSION_LENGTH = 7;
				//	メジャーバージョンの最大文字数
				public const int cMAX_MAJOR_VERSION_LENGTH = 7;
				//	マイナーバージョンの最大文字数
				public const int cMAX_MINOR_VERSION_LENGTH = 7;
				//	隠しバージョンの最大文字数
				public const int cMAX_HIDDEN_VERSION_LENGTH = 7;
				//	出力数回数分セットで出力機能　グルーピングの開始オフセット
				public const int cSTART_GROUP_OFFSET = 10000;
				//	・カメラ関連
				//	アナログカメラ行列最大数
				public const int cMAX_NUM_CAMERA = 4;
				//	最大複数キャプチャ枚数
				public const int cMAX_MULTI_CAPTURE_COUNTS = 10;
				//	複数キャプチャ枚数に跨る画像を見るための特殊な枚数
				public const int cACROSS_MULTI_CAPTURE_IMAGES = 99999999;
				//	・トリガ・フラッシュ関連
				//	トリガ関連最大数
				public const int cMAX_NUM_TRIGGER = 4;
				//	フラッシュコントローラ接続最大数
				public const int cMAX_NUM_FLASH_PLUG = 8;
				//	私製の候補最大数
				public const int cSELECTION_ITEM_MAX = 60;
				//	抽出図形の最大入力円弧数
				public const int cPOLYGON_PEAK_NUM_MAX = 12;
			}
			/// <summary>
			/// The class holds only the three private codes -1, -2 and -3, so nothing in it can be
			/// reached from outside.
			/// </summary>
			public class VapiResultContentsId
			{
				private const int RESULT_INVALID = -1;
				private const int RESULT_IMMEDIATE = -2;
				private const int RESULT_RECENT = -3;
			}
		}
	}
}
