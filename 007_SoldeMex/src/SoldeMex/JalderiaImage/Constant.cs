namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// 定数クラス
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 最低透過率
        /// </summary>
        public const float ALPHA_MIN = 0.0f;
        /// <summary>
        /// 最高透過率
        /// </summary>
        public const float ALPHA_MAX = 1.0f;
        /// <summary>
        /// 数値入力域の最小値
        /// </summary>
        public const float ZOOM_RATE_WIDTH_MINIMUM = 0.1f;
        /// <summary>
        /// 数値入力域の最小値
        /// </summary>
        public const float ZOOM_RATE_HEIGHT_MINIMUM = 0.1f;
        /// <summary>
        /// 数値入力域の最大値
        /// </summary>
        public const float ZOOM_RATE_WIDTH_MAXIMUM = 10.0f;
        /// <summary>
        /// 数値入力域の最大値
        /// </summary>
        public const float ZOOM_RATE_HEIGHT_MAXIMUM = 10.0f;

    }
}
