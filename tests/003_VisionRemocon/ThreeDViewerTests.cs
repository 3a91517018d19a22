/*
 * Checks that the 3D viewer toolbar button launches the viewer from the install path stored in
 * HKLM. The test writes InstallPath under Remocon.InstallKey and clicks the button. It then reads
 * the form's private _viewerProcess by reflection to check the file name and arguments, and waits
 * for a top-level window with the viewer's title. The finally block kills a viewer that is still
 * running and deletes the key.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using Microsoft.Win32;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>The 3D viewer button, which starts 001 from the install path an installer writes to HKLM.</summary>
    [Collection("Vapi callbacks")]
    public class ThreeDViewerTests
    {
        [Fact]
        public void TheButtonStartsTheViewerFromTheInstallPath()
        {
            // 003's own output folder, which the build gives a 3dview/ folder with 001 in it.
            DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            // For an output folder such as Tests/bin/Debug/net48, four parents up is the folder
            // holding Tests. The last two folder names are reused, which gives
            // 003_VisionRemocon/bin/Debug/net48.
            string install = Path.Combine(bin.Parent.Parent.Parent.Parent.FullName, "003_VisionRemocon", "bin", bin.Parent.Name, bin.Name);
            // The expected title is read from the viewer assembly's resources under ID_3DVIEWER,
            // using the current UI culture.
            string title = new ResourceManager("HeightImageViewer.Properties.Resources", typeof(HeightImageViewer.MainForm).Assembly).GetString("ID_3DVIEWER");
            using (Remocon remocon = new Remocon())
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Remocon.InstallKey))
            {
                key.SetValue("InstallPath", install);
                remocon.Click("toolBarButtonStart3DViewer");
                Process viewer = null;
                Remocon.WaitFor(() => (viewer = Remocon.Field<Process>(remocon.Form, "_viewerProcess")) != null);
                try
                {
                    Assert.Equal(Path.Combine(install, "3dview", "3DViewer.exe"), viewer.StartInfo.FileName);
                    Assert.EndsWith("/owner:VisionTerminal", viewer.StartInfo.Arguments);
                    // The wait also ends if the process exits, so a viewer that fails at start
                    // fails the next assertion at once.
                    Remocon.WaitFor(() => Array.IndexOf(Remocon.TopWindows(), title) >= 0 || viewer.HasExited);
                    Assert.False(viewer.HasExited);
                }
                finally
                {
                    if (!viewer.HasExited)
                    {
                        viewer.Kill();
                    }
                    Registry.LocalMachine.DeleteSubKeyTree(Remocon.InstallKey);
                }
            }
        }
    }
}
