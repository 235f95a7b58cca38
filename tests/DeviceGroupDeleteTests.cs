/*
 * Exercises the client's device and group windows by building each real form, setting its controls
 * and calling its private handlers by name, then checking what reached the server's service and
 * the client's cached lists. Answering wraps each action that can raise message boxes, answers
 * them with the given result and returns the captions shown, so a count of captions tells how many
 * boxes appeared. ConnectedServer gives each test its own host and client connection, disposed at
 * the end, while MainWindow.Run drives the main window for the Tools menu case. Server state is
 * always read back through the host's service, not from objects the test still holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Monitoring;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// Deleting devices (File > Delete > Device and the question about devices missing from the
    /// registry), device groups and their header control, the device code list and the Tools
    /// menu's synchronize and reload, through the program's own forms against the stand-in.
    /// </summary>
    [Collection("UI")]
    public class DeviceGroupDeleteTests : FormsOnTestThread
    {
        /// <summary>
        /// Reads names from the host's service rather than the client's cache and sorts them, so
        /// asserts don't depend on the order the service returns devices.
        /// </summary>
        private static string[] NamesOnServer(ConnectedServer c)
        {
            return c.Host.Service.GetDevices().Select(d => d.Name).OrderBy(n => n).ToArray();
        }

        // ================== JOB 4: DELETE DEVICES ==================

        [Fact]
        public void DeleteDialogDeletesTheCheckedDevicesAndTheirSchedules()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                AddDevices(c.Server, null, "Hall lamp", "Porch light", "Sofa lamp");
                using (frmDeviceDelete frm = new frmDeviceDelete())
                {
                    CheckedListBox list = AllControls(frm).OfType<CheckedListBox>().Single();
                    // The list holds ItemObject entries, not strings, so names are read through
                    // Cast; nothing is checked yet, which the next OK relies on.
                    Assert.Equal(new[] { "Hall lamp", "Porch light", "Sofa lamp" }, list.Items.Cast<ItemObject>().Select(i => i.Name));

                    // OK with nothing checked only asks for a choice.
                    Assert.Empty(Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked")));
                    // All three devices still exist, so the empty OK deleted nothing on the
                    // server.
                    Assert.Equal(3, c.Host.Service.GetDevices().Length);

                    list.SetItemChecked(0, true);
                    list.SetItemChecked(1, true);
                    // Exactly one box, the confirmation answered Yes; with two items checked, Hall
                    // lamp and Porch light go.
                    Assert.Single(Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked")));
                }

                // Checks the client's cached list as well as the server, so the window must update
                // both.
                Assert.Equal(new[] { "Sofa lamp" }, c.Server.DeviceList.Select(d => d.Name));
                Assert.Equal(new[] { "Sofa lamp" }, NamesOnServer(c));
                // Each added device owns a schedule (the next test reads the first one by owner),
                // so a single remaining schedule shows the deleted devices' schedules went with
                // them.
                Assert.Single(c.Host.Service.GetSchedules());
            }
        }

        [Fact]
        public void DeviceWhoseScheduleOthersFollowIsKeptWhileTheRestOfTheBatchIsDeleted()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Device[] devs = AddDevices(c.Server, null, "Hall lamp", "Porch light", "Sofa lamp");
                // The sofa lamp follows the hall lamp's schedule.
                int hallSchedule = c.Server.ServiceClient.GetSchedulesByOwnerDeviceId(devs[0].ID)[0].ID;
                // Links Sofa lamp to the hall schedule, making Hall lamp a device whose schedule
                // another device follows.
                c.Server.ServiceClient.SaveDeviceScheduleConnection(devs[2].ID, hallSchedule);

                using (frmDeviceDelete frm = new frmDeviceDelete())
                {
                    CheckedListBox list = AllControls(frm).OfType<CheckedListBox>().Single();
                    list.SetItemChecked(0, true);
                    list.SetItemChecked(1, true);
                    // Hall lamp and Porch light are checked, Sofa lamp stays unchecked.
                    List<string> captions = Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked"));
                    // The confirmation, then the linked-schedules message for the hall lamp.
                    Assert.Equal(2, captions.Count);
                    Assert.StartsWith("Linked schedules", captions[1]);
                }

                // Porch light is gone but Hall lamp survives, since Sofa lamp still follows its
                // schedule.
                Assert.Equal(new[] { "Hall lamp", "Sofa lamp" }, NamesOnServer(c));
            }
        }

        [Fact]
        public void KeepingMissingDevicesLeavesThemAndUnsupportedOnesAreNeverDeleted()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Device[] devs = AddDevices(c.Server, null, "Hall lamp", "Old receiver");
                // A device of a type no family reads is unsupported: not listed, not deleted.
                devs[1].Type = new DeviceType { ID = 99, Name = "Unknown", Protocol = DeviceTypeProtocol.RisingSun, Category = DeviceTypeCategory.Bell };

                // Runs on one server twice, keeping first and deleting second; the first pass
                // leaves the old receiver, so the second still starts with both devices.
                foreach (bool keep in new[] { true, false })
                {
                    // Marks the devices missing again on each pass, because answering the window
                    // clears that list (checked below).
                    c.Server.SetDevicesNotFoundInRegistry(devs);
                    using (frmDeviceDeleteAsk frm = new frmDeviceDeleteAsk())
                    {
                        // The Load handler is called by hand to fill the list of missing devices;
                        // the unsupported device is left out.
                        Call(frm, "frmDeviceDeleteAsk_Load", null, EventArgs.Empty);
                        Assert.Equal(new[] { "Hall lamp" }, Field<ListBox>(frm, "lstDeletedDevices").Items.Cast<string>());
                        // Keeping means the delete option stays unchecked.
                        Field<RadioButton>(frm, "rbtnDelete").Checked = !keep;
                        Answering(DialogResult.OK, () => Call(frm, "OKButtonClicked"));
                        Assert.Equal(DialogResult.OK, frm.DialogResult);
                    }
                    // Either way the server is not asked about the missing devices again.
                    Assert.Empty(c.Server.GetDevicesNotFoundInRegistry(false));
                    // On the delete pass only Hall lamp goes; Old receiver survives both passes
                    // because it is unsupported.
                    Assert.Equal(keep ? new[] { "Hall lamp", "Old receiver" } : new[] { "Old receiver" }, NamesOnServer(c));
                }
            }
        }

        // ================== JOB 5: DEVICE GROUPS ==================

        /// <summary>Types a name into the group window's name box as a user does, key by key ending in KeyUp.</summary>
        private static void TypeName(frmDeviceGroup frm, string name)
        {
            // Setting Text from code raises no key events, so the KeyUp handler is called by hand
            // afterwards.
            Field<TextBox>(frm, "txtName").Text = name;
            Call(frm, "txtName_KeyUp", null, new KeyEventArgs(Keys.A));
        }

        private static void SelectGroup(frmDeviceGroup frm, string name)
        {
            ListBox list = Field<ListBox>(frm, "lstDeviceGroups");
            // First throws when no entry has that name, so a misspelt group fails the test at
            // once.
            list.SelectedItem = list.Items.Cast<ItemObject>().First(i => i.Name == name);
        }

        [Fact]
        public void GroupsAreCreatedRenamedAndDeletedAndTheirDevicesLeaveThem()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Answering(DialogResult.OK, () =>
                {
                    using (frmDeviceGroup frm = new frmDeviceGroup())
                    {
                        frm.Show();
                        // Typing before any selection names a first new group; choosing the <New
                        // group> entry then starts a second.
                        TypeName(frm, "Garden");
                        SelectGroup(frm, "<New group>");
                        TypeName(frm, "Living room");
                        Call(frm, "OKButtonClicked");
                        // After OK the window has either closed or hidden itself, both counting as
                        // accepted.
                        Assert.True(frm.IsDisposed || !frm.Visible);
                    }
                });
                Assert.Equal(new[] { "Garden", "Living room" }, c.Host.Service.GetDeviceGroups().Select(g => g.Name).OrderBy(n => n));

                DeviceGroup living = c.Host.Service.GetDeviceGroups().Single(g => g.Name == "Living room");
                AddDevices(c.Server, d => d.Group = living, "Sofa lamp");
                // The client's group list is refreshed on its own, so the test waits until it
                // holds both groups before opening the window again, or the window would not list
                // them.
                Assert.True(WaitFor(() => c.Server.DeviceGroupList.Length == 2, 30), "groups not polled");

                Answering(DialogResult.OK, () =>
                {
                    using (frmDeviceGroup frm = new frmDeviceGroup())
                    {
                        frm.Show();
                        // Renames Garden and deletes Living room in one session; the single OK
                        // saves both changes.
                        SelectGroup(frm, "Garden");
                        TypeName(frm, "Garden shed");
                        SelectGroup(frm, "Living room");
                        Call(frm, "btnDelete_Click", null, EventArgs.Empty);
                        Call(frm, "OKButtonClicked");
                    }
                });
                Assert.Equal(new[] { "Garden shed" }, c.Host.Service.GetDeviceGroups().Select(g => g.Name));
                // Deleting the group clears it from its member device instead of deleting the
                // device.
                Assert.Null(c.Host.Service.GetDevices().Single().Group);
            }
        }

        [Fact]
        public void GroupWithAnEmptyNameIsRefusedAndANewGroupRemovedAgainIsNeverSaved()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                // Saved straight through the host, so the window opens with one existing group.
                SaveGroup(c.Host, "Garden");
                Answering(DialogResult.OK, () =>
                {
                    using (frmDeviceGroup frm = new frmDeviceGroup())
                    {
                        frm.Show();
                        TypeName(frm, "Attic");
                        // Clearing the name of the new group leaves it with an empty name.
                        TypeName(frm, "");
                        Call(frm, "OKButtonClicked");
                        Assert.True(frm.Visible, "the window closed on an empty name");
                        // The refusal shows the invalid-input header from the language strings on
                        // the window's info control.
                        Assert.Equal(ClientSettings.Instance.GetLanguageString("infoErrInvalidInputCorrect"), Field<InfoControl>(frm, "infoControl1").TextHeader);

                        // Removing the unsaved group before OK means it is never sent, so the
                        // server keeps only Garden.
                        Call(frm, "btnDelete_Click", null, EventArgs.Empty);
                        Call(frm, "OKButtonClicked");
                    }
                });
                Assert.Equal(new[] { "Garden" }, c.Host.Service.GetDeviceGroups().Select(g => g.Name));
            }
        }

        /// <summary>Shows a group's header control on a window of its own, as the device panel holds it.</summary>
        private static void WithGroupControl(int groupID, Action<DeviceGroupControl> use)
        {
            Answering(DialogResult.OK, () =>
            {
                using (Form host = new Form())
                {
                    // The group ID decides which devices the control acts on; -1 stands for the
                    // ungrouped ones.
                    DeviceGroupControl ctl = new DeviceGroupControl(groupID, eUserControlSize.Large);
                    host.Controls.Add(ctl);
                    host.Show();
                    use(ctl);
                    // Lets the refreshes that the server's events queued run before the control goes.
                    Application.DoEvents();
                    // DisposeControl runs before the using block disposes the host form.
                    ctl.DisposeControl();
                }
            });
        }

        /// <summary>Answers the dim popup, once it is open, with a track bar position (a tenth of the level).</summary>
        private static void AnswerDimPopup(int trackBarValue)
        {
            // Registers the answer before the popup exists, so it must be called before the click
            // that opens it.
            AnswerNext<DeviceGroupControlDimPopup>(popup =>
            {
                Field<TrackBar>(popup, "trackBar1").Value = trackBarValue;
                // Setting Value from code raises no Scroll event, so the handler is called by hand
                // for the popup to take the new position.
                Call(popup, "trackBar1_Scroll", null, EventArgs.Empty);
                Call(popup, "btnSend_Click", null, EventArgs.Empty);
            });
        }

        private static Device[] OnServer(ConnectedServer c, params Device[] devs)
        {
            // Fetches each device again by ID so asserts see the state the server now holds, not
            // the copies in hand.
            return devs.Select(d => c.Host.Service.GetDeviceById(d.ID)).ToArray();
        }

        [Fact]
        public void GroupControlSwitchesDimsAndReturnsTheWholeGroupToItsSchedules()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                DeviceGroup group = SaveGroup(c.Host, "Living room");
                Device[] members = AddDevices(c.Server, d => d.Group = group, "Sofa lamp", "Floor lamp");
                Device[] outside = AddDevices(c.Server, null, "Hall lamp");
                // Turns Floor lamp into an absolute dimmer; saving and refreshing the list lets
                // the control see the new type when it is built.
                members[1].Type = c.Host.Service.GetDeviceTypes().First(t => t.Category == DeviceTypeCategory.AbsoluteDimmer);
                members[1].DeviceCode = "1000;1";
                c.Server.ServiceClient.SaveDevice(members[1], false);
                c.Server.RefreshDeviceList();

                WithGroupControl(group.ID, ctl =>
                {
                    // One absolute dimmer among the members shows the dim button.
                    Assert.True(Field<PictureBox>(ctl, "picDim").Visible);
                    Call(ctl, "picOn_Click", null, EventArgs.Empty);
                    // Only group members switch on; Hall lamp outside the group stays off.
                    Assert.All(OnServer(c, members), d => Assert.Equal((int)eDeviceState.On, d.CurrentState.ID));
                    Assert.Equal((int)eDeviceState.Off, OnServer(c, outside)[0].CurrentState.ID);

                    // Track bar 3 is a tenth of the level, so both members end at dim level 30.
                    AnswerDimPopup(3);
                    Call(ctl, "picDim_Click", null, EventArgs.Empty);
                    Assert.All(OnServer(c, members), d => Assert.Equal(30, d.CurrentDimLevel));

                    Call(ctl, "picOff_Click", null, EventArgs.Empty);
                    Assert.All(OnServer(c, members), d => Assert.Equal((int)eDeviceState.Off, d.CurrentState.ID));

                    Call(ctl, "picBySchedule_Click", null, EventArgs.Empty);
                    // The schedule button puts every member back in Auto mode.
                    Assert.All(OnServer(c, members), d => Assert.Equal(DeviceModeType.Auto, d.ModeType));
                });
            }
        }

        [Fact]
        public void DimToZeroSwitchesOffAndTheHeaderOfUngroupedDevicesSwitchesThose()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                DeviceGroup group = SaveGroup(c.Host, "Living room");
                Device[] grouped = AddDevices(c.Server, d => d.Group = group, "Sofa lamp");
                Device[] ungrouped = AddDevices(c.Server, null, "Hall lamp", "Porch light");

                // The header with ID -1 stands for the devices without a group.
                WithGroupControl(-1, ctl =>
                {
                    // Counts only the two ungrouped devices, not the grouped Sofa lamp.
                    Assert.Equal("2 " + ClientSettings.Instance.GetLanguageString("globalDevices"), Field<Label>(ctl, "lblNumDevices").Text);
                    // No absolute dimmer among the ungrouped devices, so the dim button stays
                    // hidden, though its handler still runs when called.
                    Assert.False(Field<PictureBox>(ctl, "picDim").Visible);
                    Call(ctl, "picOn_Click", null, EventArgs.Empty);
                    Assert.All(OnServer(c, ungrouped), d => Assert.Equal((int)eDeviceState.On, d.CurrentState.ID));
                    Assert.Equal((int)eDeviceState.Off, OnServer(c, grouped)[0].CurrentState.ID);

                    // A track bar at 0 means level 0, which switches the devices off rather than
                    // dimming them.
                    AnswerDimPopup(0);
                    Call(ctl, "picDim_Click", null, EventArgs.Empty);
                    Assert.All(OnServer(c, ungrouped), d => Assert.Equal((int)eDeviceState.Off, d.CurrentState.ID));

                    // Its sync sends the devices without a group their state and reports under the header's own name.
                    string synced = null;
                    ctl.OnSyncDeviceGroup += (s, ea) => synced = ea.Name;
                    // One second back leaves room for events logged in the same second as the
                    // click.
                    DateTime beforeSync = DateTime.Now.AddSeconds(-1);
                    Call(ctl, "picSync_Click", null, EventArgs.Empty);
                    Assert.Contains(c.Host.Service.GetInterceptedEventsNewerThan(beforeSync).OfType<NativeDeviceEvent>(), e => e.Device.ID == ungrouped[0].ID);
                    Assert.Equal(ClientSettings.Instance.GetLanguageString("lblNone"), synced);

                    // A device added without a group is counted by that header too.
                    AddDevices(c.Server, null, "Garden light");
                    // The handler is called directly with null sender and arguments, so it must
                    // rely on neither.
                    Call(ctl, "_server_OnDeviceAddedDeleted", null, null);
                    Assert.Equal("3 " + ClientSettings.Instance.GetLanguageString("globalDevices"), Field<Label>(ctl, "lblNumDevices").Text);
                });
            }
        }

        // ================== JOB 6: DEVICE CODE LIST ==================

        [Fact]
        public void DeviceCodeListShowsEachDeviceByCodeAndSortsByTheClickedColumn()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                // AddDevices gives the first device its own code; the second gets "B;3", shown in
                // the list without the separator as "B3".
                Device[] devs = AddDevices(c.Server, null, "Hall lamp", "Attic lamp");
                devs[1].DeviceCode = "B;3";
                c.Server.ServiceClient.SaveDevice(devs[1], false);
                c.Server.RefreshDeviceList();

                Answering(DialogResult.OK, () =>
                {
                    using (frmDeviceCodes frm = new frmDeviceCodes())
                    {
                        // The list fills itself when the window is first shown.
                        frm.Show();
                        ListView list = Field<ListView>(frm, "lstDeviceCodes");
                        // Pump keeps processing window messages while it waits, which the fill
                        // started by Show needs.
                        Assert.True(Pump(() => list.Items.Count > 0, 5), "the list did not fill");
                        Func<int, string[]> column = i => list.Items.Cast<ListViewItem>().Select(li => li.SubItems[i].Text).ToArray();
                        // Unsorted, rows follow the order the devices were added.
                        Assert.Equal(new[] { "A1", "B3" }, column(0));
                        Assert.Equal(new[] { "Hall lamp", "Attic lamp" }, column(1));
                        Assert.All(column(2), t => Assert.Equal("Arctech | Code switch", t));

                        // Clicking the name column sorts rows by name ascending.
                        Call(frm, "lstDeviceCodes_ColumnClick", null, new ColumnClickEventArgs(1));
                        Assert.Equal(new[] { "Attic lamp", "Hall lamp" }, column(1));
                    }
                });
            }
        }

        // ================== JOB 7: SYNCHRONIZE AND RELOAD ==================

        [Fact]
        public void ToolsMenuSendsEveryDeviceItsStateAgainAndReloadsTheDevices()
        {
            // The seed adds two devices before the main window starts; the test then gets the
            // window, the host and the shown messages.
            MainWindow.Run(host => Seed(host, server => AddDevices(server, null, "Hall lamp", "Porch light")), (frm, host, messages) =>
            {
                InfoControl info = Field<InfoControl>(frm, "infoControl1");
                DateTime before = DateTime.Now.AddSeconds(-1);
                Call(frm, "mnuToolsSynchronizeDevicesNow_Click", null, EventArgs.Empty);
                // Cast throws on any other event type, so every event since then must be a device
                // event, one per device.
                Assert.Equal(new[] { "Hall lamp", "Porch light" }, host.Service.GetInterceptedEventsNewerThan(before).Cast<NativeDeviceEvent>().Select(e => e.Device.Name).OrderBy(n => n));
                Assert.Equal(ClientSettings.Instance.GetLanguageString("infoSyncAllDevicesDone"), info.TextHeader);

                // A cached device that went stale comes back as the server holds it.
                Server.Instance.DeviceList[0].Name = "Stale";
                // Reload replaces the cached list with the server's copy, undoing the local
                // rename.
                Call(frm, "mnuToolsReloadDevices_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Hall lamp", "Porch light" }, Server.Instance.DeviceList.Select(d => d.Name).OrderBy(n => n));
                Assert.Equal(ClientSettings.Instance.GetLanguageString("infoReloadDevicesDone"), info.TextHeader);
            });
        }
    }
}
