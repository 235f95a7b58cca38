using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Common.Entities;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Swaps shared singletons and uses Windows Forms, so it does not run alongside other such tests.
    [Collection("UI")]
    public class ScheduleModeDeleteTests
    {
        private static ScheduleMode Mode(int id, string name, bool readOnly, bool canBeDeleted, bool active)
        {
            ScheduleMode m = new ScheduleMode();
            m.ID = id;
            m.Name = name;
            m.ReadOnly = readOnly;
            m.CanBeDeleted = canBeDeleted;
            m.Active = active;
            m.Enabled = true;
            return m;
        }

        [Fact]
        public void ModesThatMayNotBeDeletedAreNotOfferedAndTheActiveModeIsRefused()
        {
            // The dialog reads the modes from Server's list, which is filled here instead of
            // from a server.
            FieldInfo listField = typeof(Server).GetField("_scheduleModeList", BindingFlags.Instance | BindingFlags.NonPublic);
            object previous = listField.GetValue(Server.Instance);
            ScheduleMode[] modes = new[]
            {
                Mode(1, "Normal", true, false, false),
                Mode(2, "Locked", false, false, false),
                Mode(3, "Away", false, true, true),
                Mode(4, "Holiday", false, true, false),
            };
            listField.SetValue(Server.Instance, modes);
            try
            {
                using (frmScheduleModeDelete frm = new frmScheduleModeDelete())
                {
                    CheckedListBox list = AllControls(frm).OfType<CheckedListBox>().Single();
                    Assert.Equal(new[] { "Away", "Holiday" }, list.Items.Cast<ItemObject>().Select(i => i.Name).ToArray());

                    list.SetItemChecked(0, true);
                    Call(frm, "OKButtonClicked");
                }

                Assert.Equal(4, Server.Instance.ScheduleModeList.Length);
            }
            finally
            {
                listField.SetValue(Server.Instance, previous);
            }
        }
    }
}
