namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 定数クラス
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 目盛線の長さ
        /// </summary>
        public const int ScaleLength = 10;
        /// <summary>
        /// 目盛線の長さ（短目盛）
        /// </summary>
        public const int SubScaleLength = 5;
    }
}
