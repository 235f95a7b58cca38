/*
 * Drives the client's device windows and the device rows of its main window on the test thread,
 * then checks through the StandInHost's service what the client sent. Kind looks up an Arctech
 * type with TypeOf and returns an action that fills a new device's type, code, features and group;
 * AddDevices applies it, sometimes inside Seed before the main window opens. Row, Choose, Field
 * and Call reach private controls and handlers the way a user's clicks would. Is compares state,
 * dim level and mode together so that a Pump condition can poll it. Tests that call Connect also
 * get message-box answering, which Dispose releases.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DeviceTypes;
using WelreRel.Common.Entities.Monitoring;
using WelreRel.Common.Factories;
using WelreRel.StandInServer;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// Devices: switching them from the main window's rows, adding them (frmDeviceAdd) and editing
    /// them (frmDeviceSelect, frmDeviceOptions), against the stand-in.
    /// </summary>
    [Collection("UI")]
    public class DeviceTests : FormsOnTestThread
    {
        private const int StateOn = 2;
        private const int ModeManual = 1;
        private const int ModeAuto = 2;
        private const int ModeSemiAuto = 3;
        private const int ModeTimer = 4;

        // ================== HELPERS ==================

        private MessageBoxes _answer;

        /// <summary>
        /// Tests that run through MainWindow.Run never call Connect, so _answer can still be null
        /// here.
        /// </summary>
        public override void Dispose()
        {
            if (this._answer != null)
                this._answer.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// A connected stand-in. Message boxes on this thread are answered OK, so an error box ends in
        /// a failure, not a wait.
        /// </summary>
        private ConnectedServer Connect()
        {
            // Kept in a field, not in the using block of the caller, so Dispose can release it
            // once the test has finished.
            this._answer = new MessageBoxes(DialogResult.OK);
            return new ConnectedServer();
        }

        /// <summary>
        /// Builds expected texts from the same language strings the client shows, so the asserts do
        /// not depend on which language is active.
        /// </summary>
        private static string Lang(string key)
        {
            return ClientSettings.Instance.GetLanguageString(key);
        }

        /// <summary>
        /// Single throws if no type, or more than one type, has this protocol and category.
        /// </summary>
        private static DeviceType TypeOf(DeviceType[] types, DeviceTypeProtocol protocol, DeviceTypeCategory category)
        {
            return types.Single(t => t.Protocol == protocol && t.Category == category);
        }

        /// <summary>Makes a new device an Arctech device of the category with the code of the parts, in the group.</summary>
        private static Action<Device> Kind(Server server, DeviceTypeCategory category, string[] codeParts, DeviceGroup group = null)
        {
            // The type is looked up once, when Kind is called. Each device the returned action
            // configures then shares that type.
            DeviceType type = TypeOf(server.DeviceTypeList, DeviceTypeProtocol.Arctech, category);
            return d =>
            {
                // The device carries only a lightweight reference holding the type's ID, not the
                // full type read from the server.
                d.Type = new DeviceType { ID = type.ID, IsLightweight = true };
                // The code comes from the same factory the client uses. For example, the parts "B"
                // and "2" for a code switch give that type's code for house B, unit 2.
                d.DeviceCode = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(type).GetDeviceCode(codeParts);
                // Features follow from the category alone, so an AbsoluteDimmer gets dimming and a
                // CodeSwitch gets whatever its category lists.
                d.Features = type.Category.GetFeatures();
                // With the default null group, the device is ungrouped. The main window shows such
                // devices under the header with ID -1.
                d.Group = group;
            };
        }

        private static DeviceControl Row(frmMain frm, int deviceID)
        {
            // Single fails the test if the device has no row in pnlDevices, or more than one.
            return Field<FlowLayoutPanel>(frm, "pnlDevices").Controls.OfType<DeviceControl>().Single(c => c.DeviceID == deviceID);
        }

        /// <summary>Picks the entry with the text, as a user picks it from the drop-down list.</summary>
        private static void Choose(ComboBox list, string text)
        {
            // The list is matched on each item's ToString. A text that is not in the list gives
            // IndexOf -1, which clears the selection, so the wait that follows fails instead of
            // the wrong entry being picked.
            list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(text);
        }

        private static bool Is(StandInHost host, int deviceID, int stateID, int dimLevel, int modeID)
        {
            Device d = host.Service.GetDeviceById(deviceID);
            // A device with no dim level counts as 100, so on/off devices are checked with
            // dimLevel 100. For example, a porch that is switched on and has no dim level matches
            // Is(host, porch, StateOn, 100, ModeSemiAuto).
            return d.CurrentState.ID == stateID && (d.CurrentDimLevel ?? 100) == dimLevel && d.Mode.ID == modeID;
        }

        // ================== JOB 1: SWITCHING FROM THE MAIN WINDOW ==================

        [Fact]
        public void RowsSwitchTheStandInAndFollowItsStateAndTheHistoryListsTheChanges()
        {
            // These are filled in by the seed lambda, which runs before the window body reads
            // them.
            int lamp = 0, porch = 0;
            MainWindow.Run(host => Seed(host, server =>
            {
                // AddDevices returns the saved devices, and [0] is the only one added here. Its ID
                // is later used to find the row.
                lamp = AddDevices(server, Kind(server, DeviceTypeCategory.AbsoluteDimmer, new[] { "12345", "1" }), "Hall lamp")[0].ID;
                porch = AddDevices(server, Kind(server, DeviceTypeCategory.CodeSwitch, new[] { "B", "2" }), "Porch")[0].ID;
            }), (frm, host, messages) =>
            {
                ComboBox lampStates = Field<ComboBox>(Row(frm, lamp), "cmbModeState");
                Choose(lampStates, Lang("globalDim") + " 40%");
                Assert.True(Pump(() => Is(host, lamp, StateOn, 40, ModeSemiAuto), 20), "not dimmed");
                ListView history = Field<ListView>(frm, "lstHistory");
                // The history list must gain a row where one of the columns starts with the device
                // name.
                Assert.True(Pump(() => history.Items.Cast<ListViewItem>().Any(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text.StartsWith("Hall lamp"))), 20), "no history entry");

                // Choosing the schedule entry should return the lamp to automatic mode.
                Choose(lampStates, Lang("globalBySchedule"));
                Assert.True(Pump(() => host.Service.GetDeviceById(lamp).Mode.ID == ModeAuto, 20), "not back to its schedule");

                // A click on a short row of the overview switches the porch on; a click on the lamp
                // of its row switches it off again.
                TabControl tabs = Field<TabControl>(frm, "tabControl1");
                // The overview tab is selected first, so that its device list is shown and filled.
                tabs.SelectedTab = Field<TabPage>(frm, "tabOverview");
                // pnlItems is searched at any depth inside the single DeviceListControl of the
                // overview body.
                Control shortRows = Field<Panel>(frm, "pnlOverviewBody").Controls.OfType<DeviceListControl>().Single().Controls.Find("pnlItems", true).Single();
                Assert.True(Pump(() => shortRows.Controls.OfType<DeviceShortControl>().Any(c => c.DeviceID == porch), 20), "no short row");
                // The handler is called directly, with a null sender and empty event arguments.
                Call(shortRows.Controls.OfType<DeviceShortControl>().Single(c => c.DeviceID == porch), "DeviceShortControl_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => Is(host, porch, StateOn, 100, ModeSemiAuto), 20), "short row did not switch on");
                tabs.SelectedTab = Field<TabPage>(frm, "tabDevices");
                LampControl porchLamp = Field<LampControl>(Row(frm, porch), "lampControl1");
                // The click below toggles, so the lamp must show On before it is clicked.
                // Otherwise the click could switch the porch on instead of off.
                Assert.True(Pump(() => Field<eDeviceState>(porchLamp, "_state") == eDeviceState.On, 20), "lamp not lit");
                // The test asserts the state only by comparing it with StateOn, so any state other
                // than on passes.
                Call(porchLamp, "OnClick", EventArgs.Empty);
                Assert.True(Pump(() => host.Service.GetDeviceById(porch).CurrentState.ID != StateOn, 20), "lamp click did not switch off");

                Call(frm, "mnuModeAllManual_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => ((ComboBoxImgModeAndState)lampStates).DeviceMode == eDeviceMode.Manual
                    && host.Service.GetDevices().All(d => d.Mode.ID == ModeManual), 20), "All manual");
                Call(frm, "mnuModeAllAutomatic_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => ((ComboBoxImgModeAndState)lampStates).DeviceMode == eDeviceMode.Auto
                    && host.Service.GetDevices().All(d => d.Mode.ID == ModeAuto), 20), "All automatic");

                // The cutoff lies one second before the sync click. Only intercepted events from
                // about then on are searched for a NativeDeviceEvent that names the porch.
                DateTime beforeSync = DateTime.Now.AddSeconds(-1);
                Call(Row(frm, porch), "picSyncDevice_Click", null, EventArgs.Empty);
                Assert.Contains(host.Service.GetInterceptedEventsNewerThan(beforeSync).OfType<NativeDeviceEvent>(), e => e.Device.ID == porch);
            });
        }

        [Fact]
        public void TimerAsksForATimeAboveZeroAndSwitchesTheDeviceOnForIt()
        {
            int porch = 0;
            // The seed adds one ungrouped code switch, house B unit 2, named Porch.
            MainWindow.Run(host => Seed(host, server => porch = AddDevices(server, Kind(server, DeviceTypeCategory.CodeSwitch, new[] { "B", "2" }), "Porch")[0].ID), (frm, host, messages) =>
            {
                // The timer window is answered as a user would: first OK with no time, then 30 seconds.
                int asked = 0;
                // The second answer is registered inside the first one. It therefore applies to
                // the TimerFrm that opens after the refused OK, not to the first window.
                AnswerNext<TimerFrm>(t =>
                {
                    asked++;
                    // OK with the picker untouched is the answer without a time, which the client
                    // must refuse and ask again.
                    Call(t, "btnOK_Click", null, EventArgs.Empty);
                    AnswerNext<TimerFrm>(again =>
                    {
                        asked++;
                        // Only the time of day is read as the duration, so midnight plus 30
                        // seconds means a 30-second timer.
                        again.dateTimePicker1.Value = DateTime.Today.AddSeconds(30);
                        Call(again, "btnOK_Click", null, EventArgs.Empty);
                    });
                });
                // The timer window opens while Choose runs, so both answers have finished by the
                // time asked is checked.
                Choose(Field<ComboBox>(Row(frm, porch), "cmbModeState"), "Timer");

                Assert.Equal(2, asked);
                // The refused first answer leaves an entry in messages that is either "Untitled"
                // or empty.
                Assert.Contains(messages, m => m == "Untitled" || m == "");
                Assert.True(Pump(() => Is(host, porch, StateOn, 100, ModeTimer), 20), "no timer");
                // The end time must lie between 20 and 31 seconds after now. For example, a timer
                // set at 12:00:00 ends at 12:00:30, which passes if this check runs at any time up
                // to 12:00:10.
                Assert.InRange(host.Service.getTimerDate(porch), DateTime.Now.AddSeconds(20), DateTime.Now.AddSeconds(31));
            });
        }

        [Fact]
        public void ViewMenuSizesTheRowsAndFoldsTheGroups()
        {
            int porch = 0, lamp = 0;
            MainWindow.Run(host => Seed(host, server =>
            {
                // Porch goes into this group and Hall lamp stays ungrouped, so both kinds of
                // header are folded below.
                DeviceGroup outdoor = SaveGroup(host, "Outdoor");
                porch = AddDevices(server, Kind(server, DeviceTypeCategory.CodeSwitch, new[] { "B", "2" }, outdoor), "Porch")[0].ID;
                lamp = AddDevices(server, Kind(server, DeviceTypeCategory.CodeSwitch, new[] { "B", "3" }), "Hall lamp")[0].ID;
            }), (frm, host, messages) =>
            {
                Call(frm, "mnuViewSmallDevices_Click", null, EventArgs.Empty);
                // The small size gives every row a height of 26, and the choice is stored in the
                // shared client settings.
                Assert.Equal(new[] { 26, 26 }, new[] { Row(frm, porch).Height, Row(frm, lamp).Height });
                Assert.Equal(eUserControlSize.Small, ClientSettings.Instance.DeviceControlSize);

                // Collapsing hides the rows under both the Outdoor header and the ungrouped
                // header.
                Call(frm, "mnuViewDeviceGroupsCollapse_Click", null, EventArgs.Empty);
                // The ungrouped devices sit under a header of their own, which folds too.
                Assert.False(Row(frm, porch).Visible || Row(frm, lamp).Visible);
                Call(frm, "mnuViewDeviceGroupsExpand_Click", null, EventArgs.Empty);
                Assert.True(Row(frm, porch).Visible && Row(frm, lamp).Visible);

                Call(frm, "mnuViewLargeDevices_Click", null, EventArgs.Empty);
                // The large size gives every row a height of 60.
                Assert.Equal(new[] { 60, 60 }, new[] { Row(frm, porch).Height, Row(frm, lamp).Height });
            });
        }

        // ================== JOB 2: ADDING A DEVICE ==================

        [Fact]
        public void NewDeviceIsSavedWithTheModelAndCodeOfItsFamily()
        {
            using (ConnectedServer c = Connect())
            {
                DeviceType[] types = c.Server.DeviceTypeList;
                // Each entry pairs a device type with the controls set below, and with the code
                // parts and dim feature the saved device must then have.
                var families = new[]
                {
                    new { Name = "Hall dimmer", Type = TypeOf(types, DeviceTypeProtocol.Arctech, DeviceTypeCategory.CodeSwitch), Parts = new[] { "B", "3" }, Dims = true },
                    new { Name = "Kitchen", Type = TypeOf(types, DeviceTypeProtocol.Arctech, DeviceTypeCategory.SelfLearningRelay), Parts = new[] { "12345", "2" }, Dims = false },
                    new { Name = "Garden", Type = TypeOf(types, DeviceTypeProtocol.Sartano, DeviceTypeCategory.CodeSwitch), Parts = "1010000000".Select(b => b.ToString()).ToArray(), Dims = false },
                };
                foreach (var f in families)
                {
                    // Each family gets a new form built from the server's default device. The
                    // using block disposes it even when a check fails.
                    using (frmDeviceAdd frm = new frmDeviceAdd(c.Server.GetDefaultDevice()))
                    {
                        frm.Show();
                        DeviceTypeControlTC2 model = Field<DeviceTypeControlTC2>(frm, "_deviceTypeControl");
                        // The model is set first, because the code controls set below belong to
                        // the chosen model.
                        model.DeviceModelID = f.Type.ID;
                        if (f.Type.Protocol == DeviceTypeProtocol.Sartano)
                        {
                            Field<CheckBox>(model, "chkDip1").Checked = true;
                            Field<CheckBox>(model, "chkDip3").Checked = true;
                        }
                        else if (f.Type.Category == DeviceTypeCategory.CodeSwitch)
                        {
                            Field<ComboBox>(model, "cmbHouseCode").SelectedItem = "B";
                            Field<NumericUpDown>(model, "txtUnitCode").Value = 3;
                            // For the Hall dimmer, index 1 of the features list must be the entry
                            // that gives the saved device Method_Dim.
                            Field<ComboBox>(model, "cmbDeviceFeatures").SelectedIndex = 1;
                        }
                        else
                        {
                            // These values match the parts "12345" and "2" of the self-learning
                            // relay's entry.
                            Field<NumericUpDown>(model, "txtRemoteControlCode").Value = 12345;
                            Field<NumericUpDown>(model, "txtUnitCode").Value = 2;
                        }

                        // An empty name is refused and nothing is saved.
                        Call(frm, "OKButtonClicked");
                        // A form that is still undisposed means OK did not close it.
                        Assert.False(frm.IsDisposed);
                        Assert.DoesNotContain(c.Host.Service.GetDevices(), d => d.Name == "");

                        Field<TextBox>(frm, "txtName").Text = f.Name;
                        Call(frm, "OKButtonClicked");
                        Assert.True(frm.IsDisposed, f.Name + " not saved");
                    }

                    Device saved = c.Host.Service.GetDevices().Single(d => d.Name == f.Name);
                    Assert.Equal(f.Type.ID, saved.Type.ID);
                    // The expected code is built by the same factory from the family's parts, so
                    // both sides must agree part for part.
                    Assert.Equal(DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(f.Type).GetDeviceCode(f.Parts), saved.DeviceCode);
                    Assert.Equal(f.Dims, saved.Features.Contains(DeviceFeature.Method_Dim));
                    // Each new device must get exactly one schedule that it owns.
                    Assert.Single(c.Host.Service.GetSchedulesByOwnerDeviceId(saved.ID));
                    Assert.Contains(c.Server.DeviceList, d => d.ID == saved.ID);
                }
            }
        }

        // ================== JOB 3: EDITING A DEVICE ==================

        [Fact]
        public void DeviceIsPickedInTheSelectWindowWhoseButtonsFitIt()
        {
            using (ConnectedServer c = Connect())
            {
                // Porch is added before Attic, so the alphabetical order checked below comes from
                // the list and not from the order in which devices were saved.
                int porch = AddDevices(c.Server, Kind(c.Server, DeviceTypeCategory.CodeSwitch, new[] { "B", "2" }), "Porch")[0].ID;
                AddDevices(c.Server, Kind(c.Server, DeviceTypeCategory.CodeSwitch, new[] { "B", "3" }), "Attic");
                using (frmDeviceSelect frm = new frmDeviceSelect())
                {
                    frm.Show();
                    // This lets the form's load and layout run before any button positions are
                    // measured.
                    Application.DoEvents();
                    // The dialog scales its layout; its buttons must stay inside it.
                    foreach (Button b in frm.Controls.Find("pnlBottom", false).Single().Controls.OfType<Button>().Where(b => b.Visible))
                        Assert.True(b.Right <= b.Parent.ClientSize.Width, b.Name + " sticks out");

                    // lstItems is looked up on the base class frmEntitySelectBase, where the field
                    // is declared.
                    ListBox list = Field<ListBox>(frm, typeof(frmEntitySelectBase), "lstItems");
                    Assert.Equal(new[] { "Attic", "Porch" }, list.Items.Cast<object>().Select(i => i.ToString()));
                    // Index 1 is Porch in the sorted list.
                    list.SelectedIndex = 1;
                    Call(frm, "OKButtonClicked");
                    Assert.Equal(porch, frm.SelectedItemID);
                }
            }
        }

        /// <summary>A device with its own schedule, a second device and a group, as the client's windows save them.</summary>
        private static int[] SaveHouse(ConnectedServer c)
        {
            // The group is saved but no device is put in it, so tests can move a device into it.
            DeviceGroup outdoor = SaveGroup(c.Host, "Outdoor");
            // Both devices use the code switch type with ID 1, and their codes differ only in the
            // unit part: "1" and "2".
            ArctechCodeSwitch codes = ArctechCodeSwitch.FromDeviceType(c.Server.GetDeviceTypeByID(1));
            int porch = AddDevices(c.Server, d => d.DeviceCode = codes.GetDeviceCode("B", "1"), "Porch")[0].ID;
            int shed = AddDevices(c.Server, d => d.DeviceCode = codes.GetDeviceCode("B", "2"), "Shed")[0].ID;
            // The order is porch, shed, then the group's ID. The callers unpack it by position.
            return new[] { porch, shed, outdoor.ID };
        }

        [Fact]
        public void DeviceSettingsAreShownAndSavedByApplyAndOK()
        {
            using (ConnectedServer c = Connect())
            {
                int[] house = SaveHouse(c);
                int porch = house[0], shed = house[1], outdoor = house[2];
                // Single asserts that the shed owns exactly one schedule. Porch's settings link to
                // that schedule below.
                int shedSchedule = c.Host.Service.GetSchedulesByOwnerDeviceId(shed).Single().ID;
                using (frmDeviceOptions frm = new frmDeviceOptions(porch))
                {
                    frm.Show();
                    Assert.Equal("Porch", Field<TextBox>(frm, "txtName").Text);
                    // Porch has no group yet, so the group combo shows the "none" text.
                    Assert.Equal(Lang("lblNone"), Field<ComboBox>(frm, "cmbDeviceGroup").Text);

                    Field<TextBox>(frm, "txtName").Text = "Porch light";
                    ComboBox groups = Field<ComboBox>(frm, "cmbDeviceGroup");
                    groups.SelectedItem = groups.Items.Cast<ItemObject>().Single(i => i.Id == outdoor);
                    // Only the house code changes. The unit stays "1", so the saved code is
                    // expected for D and 1.
                    Field<ComboBox>(Field<DeviceTypeControlTC2>(frm, "_deviceTypeControl"), "cmbHouseCode").SelectedItem = "D";
                    // This adds one entry to the porch's own schedule, which must be saved with
                    // the rest on Apply.
                    Call(frm, "btnAddEvent_Click", null, EventArgs.Empty);
                    Field<RadioButton>(frm, "rbtnUseMultipleSchedules").Checked = true;
                    Field<FlowLayoutPanel>(frm, "pnlLinkedSchedules").Controls.OfType<ScheduleSelectControl>()
                        .Single(s => !s.IsGroupSchedule && s.ScheduleID == shedSchedule).Checked = true;
                    Field<CheckBox>(frm, "chkTreatHolidayAsSaturday").Checked = true;
                    Field<RadioButton>(frm, "rbtnSendCountDeviceSpecific").Checked = true;
                    Field<NumericUpDown>(frm, "txtSendCount").Value = 3;

                    // Apply saves without closing the form, so the same form is changed again and
                    // closed with OK further down.
                    Call(frm, "ApplyButtonClicked");

                    Device saved = c.Host.Service.GetDeviceById(porch);
                    Assert.Equal("Porch light", saved.Name);
                    Assert.Equal(outdoor, saved.Group.ID);
                    Assert.Equal(ArctechCodeSwitch.FromDeviceType(c.Server.GetDeviceTypeByID(1)).GetDeviceCode("D", "1"), saved.DeviceCode);
                    // Treating holidays as Saturday is stored as the device's DayRule.
                    Assert.Equal(DayRule.SaturdayRule, saved.DayRule);
                    Assert.Equal(3, saved.SendCount);
                    int ownSchedule = c.Host.Service.GetSchedulesByOwnerDeviceId(porch).Single().ID;
                    Assert.Single(c.Host.Service.GetScheduleEntriesByScheduleId(ownSchedule));
                    // With several schedules in use, the porch must be linked to its own schedule
                    // and to the shed's schedule, and to nothing else.
                    Assert.Equal(new[] { ownSchedule, shedSchedule }, c.Host.Service.GetSchedulesByDeviceId(porch).Select(s => s.ID).OrderBy(i => i));

                    // A field that was not set before, so the OK that follows is seen to save on
                    // top of what Apply saved.
                    Field<TextBox>(frm, "txtDescription").Text = "By the door";
                    Call(frm, "OKButtonClicked");
                    Assert.True(frm.IsDisposed);
                    Assert.Equal("By the door", c.Host.Service.GetDeviceById(porch).Description);
                    // Apply saved the event once; OK saves it again under its ID rather than adding it twice.
                    Assert.Single(c.Host.Service.GetScheduleEntriesByScheduleId(ownSchedule));
                }
            }
        }

        /// <summary>
        /// Each case breaks one input: an empty name, power that is not a number, or negative
        /// power. Each case gives the language key of the reason it must show.
        /// </summary>
        [Theory]
        [InlineData("", "infoErrDeviceNameCanNotBeEmpty", "15")]
        [InlineData("Porch light", "infoErrInvalidPowerConsumption", "fifteen")]
        [InlineData("Porch light", "infoErrPowerConsumptionCanNotBeNegative", "-15")]
        public void InvalidSettingsAreRefusedWithTheirReasonAndNothingIsSaved(string name, string reason, string power)
        {
            using (ConnectedServer c = Connect())
            {
                int porch = SaveHouse(c)[0];
                using (frmDeviceOptions frm = new frmDeviceOptions(porch))
                {
                    frm.Show();
                    Field<TextBox>(frm, "txtName").Text = name;
                    Field<TextBox>(frm, "txtPowerConsumption").Text = power;
                    Field<TextBox>(frm, "txtDescription").Text = "By the door";

                    Call(frm, "OKButtonClicked");

                    // A refused OK leaves the form open and shows the reason in its info control.
                    Assert.False(frm.IsDisposed);
                    Assert.Equal(Lang(reason), Field<InfoControl>(frm, "infoControl1").TextBody);
                    Assert.Equal("", c.Host.Service.GetDeviceById(porch).Description);
                }
            }
        }

        [Fact]
        public void DeviceMovedIntoAGroupIsCountedUnderItsHeaderWithoutLosingTheConnection()
        {
            // No seed is given, so the window starts with no devices and no groups.
            MainWindow.Run(null, (frm, host, messages) =>
            {
                // The groups and devices come while the window runs, so their headers listen after the window.
                DeviceGroup outdoor = SaveGroup(host, "Outdoor");
                // This group never gets a device, and it must not add a header to the string that
                // is compared below.
                SaveGroup(host, "Living room");
                Server server = Server.Instance;
                AddDevices(server, Kind(server, DeviceTypeCategory.CodeSwitch, new[] { "B", "2" }, outdoor), "Porch");
                // Hall lamp is ungrouped, so at first it is counted under the header with ID -1.
                int hall = AddDevices(server, Kind(server, DeviceTypeCategory.CodeSwitch, new[] { "B", "3" }), "Hall lamp")[0].ID;
                FlowLayoutPanel panel = Field<FlowLayoutPanel>(frm, "pnlDevices");
                // Each group header becomes "ID: count text", and the headers are joined in panel
                // order.
                Func<string> headers = () => string.Join(" / ", panel.Controls.OfType<DeviceGroupControl>()
                    .Select(g => g.DeviceGroupID + ": " + Field<Label>(g, "lblNumDevices").Text));
                // For one device the count uses the singular word, and for two it uses
                // globalDevices, as the last assert expects.
                string one = "1 " + Lang("globalDevice2");
                // The failure message is the actual header string, so a mismatch shows what the
                // panel held.
                Assert.True(Pump(() => headers() == outdoor.ID + ": " + one + " / -1: " + one, 20), headers());
                bool heard = false;
                // Subscribed only after the first counts, so heard tells only of the change made
                // through the options window.
                server.OnDeviceModified += () => heard = true;

                frmDeviceOptions options = new frmDeviceOptions(hall);
                // The options window is owned by the main window, as it would be when opened from
                // there.
                options.Show(frm);
                ComboBox groups = Field<ComboBox>(options, "cmbDeviceGroup");
                groups.SelectedItem = groups.Items.Cast<ItemObject>().Single(i => i.Id == outdoor.ID);
                Call(options, "OKButtonClicked");

                // The poll tells every listener of the change, and the moved device is counted under Outdoor.
                Assert.True(Pump(() => heard, 20), "change not heard, server " + server.ServerStatus);
                // After the move, only the Outdoor header is left and it counts both devices. The
                // ungrouped header is no longer shown, and the empty group is not shown either.
                Assert.Equal(outdoor.ID + ": 2 " + Lang("globalDevices"), headers());
            });
        }
    }
}
