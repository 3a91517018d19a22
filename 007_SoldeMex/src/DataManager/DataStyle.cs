namespace DataManager
{
    /// <summary>
    /// データ種別列挙
    /// </summary>
    public enum DataStyle { PROPERTY, IMAGE, DATA}
}
