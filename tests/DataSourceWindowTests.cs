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
using WelreRel.Common.Entities.Monitoring;
using WelreRel.Common.Helpers.ExternalData;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    // Uses Windows Forms and the Server singleton, so it does not run alongside other such tests.
    [Collection("UI")]
    public class DataSourceWindowTests
    {
        /// <summary>Shows a data source window as the menus do: new (the wizard) or an existing one by ID.</summary>
        private static frmDataSource Open(int id = 0)
        {
            frmDataSource frm = id > 0 ? new frmDataSource(id) : new frmDataSource();
            frm.Show();
            Assert.False(frm.IsDisposed, "the window closed on opening");
            return frm;
        }

        /// <summary>Presses Next / Finish / OK.</summary>
        private static void Next(frmDataSource frm)
        {
            Call(frm, "OKButtonClicked");
        }

        private static T F<T>(frmDataSource frm, string name)
        {
            return Field<T>(frm, name);
        }

        private static string InfoHeader(Form frm)
        {
            return Field<InfoControl>(frm, "infoControl1").TextHeader;
        }

        private static DataSource Stored(ConnectedServer c)
        {
            return DataSourceHelper.GetTypedDataSource(c.Server.ServiceClient.GetDataSources(false).Single());
        }

        /// <summary>Puts events into the window's event list as if the server had intercepted them, and selects the first.</summary>
        private static void SelectEvent(frmDataSource frm, params NativeEntityEvent[] events)
        {
            DuoEventList list = F<DuoEventList>(frm, "duoEventList1");
            typeof(DuoEventList).GetField("_events", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(list, events);
            list.LoadEventList();
            Field<ListView>(list, "lstEvents").Items[0].Selected = true;
        }

        /// <summary>
        /// Answers the message boxes the window shows (with Yes where it asks, else OK) from a
        /// timer on the test thread, and keeps their texts.
        /// </summary>
        private sealed class MessageBoxes : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

            private readonly bool _autoInstall = WindowsFormsSynchronizationContext.AutoInstall;

            public MessageBoxes()
            {
                // The stand-in is hosted on this thread: with the forms' synchronization context
                // it would answer the window's calls on this very thread, which waits for them.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(null);
                this._timer.Interval = 200;
                this._timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        this.Texts.Add(f.Text);
                        f.DialogResult = DialogResult.Yes;
                    }
                };
                this._timer.Start();
            }

            public List<string> Texts { get; } = new List<string>();

            public void Dispose()
            {
                this._timer.Dispose();
                WindowsFormsSynchronizationContext.AutoInstall = this._autoInstall;
            }
        }

        [Fact]
        public void AFileSourceMadeWithTheWizardIsSavedAndShownAgainWhenOpened()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (ConnectedServer c = new ConnectedServer())
            {
                frmDataSource frm = Open();
                F<RadioButton>(frm, "rbtnValuesFromFile").Checked = true;
                Next(frm);
                Next(frm); // character-separated file is the preset kind

                // General: an empty name is refused and the page stays.
                F<TextBox>(frm, "txtAddressPath").Text = "/tmp/values.txt";
                Call(frm, "lnkInsertTab_LinkClicked", null, null);
                F<NumericUpDown>(frm, "txtFieldIndex").Value = 3;
                Next(frm);
                Assert.True(F<Panel>(frm, "pnlGeneral").Visible);
                Assert.Equal(ClientSettings.Instance.GetLanguageString("infoErrInvalidInputCorrect"), InfoHeader(frm));
                F<TextBox>(frm, "txtName").Text = " Outdoor ";
                Next(frm);

                // Polling, evaluation, presentation.
                F<TimeInputControl>(frm, "tmePollRate").TimeAsTimeSpan = TimeSpan.FromMinutes(5);
                Next(frm);
                F<CheckBox>(frm, "chkUseMinMaxValues").Checked = true;
                F<TextBox>(frm, "txtMinValue").Text = "-30";
                F<TextBox>(frm, "txtMaxValue").Text = "40";
                Next(frm);
                F<ComboBox>(frm, "cmbEngineeringUnit").Text = "°C";
                F<NumericUpDown>(frm, "txtDecimalPlaces").Value = 2;
                ValueMappingContainer mapping = F<ValueMappingContainer>(frm, "valueMappingContainer1");
                mapping.ValueMappingType = ValueMappingContent.Calibration;
                using (frmValueMappingContainerPredefinedMapping pm = new frmValueMappingContainerPredefinedMapping(mapping))
                {
                    Call(pm, "frmValueMappingContainerPredefinedMapping_Load", null, EventArgs.Empty);
                    Field<RadioButton>(pm, "rbtnOffset").Checked = false;
                    Field<RadioButton>(pm, "rbtnMultiply").Checked = true;
                    Field<TextBox>(pm, "txtFactor").Text = "2.5";
                    Call(pm, "OKButtonClicked");
                }
                Next(frm);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                DataSource stored = Stored(c);
                Assert.Equal("Outdoor", stored.Name);
                Assert.Equal(DataSourceType.FlatFileCharacterSeparated, stored.SourceType);
                Assert.Equal(new[] { "0", "1" }, stored.ValueStringMappings.Select(p => p.Key));
                Assert.Equal("2.5", stored.ValueStringMappings[1].Value);

                // Opened again: every page shows what was saved.
                frm = Open(stored.ID);
                Assert.Equal("Outdoor", F<TextBox>(frm, "txtName").Text);
                Assert.Equal("<TAB>", F<TextBox>(frm, "txtFieldSepatator").Text);
                Assert.Equal(3, F<NumericUpDown>(frm, "txtFieldIndex").Value);
                Assert.Equal(TimeSpan.FromMinutes(5), F<TimeInputControl>(frm, "tmePollRate").TimeAsTimeSpan);
                Assert.True(F<CheckBox>(frm, "chkUseMinMaxValues").Checked);
                Assert.Equal("°C", F<ComboBox>(frm, "cmbEngineeringUnit").Text);
                Assert.Equal(2, F<NumericUpDown>(frm, "txtDecimalPlaces").Value);
                Assert.Equal(ValueMappingContent.Calibration, F<ValueMappingContainer>(frm, "valueMappingContainer1").ValueMappingType);
                Assert.True(F<RadioButton>(frm, "rbtnStorageMaxTime").Checked);
                Assert.Equal(TimeSpan.FromDays(7), F<DatabaseStorageInputControl>(frm, "dsicMaxTime").MaxTime);

                // Storage limits changed and applied in the tabbed window.
                F<RadioButton>(frm, "rbtnStorageMaxTime").Checked = false;
                F<RadioButton>(frm, "rbtnStorageMaxCount").Checked = true;
                F<DatabaseStorageInputControl>(frm, "dsicMaxCount").MaxCount = 500;
                F<RadioButton>(frm, "rbtnHistoryResolutionMax").Checked = false;
                F<RadioButton>(frm, "rbtnHistoryResolutionTime").Checked = true;
                F<TimeInputControl>(frm, "tmeHistoryResolutionTime").TimeAsTimeSpan = TimeSpan.FromMinutes(10);
                Call(frm, "ApplyButtonClicked");
                frm.Dispose();

                stored = Stored(c);
                Assert.Equal(1, c.Server.ServiceClient.GetDataSources(false).Length);
                Assert.Equal(StorageLimitType.MaxCount, stored.StorageLimitType);
                Assert.Equal(500, stored.StorageLimitData);
                Assert.Equal(TimeSpan.FromMinutes(10), stored.MinStorageInterval);
                Assert.Empty(boxes.Texts);
            }
        }
            [Fact]
        public void ASourceIsMadeFromAnInterceptedSensorEventAndShownAgain()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (ConnectedServer c = new ConnectedServer())
            {
                frmDataSource frm = Open();
                F<RadioButton>(frm, "rbtnValuesFromTellstickDuo").Checked = true;
                Next(frm);
                Assert.True(F<Panel>(frm, "pnlSelectDuoEvent").Visible);
                Next(frm);
                Assert.Equal(ClientSettings.Instance.GetLanguageString("infoSelectEvent"), InfoHeader(frm));

                NativeSensorEvent e = new NativeSensorEvent();
                e.Timestamp = DateTime.Now;
                e.Protocol = "mandolyn";
                e.Model = "temperaturehumidity";
                e.NativeID = "11";
                e.Type = SensorType.Temperature;
                e.Value = "21.5";
                SelectEvent(frm, e);
                Next(frm);
                Assert.True(F<Panel>(frm, "pnlTelldusSensorEventControls").Visible);
                F<TextBox>(frm, "txtName").Text = "Greenhouse";
                Next(frm);
                // Event sources are read when an event arrives: the interval choices are off.
                Assert.False(F<RadioButton>(frm, "rbtnPollTypeInterval").Enabled);
                Next(frm);
                Next(frm);
                Next(frm);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                TelldusSensorEventDataSource stored = Assert.IsType<TelldusSensorEventDataSource>(Stored(c));
                Assert.Equal(new object[] { "mandolyn", "temperaturehumidity", 11, SensorType.Temperature, "°C" },
                    new object[] { stored.Protocol, stored.Model, stored.NativeID, stored.Type, stored.EngineeringUnit });
                Assert.Equal(DataSourcePollScheduleType.WhenFileModified, stored.Polling.Type);

                frm = Open(stored.ID);
                SensorEventControl sensor = F<SensorEventControl>(frm, "sensorEventControl1");
                Assert.Equal(new[] { "mandolyn", "temperaturehumidity", "11" }, new[] { sensor.Protocol, sensor.Model, sensor.NativeID });
                Assert.True(F<RadioButton>(frm, "rbtnPollTypeWhenModified").Checked);
                frm.Dispose();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void AValueInjectedSourceShowsHowToSendItValuesOnceSaved()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (ConnectedServer c = new ConnectedServer())
            {
                frmDataSource frm = Open();
                F<RadioButton>(frm, "rbtnValuesFromValueInjected").Checked = true;
                Next(frm);
                Assert.True(F<Panel>(frm, "pnlValueInjectedControls").Visible);
                Assert.Equal(ClientSettings.Instance.GetLanguageString("lblGeneratedAfterSavingDS"), F<TextBox>(frm, "txtValueInjectedRESTExample").Text);
                F<TextBox>(frm, "txtName").Text = "Meter";
                for (int i = 0; i < 4; i++)
                    Next(frm);
                Assert.True(frm.IsDisposed, "Finish did not close the window");

                int id = Stored(c).ID;
                frm = Open(id);
                Assert.Equal(id.ToString(), F<Label>(frm, "lblDataSourceID2").Text);
                Assert.Equal("http://" + c.Server.RESTUserName + ":PASSWORD@localhost:" + c.Server.RESTPort + "/datasources/" + id + "/addvalue?value=1.234",
                    F<TextBox>(frm, "txtValueInjectedRESTExample").Text);
                frm.Dispose();

                // The settings the example read are read again as the client reads them at start.
                c.Server.PopulateAllSystemSettings();
                Assert.Empty(boxes.Texts);
            }
        }
    }
}
