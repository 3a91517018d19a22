/*
 * Holds the locale names and help PDF file names used across the application, and picks a UI font
 * for a locale. GetCommonFont without arguments passes the current UI culture name to the
 * overload, which compares it exactly against the locale constants.
 */
using System.Drawing;
using System.Globalization;

namespace VisionRemocon
{
	/// <summary>
	/// 汎用のクラスやメソッド、定数を定義するクラス.
	/// </summary>
	static class VisionTerminalCommon
	{
		#region 定数
		/// <summary>
		/// ロケール
		/// </summary>
		public const string LOCALE_JP = "ja-JP";
		/// <summary>
		/// zh-CHT and zh-CHS are compared as exact strings, so a culture named zh-TW or zh-CN
		/// matches neither and gets the default Arial font.
		/// </summary>
		public const string LOCALE_CHT = "zh-CHT";
		public const string LOCALE_CHS = "zh-CHS";
		public const string LOCALE_US = "en-US";
		public const string LOCALE_KR = "ko-KR";
		public const string LOCALE_TH = "th-TH";
		public const string LOCALE_DE = "de-DE";
		public const string LOCALE_FR = "fr-FR";
		public const string LOCALE_IT = "it-IT";
		public const string LOCALE_ES = "es-MX";
		public const string LOCALE_ID = "id-ID";
		public const string LOCALE_PT = "pt-BR";
		public const string LOCALE_VI = "vi-VN";

		/// <summary>
		/// ヘルプファイルパス
		/// </summary>
		public const string HELP_PDF_PATH_JPN = @" Terminal-Software_JPN.pdf";
		public const string HELP_PDF_PATH_CHS = @" Terminal-Software_CHS.pdf";
		public const string HELP_PDF_PATH_CHT = @" Terminal-Software_CHT.pdf";
		public const string HELP_PDF_PATH_ENG = @" Terminal-Software_ENG.pdf";
		public const string HELP_PDF_PATH_KOR = @" Terminal-Software_KOR.pdf";
		public const string HELP_PDF_PATH_THA = @" Terminal-Software_THA.pdf";
		public const string HELP_PDF_PATH_FRA = @" Terminal-Software_FRA.pdf";
		public const string HELP_PDF_PATH_DEU = @" Terminal-Software_DEU.pdf";
		public const string HELP_PDF_PATH_ITA = @" Terminal-Software_ITA.pdf";
		public const string HELP_PDF_PATH_ESP = @" Terminal-Software_ESP.pdf";
		public const string HELP_PDF_PATH_IDS = @" Terminal-Software_IDS.pdf";
		public const string HELP_PDF_PATH_PTG = @" Terminal-Software_PTG.pdf";
		public const string HELP_PDF_PATH_VNM = @" Terminal-Software_VNM.pdf";

		#endregion 定数

		#region メソッド
		/// <summary>
		/// 現在のロケールに対応した共通のフォントを取得.
		/// </summary>
		/// <return></return>
		public static Font GetCommonFont()
		{
			// The culture is read on every call, so a change to CurrentUICulture takes effect with
			// the next font requested.
			return GetCommonFont(CultureInfo.CurrentUICulture.Name);
		}
		/// <summary>
		/// 指定されたロケールに対応した共通のフォントを取得.
		/// </summary>
		/// <param name="cultureName">ロケール 「Windows(r) 上で使用される主な組み込み言語のロケール名と言語識別子の値」参照.</param>
		/// <return></return>
		public static Font GetCommonFont(string cultureName)
		{
			Font font = null;
			// The switch matches case-sensitively; for example, ja-jp in lower case falls through
			// to the default branch.
			switch (cultureName) {
				case LOCALE_JP:
					// These four locales size the font in points, while Thai and all the others
					// use pixels, so the 9 here and the 11 below are in different units.
					font = new Font(@"MS UI Gothic", 9, GraphicsUnit.Point);
					break;
				case LOCALE_CHT:
					font = new Font(@"PMingLiU", 9, GraphicsUnit.Point);
					break;
				case LOCALE_CHS:
					font = new Font(@"SimSun", 9, GraphicsUnit.Point);
					break;				
				case LOCALE_KR:
					font = new Font(@"BatangChe", 9, GraphicsUnit.Point);
					break;
				case LOCALE_TH:
					// Thai gets 9 pixels, smaller than the 11 pixel Arial used by the remaining
					// locales.
					font = new Font("Tahoma", 9, GraphicsUnit.Pixel);
					break;					 
				case LOCALE_US:
				case LOCALE_DE:
				case LOCALE_FR:
				case LOCALE_IT:
				case LOCALE_ES:
				case LOCALE_ID:
				case LOCALE_PT:
				case LOCALE_VI:
				// The listed locales and any unknown name share this branch, so every input gets a
				// font and the method never returns null.
				default:
					font = new Font(@"Arial", 11, GraphicsUnit.Pixel);
					break;
			}
			// A new Font is created on every call; Font is IDisposable, and the caller owns the
			// returned object.
			return font;
		}
		#endregion メソッド

	}
}
