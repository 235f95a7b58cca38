using System;
using System.Collections.Generic;
using System.Linq;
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

        [Fact]
        public void AFileSourceMadeWithTheWizardIsSavedAndShownAgainWhenOpened()
        {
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
            }
        }
    }
}
