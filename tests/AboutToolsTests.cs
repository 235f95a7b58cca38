/*
 * Tests that drive the client's About and licence-key dialogs, the open-entity dialog, the
 * getting-started guide, the power-consumption window, suspend and wake-up, the tray menu and the
 * debug log. The tests reach private handlers and fields through the Call and Field helpers and
 * the local SetField, so forms run without user input. Some tests open a ConnectedServer and
 * create a form directly. Others use MainWindow.Run, which takes an optional setup action on the
 * host and then a body that receives the main form, the host and the messages. The "UI" collection
 * keeps these tests from running in parallel with other UI tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// About and licence, opening an entity, the getting-started guide, power consumption, suspend
    /// and wake-up, the tray menu and the debug log, as the program runs them against the stand-in.
    /// </summary>
    [Collection("UI")]
    public class AboutToolsTests : FormsOnTestThread
    {
        /// <summary>
        /// Writes a private instance field by reflection. GetField only searches the runtime type's
        /// own non-public fields, so a misspelt name makes GetField return null and the SetValue
        /// call throw.
        /// </summary>
        private static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>
        /// Saves an enabled, deletable schedule mode through the host's service and returns it with
        /// the ID the server assigned. The MainWindow.Run tests pass it as the setup action so that
        /// the mode exists for their body.
        /// </summary>
        private static ScheduleMode SaveMode(WelreRel.StandInServer.StandInHost host, string name)
        {
            ScheduleMode mode = new ScheduleMode();
            mode.Name = name;
            mode.Enabled = true;
            mode.CanBeDeleted = true;
            mode.ID = host.Service.SaveScheduleMode(mode);
            return mode;
        }

        [Fact]
        public void AboutShowsTheServersVersionUptimeAndHardwareAndARefusedKeyLeavesTheLicenceFree()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                using (frmAbout about = new frmAbout())
                {
                    // The form is never shown, so the load handler is called directly to fill the
                    // labels.
                    Call(about, "frmAbout_Load", null, EventArgs.Empty);
                    // Only the prefix up to the opening parenthesis is checked. The text inside
                    // the parentheses is not checked.
                    Assert.StartsWith("Server version " + c.Server.ServerVersion + " (", Field<Label>(about, "lblServerVersion").Text);
                    // The uptime must be a whole number of minutes and nothing else.
                    Assert.Matches(@"^Server uptime \d+ minutes$", Field<Label>(about, "lblServerUptime").Text);
                    // The test server reports no connected hardware, so the label ends in "None".
                    Assert.EndsWith(": None", Field<Label>(about, "lblConnectedHardware").Text);
                    Assert.Equal("Free version", Field<Label>(about, "lblLicensedTo").Text);

                    using (frmLicenseKey key = new frmLicenseKey())
                    {
                        // After loading, an unlicensed server leaves the name box empty.
                        Call(key, "frmLicenseKey_Load", null, EventArgs.Empty);
                        Assert.Equal("", Field<TextBox>(key, "txtLicenseName").Text);
                        Field<TextBox>(key, "txtLicenseName").Text = "Anna Svensson";
                        Field<TextBox>(key, "txtLicenseKey").Text = "0212AB-25CD-EF12-3456-7890-ABCD";
                        // The name and key typed above are expected to be refused.
                        Call(key, "OKButtonClicked");

                        // A refused key leaves the dialog without an OK result and puts the reason
                        // in the info header.
                        Assert.NotEqual(DialogResult.OK, key.DialogResult);
                        Assert.Equal("The license key is not valid", Field<InfoControl>(key, "infoControl1").TextHeader);
                    }

                    // The About window refreshes after the key dialog, as btnLicenseKey_Click does.
                    Call(about, "PopulateLicenseInfo");
                    Assert.Equal("Free version", Field<Label>(about, "lblLicensedTo").Text);
                    Assert.Equal("(n/a)", Field<Label>(about, "lblLicenseKey").Text);
                    // The server itself still reports Free, so the refused key was not stored.
                    Assert.Equal(LicenseStatus.Free, c.Server.ServiceClient.GetLicenseStatus());
                }
            }
        }

        [Fact]
        public void TheOpenButtonRefusesANoneRowAndOpensTheChosenScheduleMode()
        {
            // The setup saves the "Holiday" mode, so the open dialog has one user mode to offer.
            MainWindow.Run(host => SaveMode(host, "Holiday"), (frm, host, messages) =>
            {
                bool noneRefused = false;
                // Registers a handler for the next frmOpenEntity dialog, which the toolbar click
                // below opens. The refusal is recorded in a flag and checked after the click
                // returns.
                AnswerNext<frmOpenEntity>(dialog =>
                {
                    ListView list = Field<ListView>(dialog, "lstEntities");
                    // No data source is saved, so its group holds only the "None" row.
                    ListViewItem none = list.Groups["grpDataSources"].Items.Cast<ListViewItem>().Single();
                    // The "None" placeholder carries no Tag, and this is what OK must refuse.
                    Assert.Null(none.Tag);
                    none.Selected = true;
                    Call(dialog, "OKButtonClicked");
                    // A refusal means the dialog is still visible and has no selected item.
                    noneRefused = dialog.Visible && dialog.SelectedItem == null;

                    // The read-only system modes are not offered.
                    ListViewItem[] modes = list.Groups["grpScheduleModes"].Items.Cast<ListViewItem>().ToArray();
                    // SubItems[1] holds the entity name.
                    Assert.Equal(new[] { "Holiday" }, modes.Select(i => i.SubItems[1].Text));
                    modes[0].Selected = true;
                    Call(dialog, "OKButtonClicked");
                });

                // Only returns after the dialog handler above has chosen "Holiday".
                Call(frm, "tbtnOpenEntity_Click", null, EventArgs.Empty);

                Assert.True(noneRefused);
                // Exactly one schedule-mode window must be open. Closing it keeps it out of later
                // tests.
                frmScheduleMode opened = Application.OpenForms.OfType<frmScheduleMode>().Single();
                Assert.StartsWith("Holiday", opened.Text);
                opened.Close();
            });
        }

        [Fact]
        public void TheGuideFromTheHelpMenuResumesAtTheRememberedStepAndStartsOverFromAStepNoLongerKnown()
        {
            MainWindow.Run(null, (frm, host, messages) =>
            {
                ClientSettings settings = ClientSettings.Instance;
                // The guide should resume at this remembered step. The test expects it to appear
                // as step 6 of 14.
                settings.CurrentGettingStartedStep = (int)eGettingStartedStep.S050_ControlBySun;
                Call(frm, "mnuHelpGettingStarted_Click", null, EventArgs.Empty);
                // The field is read again after each menu click because the main form may hold a
                // new guide instance.
                frmGettingStarted guide = Field<frmGettingStarted>(frm, "_frmGettingStarted");
                Assert.True(guide.Visible);
                Assert.Equal("Step 6 of 14", Field<Label>(guide, "lblStep").Text);

                // Going back also stores the earlier step in the settings, so the next opening
                // resumes there.
                Call(guide, "btnBack_Click", null, EventArgs.Empty);
                Assert.Equal((int)eGettingStartedStep.S040_CreateDeviceSchedule, settings.CurrentGettingStartedStep);
                guide.Close();

                Call(frm, "mnuHelpGettingStarted_Click", null, EventArgs.Empty);
                guide = Field<frmGettingStarted>(frm, "_frmGettingStarted");
                // The reopened guide shows the title of the step stored by Back.
                Assert.Equal(settings.GetLanguageString("gettingStartedS040_CreateDeviceScheduleTitle"), Field<Label>(guide, "lblStepTitle").Text);
                guide.Close();

                // SMAX is not a step the guide knows, so the guide starts over at step 1.
                settings.CurrentGettingStartedStep = (int)eGettingStartedStep.SMAX;
                Call(frm, "mnuHelpGettingStarted_Click", null, EventArgs.Empty);
                Assert.Equal("Step 1 of 14", Field<Label>(Field<frmGettingStarted>(frm, "_frmGettingStarted"), "lblStep").Text);
            });
        }

        [Fact]
        public void PowerConsumptionListsEnabledDevicesWithAPowerFigureLargestFirstAndFollowsAStateChange()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                // Curried helper that returns an action setting a device's on and idle power
                // figures.
                Func<int?, int?, Action<Device>> power = (onW, idleW) => d =>
                {
                    d.PowerConsumptionOnW = onW;
                    d.PowerConsumptionIdleW = idleW;
                };
                AddDevices(c.Server, power(60, null), "Hall lamp");
                AddDevices(c.Server, power(40, 2), "Sofa lamp");
                Device heater = AddDevices(c.Server, power(1200, 5), "Heater")[0];
                // The Clock has no figures and the Garage heater is disabled. Neither of them may
                // be listed.
                AddDevices(c.Server, power(null, null), "Clock");
                AddDevices(c.Server, d =>
                {
                    power(2000, 10)(d);
                    d.Enabled = false;
                }, "Garage heater");
                // Waits until the server's device list holds all five devices before the window
                // reads it.
                Assert.True(WaitFor(() => c.Server.DeviceList.Length == 5, 10));

                using (frmPowerConsumption frm = new frmPowerConsumption())
                {
                    frm.Show();
                    ListView list = Field<ListView>(frm, "lstDevices");
                    PowerMeterControl meter = Field<PowerMeterControl>(frm, "powerMeterControl1");
                    // All devices are off, so each row shows its idle figure, largest first. The
                    // Hall lamp has no idle figure and shows 0 W.
                    Assert.Equal(new[] { "Heater Off 5 W", "Sofa lamp Off 2 W", "Hall lamp Off 0 W" },
                        list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                    // The maximum is the sum of the on figures of the listed devices: 1200 + 40 +
                    // 60 = 1300.
                    Assert.Equal(1300, meter.MaxPowerWatt);
                    // The current total is the sum of the idle figures: 5 + 2 + 0 = 7.
                    Assert.Equal(7, meter.CurrentPowerWatt);

                    c.Server.ServiceClient.PerformActionByDeviceId(heater.ID, true, (int)eDeviceState.On, null, 0);
                    // Pump processes window messages until the condition holds or the limit
                    // passes, so the window can handle the state change. With the heater on, the
                    // total is 1200 + 2 + 0 = 1202.
                    Assert.True(Pump(() => meter.CurrentPowerWatt == 1202, 15), "the window did not follow: " + meter.CurrentPowerWatt);
                    // The expected text uses a comma as the thousands separator.
                    Assert.Equal("Heater On 1,200 W", string.Join(" ", list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
                }
            }
        }

        [Fact]
        public void SuspendNowCountsDownSuspendsWithoutPollingAndWakesUpAtTheWakeUpTime()
        {
            MainWindow.Run(null, (frm, host, messages) =>
            {
                ClientSettings settings = ClientSettings.Instance;
                // With a suspension type set, UpdatePowerManagementControls makes "Suspend now"
                // available.
                settings.SuspensionType = eSuspensionType.Standby;
                Call(frm, "UpdatePowerManagementControls");
                Assert.True(Field<ToolStripMenuItem>(frm, "mnuToolsSuspendNow").Available);

                // The next event comes soon enough that the wake-up time is only seconds away; the
                // last event on the server is long past.
                SuspendWakeUp power = Field<SuspendWakeUp>(frm, "_suspendWakeUp");
                // Sets the next event just the wake-up lead time plus 5 seconds ahead, so the
                // wake-up is due about 5 seconds after suspending.
                power.NextEventTime = DateTime.Now.AddMinutes(settings.TimeBeforeEventToWakeUp).AddSeconds(5);
                SetField(frm, "_eventTimeForComingUp", DateTime.MinValue);

                // The click only starts the countdown. ManageSuspend then sets a suspend time, but
                // the system is not suspended yet.
                Call(frm, "mnuToolsSuspendNow_Click", null, EventArgs.Empty);
                Call(frm, "ManageSuspend");
                Assert.NotEqual(DateTime.MaxValue, Field<DateTime>(frm, "_doSuspendTime"));
                Assert.False(power.SystemSuspended);

                // The countdown has run out.
                SetField(frm, "_doSuspendTime", DateTime.MinValue);
                Call(frm, "ManageSuspend");
                Assert.True(power.SystemSuspended);
                // Suspending hides the window, marks the server as suspended, and offers Wake up
                // in the tray menu.
                Assert.True(Server.Instance.SystemSuspended);
                Assert.False(frm.Visible);
                Assert.True(Field<ToolStripMenuItem>(frm, "mnuSysTrayWakeUp").Available);

                // Waits up to the limit for the timed wake-up to clear the suspended state.
                Assert.True(Pump(() => !power.SystemSuspended, 30), "did not wake up");
                Assert.False(Server.Instance.SystemSuspended);
                string[] history = Field<ListView>(frm, "lstHistory").Items.Cast<ListViewItem>()
                    .SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).ToArray();
                // The history list must hold both the suspend entry and the wake-up entry, in the
                // settings' language.
                Assert.Contains(settings.GetLanguageString("globalSuspended"), history);
                Assert.Contains(settings.GetLanguageString("globalWakeUp"), history);
            });
        }

        [Fact]
        public void TheTrayMenuOpensAndItsItemsSwitchModeShowTheWindowAndExit()
        {
            MainWindow.Run(host => SaveMode(host, "Holiday"), (frm, host, messages) =>
            {
                ContextMenuStrip tray = Field<ContextMenuStrip>(frm, "mnuSysTray");
                // Showing the menu at a point on the form checks that it opens. It is closed again
                // before its items are used.
                tray.Show(frm, new System.Drawing.Point(10, 10));
                Assert.True(tray.Visible);
                tray.Close();

                // The system-modes submenu lists the "Holiday" mode saved in setup.
                ToolStripMenuItem holiday = Field<ToolStripMenuItem>(frm, "mnuSysTraySystemModes").DropDownItems
                    .OfType<ToolStripMenuItem>().Single(i => i.Text == "Holiday");
                // PerformClick raises the item's Click, which activates the mode on the server and
                // checks the item.
                holiday.PerformClick();
                Assert.True(host.Service.GetScheduleModes().Single(m => m.Name == "Holiday").Active);
                Assert.True(holiday.Checked);

                // Hides the window so that Open must make it visible again.
                frm.Visible = false;
                Field<ToolStripMenuItem>(frm, "mnuSysTrayOpen").PerformClick();
                Assert.True(frm.Visible);

                // Exit disposes the main form.
                Field<ToolStripMenuItem>(frm, "mnuSysTrayExit").PerformClick();
                Assert.True(frm.IsDisposed);
            });
        }

        [Fact]
        public void TheDebugLogWritesTodaysFileAndDeletesLogFilesOlderThanTwoWeeks()
        {
            // Makes sure the application-data folder exists before log files are written into it.
            Helper.CreateWelreRelApplicationDataSubfolder();
            string folder = Helper.GetWelreRelApplicationDataSubfolderPath();
            // The dates in both names lie far in the past, so only the last-write times below can
            // separate the file to delete from the one to keep.
            string old = Path.Combine(folder, "WelreRel Client Debug Log 20200101.txt");
            string recent = Path.Combine(folder, "WelreRel Client Debug Log 20200102.txt");
            File.WriteAllText(old, "");
            // 15 days old, past the two-week limit, so this file must be deleted.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-15));
            File.WriteAllText(recent, "");
            // 13 days old, within two weeks, so this file must survive.
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-13));
            // A unique marker keeps text from earlier runs from satisfying the check on today's
            // file.
            string marker = "marker " + Guid.NewGuid().ToString("N");
            try
            {
                // The using block disposes the handler before the file is read.
                using (DebugHandler log = new DebugHandler())
                {
                    log.Log(marker);
                }

                Assert.False(File.Exists(old));
                Assert.True(File.Exists(recent));
                // Today's log file is named with the current date in yyyyMMdd form.
                Assert.Contains(marker, File.ReadAllText(Path.Combine(folder, "WelreRel Client Debug Log " + DateTime.Now.ToString("yyyyMMdd") + ".txt")));
            }
            finally
            {
                // Removes the test files even when an assertion failed. File.Delete does not throw
                // for a file that is already gone.
                File.Delete(old);
                File.Delete(recent);
            }
        }
    }
}
