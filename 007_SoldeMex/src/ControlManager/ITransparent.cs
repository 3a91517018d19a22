namespace ControlManager
{
    /// <summary>
    /// 透過機能が可能な<see cref="Control"/>に実装するインターフェイス
    /// </summary>
    public interface ITransparent : IDrawControl
    {
        /// <summary>
        /// 透過率
        /// </summary>
        /// <value>透過率は0から255で表す</value>
        int Opacity { get; set; }
    }
}
