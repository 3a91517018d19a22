namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// Update時に送出される<see cref="SoldeMex.JalderiaLibrary.UpdateEventArgs"/>を処理するメソッドを表すデリゲート
    /// </summary>
    /// <param name="sender">イベントの呼び出し元</param>
    /// <param name="e"><see cref="SoldeMex.JalderiaLibrary.UpdateEventArgs"/>のデータ</param>
    public delegate void UpdateEventHandler(object sender, UpdateEventArgs e);
}
