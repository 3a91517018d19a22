namespace HeightImageViewer
{
    /// <summary>
    /// The panel of the height range bar; everything it does is CCGraphBase's.
    /// </summary>
    public class CCHeightRangeRegion : CCGraphBase
    {
    }
}
