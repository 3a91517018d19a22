using System.Windows.Forms;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>Settings - Add controller with an address the system view already holds.</summary>
    [Collection("Vapi callbacks")]
    public class AddControllerTests
    {
        [Fact]
        public void AnAddressAlreadyRegisteredIsSaidToBeSo()
        {
            using (Remocon remocon = new Remocon())
            {
                MainScreenTests.AddController(remocon, "127.0.0.1");
                remocon.Click("ddItemSettingAddCont");
                AddControllerForm dialog = Remocon.Opened<AddControllerForm>();
                Remocon.WaitFor(() => remocon.Manager.getAddControllerFormState());
                // BeginInvoke, not Invoke: pressing OK shows a modal message box on the dialog's
                // thread, and a blocking Invoke would not return until this thread answers that
                // box.
                dialog.BeginInvoke((MethodInvoker)(() =>
                {
                    Remocon.Field<RadioButton>(dialog, "radioBtnIP").PerformClick();
                    string[] bytes = { "127", "0", "0", "1" };
                    for (int i = 0; i < 4; i++)
                    {
                        Remocon.Field<TextBox>(dialog, "txtBoxIP" + (i + 1)).Text = bytes[i];
                    }
                    Remocon.Field<Button>(dialog, "btnOK").PerformClick();
                }));
                Assert.Equal("127.0.0.1 is already registered.", Remocon.Answer(DialogResult.OK));

                dialog.BeginInvoke((MethodInvoker)(() => Remocon.Field<Button>(dialog, "btnCancel").PerformClick()));
                // Cancelling is queued the same way, then this waits until the dialog is hidden
                // and the main form has cleared its open flag, answering any box that comes
                // meanwhile.
                remocon.AnswerUntil(() => !dialog.Visible && !Remocon.Field<bool>(remocon.Form, "_isAddControllerForm"));
                Assert.Single(remocon.Nodes());
            }
        }
    }
}
