/*
 * Drives the viewer through the same text commands it takes on standard input, each run through a
 * Viewer whose Run queues the line and waits until the reader has taken it. Each test writes
 * bitmaps into the Viewer's temp folder, issues commands such as OpenFile, OpenMultiFile, Clear,
 * SetRange, SetPalette and OpenBackupImage, then reads back the height and gray tables and form
 * controls. Heights come back in µm through HeightAt, with null where the table holds
 * int.MinValue.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using V3D_Library;
using Xunit;

namespace Tests.HeightImageViewerTests
{
    /// <summary>
    /// The lines the viewer reads on standard input, run by its command queue.
    /// </summary>
    [Collection("Viewer")]
    public class CommandTests
    {
        /// <summary>
        /// Heights from -2 mm on the left to 1.75 mm on the right; no height at the top left.
        /// </summary>
        private static double? Ramp(int x, int y)
        {
            // Worked example: x = 1 gives (1 - 8) * 0.25 = -1.75 mm and x = 15 gives 1.75 mm,
            // which the tests read back as -1750 and 1750 µm.
            return x == 0 && y == 0 ? (double?)null : (x - 8) * 0.25;
        }

        [Fact]
        public void OpenFileStoresTheHeightsAndBlanksTheGrayImage()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("a.bmp", 16, 12, Ramp));

                Image32Table heights = viewer.Heights;
                Assert.Equal(16, heights.Width);
                Assert.Equal(12, heights.Height);
                // Ramp gives null at the top left, which WriteHeightImage writes as black, and the
                // viewer reads that back as no height.
                Assert.Null(viewer.HeightAt(0, 0));
                Assert.Equal(-1750, viewer.HeightAt(1, 0));
                Assert.Equal(1750, viewer.HeightAt(15, 11));
                // OrgData keeps the height in mm as a float, while Data keeps it as whole µm.
                Assert.Equal(1.75f, heights.OrgData.Data[11 * 16 + 15].z);
                // With no gray image opened, the gray table is the blank one: 2048 wide and
                // zero-filled.
                Assert.Equal(2048, viewer.Grays.Width);
                Assert.Equal(0, viewer.Grays.Data[0]);
            }
        }

        [Fact]
        public void ClearEmptiesTheImagesAndTheCameraList()
        {
            using (Viewer viewer = new Viewer())
            {
                // The parts of OpenMultiFile are separated by '/', and its paths carry
                // backslashes, hence CommandPath.
                viewer.Run("OpenMultiFile:Height:" + Viewer.CommandPath(viewer.WriteHeightImage("a.bmp", 16, 12, Ramp))
                    + "/Gray:" + Viewer.CommandPath(viewer.WriteGrayImage("g.bmp", 16, 12, (x, y) => 200)) + "/ViewType:0:0:0/");
                BindingSource cameras = viewer.Control<BindingSource>("cameraListBindingSource");
                Assert.Equal(1, viewer.Get(() => cameras.Count));
                Assert.Equal(16, viewer.Heights.Width);

                viewer.Run("Clear");

                Assert.Equal(0, viewer.Get(() => cameras.Count));
                // After Clear, the height table is the blank 2048 by 4096 one, with no height
                // anywhere, so its maximum is int.MinValue.
                Assert.Equal(2048, viewer.Heights.Width);
                Assert.Equal(4096, viewer.Heights.Height);
                Assert.Equal(int.MinValue, viewer.Heights.Data.Max);
                Assert.Equal(2048, viewer.Grays.Width);
                Assert.Equal(0, viewer.Grays.Data[0]);
            }
        }

        [Fact]
        public void OpenMultiFileLoadsHeightGrayViewTypeAndGain()
        {
            using (Viewer viewer = new Viewer())
            {
                string height = Viewer.CommandPath(viewer.WriteHeightImage("W001_height_0001.bmp", 16, 12, Ramp));
                string gray = Viewer.CommandPath(viewer.WriteGrayImage("W001_intensity_0001.bmp", 16, 12, (x, y) => (byte)(x * 10)));

                // View type 1 counts 0.5 µm a unit, twice type 0.
                viewer.Run("OpenMultiFile:Height:" + height + "/Gray:" + gray + "/ViewType:1:0:0/");
                // Ramp(15, 0) is 1.75 mm, written as 7000 units of 0.25 µm. Read at 0.5 µm a unit,
                // that becomes 3500.
                Assert.Equal(3500, viewer.HeightAt(15, 0));
                Assert.Equal(16, viewer.Grays.Width);
                // The gray table holds three entries a pixel, so pixel (15, 3) starts at (3 * 16 +
                // 15) * 3, and its value is 15 * 10 = 150.
                Assert.Equal(150, viewer.Grays.Data[(3 * 16 + 15) * 3]);

                // With a gain, a gray pixel v of the height image is v / gain mm.
                string extracted = Viewer.CommandPath(viewer.WriteImage("e.bmp", 16, 12, (x, y) => Color.FromArgb(50, 50, 50)));
                viewer.Run("OpenMultiFile:Height:" + extracted + "/Gain:100/ViewType:0:0:0/");
                // 50 / 100 = 0.5 mm, which is 500 µm.
                Assert.Equal(500, viewer.HeightAt(3, 3));
                // This command has no Gray part, so the gray table falls back to the blank one.
                Assert.Equal(2048, viewer.Grays.Width);
            }
        }

        [Fact]
        public void MultiCameraCommandShowsTheFirstCameraCropAndTheDisplayTargetBox()
        {
            using (Viewer viewer = new Viewer())
            {
                string a = Viewer.CommandPath(viewer.WriteHeightImage("a.bmp", 16, 12, Ramp));
                string b = Viewer.CommandPath(viewer.WriteHeightImage("b.bmp", 16, 12, (x, y) => 1.0));
                // Cameras are separated by '?'. Each takes the form
                // Camera:name:x:y:width:height:{parts}, so camera A is cropped to the 8 by 6 block
                // starting at (4, 2).
                viewer.Run("OpenMultiFile:IsZeroPlane:True?Camera:A:4:2:8:6:{Height:" + a + "/ViewType:0:0:0/}?Camera:B:0:0:16:12:{Height:" + b + "/ViewType:0:0:0/}?");

                Assert.Equal(2, viewer.Get(() => viewer.Control<BindingSource>("cameraListBindingSource").Count));
                // Only the first camera's crop is shown.
                Assert.Equal(8, viewer.Heights.Width);
                Assert.Equal(6, viewer.Heights.Height);
                // Table pixel (0, 0) is source pixel (4, 2): (4 - 8) * 0.25 = -1 mm. Pixel (7, 5)
                // is source (11, 7): 0.75 mm.
                Assert.Equal(-1000, viewer.HeightAt(0, 0));
                Assert.Equal(750, viewer.HeightAt(7, 5));
                // IsZeroPlane:True shows the display target box, and IsZeroPlane:False hides it
                // again.
                Assert.True(viewer.Get(() => viewer.Control<ComboBox>("cboTargetSelection").Visible));

                viewer.Run("OpenMultiFile:IsZeroPlane:False");
                Assert.False(viewer.Get(() => viewer.Control<ComboBox>("cboTargetSelection").Visible));
            }
        }

        [Fact]
        public void SetRangeSetsThePaletteRangeForThisAndLaterImages()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("a.bmp", 16, 12, Ramp));
                // The values are maximum/minimum in mm, turned into µm.
                viewer.Run("SetRange:1.5/-2/true");
                Assert.Equal(1500, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-2000, viewer.Heights.PaletteRangeMin);

                viewer.Run("OpenFile:" + viewer.WriteHeightImage("b.bmp", 16, 12, (x, y) => x * 0.1));
                // The range set by SetRange stays in force for an image opened afterwards.
                Assert.Equal(1500, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-2000, viewer.Heights.PaletteRangeMin);

                // Values that are no numbers drop the range: later images take their own span.
                viewer.Run("SetRange:high/low/false");
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("c.bmp", 16, 12, (x, y) => x * 0.1 - 0.5));
                // c spans -0.5 mm at x = 0 to 1.0 mm at x = 15, so the range follows these values.
                Assert.Equal(1000, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-500, viewer.Heights.PaletteRangeMin);
            }
        }

        [Fact]
        public void SetPaletteSelectsThePaletteBoxAndRecoloursTheTable()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("a.bmp", 16, 12, Ramp));
                viewer.Run("SetPalette:2/true");

                Assert.Equal(2, viewer.Get(() => viewer.Control<ToolStripComboBox>("cboColorPalette").SelectedIndex));
                Color[] palette = viewer.Heights.ColorPaletteTable.Palette;
                // Palette 2 runs from black at entry 0 to cyan at entry 255.
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), palette[0].ToArgb());
                Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), palette[255].ToArgb());
            }
        }

        [Fact]
        public void OpenBackupImageRebuildsTheTablesFromTheLastImage()
        {
            using (Viewer viewer = new Viewer())
            {
                string path = viewer.WriteHeightImage("a.bmp", 16, 12, Ramp);
                viewer.Run("OpenFile:" + path);
                Image32Table first = viewer.Heights;
                // With the file gone, the rebuild cannot read the image from disk again.
                File.Delete(path);

                viewer.Run("OpenBackupImage");

                Assert.NotSame(first, viewer.Heights);
                // The replaced table's Data has been released.
                Assert.Null(first.Data);
                Assert.Equal(1750, viewer.HeightAt(15, 11));
            }
        }

        [Fact]
        public void AFileThatIsNoHeightImageGivesAnEmptyImage()
        {
            using (Viewer viewer = new Viewer())
            {
                // An 8-bit gray bitmap still gives a table of its size, but with no height in any
                // pixel.
                viewer.Run("OpenFile:" + viewer.WriteGrayImage("g.bmp", 16, 12, (x, y) => 100));
                Assert.Equal(16, viewer.Heights.Width);
                Assert.Equal(int.MinValue, viewer.Heights.Data.Max);

                viewer.Run("OpenFile:" + Path.Combine(viewer.Folder, "missing.bmp"));
                // A path that does not exist gives the blank 2048-wide table.
                Assert.Equal(2048, viewer.Heights.Width);
                Assert.Equal(int.MinValue, viewer.Heights.Data.Max);
            }
        }

        [Fact]
        public void MalformedCommandsChangeNothingAndTheNextCommandRuns()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("a.bmp", 16, 12, Ramp));
                Image32Table table = viewer.Heights;

                // The checks below expect none of these three lines to change anything: an unknown
                // command name, SetPalette with only one part, and a Camera block whose brace
                // never closes.
                viewer.Run("Open");
                viewer.Run("SetPalette:2");
                viewer.Run("OpenMultiFile:Camera:A:{" + Path.Combine(viewer.Folder, "a.bmp"));
                // The same table object stays in place, and the palette box keeps index 0.
                Assert.Same(table, viewer.Heights);
                Assert.Equal(0, viewer.Get(() => viewer.Control<ToolStripComboBox>("cboColorPalette").SelectedIndex));

                // The reader is still running after the malformed lines, so a well-formed command
                // takes effect.
                viewer.Run("SetPalette:1/true");
                Assert.Equal(1, viewer.Get(() => viewer.Control<ToolStripComboBox>("cboColorPalette").SelectedIndex));
            }
        }
    }
}
