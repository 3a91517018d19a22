using SoldeMex.JalderiaLibrary;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// イベント関係クラス
    /// </summary>
    public partial class JalderiaGrid
    {
    }
}
