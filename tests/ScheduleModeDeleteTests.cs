/*
 * Checks the schedule-mode delete dialog against a connected server. Two user modes are added, one
 * of them is made active through the service client, and then the dialog is shown and driven
 * through its checked list and its OK button. The test expects the list to hold only those two
 * modes, in name order. It also expects OK on the active mode to leave the form open with the info
 * header set, and the mode to stay stored on the host's service.
 */
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Swaps shared singletons and uses Windows Forms, so it does not run alongside other such tests.
    [Collection("UI")]
    public class ScheduleModeDeleteTests : FormsOnTestThread
    {
        [Fact]
        public void ModesThatMayNotBeDeletedAreNotOfferedAndTheActiveModeIsRefused()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                foreach (string name in new[] { "Holiday", "Away" })
                {
                    // Each mode starts from a fresh default, so the two differ only in name.
                    ScheduleMode m = server.GetDefaultScheduleMode();
                    m.Name = name;
                    server.AddScheduleMode(m);
                }
                int away = server.ScheduleModeList.Single(m => m.Name == "Away").ID;
                server.ServiceClient.SetScheduleModeActive(away);
                // The dialog must not open until GetScheduleModeByID reports Away as active, or it
                // could treat Away as an ordinary mode and let it be deleted.
                Assert.True(WaitFor(() => server.GetScheduleModeByID(away).Active, 30), "Away is not active");

                using (frmScheduleModeDelete frm = new frmScheduleModeDelete())
                {
                    frm.Show();
                    // The stand-in's own modes are read-only, so only the user's are offered.
                    CheckedListBox list = AllControls(frm).OfType<CheckedListBox>().Single();
                    // Items come in name order, Away before Holiday, not in the order they were
                    // added.
                    Assert.Equal(new[] { "Away", "Holiday" }, list.Items.Cast<ItemObject>().Select(i => i.Name));

                    // Index 0 is Away, the active mode.
                    list.SetItemChecked(0, true);
                    Button ok = AllControls(frm).OfType<Button>().Single(b => b.Name == "btnOK");
                    // Answering returns the message boxes that were shown. The empty result means
                    // no question is asked: the active mode is refused before any confirmation.
                    Assert.Empty(Answering(DialogResult.No, () => ok.PerformClick()));
                    Assert.True(frm.Visible);
                    Assert.Equal(ClientSettings.Instance.GetLanguageString("infoDeleteActiveScheduleMode"), Field<InfoControl>(frm, "infoControl1").TextHeader);
                    // Read from the host's service directly, so the check does not rest on the
                    // client's own mode list.
                    Assert.Contains(c.Host.Service.GetScheduleModes(), m => m.ID == away);
                }
            }
        }
    }
}
