namespace VisionRemocon
{
	/// <summary>
	/// アプリケーションの製品定義値を管理するAPPベースクラス
	/// </summary>
	abstract class AppDef
	{
		/// <summary>
		/// Only one mode exists, so any switch on AppMode has a single case.
		/// </summary>
		public enum AppMode
		{
			CVX,
		}

		#region 定義
		/// <summary>
		/// レジストリサブキー　ローカルマシン
		/// </summary>
		private const string REGISTRY_SUBKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\";
		#endregion

		/// <summary>
		///製品シリーズ名を取得する。
		/// </summary>
		/// <returns>製品シリーズ名</returns>
		public abstract string GetProductSeries();

		/// <summary>
		///アプリケーション名を取得する。
		/// </summary>
		/// <returns>アプリケーション名</returns>
		public abstract string GetApplicationName();

		/// <summary>
		/// 製品シリーズ名置き換え処理
		/// </summary>
		/// <param name="str">文章</param>
		/// <returns>置き換え後の文章</returns>
		public abstract string ReplaceSeriesName(string str);

		/// <summary>
		/// バージョン情報の詳細を取得する。
		/// （製品保守時にプログラム上でバージョンを判断するために使用。）
		/// </summary>
		/// <returns>バージョン情報（詳細）</returns>
		public abstract string GetVersionDefailStr();

		/// <summary>
		///バージョン表示名を取得する。
		/// </summary>
		/// <returns>バージョン表示名称</returns>
		public abstract string GetVersionDispName();

		/// <summary>
		/// レジストリキーを取得する。
		/// </summary>
		/// <returns>レジストリキー</returns>
		public abstract string GetRegistryKey();

		/// <summary>
		/// レジストリキーを取得する。（X100）
		/// </summary>
		/// <returns>レジストリキー</returns>
		public abstract string GetRegistryKeyX100();

		/// <summary>
		/// フルのレジストリキーを取得する。
		/// ローカルマシンのSubKeyを付加して取得する。
		/// </summary>
		/// <param name="suffix">サフィックス</param>
		/// <returns>フルレジストリキー</returns>
		public string GetFullRegistoryKey(string suffix)
		{
			// Gives the full path a registry editor shows, e.g. HKEY_LOCAL_MACHINE\ + "<key>
			// <suffix>". The Win32 registry API needs only the sub-key, without this prefix.
			return (REGISTRY_SUBKEY_LOCAL_MACHINE + GetRegistorySubKey(suffix));
		}

		/// <summary>
		/// レジストリのsubキーを取得する
		/// </summary>
		/// <param name="suffix">サフィックス</param>
		/// <returns>subキーのフル文字列</returns>
		public string GetRegistorySubKey(string suffix)
		{
			// A space, not a backslash, joins key and suffix, so the result names a sibling key
			// whose last name ends with the suffix, not a child key. With suffix "X" the last name
			// becomes "CV-X Series Terminal-Software X".
			return GetRegistryKey() + " " + suffix;
		}

		/// <summary>
		/// 更新間隔チェックのレジストリキーを取得する。
		/// </summary>
		/// <returns>更新間隔チェックのレジストリキー</returns>
		public string GetRegistryKeyUpdateInterval()
		{
			// 今とりあえず同じキーにしておく
			return GetRegistryKey();
		}

		/// <summary>
		/// デフォルトログ保存先ディレクトリを取得する。
		/// </summary>
		/// <returns>デフォルトログ保存先ディレクトリ</returns>
		public abstract string GetDefaultLogReserveDir();

		/// <summary>
		/// 例外ログ保存先ディレクトリを取得する。
		/// </summary>
		/// <returns>例外ログ保存先ディレクトリ</returns>
		public abstract string GetExceptionLogSaveDir();


		/// <summary>
		/// ロギングタイトルを変更する必要があるかどうかを取得する。
		/// </summary>
		/// <returns>ロギングタイトルを変更する必要がある場合はtrue。</returns>
		public abstract bool IsLoggingTitleChange();


		/// <summary>
		/// 設定ファイルの拡張子を取得する。
		/// </summary>
		/// <returns>設定ファイルの拡張子</returns>
		public abstract string GetSettingFileExtention();


		/// <summary>
		/// 設定ファイルのファイルメニューフィルターを取得する。
		/// </summary>
		/// <returns>設定ファイルのファイルメニューフィルターSAVEFILEDLG_FILTER</returns>
		public abstract string GetSettingFileFilter();

		/// <summary>
		/// スプラッシュ画像を取得する。
		/// </summary>
		/// <returns>スプラッシュ画像</returns>
		public abstract System.Drawing.Image GetSplashImage();

		/// <summary>
		/// 画像記録の出力先ディレクトリを取得する。
		/// </summary>
		/// <returns>画像記録の出力先ディレクトリ</returns>
		public abstract string GetImageLoggingOutputFolder();

        /// <summary>
        /// Chooses how controllers are searched for on the network; each product subclass supplies
        /// its own value.
        /// </summary>
        public abstract Keyence.Ve.Interop.VapiCommControllerFindService.FindModel GetControllerFindModel();

        /// <summary>
        /// メッセージボックスのタイトルを製品名変更する
        /// </summary>
        /// <param name="title">メッセージボックスのタイトル</param>
        /// <returns>製品名変更した後のメッセージボックスのタイトル</returns>
        public string ReplaceMessageTitle(string title)
        {
            // Behaves exactly like ReplaceSeriesName, so a subclass that returns its input
            // unchanged leaves titles unchanged too.
            return ReplaceSeriesName(title);
        }
    }
}
