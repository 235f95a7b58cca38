/*
 * Tests for the data-source parts of the client: the source list and the overview tab's short
 * list, a source's overview with history and graph, export, graph options, the window of received
 * device events, and a value sent to a source's REST address. Values and sources saved on the
 * server reach open windows through the client's poll. The tests therefore use Pump, which
 * processes messages until a condition holds or a limit passes, before they check the controls.
 * SaveDataSource, SaveValue and SaveListedSource come from the shared helpers. SwitchTwoDevices
 * and Click prepare device events and drive the filters of the event list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.SKSrv;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DataSources.EventDriven;
using WelreRel.Common.Entities.Monitoring;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// The data-source tab of the main window (list, short list, overview with graph, graph options,
    /// export) and the window of intercepted radio events, against the stand-in server.
    /// </summary>
    [Collection("UI")]
    public class DataSourceTabTests : FormsOnTestThread
    {
        [Fact]
        public void DataSourceTabListsTheSourcesAndOpensTheOverviewWithHistoryGraphAndNewValues()
        {
            // Set by the setup action and used again by the test body.
            int temperatureID = 0;
            DateTime now = DateTime.Now;
            MainWindow.Run(host =>
            {
                temperatureID = SaveDataSource(host.Service, "Outdoor temperature", "°C");
                // Forty hourly values, from 40 hours ago to 1 hour ago. Each value is 10 + h % 5,
                // so it lies between 10 and 14; for example, h = 40 gives 10 and h = 37 gives 12.
                for (int h = 40; h >= 1; h--)
                    SaveValue(host.Service, temperatureID, now.AddHours(-h), (10 + h % 5).ToString(CultureInfo.InvariantCulture));
                int humidityID = SaveDataSource(host.Service, "Humidity", "%");
                SaveValue(host.Service, humidityID, now.AddMinutes(-20), "61");
            }, (frm, host, messages) =>
            {
                ListView list = Field<ListView>(frm, "lstDataSources");
                // The sources are listed by name, so Humidity comes first. SubItems[2] shows the
                // latest value.
                Assert.Equal(new[] { "Humidity", "Outdoor temperature" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Contains("61", list.Items[0].SubItems[2].Text);

                // The short list of the overview tab: one row per source, as wide as the list allows.
                TabControl tabs = Field<TabControl>(frm, "tabControl1");
                tabs.SelectedTab = Field<TabPage>(frm, "tabOverview");
                // The short list is the only DataSourceListControl in the overview body.
                DataSourceListControl shortList = Field<Panel>(frm, "pnlOverviewBody").Controls.OfType<DataSourceListControl>().Single();
                FlowLayoutPanel rows = Field<FlowLayoutPanel>(shortList, "pnlItems");
                Assert.True(Pump(() => rows.Controls.Count == 2, 10), "short list not filled");
                // A source added meanwhile reaches it through the client's poll, and the list is rebuilt.
                SaveDataSource(host.Service, "Wind", "m/s");
                Assert.True(Pump(() => rows.Controls.Count == 3, 20), "added source not shown");
                // Every row is 25 pixels narrower than the panel that holds it.
                Assert.All(rows.Controls.Cast<Control>(), r => Assert.Equal(rows.Width - 25, r.Width));

                // A click on the source opens its overview with its history and graph.
                tabs.SelectedTab = Field<TabPage>(frm, "tabDataSourceValues");
                list.Items[1].Selected = true;
                // The handler is called with the list as sender, because it reads the selection
                // from it.
                Call(frm, "lstDataSources_Click", list, EventArgs.Empty);
                DataSourceOverview overview = Field<DataSourceOverview>(frm, "_selectedDataSourceOverview");
                ListView history = Field<ListView>(overview, "lstDataSourceHistory");
                Assert.True(Pump(() => history.Items.Count == 40, 20), "history not loaded: " + history.Items.Count);
                GraphControl graph = Field<GraphControl>(overview, "graphControl1");
                // The graph draws the same 40 values as the history list.
                Assert.Equal(40, Field<System.Collections.IList>(graph, "_drawingValues").Count);

                // A value saved to the source reaches the open overview through the client's poll.
                SaveValue(host.Service, temperatureID, DateTime.Now, "21.5");
                Assert.True(Pump(() => history.Items.Count == 41, 20), "new value not shown");
                // The newest value is at the top. Commas are replaced so the check works with
                // either decimal separator.
                Assert.StartsWith("21.5", history.Items[0].SubItems[1].Text.Replace(',', '.'));
                Assert.StartsWith("21.5", Field<Label>(overview, "lblValue").Text.Replace(',', '.'));
            });
        }

        [Fact]
        public void ExportWritesTheValuesOfThePeriodInTheChosenFormat()
        {
            using (ConnectedServer connected = new ConnectedServer())
            using (MessageBoxes answer = new MessageBoxes(DialogResult.Yes))
            {
                FrameworkService service = connected.Server.ServiceClient;
                int id = SaveListedSource(connected.Server);
                DateTime now = DateTime.Now;
                // The value from 30 hours ago falls outside the dialog's default period, so only
                // the two later values are exported.
                SaveValue(service, id, now.AddHours(-30), "1");
                SaveValue(service, id, now.AddHours(-3), "12.5");
                SaveValue(service, id, now.AddHours(-2), "n/a");
                string path = Path.Combine(Path.GetTempPath(), "DataSourceTabTests-" + Guid.NewGuid() + ".csv");
                try
                {
                    using (frmDataSourceExport frm = new frmDataSourceExport(id))
                    {
                        frm.Show();
                        Field<TextBox>(frm, "txtFilename").Text = path;
                        // The dot format writes 12.5 rather than 12,5.
                        Field<RadioButton>(frm, "rbtnNumFormatDot").Checked = true;
                        // What Browse leaves behind when the user picks the comma-separated type.
                        Field<SaveFileDialog>(frm, "saveFileDialog1").FilterIndex = 3;
                        Call(frm, "OKButtonClicked");
                    }

                    Assert.Single(answer.Texts);
                    string[] lines = File.ReadAllLines(path);
                    // Each value takes one line and there is no header line. The non-numeric value
                    // is written in quotes.
                    Assert.Equal(2, lines.Length);
                    Assert.EndsWith(",12.5", lines[0]);
                    Assert.EndsWith(",\"n/a\"", lines[1]);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void ExportRefusesAnEmptyFileNameAReversedPeriodAndAPeriodWithoutValues()
        {
            using (ConnectedServer connected = new ConnectedServer())
            {
                int id = SaveListedSource(connected.Server);
                SaveValue(connected.Server.ServiceClient, id, DateTime.Now.AddDays(-3), "5");
                string path = Path.Combine(Path.GetTempPath(), "DataSourceTabTests-" + Guid.NewGuid() + ".txt");
                using (frmDataSourceExport frm = new frmDataSourceExport(id))
                {
                    frm.Show();
                    InfoControl info = Field<InfoControl>(frm, "infoControl1");
                    DateTimePicker from = Field<DateTimePicker>(frm, "dateFrom");
                    DateTimePicker to = Field<DateTimePicker>(frm, "dateTo");

                    // Both mistakes are reported together.
                    from.Value = to.Value.AddHours(1);
                    Call(frm, "OKButtonClicked");
                    Assert.Contains(ClientSettings.Instance.GetLanguageString("infoErrDataSourceExportDateToMustBeGreatedThanDateFrom"), info.TextBody);
                    Assert.Contains(ClientSettings.Instance.GetLanguageString("infoErrDataSourceExportFilenameCannotBeEmpty"), info.TextBody);

                    // The last 24 hours hold no value of this source.
                    from.Value = to.Value.AddHours(-24);
                    Field<TextBox>(frm, "txtFilename").Text = path;
                    Call(frm, "OKButtonClicked");
                    Assert.Equal(ClientSettings.Instance.GetLanguageString("infoErrDataSourceExportNoData"), info.TextBody);
                    // The error keeps the dialog open, and no file is created.
                    Assert.False(frm.IsDisposed);
                }
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void GraphOptionsSaveScalingAndValueRangeToTheSource()
        {
            using (ConnectedServer connected = new ConnectedServer())
            {
                int id = SaveListedSource(connected.Server);
                using (frmDataSourceOverviewOptions frm = new frmDataSourceOverviewOptions(id, 1))
                {
                    frm.Show();
                    ComboBox timeBase = Field<ComboBox>(frm, "cmbHistTimeBase");
                    NumericUpDown number = Field<NumericUpDown>(frm, "txtHistNum");
                    // 48 hours are shown as 2 days.
                    Assert.Equal(1, timeBase.SelectedIndex);
                    Assert.Equal(2, number.Value);

                    Field<CheckBox>(frm, "chkAutoScale").Checked = false;
                    // Setting Checked from code does not raise Click, so the handler is called
                    // directly to enable the range boxes.
                    Call(frm, "chkAutoScale_Click", null, EventArgs.Empty);
                    Field<TextBox>(frm, "txtMinVal").Text = "-10";
                    Field<TextBox>(frm, "txtMaxVal").Text = "30";
                    // Index 3 limits the history by number of values, as the saved ByCount
                    // limitation below confirms.
                    timeBase.SelectedIndex = 3;
                    number.Value = 10;
                    Call(frm, "OKButtonClicked");

                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    // Moving the limit from 48 hours to 10 values counts as a range change.
                    Assert.True(frm.ValueRangeChanged);
                }

                GraphConfiguration saved = connected.Server.ServiceClient.GetDataSourceById(id, false).GraphConfigurations[0];
                Assert.False(saved.AutoScale);
                Assert.Equal(new double?[] { -10, 30 }, new[] { saved.MinValue, saved.MaxValue });
                Assert.Equal(DataLimitationType.ByCount, saved.Limitation.LimitationType);
                Assert.Equal(10, saved.Limitation.LimitationData);

                // The history follows a change between a time span and a number of values.
                DateTime now = DateTime.Now;
                for (int h = 3; h >= 1; h--)
                    SaveValue(connected.Server.ServiceClient, id, now.AddHours(-h), h.ToString());
                // A count limit of 1 returns only one of the three values. The 48-hour span
                // returns all three, and the count query that follows still returns one.
                Assert.Single(connected.Server.GetDataSourceValueHistory(id, 1));
                Assert.Equal(3, connected.Server.GetDataSourceValueHistory(id, TimeSpan.FromHours(48)).Length);
                Assert.Single(connected.Server.GetDataSourceValueHistory(id, 1));
            }
        }

        [Fact]
        public void GraphOptionsRefuseAMinimumNotBelowTheMaximumAndReportOnlyARealRangeChange()
        {
            using (ConnectedServer connected = new ConnectedServer())
            {
                int id = SaveListedSource(connected.Server);
                using (frmDataSourceOverviewOptions frm = new frmDataSourceOverviewOptions(id, 0))
                {
                    frm.Show();
                    Field<CheckBox>(frm, "chkAutoScale").Checked = false;
                    // The minimum equals the maximum, so the options are refused.
                    Field<TextBox>(frm, "txtMinVal").Text = "30";
                    Field<TextBox>(frm, "txtMaxVal").Text = "30";
                    Call(frm, "OKButtonClicked");
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                    // After the refusal the dialog has no result and the stored configuration
                    // still scales automatically.
                    Assert.True(connected.Server.ServiceClient.GetDataSourceById(id, false).GraphConfigurations[0].AutoScale);

                    // Only the scaling changes: the 2 days shown stay 48 hours.
                    Field<TextBox>(frm, "txtMinVal").Text = "0";
                    Call(frm, "OKButtonClicked");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.False(frm.ValueRangeChanged);
                }
                GraphConfiguration saved = connected.Server.ServiceClient.GetDataSourceById(id, false).GraphConfigurations[0];
                Assert.False(saved.AutoScale);
                Assert.Equal(TimeSpan.FromHours(48), saved.Limitation.LimitationData);
            }
        }

        /// <summary>Saves two switches as the add-device dialog does and switches them: hall on, kitchen on, hall off.</summary>
        private static Device[] SwitchTwoDevices(Server server)
        {
            Device hall = server.GetDefaultDevice();
            hall.Name = "Hall lamp";
            server.AddDeviceAndDeviceSchedule(hall, true);
            Device kitchen = server.GetDefaultDevice();
            kitchen.Name = "Kitchen lamp";
            // The kitchen lamp gets its own device code, so its commands count as a separate
            // sender.
            kitchen.DeviceCode = "B;2";
            server.AddDeviceAndDeviceSchedule(kitchen, true);
            foreach (var action in new[] { Tuple.Create(hall, eDeviceState.On), Tuple.Create(kitchen, eDeviceState.On), Tuple.Create(hall, eDeviceState.Off) })
            {
                server.ServiceClient.PerformActionByDeviceId(action.Item1.ID, true, (int)action.Item2, 100, 0);
                // 300 ms between sends keeps each send a separate event. Three sends within 250 ms
                // count as one, as a later test shows.
                Thread.Sleep(300);
            }
            return new[] { hall, kitchen };
        }

        /// <summary>
        /// Sets the checkbox and then calls its Click handler, which setting Checked from code does
        /// not raise.
        /// </summary>
        private static void Click(DuoEventList list, string checkBox, bool check)
        {
            Field<CheckBox>(list, checkBox).Checked = check;
            Call(list, checkBox + "_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void EventsWindowListsTheCommandsTheStandInSentAndHandsTheSelectedEventOn()
        {
            using (ConnectedServer connected = new ConnectedServer())
            {
                Device[] devices = SwitchTwoDevices(connected.Server);
                // Binds a device-event source to the hall lamp's type and code, so the hall lamp's
                // events also name this source.
                TelldusDeviceEventDataSource source = new TelldusDeviceEventDataSource();
                source.Name = "Hall switch";
                source.TypeName = "Telldus";
                source.SourceType = DataSourceType.TelldusDeviceEvent;
                source.DeviceTypeId = devices[0].Type.ID;
                source.DeviceCode = devices[0].DeviceCode;
                connected.Server.ServiceClient.SaveDataSource(source.GetGenericDataSource());
                // Refreshes the client's source list so the event window can match events to the
                // new source.
                connected.Server.RefreshDataSourceList();

                using (frmDuoEvents frm = new frmDuoEvents())
                {
                    frm.Show();
                    DuoEventList events = Field<DuoEventList>(frm, "duoEventList1");
                    ListView list = Field<ListView>(events, "lstEvents");
                    Click(events, "chkShowAllEvents", true);
                    // All three sends are listed, in the order they were sent.
                    Assert.True(Pump(() => list.Items.Count == 3, 10), "events not shown: " + list.Items.Count);
                    Assert.Contains("Hall lamp", list.Items[0].SubItems[1].Text);
                    Assert.Contains("Hall switch", list.Items[0].SubItems[1].Text);
                    Assert.Contains("Kitchen lamp", list.Items[1].SubItems[1].Text);

                    // Without "all", events of devices the server knows are hidden unless asked for,
                    // and each sender shows its last event only.
                    Click(events, "chkShowOnlyLastEvent", true);
                    Click(events, "chkShowEventsForExistingDevices", false);
                    Click(events, "chkShowAllEvents", false);
                    // Both senders are devices the server knows, and those events are hidden, so
                    // the list is empty.
                    Assert.Empty(list.Items);
                    Click(events, "chkShowEventsForExistingDevices", true);
                    // Showing known devices with only the last event per sender gives one row for
                    // each lamp.
                    Assert.Equal(2, list.Items.Count);
                    // The count label shows 2 of a total of 3 events.
                    Assert.Equal(string.Format(ClientSettings.Instance.GetLanguageString("lblItemsOfTotal"), 2, 3), Field<Label>(events, "lblItemCount").Text);

                    // The selected event carries what frmDataSource makes a device-event source of.
                    list.Items[0].Selected = true;
                    NativeDeviceEvent selected = Assert.IsType<NativeDeviceEvent>(events.SelectedEvent);
                    Assert.Equal(devices[0].DeviceCode, selected.Device.DeviceCode);
                    Assert.Equal(devices[0].Type.ID, selected.Device.Type.ID);
                    // The hall lamp's last event was the switch off.
                    Assert.Equal(DeviceFeature.StateOff, selected.FeaturedEvent);
                }
            }
        }

        [Fact]
        public void EventsInQuickSuccessionCountOnceUnlessTheyAreAskedFor()
        {
            using (ConnectedServer connected = new ConnectedServer())
            {
                Device hall = connected.Server.GetDefaultDevice();
                hall.Name = "Hall lamp";
                connected.Server.AddDeviceAndDeviceSchedule(hall, true);
                // A repeated radio command: three sends within 250 ms.
                for (int i = 0; i < 3; i++)
                    connected.Server.ServiceClient.PerformActionByDeviceId(hall.ID, true, (int)eDeviceState.On, 100, 0);

                using (frmDuoEvents frm = new frmDuoEvents())
                {
                    frm.Show();
                    DuoEventList events = Field<DuoEventList>(frm, "duoEventList1");
                    ListView list = Field<ListView>(events, "lstEvents");
                    Click(events, "chkShowAllEvents", false);
                    Click(events, "chkShowOnlyLastEvent", false);
                    Click(events, "chkShowEventsForExistingDevices", true);
                    Click(events, "chkShowSuccedingEvents", false);
                    // The list is refreshed explicitly after the filters are set.
                    events.RefreshEventList();
                    // With succeeding events hidden, the three quick sends count as one row.
                    Assert.Single(list.Items);
                    Click(events, "chkShowSuccedingEvents", true);
                    Assert.Equal(3, list.Items.Count);
                }
            }
        }

        [Fact]
        public void AValueSentToTheRESTAddressOfTheSourceReachesItsOverview()
        {
            MainWindow.Run(null, (frm, host, messages) =>
            {
                int id = SaveDataSource(host.Service, "Power", "W");
                ListView list = Field<ListView>(frm, "lstDataSources");
                // The source is saved after the window is running, so it appears only through the
                // poll.
                Assert.True(Pump(() => list.Items.Count == 1, 20), "source not listed");
                Field<TabControl>(frm, "tabControl1").SelectedTab = Field<TabPage>(frm, "tabDataSourceValues");
                list.Items[0].Selected = true;
                Call(frm, "lstDataSources_Click", list, EventArgs.Empty);
                DataSourceOverview overview = Field<DataSourceOverview>(frm, "_selectedDataSourceOverview");
                // Waits until the overview has finished loading before a value is sent.
                Assert.True(Pump(() => Field<bool>(overview, "_eventHandlersWired"), 10), "overview not loaded");

                // The address frmDataSource shows for the source, with the login the server holds.
                Server server = Server.Instance;
                using (WebClient web = new WebClient())
                {
                    // Logs in with the REST user name and password that the server holds.
                    web.Credentials = new NetworkCredential(server.RESTUserName, server.RESTPassword);
                    // A GET on the source's addvalue address stores the value given in the query
                    // string.
                    web.DownloadString("http://localhost:" + server.RESTPort + "/datasources/" + id + "/addvalue?value=123.5");
                }
                ListView history = Field<ListView>(overview, "lstDataSourceHistory");
                Assert.True(Pump(() => history.Items.Count == 1, 20), "sent value not shown");
                Assert.StartsWith("123.5", history.Items[0].SubItems[1].Text.Replace(',', '.'));
                Assert.StartsWith("123.5", Field<Label>(overview, "lblValue").Text.Replace(',', '.'));
            });
        }
    }
}
