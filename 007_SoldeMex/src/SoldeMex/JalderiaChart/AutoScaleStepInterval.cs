namespace SoldeMex.JalderiaChart
{
    /// <summary>
    /// 自動スケール間隔列挙
    /// </summary>
    public enum AutoScaleStepInterval { Auto, Near, Far }
}
