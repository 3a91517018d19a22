/*
 * Tests the main form's own controls by clicking them on the form's thread through Viewer.Do and
 * reading the results through Viewer.Get: the palette range buttons, palette box, display target
 * box, gray blend buttons, folder browsing with Prev and Next, drag and drop, and the
 * always-on-top box. Drawn colours are sampled from the middle of the 3D view. The start options
 * are tested by running the program's executable in a separate application domain with prepared
 * standard input. A poll then waits until every input line has been taken, and the main form's
 * state is read through domain data before the form is closed and the domain unloaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HeightImageViewer;
using Xunit;

namespace Tests.HeightImageViewerTests
{
    /// <summary>
    /// The viewer's own buttons and boxes, and its start options.
    /// </summary>
    [Collection("Viewer")]
    public class FormTests
    {
        private static double? Ramp(int x, int y)
        {
            // The values run from (0 - 4) * 0.25 = -1 mm at x = 0 to (15 - 4) * 0.25 = 2.75 mm at
            // x = 15, with no missing heights.
            return (x - 4) * 0.25;
        }

        private static void Click(Viewer viewer, string button)
        {
            // PerformClick has to run on the form's thread, so it goes through Do, which blocks
            // until the click handler returns.
            viewer.Do(() => viewer.Control<ToolStripButton>(button).PerformClick());
        }

        [Fact]
        public void RangeButtonsZoomShiftFitAndResetThePaletteRange()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("a.bmp", 16, 12, Ramp));

                // The start sets twice the measuring range, whose minimum already lies below it,
                // so a shift down leaves the range where it is.
                Assert.Equal(-8190, viewer.Heights.PaletteRangeMin);
                Click(viewer, "btnRangeShiftDown");
                Assert.Equal(8190, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-8190, viewer.Heights.PaletteRangeMin);

                // View type 0 measures ±4.095 mm.
                Click(viewer, "btnRangeReset");
                Assert.Equal(4095, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-4095, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeZoomIn");
                // Zoom in pulls the maximum down and the minimum up by the same step. The step is
                // read from the form rather than fixed here.
                int step = 4095 - viewer.Heights.PaletteRangeMax;
                Assert.True(step > 0);
                Assert.Equal(-4095 + step, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeShiftDown");
                // Shift down moves both ends down one step: from [-4095 + step, 4095 - step] to
                // [-4095, 4095 - 2 * step].
                Assert.Equal(4095 - 2 * step, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-4095, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeShiftUp");
                Click(viewer, "btnRangeShiftUp");
                Assert.Equal(4095, viewer.Heights.PaletteRangeMax);
                // Each shift up moves both ends up one step, so two shifts leave [-4095 + 2 *
                // step, 4095].
                Assert.Equal(-4095 + 2 * step, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeZoomOut");
                Assert.Equal(4095, viewer.Heights.PaletteRangeMax);
                // The test expects zoom out to lower the minimum by one step while the maximum
                // stays at 4095.
                Assert.Equal(-4095 + step, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeFit");
                // Fit takes the image's own span: -1 mm at x = 0 and 2.75 mm at x = 15.
                Assert.Equal(2750, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-1000, viewer.Heights.PaletteRangeMin);
            }
        }

        [Fact]
        public void RangeButtonsFollowTheLimitsOfAViewTypeThatHasNoFixedUnit()
        {
            using (Viewer viewer = new Viewer())
            {
                // ViewType:2 is followed by its maximum and minimum in mm.
                viewer.Run("OpenMultiFile:Height:" + Viewer.CommandPath(viewer.WriteHeightImage("a.bmp", 16, 12, Ramp)) + "/ViewType:2:4.5:-4.5/");

                // The limits span ±4.5 mm over 32766 units, so a zoom step of 500 units is 137 µm.
                Click(viewer, "btnRangeZoomOut");
                // The test expects a zoom out at the limits to leave the range at ±4500.
                Assert.Equal(4500, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-4500, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeZoomIn");
                // 4500 - 137 = 4363 on each side.
                Assert.Equal(4363, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-4363, viewer.Heights.PaletteRangeMin);

                Click(viewer, "btnRangeReset");
                Assert.Equal(4500, viewer.Heights.PaletteRangeMax);
                Assert.Equal(-4500, viewer.Heights.PaletteRangeMin);
            }
        }

        [Fact]
        public void PaletteBoxRecoloursTheView()
        {
            using (Viewer viewer = new Viewer())
            {
                // Every pixel is 4 mm. With the range set to ±4 mm, the centre shows the colour
                // for the top of the range.
                viewer.Run("OpenFile:" + viewer.WriteHeightImage("a.bmp", 16, 12, (x, y) => 4.0));
                viewer.Run("SetRange:4/-4/true");
                Color rainbow = Centre(viewer.View());
                // At the top of the range, the palette selected at start shows pure red.
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), rainbow.ToArgb());

                viewer.Do(() => viewer.Control<ToolStripComboBox>("cboColorPalette").SelectedIndex = 4);

                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), Centre(viewer.View()).ToArgb());
                // The palette type of the colour control in the tool strip follows the box.
                Assert.Equal(4, viewer.Get(() => ((CCHeightRangeColorControl)viewer.Control<ToolStripControlHost>("ccHeightColorControl").Control).CurrentPaletteType));
            }
        }

        /// <summary>
        /// The middle of the picture; the view keeps its right edge for the height bar.
        /// </summary>
        private static Color Centre(Bitmap view)
        {
            // The using statement disposes the bitmap View returns, so callers can pass View()
            // inline.
            using (view)
            {
                return view.GetPixel((view.Width - 80) / 2, view.Height / 2);
            }
        }

        [Fact]
        public void DisplayTargetShowsAllOrOnlyConvexOrConcaveParts()
        {
            using (Viewer viewer = new Viewer())
            {
                // A single camera covers the whole 16 by 12 image, so the table pixels match Ramp
                // directly.
                viewer.Run("OpenMultiFile:IsZeroPlane:True?Camera:A:0:0:16:12:{Height:" + Viewer.CommandPath(viewer.WriteHeightImage("a.bmp", 16, 12, Ramp)) + "/ViewType:0:0:0/}");
                ComboBox target = viewer.Control<ComboBox>("cboTargetSelection");

                // Index 1 keeps only heights above zero: the -1 mm pixel reads 0, and the 2.75 mm
                // pixel keeps 2750.
                viewer.Do(() => target.SelectedIndex = 1);
                Assert.Equal(0, viewer.HeightAt(0, 0));
                Assert.Equal(2750, viewer.HeightAt(15, 0));

                // Index 2 keeps only heights below zero, so the positive side reads 0.
                viewer.Do(() => target.SelectedIndex = 2);
                Assert.Equal(-1000, viewer.HeightAt(0, 0));
                Assert.Equal(0, viewer.HeightAt(15, 0));

                // Index 0 restores both signs from the kept heights.
                viewer.Do(() => target.SelectedIndex = 0);
                Assert.Equal(-1000, viewer.HeightAt(0, 0));
                Assert.Equal(2750, viewer.HeightAt(15, 0));
            }
        }

        [Fact]
        public void BlendButtonsSetTheGrayShareOfTheView()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Run("OpenMultiFile:Height:" + Viewer.CommandPath(viewer.WriteHeightImage("h.bmp", 16, 12, (x, y) => 4.0))
                    + "/Gray:" + Viewer.CommandPath(viewer.WriteGrayImage("g.bmp", 16, 12, (x, y) => 200)) + "/ViewType:0:0:0/");
                viewer.Run("SetRange:4/-4/true");
                Button plus = viewer.Control<Button>("btnBrendGrayPlusButton");
                Button minus = viewer.Control<Button>("btnBrendGrayMinusButton");

                for (int i = 0; i < 5; i++)
                {
                    // Each plus click raises the track bar by 1, which is 10% on the label.
                    viewer.Do(() => plus.PerformClick());
                }
                Assert.Equal(5, viewer.Get(() => viewer.Control<TrackBar>("trackBarGrayHeight").Value));
                Assert.Equal("50%", viewer.Get(() => viewer.Control<Label>("lblBrendValue").Text));
                // Red (255, 0, 0) mixed half and half with gray 200 gives (127.5 + 100, 0 + 100, 0
                // + 100), so the red channel is 227.
                Assert.Equal(Color.FromArgb(227, 100, 100).ToArgb(), Centre(viewer.View()).ToArgb());

                for (int i = 0; i < 8; i++)
                {
                    // Eight minus clicks from 5 are expected to stop at 0 rather than go below it.
                    viewer.Do(() => minus.PerformClick());
                }
                Assert.Equal("0%", viewer.Get(() => viewer.Control<Label>("lblBrendValue").Text));
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Centre(viewer.View()).ToArgb());
            }
        }

        [Fact]
        public void FolderButtonPairsHeightAndIntensityFilesAndPrevNextOpenThem()
        {
            using (Viewer viewer = new Viewer())
            {
                // W002 has a contrast image, not an intensity one. The test expects it to be
                // paired with its height image all the same.
                viewer.WriteHeightImage("W001_height_0001.bmp", 16, 12, (x, y) => 1.0);
                viewer.WriteGrayImage("W001_intensity_0001.bmp", 16, 12, (x, y) => 10);
                viewer.WriteHeightImage("W002_height_0001.bmp", 8, 6, (x, y) => 2.0);
                viewer.WriteGrayImage("W002_contrast_0001.bmp", 8, 6, (x, y) => 20);

                // The button opens the folder dialog; the folder is typed in and OK pressed.
                bool chosen = false;
                // The folder dialog is modal, so the click does not return until the dialog
                // closes. It is posted with BeginInvoke so this thread can go on to fill in and
                // confirm the dialog, and chosen turns true only after the click has returned.
                viewer.Form.BeginInvoke((MethodInvoker)(() =>
                {
                    viewer.Control<ToolStripButton>("btnFolderSelect").PerformClick();
                    chosen = true;
                }));
                FolderSelectDialog dialog = null;
                // Application.OpenForms is read on the form's thread, polled until the dialog
                // appears.
                Viewer.WaitFor(() => (dialog = viewer.Get(() => Application.OpenForms.OfType<FolderSelectDialog>().FirstOrDefault())) != null);
                viewer.Do(() =>
                {
                    dialog.HeightImageFolderPath = viewer.Folder;
                    // OK is a private field of the dialog, reached through reflection.
                    Viewer.Field<Button>(dialog, "btnOK").PerformClick();
                });
                // Next is pressed once the click has returned: the dialog has closed and its folder is
                // taken (the dialog leaves the open forms before that).
                Viewer.WaitFor(() => chosen);

                Click(viewer, "btnNext");
                viewer.WaitForQueue();
                // The two status boxes show the paths of the height and gray images that were
                // opened.
                Assert.EndsWith("W001_height_0001.bmp", viewer.Get(() => viewer.Control<ToolStripTextBox>("toolStripStatusLabel2").Text));
                Assert.EndsWith("W001_intensity_0001.bmp", viewer.Get(() => viewer.Control<ToolStripTextBox>("toolStripStatusLabel4").Text));
                // The folder's images are shown from above: view type 1, 0.5 µm a unit.
                Assert.Equal(16, viewer.Heights.Width);
                // 1 mm written at 0.25 µm a unit is 4000 units, which reads as 2000 at 0.5 µm a
                // unit.
                Assert.Equal(2000, viewer.HeightAt(3, 3));
                Assert.Equal(10, viewer.Grays.Data[0]);

                Click(viewer, "btnNext");
                viewer.WaitForQueue();
                Assert.Equal(8, viewer.Heights.Width);
                // The 2 mm image of W002: 8000 units read as 4000.
                Assert.Equal(4000, viewer.HeightAt(3, 3));
                Assert.Equal(20, viewer.Grays.Data[0]);

                Click(viewer, "btnNext");
                viewer.WaitForQueue();
                // A third Next is expected to wrap round to the first pair, which is 16 wide.
                Assert.Equal(16, viewer.Heights.Width);

                Click(viewer, "btnPrev");
                viewer.WaitForQueue();
                // From the first pair, Prev is expected to wrap round to the last pair, W002.
                Assert.Equal(8, viewer.Heights.Width);
            }
        }

        [Fact]
        public void ADroppedBitmapIsOpenedAndOtherFilesAreRefused()
        {
            using (Viewer viewer = new Viewer())
            {
                string path = viewer.WriteHeightImage("W001_height_0001.bmp", 16, 12, Ramp);
                Control panel = viewer.Control<SplitContainer>("splitContainer1").Panel1;
                // Builds a file-drop event for one path, raises the panel's drag-enter handler,
                // and returns the effect the handler chose.
                Func<string, DragDropEffects> enter = file =>
                {
                    DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                    Raise(panel, "OnDragEnter", e);
                    return e.Effect;
                };
                Assert.Equal(DragDropEffects.None, viewer.Get(() => enter(Path.Combine(viewer.Folder, "notes.txt"))));
                // A bitmap file is accepted with Move, while the text file gets None.
                Assert.Equal(DragDropEffects.Move, viewer.Get(() => enter(path)));

                // The drop is raised with the bitmap path. WaitForQueue then waits until the
                // queued open has run.
                viewer.Do(() => Raise(panel, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move)));
                viewer.WaitForQueue();

                Assert.Equal(path, viewer.Get(() => viewer.Control<ToolStripTextBox>("toolStripStatusLabel2").Text));
                Assert.Equal(16, viewer.Heights.Width);
                // Ramp(15, 0) is 2.75 mm, written as 11000 units and read at 0.5 µm a unit as
                // 5500.
                Assert.Equal(5500, viewer.HeightAt(15, 0));
            }
        }

        private static void Raise(Control control, string method, DragEventArgs e)
        {
            // OnDragEnter and OnDragDrop are protected members of Control, so they are invoked
            // through reflection.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void AlwaysOnTopBoxKeepsTheWindowInFront()
        {
            using (Viewer viewer = new Viewer())
            {
                // The form starts in front of other windows, and clearing the box turns TopMost
                // off.
                Assert.True(viewer.Get(() => viewer.Form.TopMost));
                viewer.Do(() => viewer.Control<CheckBox>("cb_TopMostSelect").Checked = false);
                Assert.False(viewer.Get(() => viewer.Form.TopMost));
            }
        }

        [Fact]
        public void OwnerOptionChoosesTheViewOnlyOrTheFileOpenMode()
        {
            // With VisionEditor as owner the tool strip is hidden, while VisionTerminal shows it.
            Assert.False(StartProgram<bool>("toolStrip", "", "/owner:VisionEditor"));
            Assert.True(StartProgram<bool>("toolStrip", "", "/owner:VisionTerminal"));
        }

        [Fact]
        public void AnUnknownLocaleLeavesTheCommandReaderRunning()
        {
            // Despite the unknown locale, the following SetPalette line still runs, and the
            // palette reads 3.
            Assert.Equal(3, StartProgram<int>("palette", "SetPalette:3/true", "/owner:VisionEditor", "/locale:xx-XX"));
        }

        /// <summary>
        /// Runs 3DViewer.exe with its arguments and lines on standard input in a domain of its own, as
        /// its own entry assembly, and once the lines have run gives what its main form shows under
        /// the key (toolStrip: whether the tool strip shows; palette: the palette box); then closes
        /// the form.
        /// </summary>
        private static T StartProgram<T>(string key, string input, params string[] arguments)
        {
            // The test run may load copies; the program is started from where the build put it.
            string exe = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            // The new domain looks for assemblies in the executable's own folder.
            AppDomain domain = AppDomain.CreateDomain("3DViewer", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe) });
            try
            {
                // Prepare runs inside the new domain and resets that domain's statics and standard
                // input.
                domain.DoCallBack(Viewer.Prepare);
                // A line that matches no command follows: once it is taken, the lines before it have run.
                domain.SetData("input", input + "\n-\n");
                // The input text is read from the new domain's own data by the callback, and
                // becomes that domain's standard input.
                domain.DoCallBack(() => Console.SetIn(new StringReader((string)AppDomain.CurrentDomain.GetData("input"))));
                // ExecuteAssembly runs the program's entry point and blocks this thread until the
                // program ends. STA is set before the thread starts because Windows Forms needs
                // it.
                Thread thread = new Thread(() => domain.ExecuteAssembly(exe, arguments));
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                try
                {
                    // Each poll looks at the main form inside the domain. The wait ends once
                    // LookAtMainForm has stored the toolStrip entry, which it does only after all
                    // input has run.
                    Viewer.WaitFor(() =>
                    {
                        domain.DoCallBack(LookAtMainForm);
                        return domain.GetData("toolStrip") != null;
                    });
                }
                finally
                {
                    // The form is closed in finally so the program thread ends even when the wait
                    // fails. The join is then given 30 seconds.
                    domain.DoCallBack(CloseMainForm);
                    Assert.True(thread.Join(30000));
                }
                return (T)domain.GetData(key);
            }
            finally
            {
                // The domain is unloaded whatever happens, which drops the program's statics with
                // it.
                AppDomain.Unload(domain);
            }
        }

        private static void LookAtMainForm()
        {
            MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            // The values are recorded only once the form exists, its 3D view has been made,
            // standard input is used up and the command queue is empty.
            if (form != null && Viewer.Field<object>(form, "_IAx3dViewer") != null && Console.In.Peek() == -1
                && Viewer.Field<System.Collections.ICollection>(form, "_commandQueue").Count == 0)
            {
                AppDomain.CurrentDomain.SetData("palette", form.CurrentColorPalette);
                // The tool strip belongs to the form's thread, so its visibility is read through
                // Invoke.
                AppDomain.CurrentDomain.SetData("toolStrip", (bool)form.Invoke(new Func<bool>(() => Viewer.Field<ToolStrip>(form, "toolStrip1").Visible)));
            }
        }

        private static void CloseMainForm()
        {
            MainForm form = Application.OpenForms.OfType<MainForm>().First();
            // Close is posted to the form's thread with BeginInvoke, so this callback returns
            // without waiting for the form to close.
            form.BeginInvoke((MethodInvoker)(() => form.Close()));
        }
    }
}
