namespace ControlManager
{
    /// <summary>
    /// Moveableな<see cref="Control"/>
    /// </summary>
    public interface IMove
    {
        /// <summary>
        /// Z-Orderableであるかを示す値を取得、または設定します。
        /// </summary>
        /// <value>使用する場合はtrue、使用しない場合はfalseを返します。</value>
        bool ZOrderable { get; set; }
        /// <summary>
        /// Moveableであるかを示す値を取得、または設定します。
        /// </summary>
        /// <value>使用する場合はtrue、使用しない場合はfalseを返します。</value>
        bool Moveable { get; set; }
        /// <summary>
        /// Resizeableであるかを示す値を取得、または設定します。
        /// </summary>
        /// <value>使用する場合はtrue、使用しない場合はfalseを返します。</value>
        bool Resizeable { get; set; }
        /// <summary>
        /// <see cref="Control"/>の親<see cref="Control"/>の変更のResize
        /// による影響を受けるかどうかを示す値を取得します。
        /// </summary>
        /// <value>使用する場合はtrue、使用しない場合はfalseを返します。</value>
        bool LayoutAdjustable { get; }
    }
}
