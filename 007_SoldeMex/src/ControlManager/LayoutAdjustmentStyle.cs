namespace ControlManager
{
    /// <summary>
    /// 子<see cref="Control"/>のサイズを調整する方法
    /// </summary>
    public enum LayoutAdjustmentStyle
    {
        /// <summary>
        /// 高さの変更のResizeの高さに合わせる
        /// </summary>
        Height
        ,
        /// <summary>
        /// 幅の変更のResizeの幅に合わせる
        /// </summary>
        Width
        ,
        /// <summary>
        /// 幅高さの変更のResizeの幅高さに合わせる
        /// </summary>
        WidthHeight
        ,
        /// <summary>
        /// 左側に隣接させ、そのまま幅変更に合わせる
        /// </summary>
        Left
        ,
        /// <summary>
        /// 右側に隣接させ、そのまま幅変更に合わせる
        /// </summary>
        Right
        ,
        /// <summary>
        /// 上側に隣接させ、そのまま高さ変更に合わせる
        /// </summary>
        Top
        ,
        /// <summary>
        /// 下側に隣接させ、そのまま高さ変更に合わせる
        /// </summary>
        Bottom
    }
}
