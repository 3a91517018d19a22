namespace ControlManager
{
    /// <summary>
    /// 選択されているものを表す列挙
    /// </summary>
    public enum SelectedStatus
    {
        /// <summary>
        /// 選択なし
        /// </summary>
        None = 0
        ,
        /// <summary>
        /// コントロールにかかわるもの
        /// </summary>
        Control = 1
        ,
        /// <summary>
        /// フレームにかかわるもの
        /// </summary>
        Frame = 2
    }
}
