namespace VisionRemocon
{
    // ビルド条件をバージョン情報として保持するクラス
    class VersionConst
    {
        // 以下にバージョン番号とバージョン名を格納する
        //----------------------

        // CVーX用バージョン番号
        public const string    VERSION_NAME_CVX = "4.0.0010";

        // CVーX用バージョン番号表示用
        public const string  VERSION_DISP_NAME_CVX = "Ver.4.0";

        //----------------------
    }
}
