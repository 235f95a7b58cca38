using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using Xunit;

namespace WelreRel.Tests
{
    public class DialogBaseTests
    {
        private class DeleteDialog : frmEntityDeleteBase
        {
            public void Add(int id, string name) { AddItem(new ItemObject(id, name)); }
            public int[] Selected() { return GetSelectedItemIds(); }
            public CheckedListBox List { get { return pnlMain.Controls.OfType<CheckedListBox>().Single(); } }
        }

        private class OKDialog : frmDialogBase
        {
            public int OKCount;
            protected override void OKButtonClicked() { OKCount++; }
        }

        [Fact]
        public void DeleteDialogReturnsTheIdsOfTheCheckedItems()
        {
            using (DeleteDialog dlg = new DeleteDialog())
            {
                dlg.Add(7, "Lamp");
                dlg.Add(3, "Heater");
                dlg.Add(12, "Fan");
                dlg.List.SetItemChecked(0, true);
                dlg.List.SetItemChecked(2, true);
                dlg.List.SelectedIndex = 1;

                Assert.Equal(new[] { 7, 12 }, dlg.Selected());
            }
        }

        [Fact]
        public void OKButtonCallsOKButtonClickedAndLeavesTheDialogOpen()
        {
            using (OKDialog dlg = new OKDialog())
            {
                dlg.Show();
                Button ok = dlg.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Name == "btnOK");
                ok.PerformClick();

                Assert.Equal(1, dlg.OKCount);
                Assert.True(dlg.Visible);
                dlg.Close();
            }
        }
    }
}
