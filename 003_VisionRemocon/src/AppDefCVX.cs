using VisionRemocon.Properties;

namespace VisionRemocon
{
	/// <summary>
	/// CV-X用のアプリケーション定義値クラス
	/// </summary>
	class AppDefCVX : AppDef
	{
		#region 定義
		/// <summary>
		/// シリーズ名
		/// </summary>
		public const string SERIES_NAME = "CV-X";
		#endregion

		/// <summary>
		/// Includes the leading dot, so callers can append it straight to a file name.
		/// </summary>
		public const string SETTING_FILE_EXTENTION = ".cxn";

		/// <summary>
		///製品シリーズ名をを取得する関数です
		/// </summary>
		/// <returns>製品シリーズ名</returns>
		public override string GetProductSeries()
		{
			return "CV-X Series";
		}

		/// <summary>
		///アプリケーション名を取得する関数です
		/// </summary>
		/// <returns>アプリケーション名</returns>
		public override string GetApplicationName()
		{
			return "CV-X Series Terminal-Software";
		}

		/// <summary>
		/// 文章の製品シリーズ名を置き換える関数です
		/// </summary>
		/// <param name="str">文章</param>
		/// <returns>置き換え後の文章</returns>
		public override string ReplaceSeriesName(string str)
		{
			// The CV-X series needs no substitution, so the text is returned unchanged.
			return str;
		}

		/// <summary>
		/// バージョン情報詳細を取得する関数です
		/// </summary>
		/// <returns>バージョン情報（詳細）</returns>
		public override string GetVersionDefailStr()
		{
			return "4.0.0010";
		}

		/// <summary>
		///バージョン表示名を取得する関数です
		/// </summary>
		/// <returns>バージョン表示名称</returns>
		public override string GetVersionDispName()
		{
			return "Ver.4.0";
		}

		/// <summary>
		/// レジストリキーを取得する関数です
		/// </summary>
		/// <returns>レジストリキー</returns>
		public override string GetRegistryKey()
		{
            // This path is relative to HKEY_LOCAL_MACHINE; the base class adds the hive prefix and
            // any suffix.
            return @"SOFTWARE\KEYENCE\CV-H1X\CV-X Series Terminal-Software";
		}

        /// <summary>
        /// X100用レジストリキーを取得する関数です
        /// </summary>
        /// <returns>レジストリキー</returns>
        public override string GetRegistryKeyX100()
        {
            return @"SOFTWARE\KEYENCE\CV-H1X\CV-X100 Series Terminal-Software";
        }

        /// <summary>
        /// デフォルトログ保存先ディレクトリを取得する関数です
        /// </summary>
        /// <returns>デフォルトログ保存先ディレクトリ</returns>
        public override string GetDefaultLogReserveDir()
		{
            // Relative path with no drive or root; the base folder it is joined to is chosen by
            // the caller.
            return @"KEYENCE\CV-X Series Terminal-Software";
		}

		/// <summary>
		///  例外ログ保存先ディレクトリを取得する関数です
		/// </summary>
		/// <returns>例外ログ保存先ディレクトリ</returns>
		public override string GetExceptionLogSaveDir()
		{
            // Sits one level below the default log folder.
            return @"KEYENCE\CV-X Series Terminal-Software\log";
		}

		/// <summary>
		/// ロギングタイトルを変更する必要あるかどうかを取得する関数です
		/// </summary>
		/// <returns>ロギングタイトルを変更する必要がある場合はtrue</returns>
		public override bool IsLoggingTitleChange()
		{
			return false;
		}

		/// <summary>
		/// 設定ファイルの拡張子を取得する関数です
		/// </summary>
		/// <returns>設定ファイルの拡張子</returns>
		public override string GetSettingFileExtention()
		{
			return SETTING_FILE_EXTENTION;
		}

		/// <summary>
		///設定ファイルのファイルメニューフィルターを取得する関数です
		/// </summary>
		/// <remarks>SAVEFILEDLG_FILTER</remarks>
		/// <returns>設定ファイルのファイルメニューフィルター</returns>
		public override string GetSettingFileFilter()
		{
			// The resource name ends in XGN while the extension is .cxn; what is inside the
			// resource string decides which files the dialog lists.
			return Properties.Resources.SAVEFILEDLG_FILTER_XGN;
		}

		/// <summary>
		/// 初期画面を取得する関数です
		/// </summary>
		/// <returns>スプラッシュ画像</returns>
		public override System.Drawing.Image GetSplashImage()
		{
			return ImageResource.boot;
		}

		/// <summary>
		/// ホストPCの画像ロギングの出力先ディレクトリを取得する関数です。
		/// </summary>
		/// <returns>画像ロギングの出力先ディレクトリ</returns>
		public override string GetImageLoggingOutputFolder()
		{
			// Relative path; its base is chosen by the caller.
			return @"SD2\cv-x\image";
		}

        public override Keyence.Ve.Interop.VapiCommControllerFindService.FindModel GetControllerFindModel()
        {
            return Keyence.Ve.Interop.VapiCommControllerFindService.FindModel.FIND_HOST_CONTROLLER_VERSION;
        }

    }
}
