namespace ControlManager
{
    /// <summary>
    /// Z_Order変更の際に指定するタイプ列挙
    /// </summary>
    public enum ZOrderStyle
    {
        /// <summary>
        /// 一つ上の<see cref="Control"/>に重ねる
        /// </summary>
        Up
        ,
        /// <summary>
        /// 一つ下の<see cref="Control"/>に重ねる
        /// </summary>
        Down
        ,
        /// <summary>
        /// 最背面に移動
        /// </summary>
        SendToBack
        ,
        /// <summary>
        /// 最前面に移動
        /// </summary>
        BringToFront
    }
}
