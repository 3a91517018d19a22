namespace SoldeMex.JalderiaImage
{
    /// <summary>
    /// 表示スタイルを示す列挙
    /// </summary>
    public enum ViewStyle
    {
        /// <summary>
        /// 固定列挙
        /// </summary>
        ST_Fix = 1
        ,
        /// <summary>
        /// 基本スクロール列挙
        /// </summary>
        ST_AutoScroll = 2
        ,
        /// <summary>
        /// ストレッチ列挙
        /// </summary>
        ST_Stretch = 4
    }
}
