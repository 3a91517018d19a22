namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// ソート方法を示す列挙
    /// </summary>
    public enum SortStyle
    {
        /// <summary>
        /// ソートしない
        /// </summary>
        None = 0
        ,
        /// <summary>
        /// 値で比較
        /// </summary>
        Number = 1
        ,
        /// <summary>
        /// Date型に変換して比較
        /// </summary>
        Date = 2
        ,
        /// <summary>
        /// 文字列として比較
        /// </summary>
        Character = 3
    }
}
