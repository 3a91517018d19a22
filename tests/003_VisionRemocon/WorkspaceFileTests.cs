/*
 * Round-trips the workspace settings singleton through work.cxn in a fresh temporary folder. It
 * checks the return codes of readXML: 0 for a good read, 1 for a file whose contents are refused,
 * and 2 for a missing file.
 */
using System.IO;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>The workspace file (.cxn) that File - Save writes and File - Open and the start read.</summary>
    [Collection("Vapi callbacks")]
    public class WorkspaceFileTests
    {
        [Fact]
        public void SavedWorkspaceLoadsBackAndBrokenOrMissingFilesAreRefused()
        {
            // Clears the private static vrsetting field so that getInstance builds a new instance
            // instead of one left by another test.
            typeof(VRSettingFile).GetField("vrsetting", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            VRSettingFile file = VRSettingFile.getInstance();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cxn-" + Path.GetRandomFileName())).FullName;
            string path = Path.Combine(folder, "work.cxn");

            file.setVrFileName(path);
            file.setLogReservRootDirectory(folder);
            file.setAutoConnect(true);
            Assert.True(file.writerXML());
            // AutoConnect is set to false after writing, so reading true back proves the value
            // came from the file.
            file.setAutoConnect(false);
            Assert.Equal(0, file.readXML(path));
            Assert.True(file.getAutoConnect());

            File.WriteAllText(path, "<VisionRemocon><Version>x</Version></VisionRemocon>");
            Assert.Equal(1, file.readXML(path));
            Assert.Equal(2, file.readXML(Path.Combine(folder, "none.cxn")));
        }
    }
}
