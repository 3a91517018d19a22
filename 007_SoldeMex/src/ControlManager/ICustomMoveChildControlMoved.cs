namespace ControlManager
{
    /// <summary>
    /// 親 <see cref="Control"/>に <see cref="ICustomMoveContains"/>を実装することにより、
    /// 子 <see cref="Control"/>が移動した通知を受け取るために使うインターフェイス
    /// </summary>
    public interface ICustomMoveChildControlMoved
    {
        /// <summary>
        /// 子<see cref="Control"/>が移動した時に通知を行う
        /// </summary>
        void OnChildControlMoved();
    }
}
