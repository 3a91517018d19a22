namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// 代表描画クラスが公開するメソッドのインターフェイス
    /// </summary>
    public interface IOverlay : IDraw, IUpdate
    {
        /// <summary>
        /// Keyの取得、Keyの設定
        /// </summary>
        string Key { get; set; }
        /// <summary>
        /// Visibiliyの取得、Visibilityの設定
        /// </summary>
        bool Visible { get; set; }
        /// <summary>
        /// 代表描画クラスのUpdateEventに購読するメソッド
        /// </summary>
        /// <param name="parent">代表描画クラス</param>
        void SetUp(object parent);
        /// <summary>
        /// 代表描画クラスのUpdateEventに購読することをやめるメソッド
        /// </summary>
        /// <param name="parent">代表描画クラス</param>
        void TearDown(object parent);
    }
}
