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
        /// <summary>Saves devices in a group and a data source into the stand-in, as the client's dialogs save them.</summary>
        private static int SaveDevicesAndDataSource(Uri address)
        {
            Server server = Server.Instance;
            server.ConnectionString = new AvailableServer(0, "Stand-in", "localhost", address.Port).ConnectionString;
            server.Connect();
            try
            {
                Assert.True(WaitFor(() => server.ServerStatus == eServerStatus.Connected, 30), "not connected: " + server.ServerStatus);
                server.PopulateAllSystemSettings();
                DeviceGroup group = new DeviceGroup();
                group.Name = "Living room";
                group.ID = server.ServiceClient.SaveDeviceGroup(group);
                foreach (string name in new[] { "Hall lamp", "Sofa lamp" })
                {
                    Device d = server.GetDefaultDevice();
                    d.Name = name;
                    d.Group = name == "Sofa lamp" ? group : null;
                    server.AddDeviceAndDeviceSchedule(d, true);
                }
                SaveDataSource(server, "Outdoor temperature");
                return group.ID;
            }
            finally
            {
                server.Disconnect();
            }
        }

        [Fact]
        public void MainWindowConnectsToTheServerOfItsSettingsAndLoadsItsLists()
        {
            int groupID = 0;
            MainWindow.Run(host => groupID = SaveDevicesAndDataSource(host.Address), (frm, host, messages) =>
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
