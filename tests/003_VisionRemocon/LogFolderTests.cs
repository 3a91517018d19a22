using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>Double-clicking a log node of the system view opens the folder its files are in.</summary>
    [Collection("Vapi callbacks")]
    public class LogFolderTests
    {
        /// <summary>
        /// The result unit, the image unit and the history node hand openFolder the folder the log
        /// files are in: it passes openFolder's check that the folder exists, and once the folder is
        /// gone the check reports it. (Under Mono, Process.Start of a folder then fails, as no file
        /// browser can be started, and the program reports an unexpected error.)
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void ALogNodeHandsOnTheFolderOfItsFiles(int node)
        {
            using (Remocon remocon = new Remocon())
            {
                TreeNode logNode = MainScreenTests.LogForASecond(remocon, remocon.Folder)[node];
                string folder = Path.Combine(remocon.Folder, "127.0.0.1");

                Assert.DoesNotContain("The folder does not exist.", remocon.DoubleClick(logNode));
                Directory.Move(folder, folder + ".moved");
                Assert.Contains("The folder does not exist.", remocon.DoubleClick(logNode));
            }
        }
    }
}
