using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using WelreRel.StandInServer;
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
                DataSource ds = new DataSource();
                ds.Name = "Outdoor temperature";
                ds.SourceType = DataSourceType.ValueInjected;
                ds.Enabled = true;
                ds.Polling = new DataSourcePollingConfiguration();
                ds.Polling.Type = DataSourcePollScheduleType.OnDemand;
                ds.GraphConfigurations = new List<GraphConfiguration>();
                server.ServiceClient.SaveDataSource(ds);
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
            ServerSingleton.Reset();
            string settingsPath = Helper.GetWelreRelApplicationDataSubfolderPath() + Path.DirectorySeparatorChar + "ClientSettings.xml";
            string[] kept = { settingsPath, settingsPath + ".bak" };
            Dictionary<string, byte[]> saved = kept.Where(File.Exists).ToDictionary(p => p, File.ReadAllBytes);
            ClientSettings previous = ClientSettings.Instance;
            bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            Exception failure = null;

            using (StandInHost host = StandInHost.Start(FreePort()))
            {
                // A settings file as an earlier run leaves it: language chosen, the stand-in selected.
                ClientSettings settings = new ClientSettings();
                settings.ServerID = settings.SaveServer(new AvailableServer(0, "Stand-in", "localhost", host.Address.Port));
                settings.LanguageHasBeenSelected = true;
                settings.ShowGettingStartedOnStartup = false;
                Helper.CreateWelreRelApplicationDataSubfolder();
                using (StreamWriter w = new StreamWriter(settingsPath))
                    new XmlSerializer(typeof(ClientSettings)).Serialize(w, settings);
                File.Delete(settingsPath + ".bak");

                // The UI runs on its own thread set up as Program.Main sets up the program's.
                List<string> messages = new List<string>();
                Thread ui = new Thread(() =>
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    frmMain frm = null;
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
                    try
                    {
                        // The stand-in has no TellStick, so the start warns once; the warning is
                        // answered with OK as a user would.
                        answer.Interval = 200;
                        answer.Tick += (s, e) =>
                        {
                            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                messages.Add(f.Text);
                                f.DialogResult = DialogResult.OK;
                            }
                        };
                        answer.Start();
                        int groupID = SaveDevicesAndDataSource(host.Address);

                        frm = new frmMain();
                        frm.Show();

                        Assert.False(frm.IsDisposed, "the start failed: " + string.Join(" / ", messages));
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
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    finally
                    {
                        if (frm != null && !frm.IsDisposed)
                            frm.Close();
                        answer.Dispose();
                    }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                bool ended = ui.Join(TimeSpan.FromMinutes(3));

                WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
                previous.ForceThisToBeInstance();
                foreach (string p in kept)
                {
                    if (saved.ContainsKey(p))
                        File.WriteAllBytes(p, saved[p]);
                    else
                        File.Delete(p);
                }
                Assert.True(ended, "the start did not end");
            }
            if (failure != null)
                throw new Exception("start failed", failure);
        }
    }
}
