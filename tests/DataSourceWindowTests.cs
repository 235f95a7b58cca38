/*
 * Drives the data source windows through their own button handlers, the way a user would, and then
 * checks what the connected server stored and what a reopened window shows. The static helpers
 * open the window, press Next/Finish/OK, pick a source kind and read controls, so each test is a
 * short series of page steps. Every test that uses the server runs inside a ConnectedServer and a
 * MessageBoxes that answers Yes. Most tests end by checking that no message box text was recorded,
 * because the windows report refusals on their info control instead. Stored fails unless the
 * server holds exactly one source, so each such test creates only one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DataSources.EventDriven;
using WelreRel.Common.Entities.DataSources.Xml;
using WelreRel.Common.Entities.Monitoring;
using WelreRel.Common.Helpers.ExternalData;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Uses Windows Forms and the Server singleton, so it does not run alongside other such tests.
    [Collection("UI")]
    public class DataSourceWindowTests : FormsOnTestThread
    {
        /// <summary>Shows a data source window as the menus do: new (the wizard) or an existing one by ID.</summary>
        private static frmDataSource Open(int id = 0)
        {
            // An id above zero opens that saved source for editing; zero (the default) or a
            // negative id starts the new-source wizard.
            frmDataSource frm = id > 0 ? new frmDataSource(id) : new frmDataSource();
            frm.Show();
            // Show runs the form's first-load work, so this check catches a window that disposes
            // itself while loading, before any test step acts on it.
            Assert.False(frm.IsDisposed, "the window closed on opening");
            return frm;
        }

        /// <summary>Presses Next / Finish / OK, once or more.</summary>
        private static void Next(frmDataSource frm, int times = 1)
        {
            // All presses go through the same handler, so what one press does depends on the page
            // that earlier presses left the wizard on; times of zero presses nothing.
            for (int i = 0; i < times; i++)
                Call(frm, "OKButtonClicked");
        }

        /// <summary>Starts the wizard of a new source with the given kind of source chosen.</summary>
        private static frmDataSource New(string sourceButton)
        {
            frmDataSource frm = Open();
            // The radio button picks the kind on the first page, and the one press below moves to
            // the first page of that kind.
            Field<RadioButton>(frm, sourceButton).Checked = true;
            Next(frm);
            return frm;
        }

        private static string InfoHeader(Form frm)
        {
            // The header is where the window reports its state or a refusal, and tests compare it
            // with the localized text from Text.
            return Field<InfoControl>(frm, "infoControl1").TextHeader;
        }

        /// <summary>The one control of a kind in a window (for a list that the window's base class keeps).</summary>
        private static T Only<T>(Control c) where T : Control
        {
            // Single fails the test when there is no such control or more than one, so the lookup
            // stays unambiguous.
            return AllControls(c).OfType<T>().Single();
        }

        private static string InfoBody(Form frm)
        {
            // The body holds the detailed messages, and tests use Contains on it because other
            // text may sit around the one they expect.
            return Field<InfoControl>(frm, "infoControl1").TextBody;
        }

        private static string Text(string key)
        {
            // Expected messages come from the same language table the windows read, so the
            // assertions hold whatever language is set.
            return ClientSettings.Instance.GetLanguageString(key);
        }

        /// <summary>Walks the wizard to the general page of a new file source of the given kind.</summary>
        private static frmDataSource NewFile(string kindButton, string name, string path)
        {
            // New has already pressed once, so the window now stands on the page that picks the
            // file kind.
            frmDataSource frm = New("rbtnValuesFromFile");
            // The character-separated kind is preset, so it is cleared first; when kindButton is
            // that same button, the next line checks it again.
            Field<RadioButton>(frm, "rbtnFileTypeCharSeparated").Checked = false;
            Field<RadioButton>(frm, kindButton).Checked = true;
            // This press moves from the file-kind page to the general page that holds the name and
            // path.
            Next(frm);
            Field<TextBox>(frm, "txtName").Text = name;
            // The path goes into both the plain and the XML path boxes, so one helper serves every
            // file kind whichever box that kind reads.
            Field<TextBox>(frm, "txtAddressPath").Text = path;
            Field<TextBox>(frm, "txtAddressPathXML").Text = path;
            return frm;
        }

        private static DataSource Stored(ConnectedServer c)
        {
            // Single also checks that the server holds exactly one source; GetTypedDataSource
            // returns the subclass for its kind, which later IsType checks rely on.
            return DataSourceHelper.GetTypedDataSource(c.Server.ServiceClient.GetDataSources(false).Single());
        }

        /// <summary>Puts events into the window's event list as if the server had intercepted them, and selects the first.</summary>
        private static void SelectEvent(frmDataSource frm, params NativeEntityEvent[] events)
        {
            // With no events passed, the row lookup below throws, so at least one event is
            // required.
            DuoEventList list = Field<DuoEventList>(frm, "duoEventList1");
            // The events are written straight into the list's private field through reflection,
            // with no server intercepting anything.
            typeof(DuoEventList).GetField("_events", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(list, events);
            // The filters are kept in the settings: an earlier test's choice must not hide the event.
            Field<ClientSettings>(list, "_clientSettings").DuoShowAllEvents = true;
            // LoadEventList rebuilds the rows from that field, so it has to run after the field is
            // set and after the filter setting above.
            list.LoadEventList();
            // The selected first row is the event that the next press of Next builds the source
            // from.
            Field<ListView>(list, "lstEvents").Items[0].Selected = true;
        }

        [Fact]
        public void AFileSourceMadeWithTheWizardIsSavedAndShownAgainWhenOpened()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // New leaves the window on the file-kind page, where the preset kind is accepted
                // by the next press.
                frmDataSource frm = New("rbtnValuesFromFile");
                Next(frm); // character-separated file is the preset kind

                // General: an empty name is refused and the page stays.
                Field<TextBox>(frm, "txtAddressPath").Text = "/tmp/values.txt";
                // The link puts a tab into the separator box; the reopened window shows it as
                // "<TAB>".
                Call(frm, "lnkInsertTab_LinkClicked", null, null);
                Field<NumericUpDown>(frm, "txtFieldIndex").Value = 3;
                Next(frm);
                // The name is still empty, so the press is refused and the general page stays
                // visible.
                Assert.True(Field<Panel>(frm, "pnlGeneral").Visible);
                Assert.Equal(Text("infoErrInvalidInputCorrect"), InfoHeader(frm));
                // The spaces around the name are not kept: the stored name is "Outdoor".
                Field<TextBox>(frm, "txtName").Text = " Outdoor ";
                Next(frm);

                // Polling, evaluation, presentation.
                Field<TimeInputControl>(frm, "tmePollRate").TimeAsTimeSpan = TimeSpan.FromMinutes(5);
                // A five-minute poll rate passes this page's check for a local path.
                Next(frm);
                // The range -30 to 40 is turned on here and is read back as checked when the
                // source is reopened.
                Field<CheckBox>(frm, "chkUseMinMaxValues").Checked = true;
                Field<TextBox>(frm, "txtMinValue").Text = "-30";
                Field<TextBox>(frm, "txtMaxValue").Text = "40";
                Next(frm);
                Field<ComboBox>(frm, "cmbEngineeringUnit").Text = "°C";
                Field<NumericUpDown>(frm, "txtDecimalPlaces").Value = 2;
                ValueMappingContainer mapping = Field<ValueMappingContainer>(frm, "valueMappingContainer1");
                // The calibration type is set before the dialog opens, so the dialog fills a
                // calibration table.
                mapping.ValueMappingType = ValueMappingContent.Calibration;
                using (frmValueMappingContainerPredefinedMapping pm = new frmValueMappingContainerPredefinedMapping(mapping))
                {
                    // The dialog is never shown, so its Load handler is called by hand before its
                    // inputs are set.
                    Call(pm, "frmValueMappingContainerPredefinedMapping_Load", null, EventArgs.Empty);
                    Field<RadioButton>(pm, "rbtnOffset").Checked = false;
                    // Multiply by 2.5 is stored as two points: keys "0" and "1", with key "1"
                    // mapped to "2.5", as checked below.
                    Field<RadioButton>(pm, "rbtnMultiply").Checked = true;
                    Field<TextBox>(pm, "txtFactor").Text = "2.5";
                    Call(pm, "OKButtonClicked");
                }
                // This press is Finish on the last page: it saves the source and closes the
                // window.
                Next(frm);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                DataSource stored = Stored(c);
                Assert.Equal("Outdoor", stored.Name);
                Assert.Equal(DataSourceType.FlatFileCharacterSeparated, stored.SourceType);
                // The keys are compared in order, so the stored mapping must keep 0 before 1.
                Assert.Equal(new[] { "0", "1" }, stored.ValueStringMappings.Select(p => p.Key));
                Assert.Equal("2.5", stored.ValueStringMappings[1].Value);

                // Opened again: every page shows what was saved.
                frm = Open(stored.ID);
                Assert.Equal("Outdoor", Field<TextBox>(frm, "txtName").Text);
                // The tab inserted by the link is shown as the text "<TAB>".
                Assert.Equal("<TAB>", Field<TextBox>(frm, "txtFieldSepatator").Text);
                Assert.Equal(3, Field<NumericUpDown>(frm, "txtFieldIndex").Value);
                Assert.Equal(TimeSpan.FromMinutes(5), Field<TimeInputControl>(frm, "tmePollRate").TimeAsTimeSpan);
                Assert.True(Field<CheckBox>(frm, "chkUseMinMaxValues").Checked);
                Assert.Equal("°C", Field<ComboBox>(frm, "cmbEngineeringUnit").Text);
                Assert.Equal(2, Field<NumericUpDown>(frm, "txtDecimalPlaces").Value);
                Assert.Equal(ValueMappingContent.Calibration, Field<ValueMappingContainer>(frm, "valueMappingContainer1").ValueMappingType);
                // No storage page was visited in the wizard, so these are the defaults a new
                // source gets: a maximum age of seven days.
                Assert.True(Field<RadioButton>(frm, "rbtnStorageMaxTime").Checked);
                Assert.Equal(TimeSpan.FromDays(7), Field<DatabaseStorageInputControl>(frm, "dsicMaxTime").MaxTime);

                // Storage limits changed and applied in the tabbed window.
                Field<RadioButton>(frm, "rbtnStorageMaxTime").Checked = false;
                // The count limit replaces the time limit; the radio buttons are switched one at a
                // time, as a user would.
                Field<RadioButton>(frm, "rbtnStorageMaxCount").Checked = true;
                Field<DatabaseStorageInputControl>(frm, "dsicMaxCount").MaxCount = 500;
                Field<RadioButton>(frm, "rbtnHistoryResolutionMax").Checked = false;
                Field<RadioButton>(frm, "rbtnHistoryResolutionTime").Checked = true;
                Field<TimeInputControl>(frm, "tmeHistoryResolutionTime").TimeAsTimeSpan = TimeSpan.FromMinutes(10);
                // Apply saves without closing the window, so the test disposes of it itself.
                Call(frm, "ApplyButtonClicked");
                frm.Dispose();

                stored = Stored(c);
                // The count still being one shows that Apply updated the saved source rather than
                // adding a second one.
                Assert.Equal(1, c.Server.ServiceClient.GetDataSources(false).Length);
                Assert.Equal(StorageLimitType.MaxCount, stored.StorageLimitType);
                Assert.Equal(500, stored.StorageLimitData);
                // The ten-minute history resolution is stored as the source's minimum storage
                // interval.
                Assert.Equal(TimeSpan.FromMinutes(10), stored.MinStorageInterval);
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void ASourceIsMadeFromAnInterceptedSensorEventAndShownAgain()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // The Tellstick Duo kind goes straight to the event list page instead of the
                // general page.
                frmDataSource frm = New("rbtnValuesFromTellstickDuo");
                Assert.True(Field<Panel>(frm, "pnlSelectDuoEvent").Visible);
                // No event is selected yet, so the press is refused and the header asks for one.
                Next(frm);
                Assert.Equal(Text("infoSelectEvent"), InfoHeader(frm));

                // A sensor event has protocol, model, native ID, sensor type and value;
                // SelectEvent places it as if the server had intercepted it.
                NativeSensorEvent e = new NativeSensorEvent();
                e.Timestamp = DateTime.Now;
                e.Protocol = "mandolyn";
                e.Model = "temperaturehumidity";
                e.NativeID = "11";
                e.Type = SensorType.Temperature;
                e.Value = "21.5";
                SelectEvent(frm, e);
                // A selected sensor event leads to the sensor panel of the general page.
                Next(frm);
                Assert.True(Field<Panel>(frm, "pnlTelldusSensorEventControls").Visible);
                Field<TextBox>(frm, "txtName").Text = "Greenhouse";
                Next(frm);
                // Event sources are read when an event arrives: the interval choices are off.
                Assert.False(Field<RadioButton>(frm, "rbtnPollTypeInterval").Enabled);
                // Three more presses pass the remaining pages, and the last one is Finish.
                Next(frm, 3);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                TelldusSensorEventDataSource stored = Assert.IsType<TelldusSensorEventDataSource>(Stored(c));
                // The native ID "11" is stored as the number 11, and the unit "°C" is stored
                // though none was typed; an object array compares all five values at once.
                Assert.Equal(new object[] { "mandolyn", "temperaturehumidity", 11, SensorType.Temperature, "°C" },
                    new object[] { stored.Protocol, stored.Model, stored.NativeID, stored.Type, stored.EngineeringUnit });
                // An event source is stored with the WhenFileModified polling type, and the
                // reopened window checks the matching radio button.
                Assert.Equal(DataSourcePollScheduleType.WhenFileModified, stored.Polling.Type);

                frm = Open(stored.ID);
                SensorEventControl sensor = Field<SensorEventControl>(frm, "sensorEventControl1");
                // Reopened, the sensor control shows the native ID as text again.
                Assert.Equal(new[] { "mandolyn", "temperaturehumidity", "11" }, new[] { sensor.Protocol, sensor.Model, sensor.NativeID });
                Assert.True(Field<RadioButton>(frm, "rbtnPollTypeWhenModified").Checked);
                frm.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void AValueInjectedSourceShowsHowToSendItValuesOnceSaved()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // The value-injected kind leads straight to its own panel on the general page.
                frmDataSource frm = New("rbtnValuesFromValueInjected");
                Assert.True(Field<Panel>(frm, "pnlValueInjectedControls").Visible);
                // Before saving there is no ID, so the example box holds placeholder text instead
                // of a URL.
                Assert.Equal(Text("lblGeneratedAfterSavingDS"), Field<TextBox>(frm, "txtValueInjectedRESTExample").Text);
                Field<TextBox>(frm, "txtName").Text = "Meter";
                // Four presses from the general page reach and press Finish.
                Next(frm, 4);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                int id = Stored(c).ID;
                frm = Open(id);
                // The saved source's ID is now shown on its page.
                Assert.Equal(id.ToString(), Field<Label>(frm, "lblDataSourceID2").Text);
                Assert.Equal("http://" + c.Server.RESTUserName + ":PASSWORD@localhost:" + c.Server.RESTPort + "/datasources/" + id + "/addvalue?value=1.234",
                    Field<TextBox>(frm, "txtValueInjectedRESTExample").Text);
                frm.Dispose();

                // The settings the example read are read again as the client reads them at start.
                c.Server.PopulateAllSystemSettings();
                Assert.Empty(boxes.Texts);
            }
        }
            [Fact]
        public void ASourceIsMadeFromADeviceEventTheServerIntercepted()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // A real device is saved and switched on, so that the server has an intercepted
                // device event to list.
                Device lamp = c.Server.GetDefaultDevice();
                lamp.Name = "Porch lamp";
                // SaveDevice returns the new ID, which the action call below needs.
                lamp.ID = c.Server.ServiceClient.SaveDevice(lamp, true);
                c.Server.ServiceClient.PerformActionByDeviceId(lamp.ID, true, (int)eDeviceState.On, 100, 0);

                frmDataSource frm = New("rbtnValuesFromTellstickDuo");
                ListView events = Field<ListView>(Field<DuoEventList>(frm, "duoEventList1"), "lstEvents");
                // Switching the device on once gives exactly one row in the window's event list.
                Assert.Equal(1, events.Items.Count);
                events.Items[0].Selected = true;
                Next(frm);
                // A device event leads to the device panel, not the sensor panel.
                Assert.True(Field<Panel>(frm, "pnlTelldusDeviceEventControls").Visible);
                Field<TextBox>(frm, "txtName").Text = "Porch switch";
                Next(frm, 2);
                // Two presses from the general page must land on the evaluation page, with the
                // general page hidden.
                Assert.True(Field<Panel>(frm, "pnlEvaluation").Visible && !Field<Panel>(frm, "pnlGeneral").Visible, "the evaluation step was not shown");
                // Two more presses reach and press Finish.
                Next(frm, 2);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                TelldusDeviceEventDataSource stored = Assert.IsType<TelldusDeviceEventDataSource>(Stored(c));
                // The stored source names the device by its type ID and code, as the saved device
                // has them.
                Assert.Equal(lamp.Type.ID, stored.DeviceTypeId);
                Assert.Equal(lamp.DeviceCode, stored.DeviceCode);
                Assert.NotNull(stored.ValueStringMappings);

                // Opened again it shows the device code; switched off with OK it warns when opened.
                frm = Open(stored.ID);
                // The reopened window shows the stored device code in the device type control.
                Assert.Equal(lamp.DeviceCode, Field<DeviceTypeControlTC2>(frm, "_telldusDeviceEventControl").DeviceCode);
                Field<CheckBox>(frm, "chkEnableDataSource").Checked = false;
                // On a saved source the same handler acts as OK: it saves the change and closes.
                Next(frm);
                Assert.True(frm.IsDisposed, "OK did not close the window");
                // The change is waited for, not read once, until the server object the client
                // holds reports the source as disabled.
                Assert.True(WaitFor(() => !c.Server.GetDataSourceByID(stored.ID).Enabled, 10), "the client did not learn of the change");
                frm = Open(stored.ID);
                // A disabled source opens with a header that says it is disabled.
                Assert.Equal(Text("infoHelpDataSourceDisabled"), InfoHeader(frm));
                frm.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void ASourceIsMadeFromAnInterceptedRawEventWithTheKeysItNeeds()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                frmDataSource frm = New("rbtnValuesFromTellstickDuo");
                NativeRawEvent e = new NativeRawEvent();
                e.Timestamp = DateTime.Now;
                // The raw event is a string of key:value pairs, each ending in a semicolon.
                e.RawData = "class:sensor;protocol:fineoffset;id:7;type:temperature;temp:21.5;";
                SelectEvent(frm, e);
                Next(frm);
                Assert.Equal(e.RawData, Field<TextBox>(frm, "txtRawEvent").Text);
                RawEventIDSelectControl ids = Field<RawEventIDSelectControl>(frm, "rawEventIDSelectControl1");
                // The window preselects class, protocol, id and type as the keys that identify the
                // event, and temp as the key that holds the value.
                Assert.Equal(new[] { "class", "protocol", "id", "type" }, ids.SelectedKeyValuePairs.Select(k => k.Key));
                Assert.Equal("temp", Field<RawEventValueKeySelectControl>(frm, "rawEventValueKeySelectControl1").ValueKeyName);

                // Without a key that identifies the event it cannot be saved.
                ids.SelectedKeyValuePairs = new List<KeyValuePair<string, string>>();
                Field<TextBox>(frm, "txtName").Text = "Balcony";
                Next(frm);
                Assert.Contains(Text("infoErrDataSourceSelectKeyForIdentification"), InfoBody(frm));
                // A single key is enough: only id with the value 7 is required to match.
                ids.SelectedKeyValuePairs = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("id", "7") };
                // Four presses from the general page reach and press Finish.
                Next(frm, 4);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                TelldusRawEventDataSource stored = Assert.IsType<TelldusRawEventDataSource>(Stored(c));
                // Only the chosen pair is stored, not the four that were first preselected.
                Assert.Equal(new[] { new KeyValuePair<string, string>("id", "7") }, stored.RequiredToMatch);
                Assert.Equal(new[] { "temp", e.RawData, "°C" }, new[] { stored.ValueKeyName, stored.RawString, stored.EngineeringUnit });
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void TheShortestPollIntervalDependsOnWhereTheFileIsAndValuesMayNotExpireBeforeTheNextRead()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // A file on a remote web host gets the strictest minimum poll rate.
                frmDataSource frm = NewFile("rbtnFileTypeCharSeparated", "Remote", "http://example.org/values.txt");
                Next(frm);
                TimeInputControl rate = Field<TimeInputControl>(frm, "tmePollRate");
                rate.TimeAsTimeSpan = TimeSpan.FromSeconds(30);
                Next(frm);
                // For that remote host, 30 seconds is refused, and the message gives 60 seconds as
                // the minimum.
                Assert.Contains(string.Format(Text("infoErrDataSourcePollRateTooSmall"), "60"), InfoBody(frm));

                // A host on the local network may be read every 5 seconds.
                Field<TextBox>(frm, "txtAddressPath").Text = "http://192.168.1.5/values.txt";
                // The path is changed on the same window; a local-network address lowers the
                // minimum to 5 seconds, so 4 seconds is still refused.
                rate.TimeAsTimeSpan = TimeSpan.FromSeconds(4);
                Next(frm);
                Assert.Contains(string.Format(Text("infoErrDataSourcePollRateTooSmall"), "5"), InfoBody(frm));
                // One hour passes the rate check but is longer than the expiration limit in force,
                // so values could expire before the next read.
                rate.TimeAsTimeSpan = TimeSpan.FromHours(1);
                Next(frm);
                Assert.Contains(Text("infoErrDataSourceExpirationLimitLessThanPollRate"), InfoBody(frm));
                // An expiration limit of two hours against a one-hour rate is accepted, and the
                // wizard moves on to the evaluation page.
                Field<TimeInputControl>(frm, "tmeExpirationLimit").TimeAsTimeSpan = TimeSpan.FromHours(2);
                Next(frm);
                Assert.True(Field<Panel>(frm, "pnlEvaluation").Visible);
                frm.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void RowChoicesAndStartPositionsAreStoredAsTheReaderCountsThemAndShownAgain()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // A position-based file reads its value from a start position and a length instead
                // of a field number.
                frmDataSource frm = NewFile("rbtnFileTypePosBased", "Meter file", "/tmp/meter.txt");
                Field<NumericUpDown>(frm, "txtFieldIndex").Value = 4;
                Field<NumericUpDown>(frm, "txtFieldLength").Value = 6;
                // The row choices are list positions: item 1 of the row list is stored as 99999
                // and item 2 of the timestamp list as -1, as the next assertion checks.
                Field<ComboBox>(frm, "cmbRowIndex").SelectedIndex = 1;
                Field<ComboBox>(frm, "cmbRowIndexTimestamp").SelectedIndex = 2;
                Next(frm, 4);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                DataSource stored = Stored(c);
                // GetIntParamValue falls back to 0, so a parameter that was never saved would read
                // 0 and fail here.
                Assert.Equal(new[] { 4, 6, 99999, -1 }, new[] { stored.InternalParamStore.GetIntParamValue("ValuePosStart", 0), stored.InternalParamStore.GetIntParamValue("ValueFieldLength", 0), stored.ValueRowIdx, stored.ValueDateRowIdx });

                frm = Open(stored.ID);
                Assert.Equal(4, Field<NumericUpDown>(frm, "txtFieldIndex").Value);
                // Reopening turns the stored 99999 and -1 back into the same list positions.
                Assert.Equal(1, Field<ComboBox>(frm, "cmbRowIndex").SelectedIndex);
                Assert.Equal(2, Field<ComboBox>(frm, "cmbRowIndexTimestamp").SelectedIndex);
                frm.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void AnXmlSourceNeedsAValueTagAndKeepsItsXPathPollingStartAndNoExpiry()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                frmDataSource frm = NewFile("rbtnFileTypeXML", "Feed", "/tmp/feed.xml");
                // No value tag is set yet, so the press is refused with the invalid-tag message.
                Next(frm);
                Assert.Contains(Text("infoErrDataSourceValueTagInvalid"), InfoBody(frm));
                // Item 1 of the parse type list makes the tag box an XPath, which is stored as the
                // Xpath locator type.
                Field<ComboBox>(frm, "cmbXMLParseType").SelectedIndex = 1;
                Field<TextBox>(frm, "txtValueTagXML").Text = "/weather/temp";
                Next(frm);

                // Read from 06:00 every two hours; values never expire.
                Field<RadioButton>(frm, "rbtnPollTypeInterval").Checked = false;
                Field<RadioButton>(frm, "rbtnPollTypeTimeAndInterval").Checked = true;
                // The time-and-interval type uses both boxes: the start of day (06:00) and the
                // rate (two hours).
                Field<TimeInputControl>(frm, "tmePollTime").TimeAsTimeSpan = TimeSpan.FromHours(6);
                Field<TimeInputControl>(frm, "tmePollRate").TimeAsTimeSpan = TimeSpan.FromHours(2);
                // With the expiration limit off, the stored limit becomes TimeSpan.MaxValue.
                Field<CheckBox>(frm, "chkUseExpirationLimit").Checked = false;
                // Three presses from the polling page reach and press Finish.
                Next(frm, 3);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                StandardXmlDataSource stored = Assert.IsType<StandardXmlDataSource>(Stored(c));
                Assert.Equal(XmlDataLocatorType.Xpath, stored.ValueLocatorType);
                // With an XPath, the plain tag name is stored as an empty string.
                Assert.Equal(new[] { "/weather/temp", "" }, new[] { stored.ValueXPath, stored.ValueTagName });
                // The start time is stored in Polling.Value and the interval in Polling.Rate.
                Assert.Equal(new TimeSpan?[] { TimeSpan.FromHours(6), TimeSpan.FromHours(2) }, new[] { stored.Polling.Value, stored.Polling.Rate });
                Assert.Equal(TimeSpan.MaxValue, stored.ExpirationLimit);

                frm = Open(stored.ID);
                Assert.Equal("/weather/temp", Field<TextBox>(frm, "txtValueTagXML").Text);
                Assert.True(Field<RadioButton>(frm, "rbtnPollTypeTimeAndInterval").Checked);
                Assert.Equal(TimeSpan.FromHours(6), Field<TimeInputControl>(frm, "tmePollTime").TimeAsTimeSpan);
                Assert.Equal(TimeSpan.FromHours(2), Field<TimeInputControl>(frm, "tmePollRate").TimeAsTimeSpan);
                Assert.False(Field<CheckBox>(frm, "chkUseExpirationLimit").Checked);
                frm.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void AMappingMustSuitTheChecksItIsUsedWith()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                frmDataSource frm = NewFile("rbtnFileTypeCharSeparated", "Door", "/tmp/door.txt");
                // Three presses reach the last page; every later press there is Finish, which
                // checks the mapping and the evaluation settings together.
                Next(frm, 3);
                ValueMappingContainer mapping = Field<ValueMappingContainer>(frm, "valueMappingContainer1");
                // The lambda keeps the mapping rows short to write.
                Func<string, string, MappingKeyValuePair> pair = (k, v) => new MappingKeyValuePair { Key = k, Value = v };

                // A calibration needs each read value once, in increasing order.
                mapping.ValueMappingType = ValueMappingContent.Calibration;
                // Two rows with the same read value 1 break the strictly increasing order a
                // calibration needs, so Finish is refused.
                mapping.SetKeyValuePairs(new List<MappingKeyValuePair> { pair("1", "10"), pair("1", "20") });
                Next(frm);
                Assert.Contains(Text("infoErrDataSourceValueMappingNotIncreasing"), InfoBody(frm));

                // Text shown for a value cannot be held against a range.
                mapping.ValueMappingType = ValueMappingContent.Direct;
                // A direct mapping gives text for 0 and 1; with the min/max check also on, Finish
                // is refused because text cannot be compared against a range.
                mapping.SetKeyValuePairs(new List<MappingKeyValuePair> { pair("0", "Closed"), pair("1", "Open") });
                Field<CheckBox>(frm, "chkUseMinMaxValues").Checked = true;
                Next(frm);
                Assert.Contains(Text("infoErrDataSourceMinMaxEvalCannotBeUsed"), InfoBody(frm));
                Field<CheckBox>(frm, "chkUseMinMaxValues").Checked = false;
                // Text typed into a row counts without the focus leaving the box.
                ValueMappingControl closed = Field<FlowLayoutPanel>(mapping, "pnlControls").Controls.Cast<ValueMappingControl>().Single(r => r.InputValue == "0");
                // The text is set without the focus ever leaving the box, and Finish still stores
                // "Shut" for that row.
                Field<TextBox>(closed, "txtOutput").Text = "Shut";
                Next(frm);
                Assert.True(frm.IsDisposed, "Finish did not close the window");
                // The stored values follow row order, with the edited first row holding "Shut".
                Assert.Equal(new[] { "Shut", "Open" }, Stored(c).ValueStringMappings.Select(p => p.Value));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void PredefinedMappingsCheckTheirInputAndFillTheTable()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                // The container is used on its own, with no data source window around it.
                ValueMappingContainer mapping = new ValueMappingContainer();
                mapping.ValueMappingType = ValueMappingContent.Calibration;
                using (frmValueMappingContainerPredefinedMapping pm = new frmValueMappingContainerPredefinedMapping(mapping))
                {
                    pm.Show();
                    Field<RadioButton>(pm, "rbtnOffset").Checked = false;
                    // A low limit of 50 above a high limit of 10 is refused.
                    Field<RadioButton>(pm, "rbtnLimit").Checked = true;
                    Field<TextBox>(pm, "txtLowLimit").Text = "50";
                    Field<TextBox>(pm, "txtHighLimit").Text = "10";
                    Call(pm, "OKButtonClicked");
                    // A refused OK leaves the dialog open and writes nothing into the mapping,
                    // which stays null.
                    Assert.False(pm.IsDisposed);
                    Assert.Contains(Text("infoErrHighLimitMustBeGreaterThanLowLimit"), InfoBody(pm));
                    Assert.Null(mapping.GetKeyValuePairs());

                    Field<RadioButton>(pm, "rbtnLimit").Checked = false;
                    Field<RadioButton>(pm, "rbtnInverse").Checked = true;
                    // The inverse mapping needs no input, so OK is accepted and closes the dialog.
                    Call(pm, "OKButtonClicked");
                    Assert.True(pm.IsDisposed);
                }
                // The inverse mapping fills three points that flip the sign: -1 to 1, 0 to 0 and 1
                // to -1.
                Assert.Equal(new[] { "-1:1", "0:0", "1:-1" }, mapping.GetKeyValuePairs().Select(p => p.Key + ":" + p.Value));
                // The container was never placed on a form, so it is disposed of here.
                mapping.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void StorageTimeIsShownInYearsAndDaysWithinTheControlsLimits()
        {
            using (DatabaseStorageInputControl limit = new DatabaseStorageInputControl())
            {
                // 800 days splits into years of 365 days: 2 years are 730 days, leaving 70 days.
                limit.MaxTime = TimeSpan.FromDays(800);
                Assert.Equal(new decimal[] { 2, 70 }, new[] { Field<NumericUpDown>(limit, "txtYears").Value, Field<NumericUpDown>(limit, "txtDays").Value });
                // 4000 days is more than the fields allow, so it comes back as 3650 days.
                limit.MaxTime = TimeSpan.FromDays(4000);
                Assert.Equal(TimeSpan.FromDays(9 * 365 + 365), limit.MaxTime);
                // Zero is raised to the least storage time the control accepts, one day.
                limit.MaxTime = TimeSpan.Zero;
                Assert.Equal(TimeSpan.FromDays(1), limit.MaxTime);
            }
        }

        [Fact]
        public void TheWeatherStationChoicePreselectsTheStationNearestTheSavedLocation()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // Madrid, saved as Tools > Options > Location saves it: on the globe Berlin's station
                // is nearest, though Copenhagen's is nearer in plain degrees.
                c.Server.LocationCoordinates = new CoordinateSet(new LatitudeCoords(40, 25, 0, LatitudeDirection.North), new LongitudeCoords(3, 42, 0, LongitudeDirection.West));
                // With a location saved, a new source starts with the weather station kind already
                // checked.
                frmDataSource frm = Open();
                Assert.True(Field<RadioButton>(frm, "rbtnValuesFromTempNu").Checked);
                // The press moves to the station page, where the nearest station is preselected.
                Next(frm);
                Assert.StartsWith("Kreuzberg (Berlin)", Field<ComboBox>(frm, "cmbTempStation").Text);
                // The name box is filled with the station's name.
                Assert.Equal("Kreuzberg", Field<TextBox>(frm, "txtName").Text);
                Assert.Empty(boxes.Texts);
                frm.Dispose();
            }
        }

        [Fact]
        public void TheDeleteWindowDeletesOnlyTheCheckedSourcesAfterConfirmation()
        {
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (ConnectedServer c = new ConnectedServer())
            {
                // The sources are added straight to the server, with no window, in an order that
                // is not alphabetical.
                foreach (string name in new[] { "Rain", "Attic", "Basement" })
                {
                    DataSource ds = new DataSource();
                    ds.Name = name;
                    ds.TypeName = "ValueInjected";
                    ds.SourceType = DataSourceType.ValueInjected;
                    c.Server.AddUpdateDataSource(ds);
                }

                using (frmDataSourceSelect select = new frmDataSourceSelect())
                {
                    select.Show();
                    // The select window lists the sources sorted by name.
                    Assert.Equal(new[] { "Attic", "Basement", "Rain" }, Only<ListBox>(select).Items.Cast<ItemObject>().Select(i => i.Name));
                }

                using (frmDataSourceDelete delete = new frmDataSourceDelete())
                {
                    CheckedListBox list = Only<CheckedListBox>(delete);
                    Assert.Equal(new[] { "Attic", "Basement", "Rain" }, list.Items.Cast<ItemObject>().Select(i => i.Name));
                    // With nothing checked, OK asks for a choice in the header and shows no
                    // message box.
                    Call(delete, "OKButtonClicked");
                    Assert.Empty(boxes.Texts);
                    Assert.Equal(Text("infoSelectDataSourceToDelete"), InfoHeader(delete));

                    // Items 0 and 2 are Attic and Rain in the sorted list.
                    list.SetItemChecked(0, true);
                    list.SetItemChecked(2, true);
                    Call(delete, "OKButtonClicked");
                    // Exactly one confirmation box is shown, and MessageBoxes answers it with Yes.
                    Assert.Single(boxes.Texts);
                }
                // Only Basement is left, both on the server service and in the list the client
                // keeps.
                Assert.Equal(new[] { "Basement" }, c.Server.ServiceClient.GetDataSources(false).Select(d => d.Name));
                Assert.Equal(new[] { "Basement" }, c.Server.DataSourceList.Select(d => d.Name));
            }
        }
    }
}
