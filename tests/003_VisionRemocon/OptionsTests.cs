/*
 * Drives Tools - Options through a helper that fills in the log folder, ticks auto-connect and
 * auto-logging, and presses OK. One test saves a workspace after that and checks that a new start
 * connects and logs into that folder by itself. The other gives a folder containing '|' and checks
 * that the refusal leaves the dialog open and the stored folder unchanged.
 */
using System.IO;
using System.Windows.Forms;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>Tools - Options: start-up and log folder settings, checked on OK.</summary>
    [Collection("Vapi callbacks")]
    public class OptionsTests
    {
        /// <summary>Opens Tools - Options, sets the log folder and ticks auto-connect and auto-logging, presses OK.</summary>
        private static SettingOptionForm Options(Remocon remocon, string folder)
        {
            remocon.Click("ddItemToolsOpt");
            SettingOptionForm options = Remocon.Opened<SettingOptionForm>();
            // BeginInvoke, so a message box that OK may raise, modal on the dialog's thread, does
            // not block this thread, which has to answer it.
            options.BeginInvoke((MethodInvoker)(() =>
            {
                Remocon.Field<TextBox>(options, "txtBoxSave").Text = folder;
                Remocon.Field<CheckBox>(options, "chkBoxAutoConnect").Checked = true;
                Remocon.Field<CheckBox>(options, "chkBoxAutoLogging").Checked = true;
                Remocon.Field<Button>(options, "btnOK").PerformClick();
            }));
            return options;
        }

        [Fact]
        public void ALogFolderIsSavedAndTheWorkspaceConnectsAndLogsThereAtStart()
        {
            using (Remocon first = new Remocon())
            {
                string logs = Path.Combine(first.Folder, "logs");
                string path = Path.Combine(first.Folder, "a.cxn");
                MainScreenTests.AddController(first, "127.0.0.1");
                SettingOptionForm options = Options(first, logs);
                // The dialog hides only once OK has accepted the values.
                Remocon.WaitFor(() => !options.Visible);
                Assert.Equal(logs, VRSettingFile.getInstance().getLogReservRootDirectory());
                Assert.True(VRSettingFile.getInstance().getAutoConnect() && VRSettingFile.getInstance().getAutoLogging());
                first.SaveAs(path);
                first.Close();

                using (Remocon second = new Remocon(path))
                {
                    // Both conditions are needed: the result file shows logs were written to the
                    // chosen folder, and an enabled Stop button shows logging started on its own.
                    Remocon.WaitFor(() => File.Exists(Path.Combine(logs, "127.0.0.1", "result_unit1.csv")) && second.Enabled("toolBarBtnStopLogging"));
                }
            }
        }

        [Fact]
        public void AFolderWithARefusedCharacterShowsMessage102AndSavesNothing()
        {
            using (Remocon remocon = new Remocon())
            {
                string before = VRSettingFile.getInstance().getLogReservRootDirectory();
                SettingOptionForm options = Options(remocon, Path.Combine(remocon.Folder, "a|b"));
                // Message 102 names the characters it refuses.
                Assert.Contains("|", Remocon.Answer(DialogResult.OK));
                // The dialog is still open after the message is answered, so OK did not accept the
                // folder.
                Assert.True(options.Visible);
                Assert.Equal(before, VRSettingFile.getInstance().getLogReservRootDirectory());
                // The dialog is closed on its own thread before the program is ended by Dispose.
                options.Invoke((MethodInvoker)(() => options.Close()));
            }
        }
    }
}
