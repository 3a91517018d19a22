/*
 * Fixed message strings for overlay set-up, tear-down and duplicate-key errors;
 * JalderiaChartOverlay.SetUp throws with OverlaySetUp.
 */
namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// SoldeMex.JalderiaLibraryクラスで用いるエラー用文字列
    /// </summary>
    public static class ErrorInformation
    {
        public static readonly string OverlaySetUp = "Falied to SetUp of IOverlay!";
        public static readonly string OverlayTearDown = "Falied to TearDown of IOverlay!";
        public static readonly string OverlayKeyExist = "The Same Key is Set Up!";

    }
}
