namespace ControlManager
{
    /// <summary>
    /// マウスイベント位置列挙
    /// </summary>
    public enum PositionOnControl
    {
        /// <summary>
        /// 領域外
        /// </summary>
        None = 0
        ,
        /// <summary>
        /// フレーム内
        /// </summary>
        Frame
        ,
        /// <summary>
        /// コントロール上
        /// </summary>
        Control
        ,
        /// <summary>
        /// コントロールマーカー左上
        /// </summary>
        TopLeft
        ,
        /// <summary>
        /// コントロールマーカー右上
        /// </summary>
        TopRight
        ,
        /// <summary>
        /// コントロールマーカー左下
        /// </summary>
        BottomLeft
        ,
        /// <summary>
        /// コントロールマーカー右下
        /// </summary>
        BottomRight
        ,
        /// <summary>
        /// コントロールマーカー上
        /// </summary>
        Top
        ,
        /// <summary>
        /// コントロールマーカー下
        /// </summary>
        Bottom
        ,
        /// <summary>
        /// コントロールマーカー左
        /// </summary>
        Left
        ,
        /// <summary>
        /// コントロールマーカー右
        /// </summary>
        Right
    }
}
