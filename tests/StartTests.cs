using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// The start job as the program runs it: frmMain reads its settings file, connects to the
    /// stand-in server hosted here on a free port, checks the server and loads its lists.
    /// </summary>
    [Collection("UI")]
    public class StartTests
    {
        [Fact]
        public void MainWindowConnectsToTheServerOfItsSettingsAndLoadsItsLists()
        {
            int groupID = 0;
            // Devices in and out of a group and a data source, as the client's dialogs save them.
            MainWindow.Run(host => Seed(host, server =>
            {
                DeviceGroup group = SaveGroup(host, "Living room");
                groupID = group.ID;
                AddDevices(server, null, "Hall lamp");
                AddDevices(server, d => d.Group = group, "Sofa lamp");
                SaveDataSource(server.ServiceClient, "Outdoor temperature");
            }), (frm, host, messages) =>
            {
                Assert.True(Field<TabControl>(frm, "tabControl1").Visible);
                Assert.Equal(eServerStatus.Connected, Server.Instance.ServerStatus);
                Assert.Contains("localhost", Field<ToolStripStatusLabel>(frm, "lblStatusBarServerName").Text);

                FlowLayoutPanel devices = Field<FlowLayoutPanel>(frm, "pnlDevices");
                Assert.Equal(new[] { "Hall lamp", "Sofa lamp" },
                    devices.Controls.OfType<DeviceControl>().Select(c => Server.Instance.GetDeviceByID(c.DeviceID).Name).OrderBy(n => n));
                Assert.Contains(devices.Controls.OfType<DeviceGroupControl>(), c => c.DeviceGroupID == groupID);
                Assert.Contains(Field<ListView>(frm, "lstDataSources").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Outdoor temperature");
                Assert.NotEmpty(Field<ToolStripMenuItem>(frm, "mnuScenarioScenarios").DropDownItems);
                Assert.NotEmpty(Field<ToolStripMenuItem>(frm, "mnuSystemMode").DropDownItems);
            });
        }
    }
}
