/*
 * Holds compile-time integer constants for image calculations. Some set capacity limits for serial
 * filters, image transforms, blob, nested-search, EGS, edge and segment results. Others are code
 * sets for EGS degree of freedom, sensitivity, normalization shape, view, run mode and point
 * search type. A few are derived from others at compile time, so changing a base value also moves
 * every constant built from it.
 */
namespace Keyence
{
	namespace Ve
	{
		namespace Interop
		{
			public class VapiCalcDef
			{
				public const int cMAX_SERIAL_FILTER_NUM = 16;
				public const int cMAX_SERIAL_IMAGE_TRANSFORM_NUM = 16;
				/// <summary>
				/// Derived as 16 - 3 = 13, so it tracks cMAX_SERIAL_FILTER_NUM; the transform count
				/// below is built the same way from its own base.
				/// </summary>
				public const int cMAX_ACTUAL_SERIAL_FILTER_NUM = cMAX_SERIAL_FILTER_NUM - 3;
				public const int cMAX_ACTUAL_SERIAL_IMAGE_TRANSFORM_NUM = cMAX_SERIAL_IMAGE_TRANSFORM_NUM - 3;
				/// <summary>
				/// Indices 13 and 14 are below the 16 slots of cMAX_SERIAL_FILTER_NUM but not below
				/// the 13 of cMAX_ACTUAL_SERIAL_FILTER_NUM, so both sit among the three slots left
				/// out of the actual count.
				/// </summary>
				public const int cBLOB_FILTER_EXT_PARAM_INDEX = 13;
				public const int cBLOB_FILTER_EXT2_PARAM_INDEX = 14;
				public const int cMAX_BLOB_RSLTS = 9999;
				// ネステッドサーチ結果最大数
				public const int cMAX_NCSRCH_RSLTS = 99;
				// ネステッドサーチ位置ステップ数
				public const int cNCS_MAX_STEP = 16;
	
				// EGＳ最大エッジ点数
				public const int cEGSRCH_EDGE_EXTRACT_IMG_SIZE = 60200;
				// EGＳ最小表示結果数
				public const int cMIN_EGSRCH_RSLTS = 0;
				// EGＳ最大表示結果数
				public const int cMAX_EGSRCH_RSLTS = 2000;
				// EGＳ粗い検出のレイヤー数
				public const int cEGS_REDUCE_LAYER_NUMBER = 5;
	
				/// <summary>
				/// These codes start at -1, so the COUNT value is one past the highest code rather
				/// than the number of codes: -1, 0 and 1 are three codes with a count of 2.
				/// </summary>
				public const int cEGS_DOF_XY = -1;
				public const int cEGS_DOF_XYT = 0;
				public const int cEGS_DOF_XYTS = 1;
				public const int cEGS_DOF_COUNT = 2;
	
				public const int cEGS_SENS_TIME_CRITICAL = -1;
				public const int cEGS_SENS_LOW = 0;
				public const int cEGS_SENS_BELOW_NORMAL = 1;
				public const int cEGS_SENS_NORMAL = 2;
				public const int cEGS_SENS_ABOVE_NORMAL = 3;
				public const int cEGS_SENS_HIGH = 4;
				public const int cEGS_SENS_STABILITY_CRITICAL = 5;
				public const int cEGS_SENS_MANUAL = 6;
				public const int cEGS_SENS_AUTOCOUNT = 6;
				public const int cEGS_SENS_COUNT = 1;
	
				/// <summary>
				/// Same pattern: four shape codes from -1 to 2 with a count of 3; the view codes
				/// below are two codes, -1 and 0, with a count of 1.
				/// </summary>
				public const int cEGS_NORAMLIZE_SHAPE_NONE = -1;
				public const int cEGS_NORAMLIZE_SHAPE_CIRCLE = 0;
				public const int cEGS_NORAMLIZE_SHAPE_RECT = 1;
				public const int cEGS_NORAMLIZE_SHAPE_CROSS = 2;
				public const int cEGS_NORAMLIZE_SHAPE_COUNT = 3;
				public const int cEGS_VIEW_PATTERN_IMG = -1;
				public const int cEGS_VIEW_INPUT_IMG = 0;
				public const int cEGS_VIEW_IMG_COUNT = 1;
				/// <summary>
				/// Run modes start at 0, so the count of 4 is both the number of modes and one past
				/// the last.
				/// </summary>
				public const int cEGS_RUN_MODE_EXTRACT = 0;
				public const int cEGS_RUN_MODE_MATCHING = 1;
				public const int cEGS_RUN_MODE_REGISTER_PATTERN = 2;
				public const int cEGS_RUN_MODE_MATCHING_TEST = 3;
				public const int cEGS_RUN_MODE_COUNT = 4;
				public const int cEGS_PIONT_SEARCH_TYPE_A = -1;
				public const int cEGS_PIONT_SEARCH_TYPE_B = 0;
				public const int cEGS_PIONT_SEARCH_TYPE_C = 1;
				public const int cEGS_PIONT_SEARCH_TYPE_D = 2;
				public const int cEGS_PIONT_SEARCH_TYPE_E = 3;
				public const int cEGS_PIONT_SEARCH_TYPE_F = 4;
				public const int cEGS_PIONT_SEARCH_TYPE_COUNT = 5;
	
				/// <summary>
				/// The general draw length is its own literal holding the same 8192 as the VA07X
				/// value, so editing one does not change the other.
				/// </summary>
				public const int cEDGE_WAVE_MAX_DRAW_LENGH_AV32 = 5120;
				public const int cEDGE_WAVE_MAX_DRAW_LENGH_VA07X = 8192;
				public const int cEDGE_WAVE_MAX_DRAW_LENGH = 8192;
				public const int cMAX_EDGE_RSLTS = 3600;
				public const int cEDGE_MAX_PROJ_DEPTH = 2048;
				public const int cEDGE_PITCH_JUDGE_LABEL = 0;
				public const int cMAX_TEDG_SEG_NUM = 5000;
				public const int cMAX_TEDGSTAIN_RSLTS = 5000;
			}
		}
	}
}
