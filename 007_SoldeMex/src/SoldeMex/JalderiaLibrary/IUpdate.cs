namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// 代表描画クラスが公開するメソッドのインターフェイス
    /// </summary>
    public interface IUpdate
    {
        /// <summary>
        /// 更新イベント
        /// </summary>
        event UpdateEventHandler UpdateEvent;
        /// <summary>
        /// 更新イベント発生用メソッド
        /// </summary>
        /// <param name="sender">イベントの呼び出し元</param>
        /// <param name="e"><see cref="SoldeMex.JalderiaLibrary.UpdateEventArgs"/>のデータ</param>
        void OnUpdateEvent(object sender, UpdateEventArgs e);
    }
}
