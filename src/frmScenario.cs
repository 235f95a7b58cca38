/*
 * Edits one scenario in a dialog. On load it fetches the scenario, the device states stored for
 * it, its successor, its rule set and its priority from the Server singleton and maps them onto
 * three tabs of controls. On OK or Apply it validates the controls and writes them back. Loading
 * and saving mirror each other: each value frmScenario_Load puts into a control has a matching
 * step in SaveInput that turns the control back into entity data. The cached scenario, its ID, its
 * stored devices and its rule set are shared state that SaveInput updates in place and that later
 * saves rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BitFactory.Logging;
using WelreRel.Common.Entities;
using WelreRel.Client.GUI.UserControls;

namespace WelreRel.Client.GUI
{
    public partial class frmScenario : frmDialogBase
    {
        private Server _server;
        private Scenario _scenario;
        /// <summary>
        /// Devices that already have a stored connection to this scenario. SaveInput uses it to
        /// decide whether an Auto row needs a delete call, so it has to be refetched after a save
        /// for the next save to see new connections.
        /// </summary>
        private Device[] _scenarioDevices;

        /// <summary>
        /// Starts at -1, the same value as ID_PrevScenario, until a constructor sets it. After a
        /// save it takes the ID the server returned.
        /// </summary>
        private int _scenarioID = ID_PrevScenario;

        /// <summary>
        /// Sentinel IDs for the fixed entries of cmbNextScenario. They live in the same ItemObject
        /// Id field as real scenario IDs, and SaveInput matches them before treating any other Id
        /// as a scenario.
        /// </summary>
        private const int ID_PrevScenario = -1;
        private const int ID_ALL_AUTO = 1;
        private const int ID_ALL_MANUAL = 2;

        /// <summary>
        /// Null when the scenario has no rule set. SaveInput then builds one with ID 0, which marks
        /// it as not yet stored.
        /// </summary>
        private EntityRuleSet _ruleSet;

        #region Constructors

        /// <summary>
        /// Takes a scenario object that is already built. Load treats this path as a new scenario
        /// and seeds the device rows from live device state. The Apply button is hidden on this
        /// path and a help message is shown.
        /// </summary>
        public frmScenario(Scenario s)
        {
            InitializeComponent();

            _scenario = s;
            _scenarioID = s.ID;

            HasApplyButton = false;
            infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpScenario"), "", SystemIcons.Information, true);
        }

        /// <summary>
        /// Only the ID is kept here; frmScenario_Load fetches the scenario itself.
        /// </summary>
        public frmScenario(int scenarioID)
        {
            InitializeComponent();
            _scenarioID = scenarioID;
        }

        #endregion

        #region Private Methods

        private void frmScenario_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                _server = Server.Instance;

                // The int constructor leaves _scenario null, so this branch loads a stored
                // scenario and starts every row at Auto/Off/100 before stored states are applied.
                // The other branch seeds rows from each device's current state and uses the title
                // for a new scenario.
                if (_scenario == null)
                {
                    _scenario = _server.GetScenarioByID(_scenarioID);
                    AddAllDevices(false);
                    Title = _scenario.Name + " - " + _clientSettings.GetLanguageString("frmScenarioTitle");
                    lblScenarioID.Text = "WelreRel Scenario ID: " + _scenarioID.ToString();
                    lblScenarioID.Visible = true;
                }
                else
                {
                    AddAllDevices(true);
                    Title = _clientSettings.GetLanguageString("frmScenarioTitleNew");
                }
                
                txtName.Text = _scenario.Name;

                eTimeFormat tf = _clientSettings.AppTimeFormat;
                if (tf == eTimeFormat.HHmmss)
                    lblDurationEndAfterUnit.Text = "hh:mm:ss";
                else
                    lblDurationEndAfterUnit.Text = "hh:mm";


                // Each device with a stored connection to this scenario has its row switched to
                // Manual with the stored state. A dim level that was never stored becomes 100.
                _scenarioDevices = _server.ServiceClient.GetDevicesByScenarioId(_scenarioID);

                foreach (Device d in _scenarioDevices)
                {
                    DeviceStateContainer dsc = _server.ServiceClient.GetDeviceStateContainerByDeviceIdAndScenarioId(d.ID, _scenarioID).Value;

                    int dimLevel = dsc.DimLevel.HasValue ? dsc.DimLevel.Value : 100;
                    SetDeviceState(d.ID, (eDeviceState)dsc.State.ID, dimLevel);
                }

                switch (_scenario.DurationType)
                {
                    case ScenarioDuration.Infinite:
                        rbtnDurationInfinite.Checked = true;
                        break;
                    case ScenarioDuration.EndAfter:
                        rbtnDurationEndAfter.Checked = true;

                        // EndAfter is stored as one TimeSpan. Whole days go to the day spinner and
                        // the remainder to the time control, so 1.02:30:00 gives 1 day and
                        // 02:30:00. SaveInput adds the two back together.
                        TimeSpan ts = (TimeSpan)_scenario.DurationData;
                        int days = ts.Days;
                        ts = ts.Subtract(new TimeSpan(days, 0, 0, 0));
                        tmeDurationEndAfterDays.Value = days;
                        tmeDurationEndAfter.TimeAsTimeSpan = ts;
                        
                        break;
                    case ScenarioDuration.EndAtTime:
                        rbtnDurationEndAtTime.Checked = true;
                        txtDurationEndAtTime.Time = (DateTime)_scenario.DurationData;
                        break;
                    default:
                        throw new Exception("Duration type not supported");
                }

                // The radio buttons are wired only to Click, which setting Checked in code does
                // not raise, so the enabled state is refreshed here directly.
                UpdateDurationControls(this, null);


                // The fixed entries come first, All auto at index 0 and Previous at index 1. Real
                // scenarios follow in name order, skipping read-only ones and this scenario
                // itself.
                cmbNextScenario.Items.Clear();
                cmbNextScenario.Items.Add(new ItemObject(ID_ALL_AUTO, _clientSettings.GetLanguageString("scenarioAllAutoControlBySchedule")));
                cmbNextScenario.Items.Add(new ItemObject(ID_PrevScenario, _clientSettings.GetLanguageString("scenarioPreviousScenario")));

                foreach (Scenario s in _server.ScenarioList.OrderBy(s => s.Name))
                {
                    if (!s.ReadOnly) // Do not show read only scenarios
                    {
                        if (s.ID != _scenarioID)
                        {
                            cmbNextScenario.Items.Add(new ItemObject(s.ID, s.Name));
                        }
                    }
                }
                                
  
                // The All manual entry is offered only when the scenario already uses it; it is
                // inserted at index 1, ahead of Previous. The NextScenarioID setter throws when
                // the ID is not in the list, for example a successor that is read-only, and the
                // catch below then closes the window.
                switch (_scenario.NextScenarioType)
                {
                    case ScenarioSuccessor.None:
                    case ScenarioSuccessor.All_Auto:
                        NextScenarioID = ID_ALL_AUTO;
                        break;
                    case ScenarioSuccessor.All_Manual:
                        cmbNextScenario.Items.Insert(1, new ItemObject(ID_ALL_MANUAL, _clientSettings.GetLanguageString("scenarioAllManual")));
                        NextScenarioID = ID_ALL_MANUAL;
                        break;
                    case ScenarioSuccessor.Prev:
                        NextScenarioID = ID_PrevScenario;
                        break;
                    case ScenarioSuccessor.Scenario:
                        NextScenarioID = _scenario.NextScenario.ID;
                        break;
                    default:
                        throw new Exception("NextScenarioType not supported");
                }

                // A null rule set means the scenario starts manually only. Otherwise the set's
                // And/Or operation picks the matching radio button.
                _ruleSet = _server.GetRuleSetByScenarioID(_scenario.ID);
                if (_ruleSet != null)
                {
                    rbtnStartWithRules.Checked = true;
                    if (_ruleSet.Operation == LogicalOperation.And)
                        rbtnRuleAnd.Checked = true;
                    else
                        rbtnRuleOr.Checked = true;
                }
                else
                {
                    rbtnStartManuallyOnly.Checked = true;
                }

                UpdateStartScenarioControls(this, null);

                // Makes two passes over the same name-ordered rules. Rules in the rule set are
                // added and checked first, and the rest follow, so selected rules sit at the top
                // of the panel.
                IEnumerable<LocalEntityRule> rules = _server.RuleList.OrderBy(r => r.Name);

                foreach (LocalEntityRule r in rules)
                {
                    if (Helper.IsRuleInRuleSet(_ruleSet, r.Rule))
                    {
                        RuleSelectControl rsc = new RuleSelectControl(r);
                        rsc.Width = pnlSelectedRules.Width - 25;
                        pnlSelectedRules.Controls.Add(rsc);
                        SelectRuleInControl(r.Rule.ID);
                    }
                }

                foreach (LocalEntityRule r in rules)
                {
                    if (!Helper.IsRuleInRuleSet(_ruleSet, r.Rule))
                    {
                        RuleSelectControl rsc = new RuleSelectControl(r);
                        rsc.Width = pnlSelectedRules.Width - 25;
                        pnlSelectedRules.Controls.Add(rsc);
                    }
                }

                // Priority is shown in three bands. 0 to 4 gives index 0, above 5 gives index 2,
                // and exactly 5 or any negative value gives index 1. SaveInput writes the bands
                // back as 3, 5 and 7, so a stored 9 becomes 7 after a save.
                if (_scenario.Priority < 5 && _scenario.Priority > -1)
                    cmbScenarioPriority.SelectedIndex = 0;
                else if (_scenario.Priority > 5)
                    cmbScenarioPriority.SelectedIndex = 2;
                else
                    cmbScenarioPriority.SelectedIndex = 1;

                chkShowInOtherClients.Checked = _scenario.ShowInOtherClients;
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and the dialog closes rather than staying
                // open with partly filled controls.
                ErrHandler.Instance.LogError("An error occured when loading Scenario Options window", ex);
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs every check rather than stopping at the first and appends each language string to
        /// errMsg. Returns false if any check failed.
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool isValid = true;
            errMsg = "";

            if (txtName.Text.Length == 0)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrScenarioNameCanNotBeEmpty");
                isValid = false;
            }

            // EndAfter needs a valid, non-negative time and a total above zero. 0 days with 00:00
            // is rejected, while 1 day with 00:00 passes because the day spinner counts too.
            if (rbtnDurationEndAfter.Checked)
            {
                if (!tmeDurationEndAfter.IsTimeValid())
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrInvalidEndAfterHours");
                    isValid = false;
                }
                else if (tmeDurationEndAfter.TimeAsTimeSpan.TotalHours < 0)
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrInvalidEndAfterHours");
                    isValid = false;
                }
                else if (tmeDurationEndAfter.TimeAsTimeSpan.TotalHours == 0 && tmeDurationEndAfterDays.Value == 0)
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrInvalidEndAfterHours");
                    isValid = false;
                }
            }

            if (rbtnDurationEndAtTime.Checked && !txtDurationEndAtTime.IsTimeValid())
            {
                errMsg += _clientSettings.GetLanguageString("infoErrInvalidEndTime");
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Returns false without saving when validation fails, leaving the collected messages on
        /// screen. Exceptions from the server calls propagate to the OK and Apply handlers, which
        /// log them. The finally always resumes the server and restores the cursor.
        /// </summary>
        private bool SaveInput()
        {
            string errMsg = "";
            bool success = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!ValidateInput(out errMsg))
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"),
                        errMsg, SystemIcons.Exclamation, 10000);
                    return false;
                }
                
                infoControl1.HideMsg();

                // Server activity stays suspended while the scenario, device connections and rules
                // are written; the finally resumes it.
                _server.SuspendServer();

                _scenario.Name = txtName.Text.Trim();
                // The abbreviation is not edited on its own and always mirrors the trimmed name.
                _scenario.Abbreviation = _scenario.Name;

                // Default successor. Only the EndAfter and EndAtTime branches below replace it
                // with the combo choice, so an Infinite scenario is saved as All_Auto.
                _scenario.NextScenarioType = ScenarioSuccessor.All_Auto;

                _scenario.DurationType = this.DurationType;

                switch (_scenario.DurationType)
                {
                    case ScenarioDuration.EndAfter:
                        TimeSpan ts = tmeDurationEndAfter.TimeAsTimeSpan;
                        // Recombines days and time, so 2 days plus 01:15:00 gives 2.01:15:00.
                        ts = ts.Add(new TimeSpan((int)tmeDurationEndAfterDays.Value, 0, 0, 0));
                        _scenario.DurationData = ts;
                        break;
                    case ScenarioDuration.EndAtTime:
                        _scenario.DurationData = txtDurationEndAtTime.Time;
                        break;
                    case ScenarioDuration.Infinite:
                        _scenario.NextScenarioType = ScenarioSuccessor.All_Auto;
                        break;
                    default:
                        throw new Exception("DurationType not supported");
                }

                if (_scenario.DurationType == ScenarioDuration.EndAfter || _scenario.DurationType == ScenarioDuration.EndAtTime)
                {
                    ItemObject nextScenario = (ItemObject)cmbNextScenario.SelectedItem;
                    
                    // Sentinel IDs map to their successor types. Any other Id is looked up on the
                    // server as a real scenario.
                    switch ((int)nextScenario.Id)
                    {
                        case ID_ALL_AUTO:
                            _scenario.NextScenarioType = ScenarioSuccessor.All_Auto;
                            break;
                        case ID_ALL_MANUAL:
                            _scenario.NextScenarioType = ScenarioSuccessor.All_Manual;
                            break;
                        case ID_PrevScenario:
                            _scenario.NextScenarioType = ScenarioSuccessor.Prev;
                            break;
                        default:
                            _scenario.NextScenarioType = ScenarioSuccessor.Scenario;
                            _scenario.NextScenario = _server.GetScenarioByID(nextScenario.Id);
                            break;
                    }

                }

                // Index 0 saves 3 and index 2 saves 7. Anything else, including -1 for no
                // selection, saves 5.
                switch (cmbScenarioPriority.SelectedIndex)
                {
                    case 0:
                        _scenario.Priority = 3;
                        break;
                    case 2:
                        _scenario.Priority = 7;
                        break;
                    default:
                        _scenario.Priority = 5;
                        break;
                }

                _scenario.ShowInOtherClients = chkShowInOtherClients.Checked;

                // An ID below 1 means the scenario is not stored yet, so it is added; otherwise it
                // is updated. Both calls return the ID used from here on for device and rule data.
                if (_scenario.ID < 1)
                    _scenario.ID = _server.AddScenario(_scenario);
                else
                    _scenario.ID = _server.ServiceClient.SaveScenario(_scenario);

                _scenarioID = _scenario.ID;

                // An Auto row means the device is not part of the scenario, so a stored connection
                // is deleted and an unstored one is skipped. Every other row is saved with its
                // state and dim level whether or not it changed. The cast expects only
                // ScenarioDeviceStateSelectControl rows in the panel.
                foreach (ScenarioDeviceStateSelectControl dsc in pnlDevices.Controls)
                {
                    if (dsc.DeviceMode == eDeviceMode.Auto)
                    {
                        if (IsInScenarioDevices(dsc.DeviceID)) // If exists in Database
                            if (!_server.ServiceClient.DeleteDeviceScenarioConnection(dsc.DeviceID, _scenario.ID))
                                throw new Exception("Failed to remove device/scenario connection");
                    }
                    else
                    {
                        if (!_server.ServiceClient.SaveDeviceScenarioConnection(
                                dsc.DeviceID, _scenario.ID, (int)dsc.DeviceState, dsc.DeviceDimLevel))
                            throw new Exception("Failed to add/update device/scenario connection");
                    }
                }

                bool ruleSetCreated = false;

                if (_ruleSet == null)
                {
                    _ruleSet = new EntityRuleSet(_scenario);
                    _ruleSet.ID = 0;
                    _ruleSet.Fallback = EntityFallbackMode.PreviousAction;
                    _ruleSet.Operation = LogicalOperation.And;
                    _ruleSet.RuleSets = new List<EntityRuleSet>();
                }

                // A rule set with ID 0 has never been stored, whether it was just built here or
                // was left unstored by an earlier save.
                if (_ruleSet.ID == 0)
                    ruleSetCreated = true;


                List<EntityRule> selectedRules = new List<EntityRule>();
                List<EntityRule> modifiedRules = new List<EntityRule>();

                // Rules are collected only while Start with rules is chosen. Otherwise
                // selectedRules stays empty, which deletes a stored rule set below.
                if (rbtnStartWithRules.Checked)
                {
                    foreach (Control c in pnlSelectedRules.Controls)
                    {
                        if (c is RuleSelectControl)
                        {
                            RuleSelectControl rsc = (RuleSelectControl)c;

                            // Edited rules are written even when unchecked. A rule with an ID
                            // below 1 gets a fresh ID first. Only rules that were already stored
                            // go into modifiedRules for the refresh at the end.
                            if (rsc.IsModified)
                            {
                                if (rsc.Rule.Rule.ID < 1)
                                {
                                    rsc.Rule.Rule.ID = _server.GetNewRuleID();
                                    _server.AddUpdateRule(rsc.Rule);
                                }
                                else
                                {
                                    modifiedRules.Add(rsc.Rule.Rule);
                                    _server.AddUpdateRule(rsc.Rule);
                                }
                            }
                            if (rsc.Checked)
                                selectedRules.Add(rsc.Rule.Rule);
                        }
                    }
                }

                _ruleSet.Rules = selectedRules;
                
                if (rbtnRuleAnd.Checked)
                    _ruleSet.Operation = LogicalOperation.And;
                else
                    _ruleSet.Operation = LogicalOperation.Or;


                // A stored set with no selected rules is deleted, and a stored set with rules is
                // saved. A new set is saved only when it has rules, so a new set with none is
                // never stored and keeps ID 0.
                if (!ruleSetCreated && selectedRules.Count == 0) // Remove from DB
                {
                    if (!_server.ServiceClient.DeleteEntityRuleSetById(_ruleSet.ID))
                        throw new Exception("Failed to delete rule set associated with scenario");
                }
                else if ((ruleSetCreated && selectedRules.Count > 0) || !ruleSetCreated)
                {
                    // The ID the service returns replaces the local one, so the next save treats
                    // the set as stored.
                    _ruleSet.ID = _server.ServiceClient.SaveEntityRuleSet(_ruleSet);
                    _server.AddUpdateRuleSet(_ruleSet);
                }

                // Runs on every save that gets this far, even when modifiedRules is empty.
                _server.UpdateModifiedRulesInAllRuleSets(modifiedRules, _ruleSet.ID);

                success = true;

            }
            finally
            {
                _server.ResumeServer();
                Cursor.Current = Cursors.Default;
            }

            return success;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Reads and writes the combo selection through the ItemObject Id. The getter throws when
        /// nothing is selected. The setter selects the first item with a matching Id and throws
        /// when none exists.
        /// </summary>
        private int NextScenarioID
        {
            get
            {
                ItemObject scenario = (ItemObject)cmbNextScenario.SelectedItem;
                if (scenario != null)
                    return scenario.Id;
                else
                    throw new Exception("NextScenarioID not selected");
            }
            set
            {
                bool found = false;
                foreach (ItemObject s in cmbNextScenario.Items)
                {
                    if (s.Id == value)
                    {
                        cmbNextScenario.SelectedItem = s;
                        found = true;
                        break;
                    }
                }
                if (!found)
                    throw new Exception("NextScenarioID not found");
            }
        }

        /// <summary>
        /// Derived from the three radio buttons. When neither Infinite nor EndAfter is checked it
        /// returns EndAtTime, even if no button is checked at all.
        /// </summary>
        private ScenarioDuration DurationType
        {
            get
            {
                if (rbtnDurationInfinite.Checked)
                    return ScenarioDuration.Infinite;
                else if (rbtnDurationEndAfter.Checked)
                    return ScenarioDuration.EndAfter;
                else
                    return ScenarioDuration.EndAtTime;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Adds one row per known device in name order, with layout suspended until all rows are
        /// in. With newScenario true a row starts from the device's current mode, state and dim
        /// level, using Auto, Off and 100 when one is missing. Otherwise every row starts as Auto,
        /// Off, 100. Rows must exist before SetDeviceState can mark them.
        /// </summary>
        private void AddAllDevices(bool newScenario)
        {
            try
            {
                var deviceList = _server.DeviceList.OrderBy(d => d.Name);

                pnlDevices.SuspendLayout();

                foreach (Device d in deviceList)
                {
                    ScenarioDeviceStateSelectControl dsc = null;

                    bool absoluteDim = _server.DeviceSupportsAbsoluteDim(d);
                    int dimLevel = d.CurrentDimLevel.HasValue ? d.CurrentDimLevel.Value : 100;

                    eDeviceMode mode = eDeviceMode.Auto;
                    if (d.Mode != null)
                        mode = (eDeviceMode)d.Mode.ID;

                    eDeviceState state = eDeviceState.Off;
                    if (d.CurrentState != null)
                        state = (eDeviceState)d.CurrentState.ID;


                    if (newScenario)
                        dsc = new ScenarioDeviceStateSelectControl(d.ID, d.Name, mode, state,
                            dimLevel, absoluteDim, d.CanBeControlledBy(DeviceStateControllerType.Manual));
                    else
                        dsc = new ScenarioDeviceStateSelectControl(d.ID, d.Name, eDeviceMode.Auto,
                            eDeviceState.Off, 100, absoluteDim, d.CanBeControlledBy(DeviceStateControllerType.Manual));

                    dsc.Width = pnlDevices.Width - 25;
                    pnlDevices.Controls.Add(dsc);
                }

            }
            finally
            {
                pnlDevices.ResumeLayout();
            }
        }

        /// <summary>
        /// Marks every row for the device as Manual with the given state and dim level. An ID with
        /// no row changes nothing.
        /// </summary>
        private void SetDeviceState(int deviceID, eDeviceState ds, int dimLevel)
        {
            foreach (ScenarioDeviceStateSelectControl dsc in pnlDevices.Controls)
            {
                if (dsc.DeviceID == deviceID)
                {
                    dsc.DeviceMode = eDeviceMode.Manual;
                    dsc.DeviceState = ds;
                    dsc.DeviceDimLevel = dimLevel;
                }
            }
        }

        /// <summary>
        /// Linear search of the stored devices last fetched for this scenario.
        /// </summary>
        private bool IsInScenarioDevices(int deviceID)
        {
            bool found = false;
            foreach (Device d in _scenarioDevices)
            {
                if (d.ID == deviceID)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Closes only when SaveInput reports success. A validation failure keeps the dialog open
        /// with its message, and any exception is logged with the dialog left open.
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                if (this.SaveInput())
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        /// <summary>
        /// Ignores SaveInput's result and then refetches the stored devices. The next save then
        /// deletes connections made by this one if their rows are set back to Auto.
        /// </summary>
        protected override void ApplyButtonClicked()
        {
            try
            {
                this.SaveInput();
                _scenarioDevices = _server.ServiceClient.GetDevicesByScenarioId(_scenarioID);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        #endregion

        /// <summary>
        /// Enables each duration input only with its own radio button. The successor combo is
        /// enabled whenever the duration is finite, which matches SaveInput reading the combo only
        /// for EndAfter and EndAtTime.
        /// </summary>
        private void UpdateDurationControls(object sender, EventArgs e)
        {
            tmeDurationEndAfterDays.Enabled = rbtnDurationEndAfter.Checked;
            lblDurationEndAfterDays.Enabled = rbtnDurationEndAfter.Checked;
            tmeDurationEndAfter.Enabled = rbtnDurationEndAfter.Checked;
            lblDurationEndAfterUnit.Enabled = rbtnDurationEndAfter.Checked;
            txtDurationEndAtTime.Enabled = rbtnDurationEndAtTime.Checked;

            cmbNextScenario.Enabled = !rbtnDurationInfinite.Checked;
            lblNextScenario.Enabled = cmbNextScenario.Enabled;
            lblNextScenarioHelp.Enabled = cmbNextScenario.Enabled;
        }

        /// <summary>
        /// Checks the first rule row whose rule ID matches and stops there. Controls of other types
        /// in the panel are skipped.
        /// </summary>
        private void SelectRuleInControl(int ruleID)
        {
            foreach (Control c in pnlSelectedRules.Controls)
            {
                if (c is RuleSelectControl)
                {
                    RuleSelectControl rsc = (RuleSelectControl)c;

                    if (rsc.Rule.Rule.ID == ruleID)
                    {
                        rsc.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the rule editor on a default rule. A row is added only when the editor reports a
        /// change. The row is marked modified and checked, so SaveInput stores it with a new ID if
        /// Start with rules is chosen.
        /// </summary>
        private void btnAddRule_Click(object sender, EventArgs e)
        {
            try
            {
                frmRule rule = new frmRule(new LocalEntityRule(_server.GetDefaultRule()));
                rule.ShowDialog(this);

                if (rule != null)
                {
                    if (rule.RuleModified)
                    {
                        RuleSelectControl rsc = new RuleSelectControl(rule.Rule);
                        rsc.IsModified = true;
                        rsc.Checked = true;
                        rsc.Width = pnlSelectedRules.Width - 25;
                        pnlSelectedRules.Controls.Add(rsc);
                    }

                    rule.Close();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when adding rule", ex);
            }
        }

        /// <summary>
        /// Enables the rule list, the add button and the And/Or choice only while Start with rules
        /// is chosen. Load calls it directly after setting the radio buttons.
        /// </summary>
        private void UpdateStartScenarioControls(object sender, EventArgs e)
        {
            this.btnAddRule.Enabled = this.rbtnStartWithRules.Checked;
            this.pnlSelectedRules.Enabled = this.rbtnStartWithRules.Checked;
            this.lblScenarioRulesHelp.Enabled = this.rbtnStartWithRules.Checked;
            this.lblRuleAndOr.Enabled = this.rbtnStartWithRules.Checked;
            this.rbtnRuleAnd.Enabled = this.rbtnStartWithRules.Checked;
            this.rbtnRuleOr.Enabled = this.rbtnStartWithRules.Checked;
        }

        /// <summary>
        /// Disposes the designer container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Starts as null and is not assigned in InitializeComponent, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenario));
            this.pnlDevices = new System.Windows.Forms.FlowLayoutPanel();
            this.picScenario = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtnDurationInfinite = new System.Windows.Forms.RadioButton();
            this.rbtnDurationEndAfter = new System.Windows.Forms.RadioButton();
            this.lblDurationEndAfterUnit = new System.Windows.Forms.Label();
            this.txtDurationEndAtTime = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.rbtnDurationEndAtTime = new System.Windows.Forms.RadioButton();
            this.cmbNextScenario = new System.Windows.Forms.ComboBox();
            this.lblNextScenario = new System.Windows.Forms.Label();
            this.lblNextScenarioHelp = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblScenarioID = new System.Windows.Forms.Label();
            this.lblDurationEndAfterDays = new System.Windows.Forms.Label();
            this.tmeDurationEndAfterDays = new System.Windows.Forms.NumericUpDown();
            this.tmeDurationEndAfter = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlRuleAndOr = new System.Windows.Forms.Panel();
            this.lblRuleAndOr = new System.Windows.Forms.Label();
            this.rbtnRuleAnd = new System.Windows.Forms.RadioButton();
            this.rbtnRuleOr = new System.Windows.Forms.RadioButton();
            this.lblScenarioRulesHelp = new System.Windows.Forms.Label();
            this.btnAddRule = new System.Windows.Forms.Button();
            this.pnlSelectedRules = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtnStartWithRules = new System.Windows.Forms.RadioButton();
            this.rbtnStartManuallyOnly = new System.Windows.Forms.RadioButton();
            this.lblScenarioStart = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkShowInOtherClients = new System.Windows.Forms.CheckBox();
            this.lblPriorityHelp = new System.Windows.Forms.Label();
            this.cmbScenarioPriority = new System.Windows.Forms.ComboBox();
            this.lblPriority = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScenario)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmeDurationEndAfterDays)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pnlRuleAndOr.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.picScenario);
            this.pnlMain.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // pnlDevices
            // 
            resources.ApplyResources(this.pnlDevices, "pnlDevices");
            this.pnlDevices.BackColor = System.Drawing.SystemColors.Window;
            this.pnlDevices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDevices.Name = "pnlDevices";
            // 
            // picScenario
            // 
            resources.ApplyResources(this.picScenario, "picScenario");
            this.picScenario.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemMode_48;
            this.picScenario.Name = "picScenario";
            this.picScenario.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rbtnDurationInfinite
            // 
            resources.ApplyResources(this.rbtnDurationInfinite, "rbtnDurationInfinite");
            this.rbtnDurationInfinite.Name = "rbtnDurationInfinite";
            this.rbtnDurationInfinite.TabStop = true;
            this.rbtnDurationInfinite.UseVisualStyleBackColor = true;
            this.rbtnDurationInfinite.Click += new System.EventHandler(this.UpdateDurationControls);
            // 
            // rbtnDurationEndAfter
            // 
            resources.ApplyResources(this.rbtnDurationEndAfter, "rbtnDurationEndAfter");
            this.rbtnDurationEndAfter.Name = "rbtnDurationEndAfter";
            this.rbtnDurationEndAfter.TabStop = true;
            this.rbtnDurationEndAfter.UseVisualStyleBackColor = true;
            this.rbtnDurationEndAfter.Click += new System.EventHandler(this.UpdateDurationControls);
            // 
            // lblDurationEndAfterUnit
            // 
            resources.ApplyResources(this.lblDurationEndAfterUnit, "lblDurationEndAfterUnit");
            this.lblDurationEndAfterUnit.Name = "lblDurationEndAfterUnit";
            // 
            // txtDurationEndAtTime
            // 
            resources.ApplyResources(this.txtDurationEndAtTime, "txtDurationEndAtTime");
            this.txtDurationEndAtTime.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.txtDurationEndAtTime.Name = "txtDurationEndAtTime";
            this.txtDurationEndAtTime.Time = new System.DateTime(0);
            this.txtDurationEndAtTime.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // rbtnDurationEndAtTime
            // 
            resources.ApplyResources(this.rbtnDurationEndAtTime, "rbtnDurationEndAtTime");
            this.rbtnDurationEndAtTime.Name = "rbtnDurationEndAtTime";
            this.rbtnDurationEndAtTime.TabStop = true;
            this.rbtnDurationEndAtTime.UseVisualStyleBackColor = true;
            this.rbtnDurationEndAtTime.Click += new System.EventHandler(this.UpdateDurationControls);
            // 
            // cmbNextScenario
            // 
            this.cmbNextScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNextScenario.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNextScenario, "cmbNextScenario");
            this.cmbNextScenario.Name = "cmbNextScenario";
            // 
            // lblNextScenario
            // 
            resources.ApplyResources(this.lblNextScenario, "lblNextScenario");
            this.lblNextScenario.Name = "lblNextScenario";
            // 
            // lblNextScenarioHelp
            // 
            resources.ApplyResources(this.lblNextScenarioHelp, "lblNextScenarioHelp");
            this.lblNextScenarioHelp.Name = "lblNextScenarioHelp";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblScenarioID);
            this.tabPage1.Controls.Add(this.lblDurationEndAfterDays);
            this.tabPage1.Controls.Add(this.tmeDurationEndAfterDays);
            this.tabPage1.Controls.Add(this.tmeDurationEndAfter);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.pnlDevices);
            this.tabPage1.Controls.Add(this.txtDurationEndAtTime);
            this.tabPage1.Controls.Add(this.txtName);
            this.tabPage1.Controls.Add(this.lblNextScenarioHelp);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lblNextScenario);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cmbNextScenario);
            this.tabPage1.Controls.Add(this.rbtnDurationInfinite);
            this.tabPage1.Controls.Add(this.rbtnDurationEndAtTime);
            this.tabPage1.Controls.Add(this.rbtnDurationEndAfter);
            this.tabPage1.Controls.Add(this.lblDurationEndAfterUnit);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblScenarioID
            // 
            resources.ApplyResources(this.lblScenarioID, "lblScenarioID");
            this.lblScenarioID.Name = "lblScenarioID";
            // 
            // lblDurationEndAfterDays
            // 
            resources.ApplyResources(this.lblDurationEndAfterDays, "lblDurationEndAfterDays");
            this.lblDurationEndAfterDays.Name = "lblDurationEndAfterDays";
            // 
            // tmeDurationEndAfterDays
            // 
            resources.ApplyResources(this.tmeDurationEndAfterDays, "tmeDurationEndAfterDays");
            this.tmeDurationEndAfterDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.tmeDurationEndAfterDays.Name = "tmeDurationEndAfterDays";
            // 
            // tmeDurationEndAfter
            // 
            resources.ApplyResources(this.tmeDurationEndAfter, "tmeDurationEndAfter");
            this.tmeDurationEndAfter.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.tmeDurationEndAfter.Name = "tmeDurationEndAfter";
            this.tmeDurationEndAfter.Time = new System.DateTime(0);
            this.tmeDurationEndAfter.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlRuleAndOr);
            this.tabPage2.Controls.Add(this.lblScenarioRulesHelp);
            this.tabPage2.Controls.Add(this.btnAddRule);
            this.tabPage2.Controls.Add(this.pnlSelectedRules);
            this.tabPage2.Controls.Add(this.rbtnStartWithRules);
            this.tabPage2.Controls.Add(this.rbtnStartManuallyOnly);
            this.tabPage2.Controls.Add(this.lblScenarioStart);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlRuleAndOr
            // 
            this.pnlRuleAndOr.Controls.Add(this.lblRuleAndOr);
            this.pnlRuleAndOr.Controls.Add(this.rbtnRuleAnd);
            this.pnlRuleAndOr.Controls.Add(this.rbtnRuleOr);
            resources.ApplyResources(this.pnlRuleAndOr, "pnlRuleAndOr");
            this.pnlRuleAndOr.Name = "pnlRuleAndOr";
            // 
            // lblRuleAndOr
            // 
            resources.ApplyResources(this.lblRuleAndOr, "lblRuleAndOr");
            this.lblRuleAndOr.Name = "lblRuleAndOr";
            // 
            // rbtnRuleAnd
            // 
            resources.ApplyResources(this.rbtnRuleAnd, "rbtnRuleAnd");
            this.rbtnRuleAnd.Checked = true;
            this.rbtnRuleAnd.Name = "rbtnRuleAnd";
            this.rbtnRuleAnd.TabStop = true;
            this.rbtnRuleAnd.UseVisualStyleBackColor = true;
            // 
            // rbtnRuleOr
            // 
            resources.ApplyResources(this.rbtnRuleOr, "rbtnRuleOr");
            this.rbtnRuleOr.Name = "rbtnRuleOr";
            this.rbtnRuleOr.TabStop = true;
            this.rbtnRuleOr.UseVisualStyleBackColor = true;
            // 
            // lblScenarioRulesHelp
            // 
            resources.ApplyResources(this.lblScenarioRulesHelp, "lblScenarioRulesHelp");
            this.lblScenarioRulesHelp.Name = "lblScenarioRulesHelp";
            // 
            // btnAddRule
            // 
            this.btnAddRule.Image = global::WelreRel.Client.GUI.Properties.Resources.RuleAdd_16;
            resources.ApplyResources(this.btnAddRule, "btnAddRule");
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.UseVisualStyleBackColor = true;
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // pnlSelectedRules
            // 
            resources.ApplyResources(this.pnlSelectedRules, "pnlSelectedRules");
            this.pnlSelectedRules.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelectedRules.Name = "pnlSelectedRules";
            // 
            // rbtnStartWithRules
            // 
            resources.ApplyResources(this.rbtnStartWithRules, "rbtnStartWithRules");
            this.rbtnStartWithRules.Name = "rbtnStartWithRules";
            this.rbtnStartWithRules.UseVisualStyleBackColor = true;
            this.rbtnStartWithRules.Click += new System.EventHandler(this.UpdateStartScenarioControls);
            // 
            // rbtnStartManuallyOnly
            // 
            resources.ApplyResources(this.rbtnStartManuallyOnly, "rbtnStartManuallyOnly");
            this.rbtnStartManuallyOnly.Checked = true;
            this.rbtnStartManuallyOnly.Name = "rbtnStartManuallyOnly";
            this.rbtnStartManuallyOnly.TabStop = true;
            this.rbtnStartManuallyOnly.UseVisualStyleBackColor = true;
            this.rbtnStartManuallyOnly.Click += new System.EventHandler(this.UpdateStartScenarioControls);
            // 
            // lblScenarioStart
            // 
            resources.ApplyResources(this.lblScenarioStart, "lblScenarioStart");
            this.lblScenarioStart.Name = "lblScenarioStart";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.chkShowInOtherClients);
            this.tabPage3.Controls.Add(this.lblPriorityHelp);
            this.tabPage3.Controls.Add(this.cmbScenarioPriority);
            this.tabPage3.Controls.Add(this.lblPriority);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkShowInOtherClients
            // 
            resources.ApplyResources(this.chkShowInOtherClients, "chkShowInOtherClients");
            this.chkShowInOtherClients.Name = "chkShowInOtherClients";
            this.chkShowInOtherClients.UseVisualStyleBackColor = true;
            // 
            // lblPriorityHelp
            // 
            resources.ApplyResources(this.lblPriorityHelp, "lblPriorityHelp");
            this.lblPriorityHelp.Name = "lblPriorityHelp";
            // 
            // cmbScenarioPriority
            // 
            this.cmbScenarioPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScenarioPriority.FormattingEnabled = true;
            this.cmbScenarioPriority.Items.AddRange(new object[] {
            resources.GetString("cmbScenarioPriority.Items"),
            resources.GetString("cmbScenarioPriority.Items1"),
            resources.GetString("cmbScenarioPriority.Items2")});
            resources.ApplyResources(this.cmbScenarioPriority, "cmbScenarioPriority");
            this.cmbScenarioPriority.Name = "cmbScenarioPriority";
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.Name = "lblPriority";
            // 
            // frmScenario
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmScenario";
            this.Load += new System.EventHandler(this.frmScenario_Load);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picScenario)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmeDurationEndAfterDays)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlRuleAndOr.ResumeLayout(false);
            this.pnlRuleAndOr.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Holds one device row per known device. Every loop in this class casts each child to
        /// ScenarioDeviceStateSelectControl.
        /// </summary>
        private FlowLayoutPanel pnlDevices;
        private PictureBox picScenario;
        private Label label1;
        private TextBox txtName;
        private Label label2;
        private TimeInputControl txtDurationEndAtTime;
        private Label lblDurationEndAfterUnit;
        private RadioButton rbtnDurationEndAfter;
        private RadioButton rbtnDurationInfinite;
        private Label label3;
        private Label lblNextScenario;
        /// <summary>
        /// Items are ItemObject entries whose Id is either a sentinel ID or a real scenario ID.
        /// </summary>
        private ComboBox cmbNextScenario;
        private RadioButton rbtnDurationEndAtTime;
        private Label lblNextScenarioHelp;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RadioButton rbtnStartWithRules;
        private RadioButton rbtnStartManuallyOnly;
        private Label lblScenarioStart;
        private Label lblScenarioRulesHelp;
        private Button btnAddRule;
        /// <summary>
        /// Holds one RuleSelectControl per known rule plus any added in this dialog. SaveInput and
        /// SelectRuleInControl skip other control types.
        /// </summary>
        private FlowLayoutPanel pnlSelectedRules;
        private TimeInputControl tmeDurationEndAfter;
        private Label lblDurationEndAfterDays;
        /// <summary>
        /// Holds the whole-day part of an EndAfter duration, capped at 365 by the designer. The
        /// time control beside it holds the remainder.
        /// </summary>
        private NumericUpDown tmeDurationEndAfterDays;
        private TabPage tabPage3;
        private Label lblPriorityHelp;
        private ComboBox cmbScenarioPriority;
        private Label lblPriority;
        private Label lblRuleAndOr;
        private RadioButton rbtnRuleOr;
        private RadioButton rbtnRuleAnd;
        private Panel pnlRuleAndOr;
        private CheckBox chkShowInOtherClients;
        private Label lblScenarioID;

        #endregion



    }
}
