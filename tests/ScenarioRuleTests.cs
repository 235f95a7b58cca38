/*
 * Drives the client's scenario, schedule-mode and rule windows by setting their controls and
 * calling their handlers by name, then checks the results through the Server class, the hosted
 * service and the main window. The helpers at the top find a device's row or the rule rows in a
 * scenario window, answer the modal rule window ahead of time, and build a scenario that rules
 * start; the tests chain them. Each test works either inside a ConnectedServer block or inside
 * MainWindow.Run, which takes a seeding callback and then a body callback. Effects that arrive
 * later are awaited with Pump or WaitFor and a limit of 30. Tests in the "UI" collection are not
 * run in parallel with one another by xUnit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Client.GUI;
using WelreRel.Client.GUI.UserControls;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DeviceTypes;
using Xunit;
using static WelreRel.Tests.TestHelpers;

namespace WelreRel.Tests
{
    /// <summary>
    /// Scenarios, schedule modes and rules as the program runs them: through their own windows,
    /// the Server class and the stand-in.
    /// </summary>
    [Collection("UI")]
    public class ScenarioRuleTests : FormsOnTestThread
    {
        // ================== HELPERS ==================

        private static ScenarioDeviceStateSelectControl Row(frmScenario frm, int deviceId)
        {
            // Single throws when no row, or more than one row, carries the device ID, so an
            // unknown device fails the test here.
            return Field<FlowLayoutPanel>(frm, "pnlDevices").Controls.Cast<ScenarioDeviceStateSelectControl>().Single(r => r.DeviceID == deviceId);
        }

        /// <summary>Picks an entry of a device's mode-and-state list by its text, as the user does.</summary>
        private static void Choose(frmScenario frm, int deviceId, string text)
        {
            // Each device row holds exactly one mode-and-state combo; a second one would make
            // Single throw.
            ComboBox cmb = Row(frm, deviceId).Controls.OfType<ComboBoxImgModeAndState>().Single();
            // FindIndex gives -1 when no entry's text matches, and a SelectedIndex of -1 clears
            // the choice instead of throwing. A misspelled text therefore shows up only in later
            // assertions.
            cmb.SelectedIndex = cmb.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == text);
        }

        private static List<RuleSelectControl> Rules(frmScenario frm)
        {
            // Rows are returned in panel order. The Cast throws if the panel holds any control
            // that is not a RuleSelectControl.
            return Field<FlowLayoutPanel>(frm, "pnlSelectedRules").Controls.Cast<RuleSelectControl>().ToList();
        }

        /// <summary>
        /// Fills in the next rule window that opens (modal) and presses its OK: the first data
        /// source, the operator's radio button and the value.
        /// </summary>
        private static void AnswerRuleWindow(string operatorButton, string value)
        {
            // The answer is registered before the click that opens the window, because the modal
            // window holds the caller until it closes.
            AnswerNext<frmRule>(f =>
            {
                // Index 0 is whatever data source the combo lists first.
                Field<ComboBox>(f, "cmbDataSource").SelectedIndex = 0;
                Field<RadioButton>(f, operatorButton).Checked = true;
                Field<TextBox>(f, "txtValue").Text = value;
                Call(f, "OKButtonClicked");
            });
        }

        /// <summary>A new scenario with the hall lamp on, started by the rule "less than 5".</summary>
        private static int NewScenarioStartedByRule(Server server, string name, int hall)
        {
            // Starting from the server's default scenario opens the window for a new scenario.
            using (frmScenario frm = new frmScenario(server.GetDefaultScenario()))
            {
                frm.Show();
                Field<TextBox>(frm, "txtName").Text = name;
                Choose(frm, hall, "On");
                Field<RadioButton>(frm, "rbtnStartWithRules").Checked = true;
                // Must come before btnAddRule_Click, which opens the rule window this answers.
                AnswerRuleWindow("rbtnLessThan", "5");
                Call(frm, "btnAddRule_Click", null, EventArgs.Empty);
                Call(frm, "OKButtonClicked");
                // A closed window means OK passed validation. The name-less test shows that a
                // failed validation leaves it open.
                Assert.True(frm.IsDisposed, "the scenario window did not close");
            }
            // The name is the only way back to the new ID, so callers pass distinct names; a
            // duplicate would make Single throw.
            return server.ScenarioList.Single(s => s.Name == name).ID;
        }

        // ================== JOBS ==================

        [Fact]
        public void NewScenarioKeepsItsDeviceStatesDurationSuccessorAndRulesWhenOpenedAgain()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                // Type 3 is the stand-in's absolute dimmer.
                int dimmer = AddDevices(server, d =>
                {
                    d.Type.ID = 3;
                    // The device code is built from type 3's own definition, so it has the form
                    // that type expects.
                    d.DeviceCode = ArctechSelfLearning.FromDeviceType(server.GetDeviceTypeByID(3)).GetDeviceCode("1234", "1");
                }, "Dining dimmer")[0].ID;
                // With a null configure callback the devices keep their default type. The IDs are
                // read by position, in the order the names are given.
                int[] ids = AddDevices(server, null, "Hall lamp", "Sofa lamp", "Kitchen light").Select(d => d.ID).ToArray();
                int hall = ids[0], sofa = ids[1], kitchen = ids[2];
                // Saved before any window opens, because the rules below use the first data source
                // that the rule window lists.
                SaveListedSource(server);

                using (frmScenario frm = new frmScenario(server.GetDefaultScenario()))
                {
                    frm.Show();
                    Field<TextBox>(frm, "txtName").Text = "Evening";
                    // "Dim 50%" reads back as state On with dim level 50, and "Not affected" reads
                    // back as NotDefined. The kitchen light is never touched, and the reopened
                    // window shows it with mode Auto.
                    Choose(frm, dimmer, "Dim 50%");
                    Choose(frm, hall, "On");
                    Choose(frm, sofa, "Not affected");
                    Field<RadioButton>(frm, "rbtnDurationEndAfter").Checked = true;
                    Field<NumericUpDown>(frm, "tmeDurationEndAfterDays").Value = 1;
                    Field<TimeInputControl>(frm, "tmeDurationEndAfter").TimeAsTimeSpan = new TimeSpan(1, 30, 0);
                    ComboBox next = Field<ComboBox>(frm, "cmbNextScenario");
                    next.SelectedItem = next.Items.Cast<ItemObject>().Single(i => i.Id == -1); // the previous scenario
                    Field<RadioButton>(frm, "rbtnStartWithRules").Checked = true;
                    Field<RadioButton>(frm, "rbtnRuleOr").Checked = true;
                    // Each registration answers only the next rule window. Every AnswerRuleWindow
                    // is paired with its own btnAddRule_Click, which gives two rules joined by Or.
                    AnswerRuleWindow("rbtnLessThan", "5");
                    Call(frm, "btnAddRule_Click", null, EventArgs.Empty);
                    AnswerRuleWindow("rbtnGreaterThan", "25");
                    Call(frm, "btnAddRule_Click", null, EventArgs.Empty);
                    // Checks that control came back to the scenario window once the modal rule
                    // window closed.
                    Assert.True(frm.Enabled, "the rule window left the scenario window disabled");
                    Call(frm, "OKButtonClicked");
                    Assert.True(frm.IsDisposed, "the scenario window did not close");
                }

                int id = server.ScenarioList.Single(s => s.Name == "Evening").ID;
                // Opening by ID loads the stored scenario, so each value below is read back from
                // the server and is not left over from the first window.
                using (frmScenario frm = new frmScenario(id))
                {
                    frm.Show();
                    Assert.False(frm.IsDisposed, "the scenario did not load");
                    Assert.Equal(new object[] { eDeviceState.On, 50 }, new object[] { Row(frm, dimmer).DeviceState, Row(frm, dimmer).DeviceDimLevel });
                    Assert.Equal(eDeviceState.On, Row(frm, hall).DeviceState);
                    Assert.Equal(eDeviceState.NotDefined, Row(frm, sofa).DeviceState);
                    Assert.Equal(eDeviceMode.Auto, Row(frm, kitchen).DeviceMode);
                    Assert.True(Field<RadioButton>(frm, "rbtnDurationEndAfter").Checked);
                    Assert.Equal(1, Field<NumericUpDown>(frm, "tmeDurationEndAfterDays").Value);
                    Assert.Equal(new TimeSpan(1, 30, 0), Field<TimeInputControl>(frm, "tmeDurationEndAfter").TimeAsTimeSpan);
                    Assert.Equal(-1, ((ItemObject)Field<ComboBox>(frm, "cmbNextScenario").SelectedItem).Id);
                    Assert.True(Field<RadioButton>(frm, "rbtnStartWithRules").Checked);
                    Assert.True(Field<RadioButton>(frm, "rbtnRuleOr").Checked);
                    // Rule names are built from the data source, the operator and the value, so
                    // "5" entered becomes "less than 5.0 °C". Sorting makes panel order
                    // irrelevant: "greater" sorts before "less".
                    Assert.Equal(new[] { "Outdoor temperature is greater than 25.0 °C", "Outdoor temperature is less than 5.0 °C" },
                        Rules(frm).Where(r => r.Checked).Select(r => r.Rule.Name).OrderBy(n => n));
                    frm.Close();
                }

                // A successor the list does not offer, All manual, is shown when the scenario opens.
                Scenario stored = server.GetScenarioByID(id);
                // The successor is saved through the service client directly, because the window's
                // combo does not offer it.
                stored.NextScenarioType = ScenarioSuccessor.All_Manual;
                server.ServiceClient.SaveScenario(stored);
                // Created with DialogResult.OK for the message boxes raised while this window
                // loads.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                using (frmScenario frm = new frmScenario(id))
                {
                    frm.Show();
                    Assert.False(frm.IsDisposed, "the scenario with the successor All manual did not load");
                    Assert.Equal(2, ((ItemObject)Field<ComboBox>(frm, "cmbNextScenario").SelectedItem).Id);
                    frm.Close();
                }
            }
        }

        [Fact]
        public void ScenarioChosenFromTheTrayAndScenarioMenusIsShownAndSwitchesItsDevices()
        {
            // Both callbacks capture these locals. The seeding callback assigns them before the
            // body reads them.
            int hall = 0, evening = 0, night = 0;
            MainWindow.Run(host => Seed(host, server =>
            {
                hall = AddDevices(server, null, "Hall lamp")[0].ID;
                foreach (string name in new[] { "Evening", "Night" })
                {
                    Scenario s = server.GetDefaultScenario();
                    s.Name = name;
                    int id = server.AddScenario(s);
                    // Evening turns the hall lamp On and Night turns it Off. The state goes to the
                    // service as an int.
                    server.ServiceClient.SaveDeviceScenarioConnection(hall, id, (int)(name == "Evening" ? eDeviceState.On : eDeviceState.Off), null);
                    // evening is set only on the "Evening" pass. night is overwritten on each pass
                    // and ends with Night's ID, because Night comes last.
                    evening = name == "Evening" ? id : evening;
                    night = id;
                }
            }), (frm, host, messages) =>
            {
                // The Overview tab is selected so that its body holds the active-scenario module
                // searched below.
                Field<TabControl>(frm, "tabControl1").SelectedTab = Field<TabPage>(frm, "tabOverview");
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(frm, "lblStatusBarScenario");
                ActiveScenarioControl module = Field<Panel>(frm, "pnlOverviewBody").Controls.OfType<ActiveScenarioControl>().Single();
                // A scenario counts as shown when a HighlightControl tagged with its ID is Active.
                // The (int) cast throws on any highlight whose Tag is not an int.
                Func<int, bool> highlighted = id => AllControls(module).OfType<HighlightControl>().Any(h => (int)h.Tag == id && h.Active);

                Field<ToolStripMenuItem>(frm, "mnuSysTrayScenarios").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Evening").PerformClick();
                // All three conditions must hold together within the limit: the status text, the
                // highlight and the device's current state.
                Assert.True(Pump(() => status.Text == "Evening" && highlighted(evening)
                    && Server.Instance.GetDeviceByID(hall).CurrentState.ID == (int)eDeviceState.On, 30), "Evening is not shown active: " + status.Text);

                // The second choice goes through the other menu. The hall lamp must now switch
                // Off.
                Field<ToolStripMenuItem>(frm, "mnuScenarioScenarios").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Night").PerformClick();
                Assert.True(Pump(() => status.Text == "Night" && highlighted(night)
                    && Server.Instance.GetDeviceByID(hall).CurrentState.ID == (int)eDeviceState.Off, 30), "Night is not shown active: " + status.Text);
            });
        }

        [Fact]
        public void NewScheduleModeIsOfferedActivatedFromTheMenuAndShown()
        {
            // With a null seed, only the data the host starts with is present.
            MainWindow.Run(null, (frm, host, messages) =>
            {
                Field<TabControl>(frm, "tabControl1").SelectedTab = Field<TabPage>(frm, "tabOverview");
                // Opening the default schedule mode creates a new one, as with scenarios.
                frmScheduleMode mode = new frmScheduleMode(Server.Instance.GetDefaultScheduleMode());
                mode.Show();
                Field<TextBox>(mode, "txtName").Text = "Away";
                Call(mode, "OKButtonClicked");
                Assert.True(mode.IsDisposed, "the schedule mode window did not close");

                ToolStripMenuItem menu = Field<ToolStripMenuItem>(frm, "mnuSystemMode");
                // The menu fills in later. Waiting until "Away" appears keeps the Single below
                // from throwing.
                Assert.True(Pump(() => menu.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == "Away"), 30), "Away is not in the menu");
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Away").PerformClick();

                int away = Server.Instance.ScheduleModeList.Single(m => m.Name == "Away").ID;
                ActiveScheduleModeControl module = Field<Panel>(frm, "pnlOverviewBody").Controls.OfType<ActiveScheduleModeControl>().Single();
                Assert.True(Pump(() => Field<ToolStripStatusLabel>(frm, "lblStatusBarSystemMode").Text == "Away"
                    && AllControls(module).OfType<HighlightControl>().Any(h => (int)h.Tag == away && h.Active), 30),
                    "Away is not shown active");
                // The activation is also checked at the service, not only in the window.
                Assert.True(host.Service.GetScheduleModes().Single(m => m.ID == away).Active);

                using (frmScheduleMode opened = new frmScheduleMode(away))
                {
                    opened.Show();
                    Assert.Equal("Away", Field<TextBox>(opened, "txtName").Text);
                    opened.Close();
                }
            });
        }

        [Fact]
        public void ScenarioStartedByItsRuleIsShownActiveAndItsDevicesFollow()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int hall = AddDevices(server, null, "Hall lamp")[0].ID;
                // The data source ID is kept so that values can be fed to the rule below.
                int ds = SaveListedSource(server);
                int frost = NewScenarioStartedByRule(server, "Frost", hall);

                // "Less than 5": the server starts it on 3, and the client's poll shows it.
                SaveValue(server.ServiceClient, ds, DateTime.Now, "3");
                // The scenario's activation is awaited first, then the device's switch to On, each
                // with its own limit.
                Assert.True(WaitFor(() => server.GetScenarioByID(frost).Active, 30), "the started scenario is not shown active");
                Assert.True(WaitFor(() => server.GetDeviceByID(hall).CurrentState.ID == (int)eDeviceState.On, 30), "the device did not follow");
            }
        }

        // ================== RULES AND ERROR PATHS ==================

        [Fact]
        public void ScenarioWithoutNameIsNotSavedAndReadOnlyAndActiveScenariosAreNotDeleted()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int hall = AddDevices(server, null, "Hall lamp")[0].ID;
                SaveListedSource(server);
                // Taken before the unnamed window, so an unchanged count shows that nothing was
                // saved.
                int count = server.ScenarioList.Length;
                using (frmScenario frm = new frmScenario(server.GetDefaultScenario()))
                {
                    frm.Show();
                    Call(frm, "OKButtonClicked");
                    Assert.False(frm.IsDisposed, "the window closed without a name");
                    Assert.Equal(count, c.Host.Service.GetScenarios().Length);
                    frm.Close();
                }

                int active = NewScenarioStartedByRule(server, "Active", hall);
                int other = NewScenarioStartedByRule(server, "Other", hall);
                // Activated through the service so that "Active" is running when the delete window
                // opens.
                server.ServiceClient.SetScenarioActive(active);
                Assert.True(WaitFor(() => server.GetScenarioByID(active).Active, 30), "not active");

                using (frmScenarioDelete frm = new frmScenarioDelete())
                {
                    frm.Show();
                    CheckedListBox list = AllControls(frm).OfType<CheckedListBox>().Single();
                    Assert.Equal(new[] { "Active", "Other" }, list.Items.Cast<ItemObject>().Select(i => i.Name));
                    // Checking the active scenario and pressing OK leaves it stored, as the next
                    // assertion shows.
                    list.SetItemChecked(0, true);
                    Call(frm, "OKButtonClicked");
                    Assert.NotNull(c.Host.Service.GetScenarios().SingleOrDefault(s => s.ID == active));

                    list.SetItemChecked(0, false);
                    list.SetItemChecked(1, true);
                    // The deletion is confirmed with Yes. "Other" must then be gone both from the
                    // service and from the client's Server.
                    Answering(DialogResult.Yes, () => Call(frm, "OKButtonClicked"));
                    Assert.Null(c.Host.Service.GetScenarios().SingleOrDefault(s => s.ID == other));
                    Assert.Null(server.GetScenarioByID(other));
                }
            }
        }

        [Fact]
        public void ChangesOfAScenarioRemoveWhatIsNoLongerChosenAndReachSharedRules()
        {
            using (ConnectedServer c = new ConnectedServer())
            {
                Server server = c.Server;
                int hall = AddDevices(server, null, "Hall lamp")[0].ID;
                SaveListedSource(server);
                // "First" starts on the rule "less than 5", which "Second" takes over below.
                int first = NewScenarioStartedByRule(server, "First", hall);

                // A second scenario uses the same rule.
                using (frmScenario frm = new frmScenario(server.GetDefaultScenario()))
                {
                    frm.Show();
                    Field<TextBox>(frm, "txtName").Text = "Second";
                    Field<RadioButton>(frm, "rbtnStartWithRules").Checked = true;
                    // Only one rule exists at this point, so Single picks the one "First" uses and
                    // the rule is shared.
                    Rules(frm).Single().Checked = true;
                    Call(frm, "OKButtonClicked");
                }
                int second = server.ScenarioList.Single(s => s.Name == "Second").ID;

                using (frmScenario frm = new frmScenario(first))
                {
                    frm.Show();
                    AnswerRuleWindow("rbtnLessThan", "2");
                    // The rule's options link opens the rule window, which is answered with "less
                    // than 2". "Second" then reads "2.0", which shows the two scenarios use one
                    // shared rule.
                    Call(Rules(frm).Single(), "lnkRuleOptions_LinkClicked", null, null);
                    Call(frm, "ApplyButtonClicked");
                    Assert.Equal("2.0", RuleSetOf(c, second).Rules.Single().Values[0]);

                    // Back to "by schedule" and "manually only": the connection and the rule set go.
                    Choose(frm, hall, "By schedule");
                    Field<RadioButton>(frm, "rbtnStartManuallyOnly").Checked = true;
                    Call(frm, "ApplyButtonClicked");
                    Assert.Null(c.Host.Service.GetDeviceStateContainerByDeviceIdAndScenarioId(hall, first));
                    Assert.Null(RuleSetOf(c, first));
                    Assert.NotNull(RuleSetOf(c, second));
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// Matches on the scenario's full type name and its ID. SingleOrDefault returns null when
        /// there is no match and throws when there are two.
        /// </summary>
        private static EntityRuleSet RuleSetOf(ConnectedServer c, int scenarioId)
        {
            return c.Host.Service.GetEntityRuleSets().SingleOrDefault(r => r.EntityTypeName == typeof(Scenario).FullName && r.EntityId == scenarioId);
        }
    }
}
