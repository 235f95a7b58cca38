/*
 * Exercises the client's schedule windows and controls against a connected server: frmSchedule for
 * new, reopened and device-owned schedules, the select and delete dialogs, ScheduleSelectControl,
 * and the main window's timeline and coming-up list. Private handlers and fields are reached by
 * name through Call and Field, so renaming a handler or control in the forms breaks these tests.
 * Data is seeded through the service client with the Entry, SaveRule and SaveGroupSchedule
 * helpers. Results are read back through the service client rather than from the forms, so they
 * show what was really stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common;
using WelreRel.Common.Entities;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Swaps shared singletons and uses Windows Forms, so it does not run alongside other such tests.
    [Collection("UI")]
    public class ScheduleTests : FormsOnTestThread
    {
        /// <summary>Makes a new device follow its schedules only, not the sun.</summary>
        private static readonly Action<Device> NotBySun = d =>
        {
            d.TurnOffAtSunrise = false;
            d.TurnOnAtSunset = false;
        };

        /// <summary>
        /// Builds an enabled entry that fires on every day of the week at the given time. The
        /// action is the eDeviceAction value cast to an ID, and dimLevel is stored as given, null
        /// included.
        /// </summary>
        private static ScheduleEntry Entry(int scheduleId, string time, eDeviceAction action, int? dimLevel)
        {
            ScheduleEntry e = new ScheduleEntry();
            e.ScheduleId = scheduleId;
            e.Action = new DeviceAction();
            e.Action.ID = (int)action;
            // Only the time of day counts, so the date part is year 1: "18:00" becomes 0001-01-01
            // 18:00. TimeSpan.Parse throws on a malformed time.
            e.TimeTriggered = new DateTime(1, 1, 1) + TimeSpan.Parse(time);
            e.DimLevel = dimLevel;
            // All seven DayOfWeek values; tests that want a single day replace this list
            // afterwards.
            e.DaysOfWeek = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToList();
            e.Enabled = true;
            // Any timer type, so the entry is not tied to one kind of schedule timer.
            e.OnTimeSched = (int)eScheduleTimerType.Any;
            return e;
        }

        /// <summary>A rule on a data source, stored in a rule set of another entity, so the rule list offers it.</summary>
        private static EntityRule SaveRule(Server server)
        {
            // The rule points at the new data source through its ID, stored as a string in
            // EntityId.
            int dataSourceID = SaveDataSource(server.ServiceClient, "Outdoor temperature");
            EntityRule rule = server.GetDefaultRule();
            rule.ID = 1;
            rule.EntityId = dataSourceID.ToString();
            // The set belongs to a Scenario with entity id 99, so later the group schedule's own
            // set can be told apart by EntityTypeName.
            EntityRuleSet other = new EntityRuleSet();
            other.EntityTypeName = typeof(Scenario).FullName;
            other.EntityId = 99;
            other.Rules.Add(rule);
            server.ServiceClient.SaveEntityRuleSet(other);
            // Refreshing the server's rule-set list lets forms opened afterwards offer the rule.
            server.RefreshRuleSetList();
            return rule;
        }

        /// <summary>
        /// Opens an existing schedule by ID. The form is never shown, so its Load handler is called
        /// by hand to fill the controls.
        /// </summary>
        private static frmSchedule Open(int scheduleId, bool isGroupSchedule)
        {
            frmSchedule frm = new frmSchedule(scheduleId, isGroupSchedule);
            Call(frm, "frmSchedule_Load", frm, EventArgs.Empty);
            return frm;
        }

        private static List<SchedEventControl> Events(frmSchedule frm)
        {
            // Event controls in the order the panel holds them, which the tests index into.
            return Field<FlowLayoutPanel>(frm, "pnlScheduleEvents").Controls.OfType<SchedEventControl>().ToList();
        }

        private static void SetTime(SchedEventControl c, string time)
        {
            // Writes into the masked text box inside the time input, as typing would.
            Field<TimeInputControl>(c, "txtTimeInput").Controls.OfType<MaskedTextBox>().Single().Text = time;
        }

        private static void Check(CheckedListBox list, string name, bool value)
        {
            // FindIndex gives -1 for a name that is not listed, and SetItemChecked then throws, so
            // a misspelt name fails the test at once.
            list.SetItemChecked(list.Items.Cast<ItemObject>().ToList().FindIndex(i => i.Name == name), value);
        }

        private static List<string> CheckedNames(CheckedListBox list)
        {
            // Sorted, so the comparison does not depend on the order of the list.
            return list.CheckedItems.Cast<ItemObject>().Select(i => i.Name).OrderBy(n => n).ToList();
        }

        /// <summary>
        /// Builds a new group schedule entirely through the form, then checks what was stored and
        /// what the form shows again when the schedule is reopened.
        /// </summary>
        [Fact]
        public void NewGroupScheduleIsSavedWithEventsDevicesAndRulesAndShownAgainWhenReopened()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                AddDevices(server, NotBySun, "Hall lamp", "Porch light", "Kitchen");
                EntityRule rule = SaveRule(server);
                // Swedish dates are written with dashes; a one-time event's dates are stored month/day/year all the same.
                CultureInfo.CurrentCulture = new CultureInfo("sv-SE");

                int id;
                // Every message box raised while the form is open is answered with OK.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                using (frmSchedule frm = new frmSchedule(server.GetDefaultGroupSchedule()))
                {
                    Call(frm, "frmSchedule_Load", frm, EventArgs.Empty);
                    Field<TextBox>(frm, "txtName").Text = "Evening lights";
                    // New events alternate: On now, then Off an hour later.
                    Call(frm, "btnAddEvent_Click", frm, EventArgs.Empty);
                    Call(frm, "btnAddEvent_Click", frm, EventArgs.Empty);
                    SetTime(Events(frm)[0], "18:30");
                    // The first event loses Sunday, so it is stored with six days.
                    Field<CheckBox>(Events(frm)[0], "chkDaySu").Checked = false;
                    SetTime(Events(frm)[1], "23:15");
                    // The third event is a one-time event.
                    Call(frm, "oneTimeEventBtn_Click", frm, EventArgs.Empty);
                    SetTime(Events(frm)[2], "07:00");
                    Check(Field<CheckedListBox>(frm, "lstChkLinkedDevices"), "Hall lamp", true);
                    Check(Field<CheckedListBox>(frm, "lstChkLinkedDevices"), "Porch light", true);
                    Field<FlowLayoutPanel>(frm, "pnlSelectedRules").Controls.OfType<RuleSelectControl>().Single().Checked = true;
                    Field<RadioButton>(frm, "rbtnRuleOr").Checked = true;
                    // On success the OK handler closes and disposes the form, which the next
                    // assertion relies on.
                    Call(frm, "OKButtonClicked");
                    Assert.True(frm.IsDisposed);
                }

                GroupSchedule saved = server.ServiceClient.GetGroupSchedules().Single();
                id = saved.ID;
                Assert.Equal("Evening lights", saved.Name);
                ScheduleEntry[] entries = server.ServiceClient.GetScheduleEntriesByScheduleId(id).OrderBy(e => e.TimeTriggered).ToArray();
                // Each entry is written as time, action ID, number of days and OnTimeSched, sorted
                // by time. The 07:00 one-time event comes first, with OnTimeSched 1 where the
                // repeating events have 0. The 18:30 event shows the six days left after Sunday
                // was unticked.
                Assert.Equal(new[] { "07:00 2 7 1", "18:30 2 6 0", "23:15 1 7 0" }, entries.Select(e => string.Format("{0:HH:mm} {1} {2} {3}", e.TimeTriggered, e.Action.ID, e.DaysOfWeek.Count, e.OnTimeSched)));
                // The date is written with the invariant MM/dd/yyyy pattern even under sv-SE, so
                // the stored form does not follow the user's culture.
                Assert.Equal(DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), entries[0].Start);
                Assert.Equal(new[] { "Hall lamp", "Porch light" }, server.ServiceClient.GetDevicesByGroupScheduleId(id).Select(d => d.Name).OrderBy(n => n));
                // Chooses the group schedule's set, not the Scenario set made by SaveRule.
                EntityRuleSet ruleSet = server.ServiceClient.GetEntityRuleSets().Single(r => r.EntityTypeName == typeof(GroupSchedule).FullName);
                Assert.Equal(id, ruleSet.EntityId);
                Assert.Equal(LogicalOperation.Or, ruleSet.Operation);
                // The same rule that SaveRule stored is the one referenced here, matched by its
                // ID.
                Assert.Equal(rule.ID, ruleSet.Rules.Single().ID);

                using (frmSchedule frm = Open(id, true))
                {
                    Assert.Equal("Evening lights", Field<TextBox>(frm, "txtName").Text);
                    Assert.Equal(new[] { "07:00", "18:30", "23:15" }, Events(frm).Select(e => e.Entry.TimeTriggered.Value.ToString("HH:mm")));
                    // After reopening, the events come in time order, so only the first (07:00) is
                    // one-time.
                    Assert.Equal(new[] { true, false, false }, Events(frm).Select(e => Field<bool>(e, "_isOneTimeSched")));
                    // The one-time event's date picker shows the stored start date, today.
                    Assert.Equal(DateTime.Today, Field<DateTimePicker>(Events(frm)[0], "dateTimePicker2").Value.Date);
                    Assert.Equal(new[] { "Hall lamp", "Porch light" }, CheckedNames(Field<CheckedListBox>(frm, "lstChkLinkedDevices")));
                    Assert.True(Field<FlowLayoutPanel>(frm, "pnlSelectedRules").Controls.OfType<RuleSelectControl>().Single().Checked);
                    Assert.True(Field<RadioButton>(frm, "rbtnRuleOr").Checked);
                }
            }
        }

        [Fact]
        public void DeviceScheduleOpenedFromTheDeviceOptionsSavesItsEventsForThatDevice()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int deviceId = AddDevices(server, NotBySun, "Porch light")[0].ID;
                // The test expects the new device to own exactly one schedule.
                Schedule own = server.ServiceClient.GetSchedulesByOwnerDeviceId(deviceId).Single();

                // The options window lists the device's own schedule with a link that opens it.
                ScheduleSelectControl link = new ScheduleSelectControl(own.ID, false, "Porch light", true, deviceId);
                // The link handler creates the schedule form, shows it and keeps it in
                // _frmOptions, where the test picks it up.
                Call(link, "lnkScheduleOptions_LinkClicked", link, null);
                frmSchedule frm = Field<frmSchedule>(link, "_frmOptions");
                try
                {
                    Assert.True(frm.Visible);
                    Assert.Equal("Porch light", Field<TextBox>(frm, "txtName").Text);
                    // The name of a device's own schedule is shown but cannot be edited.
                    Assert.False(Field<TextBox>(frm, "txtName").Enabled);
                    Call(frm, "btnAddEvent_Click", frm, EventArgs.Empty);
                    SetTime(Events(frm)[0], "07:05");
                    Call(frm, "OKButtonClicked");
                }
                finally
                {
                    // The link created the form rather than the test, so it is disposed in
                    // finally, not through using.
                    frm.Dispose();
                }

                ScheduleEntry saved = server.ServiceClient.GetScheduleEntriesByScheduleId(own.ID).Single();
                Assert.Equal("07:05", saved.TimeTriggered.Value.ToString("HH:mm"));
            }
        }

        /// <summary>The timeline's blocks as "HH:mm on|off level".</summary>
        private static List<string> Blocks(TimeLineControl timeline)
        {
            // The element type of _localEvents is not reachable from here, so Time, TurnOn and
            // DimLevel are read by name through reflection. An off block is expected to show level
            // 0, and an on block without dimming level 100.
            return Field<IList>(timeline, "_localEvents").Cast<object>().Select(e => string.Format("{0:HH:mm} {1} {2}",
                e.GetType().GetProperty("Time").GetValue(e),
                (bool)e.GetType().GetProperty("TurnOn").GetValue(e) ? "on" : "off",
                e.GetType().GetProperty("DimLevel").GetValue(e))).ToList();
        }

        [Fact]
        public void TimelineShowsEachDaysEventsMovesBetweenDaysAndComingUpListsTheNextOnes()
        {
            // Tomorrow's weekday, so the dimmed 06:45 event belongs to exactly one of the days the
            // test visits.
            DayOfWeek dimDay = DateTime.Today.AddDays(1).DayOfWeek;
            // Run seeds the server through the host and then calls the second delegate with the
            // running main window.
            MainWindow.Run(host => Seed(host, server =>
            {
                int deviceId = AddDevices(server, NotBySun, "Kitchen")[0].ID;
                GroupSchedule g = server.GetDefaultGroupSchedule();
                g.Name = "Kitchen lights";
                int id = server.ServiceClient.SaveGroupSchedule(g);
                ScheduleEntry dim = Entry(id, "06:45", eDeviceAction.ON, 50);
                dim.DaysOfWeek = new List<DayOfWeek> { dimDay };
                server.ServiceClient.SaveScheduleEntry(dim);
                server.ServiceClient.SaveScheduleEntry(Entry(id, "23:15", eDeviceAction.OFF, null));
                server.ServiceClient.SaveScheduleEntry(Entry(id, "18:00", eDeviceAction.ON, null));
                server.ServiceClient.SaveDeviceGroupScheduleConnection(deviceId, id);
            }), (frm, host, messages) =>
            {
                DeviceControl dc = Field<FlowLayoutPanel>(frm, "pnlDevices").Controls.OfType<DeviceControl>().Single();
                TimeLineControl timeline = Field<TimeLineControl>(dc, "_timeControl");
                // The 18:00 on and 23:15 off events repeat daily and must always appear. The 06:45
                // block at level 50 must appear exactly when the shown day is dimDay: present
                // tomorrow, absent today and yesterday.
                Func<bool> shownDayIsRight = () =>
                {
                    DateTime shown = Field<DateTime>(timeline, "_showDate");
                    return Blocks(timeline).Contains("18:00 on 100") && Blocks(timeline).Contains("23:15 off 0") && Blocks(timeline).Contains("06:45 on 50") == (shown.DayOfWeek == dimDay);
                };
                // Pump keeps the window's messages flowing until the timeline is filled; on
                // failure the message lists the blocks found.
                Assert.True(Pump(shownDayIsRight, 20), string.Join(", ", Blocks(timeline)));
                DateTime today = Field<DateTime>(timeline, "_showDate");

                // Moving to another day stops the view from following the clock.
                Call(frm, "lnkDeviceShowDateNext_LinkClicked", frm, null);
                Assert.Equal(today.AddDays(1), Field<DateTime>(timeline, "_showDate"));
                Assert.True(shownDayIsRight(), string.Join(", ", Blocks(timeline)));
                Assert.False(Field<bool>(frm, "_followCurrentTime"));

                Call(frm, "lnkDeviceShowDatePrev_LinkClicked", frm, null);
                // Two steps back from tomorrow land on yesterday.
                Call(frm, "lnkDeviceShowDatePrev_LinkClicked", frm, null);
                Assert.Equal(today.AddDays(-1), Field<DateTime>(timeline, "_showDate"));
                Assert.True(shownDayIsRight(), string.Join(", ", Blocks(timeline)));

                // Back on today the view follows the clock again.
                Call(frm, "lnkDeviceShowDateNext_LinkClicked", frm, null);
                Assert.Equal(today, Field<DateTime>(timeline, "_showDate"));
                Assert.True(Field<bool>(frm, "_followCurrentTime"));

                // The coming-up list is filled on demand here rather than waited for.
                Call(frm, "UpdateComingUp");
                // Each row becomes its sub-item texts joined with "|", so the checks can search
                // one string per row.
                List<string> comingUp = Field<ListView>(frm, "lstComingUp").Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToList();
                // An event of every day comes up once in the next 24 hours.
                Assert.Contains(comingUp, i => i.Contains("Kitchen") && i.Contains("On") && i.Contains("18:00"));
            });
        }

        /// <summary>
        /// Saves a group schedule with one 18:00 On entry and links it to the given devices. With
        /// no IDs the schedule is linked to no device.
        /// </summary>
        private static int SaveGroupSchedule(Server server, string name, params int[] deviceIds)
        {
            GroupSchedule g = server.GetDefaultGroupSchedule();
            g.Name = name;
            int id = server.ServiceClient.SaveGroupSchedule(g);
            server.ServiceClient.SaveScheduleEntry(Entry(id, "18:00", eDeviceAction.ON, null));
            foreach (int deviceId in deviceIds)
                server.ServiceClient.SaveDeviceGroupScheduleConnection(deviceId, id);
            return id;
        }

        /// <summary>
        /// Checks that Apply stores the form's state each time without duplicating it, and that
        /// removed events, unticked devices and a return to all modes are removed from the server.
        /// </summary>
        [Fact]
        public void ApplyUpdatesTheSameEntriesAndRemovesDeletedEventsUncheckedDevicesAndModeChoices()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int hall = AddDevices(server, NotBySun, "Hall lamp")[0].ID;
                int id = SaveGroupSchedule(server, "Evenings", hall);
                int mode = server.ScheduleModeList.First().ID;

                using (frmSchedule frm = Open(id, true))
                {
                    // This adds a second event next to the saved 18:00 one.
                    Call(frm, "btnAddEvent_Click", frm, EventArgs.Empty);
                    Field<RadioButton>(frm, "rbtnModesSelected").Checked = true;
                    Check(Field<CheckedListBox>(frm, "lstChkLinkedScheduleModes"), server.ScheduleModeList.First().Name, true);
                    Call(frm, "ApplyButtonClicked");
                    // Applying twice still leaves two entries: a second Apply updates the entries
                    // it saved before instead of adding them again.
                    Call(frm, "ApplyButtonClicked");
                    Assert.Equal(2, server.ServiceClient.GetScheduleEntriesByScheduleId(id).Length);
                    Assert.Equal(new[] { mode }, server.ServiceClient.GetScheduleModesByScheduleId(id).Select(m => m.ID));

                    // The delete handler of the first event control is called directly.
                    Call(Events(frm)[0], "btnDelete_Click", null, EventArgs.Empty);
                    Check(Field<CheckedListBox>(frm, "lstChkLinkedDevices"), "Hall lamp", false);
                    // Choosing all modes is expected to clear the stored mode links, not to link
                    // every mode.
                    Field<RadioButton>(frm, "rbtnModesAll").Checked = true;
                    Call(frm, "ApplyButtonClicked");
                    Assert.Single(server.ServiceClient.GetScheduleEntriesByScheduleId(id));
                    Assert.Empty(server.ServiceClient.GetDevicesByGroupScheduleId(id));
                    Assert.Empty(server.ServiceClient.GetScheduleModesByScheduleId(id));
                }
            }
        }

        [Fact]
        public void DisabledGroupScheduleIsSavedDisabled()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int hall = AddDevices(server, NotBySun, "Hall lamp")[0].ID;
                int id = SaveGroupSchedule(server, "Evenings", hall);

                using (frmSchedule frm = Open(id, true))
                {
                    CheckBox enabled = Field<CheckBox>(frm, "chkEnabled");
                    Assert.True(enabled.Checked);
                    enabled.Checked = false;
                    Call(frm, "OKButtonClicked");
                }

                // The disabled state is read back from the server after OK has closed the form.
                Assert.False(server.ServiceClient.GetGroupScheduleByGroupScheduleId(id).Enabled);
            }
        }

        [Fact]
        public void InvalidInputIsRefusedAndAScheduleWithoutEventsIsOnlySavedWhenTheUserAgrees()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                using (frmSchedule frm = new frmSchedule(server.GetDefaultGroupSchedule()))
                {
                    Call(frm, "frmSchedule_Load", frm, EventArgs.Empty);
                    Call(frm, "btnAddEvent_Click", frm, EventArgs.Empty);
                    // With no name the OK click is refused and the form stays open.
                    Call(frm, "OKButtonClicked");
                    Assert.False(frm.IsDisposed);

                    Field<TextBox>(frm, "txtName").Text = "Nights";
                    // 25:00 is not a valid time, so OK is refused again and nothing is saved.
                    SetTime(Events(frm)[0], "25:00");
                    Call(frm, "OKButtonClicked");
                    Assert.False(frm.IsDisposed);
                    Assert.Empty(server.ServiceClient.GetGroupSchedules());

                    // Removing the only event leads to the no-events question.
                    Call(Events(frm)[0], "btnDelete_Click", null, EventArgs.Empty);
                    // A question is shown (the result is not empty); answering No keeps the
                    // schedule unsaved.
                    Assert.NotEmpty(Answering(DialogResult.No, () => Call(frm, "OKButtonClicked")));
                    Assert.Empty(server.ServiceClient.GetGroupSchedules());

                    // Answering Yes saves the schedule without any entries and closes the form.
                    Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked"));
                    Assert.True(frm.IsDisposed);
                }

                GroupSchedule saved = server.ServiceClient.GetGroupSchedules().Single();
                Assert.Equal("Nights", saved.Name);
                Assert.Empty(server.ServiceClient.GetScheduleEntriesByScheduleId(saved.ID));
            }
        }

        [Fact]
        public void GroupSchedulesAreOfferedByNameAndOnlyTheCheckedOnesAreDeletedAfterConfirming()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                using (frmScheduleSelect frm = new frmScheduleSelect())
                {
                    Call(frm, "frmScheduleSelect_Load", frm, EventArgs.Empty);
                    // lstItems is declared on frmEntitySelectBase, so Field is given that base
                    // type to find it.
                    Assert.Empty(Field<ListBox>(frm, typeof(frmEntitySelectBase), "lstItems").Items);
                }

                int hall = AddDevices(server, NotBySun, "Hall lamp")[0].ID;
                int nights = SaveGroupSchedule(server, "Nights", hall);
                int evenings = SaveGroupSchedule(server, "Evenings", hall);
                using (frmScheduleSelect frm = new frmScheduleSelect())
                {
                    Call(frm, "frmScheduleSelect_Load", frm, EventArgs.Empty);
                    // Schedules are listed by name in alphabetical order, not in the order they
                    // were saved.
                    Assert.Equal(new[] { "Evenings", "Nights" }, Field<ListBox>(frm, typeof(frmEntitySelectBase), "lstItems").Items.Cast<ItemObject>().Select(i => i.Name));
                }

                using (frmScheduleDelete frm = new frmScheduleDelete())
                {
                    CheckedListBox list = Field<CheckedListBox>(frm, typeof(frmEntityDeleteBase), "lstItems");
                    // OK with nothing checked leaves the dialog open.
                    Call(frm, "OKButtonClicked");
                    Assert.False(frm.IsDisposed);
                    Check(list, "Nights", true);
                    Answering(DialogResult.No, () => Call(frm, "OKButtonClicked"));
                    // Answering No deletes nothing, so both schedules remain.
                    Assert.Equal(2, server.ServiceClient.GetGroupSchedules().Length);
                    Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked"));
                    Assert.True(frm.IsDisposed);
                }

                Assert.Equal(new[] { evenings }, server.ServiceClient.GetGroupSchedules().Select(g => g.ID));
                // Deleting Nights also removes its device link and its entries, while Evenings
                // stays linked to the lamp.
                Assert.Equal(new[] { evenings }, server.ServiceClient.GetGroupSchedulesByDeviceId(hall).Select(g => g.ID));
                Assert.Empty(server.ServiceClient.GetScheduleEntriesByScheduleId(nights));
            }
        }

        [Fact]
        public void TimelineOfADeviceFollowingTheSunSwitchesItOnAtSunsetWithItsOffset()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                // The device follows the sun, with a 30-minute sunrise offset and a -30-minute
                // sunset offset.
                int porch = AddDevices(server, d =>
                {
                    d.SunriseOffset = 30;
                    d.SunsetOffset = -30;
                }, "Porch light")[0].ID;
                int id = SaveGroupSchedule(server, "Porch", porch);
                server.ServiceClient.SaveScheduleEntry(Entry(id, "23:30", eDeviceAction.OFF, null));
                server.ServiceClient.SaveScheduleEntry(Entry(id, "06:00", eDeviceAction.ON, null));

                TimeLineControl timeline = new TimeLineControl(porch, eTimeLineControlMode.Mode00to24);
                try
                {
                    // Tomorrow is used, so the result does not depend on the current time of day.
                    DateTime day = DateTime.Today.AddDays(1);
                    timeline.Date = day;
                    // Element 1 of _sunset must equal the server's sunset for that day moved by
                    // the -30-minute offset: a 20:10 sunset gives 19:40.
                    DateTime sunset = Field<DateTime[]>(timeline, "_sunset")[1];
                    Assert.Equal(server.GetSunset(day, 0).AddMinutes(-30), sunset);
                    // In daylight the device stays off; it goes on at sunset, less its 30 minutes.
                    Assert.Contains(sunset.ToString("HH:mm") + " on 100", Blocks(timeline));
                    // The 18:00 On entry stored by SaveGroupSchedule does not appear as an on
                    // block.
                    Assert.DoesNotContain("18:00 on 100", Blocks(timeline));
                    Assert.Contains("23:30 off 0", Blocks(timeline));
                }
                finally
                {
                    // DisposeControl is called before Dispose, so the control's own cleanup runs
                    // while it still exists.
                    timeline.DisposeControl();
                    timeline.Dispose();
                }
            }
        }

        [Fact]
        public void ScheduleSelectControlFollowsChangesOfItsGroupSchedule()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int hall = AddDevices(server, NotBySun, "Hall lamp")[0].ID;
                // Created without devices, so the control starts unchecked.
                int id = SaveGroupSchedule(server, "Evenings");
                ScheduleSelectControl control = new ScheduleSelectControl(id, true, "Evenings", true, hall);
                CheckBox box = Field<CheckBox>(control, "chkSchedule");
                Assert.False(control.Checked);

                // Linking the device elsewhere (another window or client) reaches the control through the server's log.
                server.ServiceClient.SaveDeviceGroupScheduleConnection(hall, id);
                // The control is expected to become checked through the server's change notices,
                // not through any call made on the control.
                Assert.True(WaitFor(() => control.Checked, 15));

                GroupSchedule g = server.ServiceClient.GetGroupScheduleByGroupScheduleId(id);
                g.Name = "Late evenings";
                g.Enabled = false;
                server.ServiceClient.SaveGroupSchedule(g);
                // The expected label is the new name followed by the language string for a
                // disabled schedule.
                string expected = "Late evenings " + ClientSettings.Instance.GetLanguageString("lblScheduleDisabled");
                Assert.True(WaitFor(() => box.Text == expected, 15), box.Text);

                server.ServiceClient.DeleteDeviceGroupScheduleConnection(hall, id);
                Assert.True(WaitFor(() => !control.Checked, 15));
            }
        }

        [Fact]
        public void GroupScheduleShownInAClosedAndAnOpenDeviceWindowIsDeletedWithoutLosingTheConnection()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int[] devices = AddDevices(server, NotBySun, "Hall", "Porch").Select(d => d.ID).ToArray();
                // Night is linked to both devices.
                SaveGroupSchedule(server, "Night", devices);
                // Both device windows list Night on their linked-schedules tab; Hall's is closed
                // unchanged, Porch's stays open.
                frmDeviceOptions closed = new frmDeviceOptions(devices[0]);
                closed.Show();
                closed.Close();
                using (frmDeviceOptions open = new frmDeviceOptions(devices[1]))
                {
                    open.Show();
                    ScheduleSelectControl night = Field<FlowLayoutPanel>(open, "pnlLinkedSchedules").Controls
                        .OfType<ScheduleSelectControl>().Single(s => s.Text == "Night");
                    // Subscribed after the windows' controls, so it runs only when they have handled
                    // the change without an error.
                    bool deleted = false;
                    bool changeHandledAfterDeletion = false;
                    // The flag becomes true only when a modification notice arrives after deleted
                    // is set, and |= keeps it true once it is set.
                    server.OnGroupScheduleModified += (s, ea) => changeHandledAfterDeletion |= deleted;

                    using (frmScheduleDelete frm = new frmScheduleDelete())
                    {
                        Check(Field<CheckedListBox>(frm, typeof(frmEntityDeleteBase), "lstItems"), "Night", true);
                        Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked"));
                    }
                    // Set only after the dialog is gone, so earlier notices do not count.
                    deleted = true;

                    // The removed connections and the deletion reach the open window, and the
                    // connection stays.
                    Assert.True(Pump(() => changeHandledAfterDeletion && night.IsDeleted, 15), "deletion not handled, server " + server.ServerStatus);
                    Assert.Equal(eServerStatus.Connected, server.ServerStatus);
                }
            }
        }
    }
}
