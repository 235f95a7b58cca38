using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using WelreRel.StandInServer;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// Tools > Options against the stand-in: location, holidays, main-window, server and client
    /// settings, remote-access terms; what is saved is read back by a restarted client.
    /// </summary>
    [Collection("UI")]
    public class OptionsTests : FormsOnTestThread
    {
        /// <summary>
        /// A stand-in with the client connected and client settings that name it, made the shared
        /// settings while the test runs; disposing puts the previous settings and UI culture back.
        /// </summary>
        private sealed class Context : IDisposable
        {
            /// <summary>
            /// Field initializers run before the constructor swaps in new settings, so these
            /// capture the instance and culture that Dispose restores.
            /// </summary>
            private readonly ClientSettings _previous = ClientSettings.Instance;
            private readonly CultureInfo _culture = Thread.CurrentThread.CurrentUICulture;
            private Server _restarted;

            public Context()
            {
                this.Settings = new ClientSettings();
                this.Settings.LanguageHasBeenSelected = true;
                this.Settings.ForceThisToBeInstance();
                this.Connected = new ConnectedServer();
                this.Settings.ServerID = this.Settings.SaveServer(new AvailableServer(0, "Stand-in", "localhost", this.Connected.Host.Address.Port));
            }

            public ConnectedServer Connected { get; }

            public ClientSettings Settings { get; }

            public StandInService Service
            {
                get { return this.Connected.Host.Service; }
            }

            /// <summary>Shows Options as the main window does, so its Load handler fills it.</summary>
            public frmOptions Open(string tabPageName = "")
            {
                frmOptions frm = new frmOptions(tabPageName);
                // The form must show without any modal dialog. An empty caption list proves none
                // opened while it loaded.
                Assert.Empty(Answer(Ok, () => frm.Show()));
                return frm;
            }

            /// <summary>
            /// The client started again: a new Server connected to the same stand-in, its system
            /// settings read as at the start.
            /// </summary>
            public Server Restart()
            {
                // The old connection is closed and the singleton is reset, so Server.Instance
                // builds a new Server object, not the one the form used.
                this.Connected.Server.Disconnect();
                ServerSingleton.Reset();
                this._restarted = Server.Instance;
                this._restarted.ConnectionString = this.Settings.GetServerById(this.Settings.ServerID).ConnectionString;
                this._restarted.Connect();
                // Connection completes in the background, so the status is waited on for up to 30
                // before the settings are read.
                Assert.True(WaitFor(() => this._restarted.ServerStatus == eServerStatus.Connected, 30), "not connected");
                this._restarted.PopulateAllSystemSettings();
                return this._restarted;
            }

            /// <summary>
            /// The order is the reverse of setup: connections are closed first, then the shared
            /// settings and UI culture are restored.
            /// </summary>
            public void Dispose()
            {
                if (this._restarted != null)
                    this._restarted.Disconnect();
                this.Connected.Dispose();
                this._previous.ForceThisToBeInstance();
                Thread.CurrentThread.CurrentUICulture = this._culture;
            }
        }

        /// <summary>
        /// Runs body on this thread while a timer hands each dialog it opens (message boxes too) to
        /// answer; returns the dialogs' captions.
        /// </summary>
        private static List<string> Answer(Action<Form> answer, Action body)
        {
            List<string> captions = new List<string>();
            // Forms that are already open, such as the options form, are never answered.
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // A Windows Forms timer ticks through this thread's message loop. It fires while
                // body sits in a modal dialog's loop, and every 200 milliseconds it looks for new
                // dialogs.
                timer.Interval = 200;
                timer.Tick += (s, e) =>
                {
                    // known.Add is false for a form already seen, so each dialog is answered once.
                    // ToList copies the forms first, because answering can close them while the
                    // list is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && known.Add(f)).ToList())
                    {
                        captions.Add(f.Text);
                        answer(f);
                    }
                };
                timer.Start();
                body();
            }
            return captions;
        }

        private static void Ok(Form f)
        {
            f.DialogResult = DialogResult.OK;
        }

        private static void Select(ComboBox combo, object id)
        {
            // The id arrives as a boxed enum and is unboxed to its int to match the item's Id.
            combo.SelectedItem = combo.Items.Cast<ItemObject>().Single(i => i.Id == (int)id);
        }

        [Fact]
        public void CityChosenInTheLocationDialogIsSavedAndGivesTheSunTimesOfARestartedClient()
        {
            using (Context c = new Context())
            {
                // Sunset is compared on one fixed date, so the change of location alone moves it.
                DateTime midsummer = new DateTime(DateTime.Now.Year, 6, 21);
                DateTime sunsetBefore = c.Connected.Server.GetSunset(midsummer, 0);
                using (frmOptions frm = c.Open())
                {
                    // The dialog preselects the city named in the form, in any case and spacing.
                    Field<TextBox>(frm, "txtLocationName").Text = " oslo ";
                    // The only dialog expected is the location picker. It must arrive with Norway
                    // and Oslo preselected, and the test then picks London.
                    List<string> dialogs = Answer(f =>
                    {
                        frmOptionsLocation loc = (frmOptionsLocation)f;
                        Assert.Equal("Norway", Field<ListBox>(loc, "lstCountry").SelectedItem);
                        Assert.Equal("Oslo", Field<ListBox>(loc, "lstCity").SelectedItem.ToString());
                        Field<ListBox>(loc, "lstCountry").SelectedItem = "United Kingdom";
                        ListBox cities = Field<ListBox>(loc, "lstCity");
                        cities.SelectedItem = cities.Items.Cast<ItemObject>().Single(i => i.Name == "London");
                        Call(loc, "OKButtonClicked");
                    }, () => Call(frm, "btnSelectLocation_Click", null, EventArgs.Empty));
                    Assert.Single(dialogs);
                    Assert.Equal("London", Field<TextBox>(frm, "txtLocationName").Text);
                    // The label shows the new city's coordinates, with the longitude on the west
                    // side.
                    Assert.Equal("Latitude N 51º 30', Longitude W 0º 7' ", Field<Label>(frm, "lblLocationShortened").Text);

                    // Cancel in the dialog leaves the fields alone.
                    Answer(f => f.DialogResult = DialogResult.Cancel, () => Call(frm, "btnSelectLocation_Click", null, EventArgs.Empty));
                    Assert.Equal("London", Field<TextBox>(frm, "txtLocationName").Text);

                    // OK must save without any dialog and then close the form.
                    Assert.Empty(Answer(Ok, () => Call(frm, "OKButtonClicked")));
                    Assert.True(frm.IsDisposed, "Options did not close on OK");
                }

                Assert.Equal("London", c.Service.GetSystemSettingByName("CurrentLocationName").Value);
                DateTime sunsetAfter = c.Connected.Server.GetSunset(midsummer, 0);
                // The client's sunset changes as soon as OK has saved, before any restart.
                Assert.NotEqual(sunsetBefore, sunsetAfter);

                Server restarted = c.Restart();
                Assert.Equal("London", restarted.LocationName);
                Assert.Equal(LongitudeDirection.West, restarted.LocationCoordinates.Longitude.Direction);
                // A restarted client reads back the saved city and its coordinates, and computes
                // the same sunset.
                Assert.Equal(sunsetAfter, restarted.GetSunset(midsummer, 0));
            }
        }

        [Fact]
        public void HolidaysAreSavedListedNewestFirstAndADeletedOneIsDeletedOnce()
        {
            using (Context c = new Context())
            {
                int nextYear = DateTime.Now.Year + 1;
                using (frmOptions frm = c.Open())
                {
                    Call(frm, "btnAddHoliday_Click", null, EventArgs.Empty);
                    Call(frm, "btnAddHoliday_Click", null, EventArgs.Empty);
                    // Each click adds one empty row. The first row becomes a single date next
                    // year, and the second becomes a date on the same day every year.
                    HolidayControl[] added = Field<FlowLayoutPanel>(frm, "pnlHolidays").Controls.Cast<HolidayControl>().ToArray();
                    Field<DateTimePicker>(added[0], "dateTimePicker1").Value = new DateTime(nextYear, 12, 24);
                    // The trailing space must be trimmed off before saving, since the lookup below
                    // matches the exact name.
                    Field<TextBox>(added[0], "txtDescription").Text = "Christmas Eve ";
                    Field<DateTimePicker>(added[1], "dateTimePicker1").Value = new DateTime(2026, 12, 13);
                    Field<CheckBox>(added[1], "chkSameDayEveryYear").Checked = true;
                    Field<TextBox>(added[1], "txtDescription").Text = "Lucia";
                    Assert.Empty(Answer(Ok, () => Call(frm, "ApplyButtonClicked")));
                }

                CalendarDateDefinition[] stored = c.Service.GetCalendarDateDefinitions();
                CalendarDateDefinition eve = stored.Single(d => d.Name == "Christmas Eve");
                Assert.Equal(nextYear, eve.Year);
                // A holiday on the same day every year is stored without a year. The day
                // description for 2031 still finds it.
                Assert.Null(stored.Single(d => d.Name == "Lucia").Year);
                Assert.Equal("Lucia", c.Connected.Server.DayDescription(new DateTime(2031, 12, 13)));

                using (frmOptions frm = c.Open())
                {
                    HolidayControl[] shown = Field<FlowLayoutPanel>(frm, "pnlHolidays").Controls.Cast<HolidayControl>().ToArray();
                    Assert.Equal(new[] { "Christmas Eve", "Lucia" }, shown.Select(h => h.Day.Name));
                    // Rows loaded from the server do not count as modified until they are edited.
                    Assert.All(shown, h => Assert.False(h.IsModified));

                    Call(shown[0], "btnDelete_Click", null, EventArgs.Empty);
                    // A second Apply finds the holiday gone from the stand-in: it must not try again.
                    Assert.Empty(Answer(Ok, () =>
                    {
                        Call(frm, "ApplyButtonClicked");
                        Call(frm, "ApplyButtonClicked");
                    }));
                }
                // After the double Apply, only Lucia is left and no error dialog appeared.
                Assert.Equal(new[] { "Lucia" }, c.Service.GetCalendarDateDefinitions().Select(d => d.Name));
                Assert.NotEqual("Christmas Eve", c.Connected.Server.DayDescription(new DateTime(nextYear, 12, 24)));
            }
        }

        [Fact]
        public void CustomizeLinkOpensTheMainWindowPageAndTheMainWindowFollowsTheSavedOptions()
        {
            MainWindow.Run(null, (frm, host, messages) =>
            {
                // The start's own warnings are in messages already.
                int warnings = messages.Count;
                Call(frm, "lnkOverviewCustomize_LinkClicked", null, null);
                // The link opens the options form and keeps it in the main window's _frmOptions
                // field, with the main-window tab selected.
                frmOptions options = Field<frmOptions>(frm, "_frmOptions");
                Assert.Same(Field<TabPage>(options, "tabMainWindow"), Field<TabControl>(options, "tabControl1").SelectedTab);

                Select(Field<ComboBox>(options, "cmbStartupTab"), eMainWindowTab.Overview);
                Select(Field<ComboBox>(options, "cmbOverviewTabPos1"), eOverviewModule.DataSources);
                Select(Field<ComboBox>(options, "cmbOverviewTabPos2"), eOverviewModule.SystemMode);
                Select(Field<ComboBox>(options, "cmbOverviewTabPos3"), eOverviewModule.None);
                // With positions 3 and 4 set to None, the overview is expected to show only the
                // first two modules.
                Select(Field<ComboBox>(options, "cmbOverviewTabPos4"), eOverviewModule.None);
                // A location far to the north gives the sunrise widget other times at once.
                SunriseSunsetControl sun = Field<SunriseSunsetControl>(frm, "sunriseSunsetControl1");
                string sunset = Field<string>(sun, "_sunsetText");
                // Latitude 65 is the location change that must move the sunset text of the main
                // window's widget.
                Field<NumericUpDown>(options, "txtLatitudeDegrees").Value = 65;
                Call(options, "OKButtonClicked");
                Assert.True(options.IsDisposed, "Options did not close: " + string.Join(" / ", messages));

                Assert.Equal(eMainWindowTab.Overview, ClientSettings.Instance.StartupTab);
                Control[] modules = Field<Panel>(frm, "pnlOverviewBody").Controls.Cast<Control>().OrderBy(m => m.Left).ToArray();
                // Modules are sorted by their left edge, so position 1 comes before position 2.
                Assert.Equal(new[] { typeof(DataSourceListControl), typeof(ActiveScheduleModeControl) }, modules.Select(m => m.GetType()));
                Assert.NotEqual(sunset, Field<string>(sun, "_sunsetText"));
                // No new message appeared after OK.
                Assert.Equal(warnings, messages.Count);
            });
        }

        [Fact]
        public void ServerAndClientSettingsAreSavedOnOKAndReadBackAfterARestart()
        {
            using (Context c = new Context())
            {
                int overviewChanges = 0;
                // Counts module-change events, which should stay at zero because no overview
                // module is touched here.
                c.Settings.OnOverviewTabModulesChanged += () => overviewChanges++;
                using (frmOptions frm = c.Open())
                {
                    Field<TextBox>(frm, "txtRESTUserName").Text = "admin";
                    Field<MaskedTextBox>(frm, "txtRESTPassword").Text = "secret";
                    Field<NumericUpDown>(frm, "txtRESTPort").Value = 8810;
                    Field<CheckBox>(frm, "chkSyncAtInterval").Checked = true;
                    Field<NumericUpDown>(frm, "txtSyncInterval").Value = 30;
                    Field<NumericUpDown>(frm, "txtSendCount").Value = 3;
                    Field<TimeInputControl>(frm, "txtSwitchingDelay").TimeAsTimeSpan = TimeSpan.FromSeconds(5);
                    Field<RadioButton>(frm, "optTimeFormatHHMMSS").Checked = true;
                    Field<CheckBox>(frm, "chkSelectServerDuringStartup").Checked = true;
                    Field<CheckBox>(frm, "chkPowerManagement").Checked = true;
                    Field<RadioButton>(frm, "optHibernate").Checked = true;
                    Field<RadioButton>(frm, "optAllowSuspendKeepAwake").Checked = true;
                    Field<TimeInputControl>(frm, "txtKeepAwakeFrom").TimeAsTimeSpan = new TimeSpan(18, 0, 0);
                    Assert.Empty(Answer(Ok, () => Call(frm, "OKButtonClicked")));
                    Assert.True(frm.IsDisposed, "Options did not close on OK");
                }

                // Client-side choices are checked in memory straight after OK. Server-side ones
                // are checked only after the restart below.
                Assert.Equal(eTimeFormat.HHmmss, c.Settings.AppTimeFormat);
                Assert.True(c.Settings.SelectServerDuringStartup);
                Assert.Equal(eSuspensionType.Hibernate, c.Settings.SuspensionType);
                Assert.Equal(eSuspensionAllowType.KeepAwakeBetweenHours, c.Settings.SuspensionAllowType);
                Assert.Equal(18, c.Settings.KeepAwakeFrom.Hour);
                // The settings object is marked dirty by the changes OK made.
                Assert.True(c.Settings.IsDirty);
                // The overview modules were left as they were.
                Assert.Equal(0, overviewChanges);

                c.Restart();
                using (frmOptions frm = c.Open())
                {
                    Assert.Equal("admin", Field<TextBox>(frm, "txtRESTUserName").Text);
                    Assert.Equal(8810, Field<NumericUpDown>(frm, "txtRESTPort").Value);
                    Assert.True(Field<CheckBox>(frm, "chkSyncAtInterval").Checked);
                    // Interval syncing is switched on, so its interval box is enabled when the
                    // form loads.
                    Assert.True(Field<NumericUpDown>(frm, "txtSyncInterval").Enabled);
                    Assert.Equal(30, Field<NumericUpDown>(frm, "txtSyncInterval").Value);
                    Assert.Equal(3, Field<NumericUpDown>(frm, "txtSendCount").Value);
                    Assert.Equal(TimeSpan.FromSeconds(5), Field<TimeInputControl>(frm, "txtSwitchingDelay").TimeAsTimeSpan);
                    Assert.True(Field<RadioButton>(frm, "optHibernate").Checked);
                    // The keep-awake choice enables the from-time input when the form loads.
                    Assert.True(Field<TimeInputControl>(frm, "txtKeepAwakeFrom").Enabled);
                }
            }
        }

        [Fact]
        public void InvalidInputIsReportedAndNothingIsSaved()
        {
            using (Context c = new Context())
            using (frmOptions frm = c.Open())
            {
                InfoControl info = Field<InfoControl>(frm, "infoControl1");
                Field<TextBox>(frm, "txtLocationName").Text = "Elsewhere";
                Field<TextBox>(frm, "txtRESTUserName").Text = "ab";
                // 90 degrees 1 minute lies beyond 90, so the latitude is out of range and the
                // short location label shows "..." instead of coordinates.
                Field<NumericUpDown>(frm, "txtLatitudeDegrees").Value = 90;
                Field<NumericUpDown>(frm, "txtLatitudeMinutes").Value = 1;
                Assert.Equal("...", Field<Label>(frm, "lblLocationShortened").Text);
                // Invalid input is reported in the info control, not in a dialog, and the form
                // stays open.
                Assert.Empty(Answer(Ok, () => Call(frm, "OKButtonClicked")));

                Assert.False(frm.IsDisposed);
                Assert.Contains(c.Settings.GetLanguageString("infoErrUserNameTooShort"), info.TextBody);
                Assert.Contains(c.Settings.GetLanguageString("infoErrLatitudeOutOfRange"), info.TextBody);
                Assert.Equal("Göteborg", c.Service.GetSystemSettingByName("CurrentLocationName").Value);

                // Remote access refuses the default login and cannot run beside power management.
                Field<NumericUpDown>(frm, "txtLatitudeMinutes").Value = 0;
                Field<TextBox>(frm, "txtRESTUserName").Text = "user";
                Field<CheckBox>(frm, "chkUseWelreRelLive").Checked = true;
                Field<TextBox>(frm, "txtWelreRelLiveID").Text = "ID-1";
                Field<CheckBox>(frm, "chkPowerManagement").Checked = true;
                Assert.Empty(Answer(Ok, () => Call(frm, "ApplyButtonClicked")));
                Assert.Contains(c.Settings.GetLanguageString("infoErrLiveChangeUserNamePassword"), info.TextBody);
                Assert.Contains(c.Settings.GetLanguageString("infoErrLiveAndPowerManagement"), info.TextBody);
                Assert.Equal("Göteborg", c.Service.GetSystemSettingByName("CurrentLocationName").Value);
                // Power management was checked on the form but not saved, so suspension stays
                // None.
                Assert.Equal(eSuspensionType.None, c.Settings.SuspensionType);
            }
        }

        [Fact]
        public void RemoteAccessNeedsTheTermsAcceptedAndIsTurnedOffAgainWhenNoIDIsGiven()
        {
            using (Context c = new Context())
            using (frmOptions frm = c.Open())
            {
                CheckBox live = Field<CheckBox>(frm, "chkUseWelreRelLive");

                // Terms declined: the box is cleared and no ID is asked for.
                live.Checked = true;
                // The terms dialog is cancelled. It is the only dialog, and it is identified by
                // its caption.
                List<string> dialogs = Answer(f => f.DialogResult = DialogResult.Cancel, () => Call(frm, "chkUseWelreRelLive_Click", live, EventArgs.Empty));
                Assert.Equal(new[] { c.Settings.GetLanguageString("frmOptionsSKLiveTOSTitle") }, dialogs);
                Assert.False(live.Checked);

                // Terms accepted and the request confirmed: the stand-in reaches no hub, so the
                // request fails and remote access is off again, on the form and on the server.
                live.Checked = true;
                dialogs = Answer(f =>
                {
                    // The terms form is accepted through its own OK handler. Any other dialog,
                    // here the request confirmation, gets Yes.
                    if (f is frmOptionsSKLiveTOS)
                        Call(f, "OKButtonClicked");
                    else
                        f.DialogResult = DialogResult.Yes;
                }, () => Call(frm, "chkUseWelreRelLive_Click", live, EventArgs.Empty));
                // The two dialogs are the terms and the confirmation. The failed request opens no
                // further dialog.
                Assert.Equal(2, dialogs.Count);
                Assert.False(live.Checked);
                Assert.False(c.Connected.Server.WelreRelLiveEnabled);
                Assert.Equal("False", c.Service.GetSystemSettingByName("CentralHubCommunicationAllowed").Value.ToString());
                // The status label shows the failed-request text formatted with "Failed".
                Assert.Equal(string.Format(c.Settings.GetLanguageString("lblRequestLiveIDFailed"), "Failed"), Field<Label>(frm, "lblWelreRelLiveStatus").Text);
            }
        }

        [Fact]
        public void HolidayRowCountsOnlyRealEditsAsChanges()
        {
            // A null year means the holiday is on 13 December every year. ID 4 makes the row act
            // as an already saved holiday.
            CalendarDateDefinition lucia = new CalendarDateDefinition(null, 12, 13, TypeOfDay.Red, "Lucia");
            lucia.ID = 4;
            using (HolidayControl row = new HolidayControl(lucia))
            {
                TextBox name = Field<TextBox>(row, "txtDescription");
                // Trailing spaces alone do not count as a change, so the row is not marked
                // modified.
                name.Text = "Lucia  ";
                Assert.False(row.IsModified);

                // Turned into a single date: it takes the picker's year.
                Field<CheckBox>(row, "chkSameDayEveryYear").Checked = false;
                Assert.True(row.IsModified);
                Assert.True(row.ValidateAndSave());
                Assert.Equal(DateTime.Now.Year, lucia.Year);
                Assert.True(lucia.IsStaticDate);
                // Saving trims the name and writes the year and static date back into the same
                // definition object.
                Assert.Equal("Lucia", lucia.Name);

                Call(row, "btnDelete_Click", null, EventArgs.Empty);
                // A deleted row only raises DeleteMe. Saving it afterwards throws, and
                // Assert.Throws requires exactly Exception, not a subclass.
                Assert.True(row.DeleteMe);
                Assert.Throws<Exception>(() => row.ValidateAndSave());
            }
        }
    }
}
