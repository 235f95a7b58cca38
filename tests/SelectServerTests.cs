/*
 * Checks that frmSelectServer adds a server to ClientSettings only when OK is pressed. A fresh
 * settings object holding one local server is made the shared instance, and the form's Add handler
 * and fields are then driven. After OK the settings must hold the new server with its address
 * trimmed, its ID selected and a connection string built from address and port. The previous
 * instance is put back in finally, so later tests keep the original settings.
 */
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Swaps shared singletons and uses Windows Forms, so it does not run alongside other such tests.
    [Collection("UI")]
    public class SelectServerTests
    {
        [Fact]
        public void AddedServerIsSavedInClientSettingsAndChosenOnOK()
        {
            // Kept so the shared instance can be restored whatever the outcome.
            ClientSettings previous = ClientSettings.Instance;
            ClientSettings settings = new ClientSettings();
            settings.SaveServer(new AvailableServer(0, "Server on this computer", "localhost", true, false));
            settings.ServerID = 1;
            settings.ForceThisToBeInstance();
            try
            {
                using (frmSelectServer frm = new frmSelectServer(eSelectServerMessageType.None))
                {
                    Call(frm, "btnAdd_Click", frm, System.EventArgs.Empty);
                    Field<TextBox>(frm, "txtDescription").Text = "Cellar";
                    // The padding checks that the address is trimmed on save.
                    Field<TextBox>(frm, "txtAddress").Text = " cellar-pc ";
                    Field<NumericUpDown>(frm, "numPort").Value = 8090;

                    // Nothing reaches the settings before OK.
                    Assert.Single(settings.AvailableServers);

                    Call(frm, "OKButtonClicked");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }

                Assert.Equal(2, settings.AvailableServers.Count);
                AvailableServer added = settings.AvailableServers.Single(s => s.Description == "Cellar");
                Assert.Equal("cellar-pc", added.Address);
                Assert.Equal(8090, added.Port);
                // The added server becomes the selected one.
                Assert.Equal(added.ID, settings.ServerID);
                // The connection string is built from the trimmed address and the port.
                Assert.Equal("http://cellar-pc:8090/WelreRelFrameworkServiceHost", settings.GetServerById(settings.ServerID).ConnectionString);
            }
            finally
            {
                previous.ForceThisToBeInstance();
            }
        }
    }
}
