/*
 * Shows a dialog for viewing and editing either one device's schedule or a group schedule, built
 * on frmDialogBase's OK and Apply hooks. The Load handler fetches the schedule unless a
 * constructor supplied it, lays out the designer panels (as four tabs for a group schedule, or the
 * events panel alone for a device schedule), and fills the event list, the rules, the linked
 * devices and the linked modes. SaveInput writes the schedule first to obtain its ID, then the
 * schedule entries, then, for group schedules, the rule set and the device and mode links, all
 * between SuspendServer and ResumeServer. _schedule, _scheduleID and _ruleSet are filled at load
 * and overwritten by each save, and the flag that alternates between on and off events is shared
 * by both add-event buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Client.GUI.UserControls;

namespace WelreRel.Client.GUI
{
    public partial class frmSchedule : frmDialogBase
    {
        #region Private members

        /// <summary>
        /// Chooses between the tabbed group layout and the single-panel device layout, and decides
        /// whether rules, linked devices and modes are loaded and saved at all.
        /// </summary>
        private bool _isGroupSchedule;
        /// <summary>
        /// Either passed in by the new-group-schedule constructor or fetched in the Load handler.
        /// When _isGroupSchedule is true, SaveInput casts it to GroupSchedule, so in that case it
        /// must hold a GroupSchedule.
        /// </summary>
        Schedule _schedule;
        /// <summary>
        /// Stays null when a group schedule has no rule set. SaveInput then creates a fresh one
        /// with ID 0.
        /// </summary>
        EntityRuleSet _ruleSet;
        /// <summary>
        /// Keeps -1 when the new-group-schedule constructor is used, so the Load handler asks for
        /// entries of schedule -1. SaveInput replaces it with the ID that the service returns.
        /// </summary>
        int _scheduleID = -1;
        /// <summary>
        /// Read once in the Load handler and handed to every SchedEventControl, including those
        /// added later by the two add-event buttons.
        /// </summary>
        bool _anyDeviceSupportsAbsoluteDim=false;
        /// <summary>
        /// Set only by the new-group-schedule constructor. It hides the enabled checkbox, so the
        /// schedule is saved as enabled.
        /// </summary>
        bool _newSchedule = false;
        /// <summary>
        /// Holds the shared Server instance. Every service call, the cached lists and the
        /// suspend/resume pair go through it.
        /// </summary>
        Server _server = Server.Instance;
        /// <summary>
        /// Used to toggle between "Turn On" and "Turn Off" events automatically when adding events, which is
        /// the most common scenario (avid users usually requested this feature)
        /// </summary>
        bool _toggleOnOffForNewEvents = true;
        #endregion

        #region Contructor
        /// <summary>
        /// Constructor for editing/viewing a schedule
        /// </summary>
        /// <param name="scheduleID"></param>
        /// <param name="isGroupSchedule"></param>
        public frmSchedule(int scheduleID, bool isGroupSchedule)
        {
            // Only the ID and kind are stored here. The schedule itself is fetched in
            // frmSchedule_Load, where failures are logged and the dialog is closed.
            InitializeComponent();

            _scheduleID = scheduleID;
            _isGroupSchedule = isGroupSchedule;
        }

        /// <summary>
        /// Constructor for adding a new group schedule
        /// </summary>
        public frmSchedule(WelreRel.Common.Entities.GroupSchedule newSchedule)
        {
            // Because _schedule is set here, the Load handler skips the service lookup. The
            // schedule's ID decides whether linked devices and modes are queried.
            InitializeComponent();
            _newSchedule = true;
            _schedule = newSchedule;
            _isGroupSchedule = true;
            // The help message appears only for new group schedules. Opening an existing schedule
            // shows no initial message unless the schedule is disabled.
            infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpSchedule"), "", SystemIcons.Information, true);
        }
        #endregion

        #region Form Event Handlers
        /// <summary>
        /// The steps below depend on each other in order: the schedule must exist before the panels
        /// are laid out, and the checkbox, rule, device and mode lists must be filled before the
        /// title is set. Any exception aborts the load and closes the dialog.
        /// </summary>
        private void frmSchedule_Load(object sender, EventArgs e)
        {
            try
            {
                // This button's caption is set in code by language rather than by the resource
                // file, so any language other than English gets the alternative caption.
                if (_clientSettings.Language == eLanguage.English)
                {
                    oneTimeEventBtn.Text = "Add One Time Event";
                }
                else
                {
                    oneTimeEventBtn.Text = "Lägg till engångsschema";
                }

                // The finally block restores the default cursor on every exit, including the error
                // path that closes the form.
                Cursor.Current = Cursors.WaitCursor;

                // Skipped when the constructor already supplied a new group schedule. Otherwise
                // the service call used depends on the schedule kind.
                if (_schedule == null)
                {
                    if (_isGroupSchedule)
                        _schedule = _server.ServiceClient.GetGroupScheduleByGroupScheduleId(_scheduleID);
                    else
                        _schedule = _server.ServiceClient.GetScheduleByScheduleId(_scheduleID);
                }

                // A missing schedule is turned into an exception so the catch block logs it and
                // closes the dialog instead of showing an empty form.
                if (_schedule == null)
                    throw new Exception("Schedule does not exist in database");

                if (_isGroupSchedule)
                {
                    // The tab pages are created at run time, and the designer panels are moved
                    // into them by index. Pages 0 to 3 are the schedule, the rules, the linked
                    // devices and the modes, in the order they are added here.
                    TabControl tabControl = new TabControl();
                    pnlMain.Controls.Add(tabControl);
                    tabControl.Dock = DockStyle.Fill;
                    tabControl.TabPages.Add(_clientSettings.GetLanguageString("lblSchedule"));
                    tabControl.TabPages.Add(_clientSettings.GetLanguageString("lblRules"));
                    tabControl.TabPages.Add(_clientSettings.GetLanguageString("lblLinkedDevices"));
                    tabControl.TabPages.Add(_clientSettings.GetLanguageString("lblLinkedModes"));
                    
                    tabControl.TabPages[0].Controls.Add(pnlSchedule);
                    pnlSchedule.Dock = DockStyle.Fill;
                    pnlSchedule.Visible = true;
                    pnlSchedule.BackColor = SystemColors.Window;

                    tabControl.TabPages[1].Controls.Add(pnlRules);
                    pnlRules.Dock = DockStyle.Fill;
                    pnlRules.Visible = true;
                    pnlRules.BackColor = SystemColors.Window;

                    tabControl.TabPages[2].Controls.Add(pnlLinkedDevices);
                    pnlLinkedDevices.Dock = DockStyle.Fill;
                    pnlLinkedDevices.Visible = true;
                    pnlLinkedDevices.BackColor = SystemColors.Window;

                    tabControl.TabPages[3].Controls.Add(pnlLinkedScheduleModes);
                    pnlLinkedScheduleModes.Dock = DockStyle.Fill;
                    pnlLinkedScheduleModes.Visible = true;
                    pnlLinkedScheduleModes.BackColor = SystemColors.Window;

                    //fix layout issues        
                    picDevice.Left -= 2;
                    // Moving the panels into tabs changes the layout around the picture, so its
                    // position is nudged by fixed pixel amounts.
                    picDevice.Top += 20;
                }
                else
                {
                    // A device schedule shows only the events panel. The rule, device and mode
                    // panels stay hidden and are never filled or saved.
                    pnlSchedule.Dock = DockStyle.Fill;
                    pnlSchedule.Visible = true;

                    pnlRules.Visible = false;
                    pnlLinkedDevices.Visible = false;
                    pnlLinkedScheduleModes.Visible = false;
                }

                //add existing schedule events..
                ScheduleEntry[] schedEvents;

                // The query uses _scheduleID, not _schedule.ID. For a schedule passed in by the
                // new-group-schedule constructor, this is still -1.
                schedEvents = _server.ServiceClient.GetScheduleEntriesByScheduleId(_scheduleID);
                _anyDeviceSupportsAbsoluteDim = _server.AnyDeviceSupportsAbsoluteDim();

                // A null result leaves the events panel empty. Otherwise the events are sorted by
                // TimeTriggered, so earlier trigger times appear first.
                if (schedEvents != null)
                {
                    // Add previously active events
                    foreach (ScheduleEntry schedEvent in schedEvents.OrderBy(d => d.TimeTriggered))
                    {
                        // Each existing entry gets a SchedEventControl. pnlScheduleEvents must
                        // hold only SchedEventControl instances, because ValidateInput, SaveInput
                        // and NumberOfScheduledEvents cast every child to that type.
                        pnlScheduleEvents.Controls.Add(new SchedEventControl(schedEvent, _anyDeviceSupportsAbsoluteDim));
                    }
                }

                //enable this schedule -allow disabling/enabling schedule rather than deleting
                txtName.Enabled = _isGroupSchedule;
                // The checkbox is shown only for existing group schedules. Device schedules and
                // new group schedules are forced to checked, so SaveInput stores Enabled = true
                // for them.
                chkEnabled.Visible = (_isGroupSchedule && !_newSchedule);
                if (chkEnabled.Visible)
                {
                    chkEnabled.Checked = _schedule.Enabled;
                }
                else
                {
                    chkEnabled.Checked = true;
                }
                // Called directly because setting Checked to its current value raises no
                // CheckedChanged event. This makes the warning match the loaded state, for example
                // a disabled group schedule shows the warning at once.
                chkEnabled_CheckedChanged(this, null);

                if (_isGroupSchedule)
                {
                    //add existing ruleset information (if found) and rules..
                    _ruleSet = _server.GetRuleSetByGroupScheduleID(_schedule.ID);

                    // With no rule set, the designer default (the And button checked) remains.
                    if (_ruleSet != null)
                    {
                        //and or or
                        if (_ruleSet.Operation == LogicalOperation.And)
                        {
                            rbtnRuleAnd.Checked = true;
                        }
                        else
                        {
                            rbtnRuleOr.Checked = true;
                        }
                    }                   

                    //add rules that are bound to this schedule...
                    IEnumerable<LocalEntityRule> rules = _server.RuleList.OrderBy(r => r.Name);
                    // The rules are listed in two passes over the same name-sorted sequence. The
                    // first adds the rules already in the rule set and checks them, and the second
                    // appends the rest. Bound rules therefore sit at the top, each group in
                    // alphabetical order.
                    foreach (LocalEntityRule rule in rules)
                    {
                        if (Helper.IsRuleInRuleSet(_ruleSet, rule.Rule))
                        {
                            RuleSelectControl rsc = new RuleSelectControl(rule);
                            // Each control is sized to the panel width less a fixed 25-pixel
                            // margin. The same width is used in the second pass and in
                            // btnAddRule_Click.
                            rsc.Width = pnlSelectedRules.Width - 25;
                            pnlSelectedRules.Controls.Add(rsc);

                            // Must run after the Add above, because SelectRuleInControl finds the
                            // control by rule ID among the panel's children and checks the first
                            // match.
                            SelectRuleInControl(rule.Rule.ID);
                        }
                    }

                    //..all other rules
                    foreach (LocalEntityRule rule in rules)
                    {
                        if (!Helper.IsRuleInRuleSet(_ruleSet, rule.Rule))
                        {
                            RuleSelectControl rsc = new RuleSelectControl(rule);
                            rsc.Width = pnlSelectedRules.Width - 25;
                            pnlSelectedRules.Controls.Add(rsc);
                        }
                    }
                }

                // Devices already linked to the group schedule are added checked first, and all
                // others follow unchecked. Each group is sorted by name.
                if (_isGroupSchedule)
                {
                    //add devices (and select notifier and activator devices)...
                    IEnumerable<Device> devices = _server.DeviceList.OrderBy(d => d.Name);
                    // Stays null for an unsaved group schedule, so the membership helper below
                    // receives null.
                    Device[] devs = null;

                    //to avoid unnecessary server query in case of a new group schedule the ID will be 0 and no query needed
                    if (_schedule.ID > 0)
                    {
                        devs = _server.ServiceClient.GetDevicesByGroupScheduleId(_schedule.ID);
                    }

                    foreach (Device device in devices)
                    {
                        if (Helper.IsDeviceInDeviceList(devs, device))
                        {
                            // Items.Add returns the new item's index, which is then used to check
                            // that item.
                            int index = lstChkLinkedDevices.Items.Add(new ItemObject(device.ID, device.Name));
                            lstChkLinkedDevices.SetItemChecked(index, true);
                        }
                    }

                    foreach (Device device in devices)
                    {
                        if (!Helper.IsDeviceInDeviceList(devs, device))
                        {
                            lstChkLinkedDevices.Items.Add(new ItemObject(device.ID, device.Name));
                        }
                    }
                }

                // Modes follow the same checked-first, then unchecked pattern as devices. Whether
                // any linked mode was found decides which radio button is selected.
                if (_isGroupSchedule)
                {
                    //add system modes (and select modes that shall use this schedule)...
                    IEnumerable<WelreRel.Common.Entities.ScheduleMode> scheduleModes = _server.ScheduleModeList.OrderBy(m => m.Name);
                    bool bScheduleModesFound = false;
                    ScheduleMode[] sysModes = null;

                    //to avoid unnecessary server query in case of a new group schedule the ID will be 0 and no query needed
                    if (_schedule.ID > 0)
                    {
                        sysModes = _server.ServiceClient.GetScheduleModesByScheduleId(_schedule.ID);
                    }

                    foreach (WelreRel.Common.Entities.ScheduleMode scheduleMode in scheduleModes)
                    {
                        if (Helper.IsSystemModeInSystemModeList(sysModes, scheduleMode))
                        {
                            int index = lstChkLinkedScheduleModes.Items.Add(new ItemObject(scheduleMode.ID, scheduleMode.Name));
                            lstChkLinkedScheduleModes.SetItemChecked(index, true);
                            // This flag is set if at least one mode is linked. Only then does the
                            // form start in "selected modes" mode.
                            bScheduleModesFound = true;
                        }
                    }

                    foreach (WelreRel.Common.Entities.ScheduleMode scheduleMode in scheduleModes)
                    {
                        if (!Helper.IsSystemModeInSystemModeList(sysModes, scheduleMode))
                        {
                            lstChkLinkedScheduleModes.Items.Add(new ItemObject(scheduleMode.ID, scheduleMode.Name));
                        }
                    }

                    // Setting Checked here raises rbtnModes_CheckedChanged, which enables or
                    // disables the list. In "all" mode it also checks every item, so all modes
                    // look checked even though none are linked.
                    if (bScheduleModesFound)
                    {
                        rbtnModesSelected.Checked = true;
                    }
                    else
                    {
                        rbtnModesAll.Checked = true;
                    }
                }

                //set name and title...
                if (_isGroupSchedule)
                {
                    // Group schedules show their own editable name. The title uses the name only
                    // once the schedule has a database ID, and a new one gets the "new group
                    // schedule" title.
                    this.txtName.Text = _schedule.Name;
                    if (_schedule.ID > 0)
                    {
                        Title =_schedule.Name + " - " + _clientSettings.GetLanguageString("frmScheduleTitleGroupSchedule");
                    }
                    else
                    {
                        Title = _clientSettings.GetLanguageString("frmScheduleTitleNewGroupSchedule");
                    }
                }
                else
                {
                    // Device schedules show the owner device's name, looked up in the server's
                    // device list. The name box was disabled earlier, so this name is for display
                    // only.
                    if (_schedule.OwnerDevice != null)
                    {
                        Device device = _server.GetDeviceByID(_schedule.OwnerDevice.ID);
                        this.txtName.Text = device.Name;
                    }
                    else
                    {
                        this.txtName.Text = "(unknown device)";
                    }
                    // The device title is built from the text just put in the name box, so the
                    // placeholder text appears in the title when there is no owner device.
                    Title = txtName.Text + " - " + _clientSettings.GetLanguageString("frmScheduleTitleDeviceSchedule");
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged, and the dialog closes instead of staying
                // half filled.
                ErrHandler.Instance.LogError("An error occured when loading Schedule Options window", ex);
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Local methods
        /// <summary>
        /// Adds each problem's localized text to errMsg and returns false if any check failed. An
        /// empty name counts only for group schedules. The event check stops at the first invalid
        /// control, so its message is added at most once.
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool bValid = true;

            errMsg = "";

            if ((txtName.Text.Length == 0) && _isGroupSchedule)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrScheduleNameCanNotBeEmpty");
                bValid = false;
            }

            // This cast succeeds only because the panel holds nothing but SchedEventControl
            // instances. Controls already marked deleted are validated too.
            foreach (SchedEventControl control in pnlScheduleEvents.Controls)
            {
                if (!control.ValidateEntry())
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrInvalidScheduleEvents");
                    bValid = false;
                    break;
                }
            }
            return bValid;
        }

        /// <summary>
        /// Returns false when validation fails or the user declines to save a schedule with no
        /// events. Service failures are thrown and reach OKButtonClicked or ApplyButtonClicked,
        /// which log them. The steps run in order: schedule, entries, rule set, device links, mode
        /// links. Each later step needs the ID produced by the first.
        /// </summary>
        private bool SaveInput()
        {
            string errMsg = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Run all sanity checks...
                if (!ValidateInput(out errMsg))
                {
                    // The accumulated errMsg becomes the message body. The method returns before
                    // anything is written.
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
                    return false;
                }

                infoControl1.HideMsg();

                // Counts only events that are not deleted or flagged for deletion. The default
                // button is the second one, and both No and Cancel abort the save.
                if (NumberOfScheduledEvents() == 0)
                {
                    if (MessageBox.Show(_clientSettings.GetLanguageString("msgNoEventsBody"), _clientSettings.GetLanguageString("msgNoEvents") + " - " + Application.ProductName,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return false;
                    }
                }

                // This call is paired with ResumeServer in the finally block. That finally runs on
                // every exit from the try, including the early returns above that happen before
                // this call.
                _server.SuspendServer();

                _schedule.Enabled = chkEnabled.Checked;

                //save schedule...
                if (_isGroupSchedule)
                {
                    // The name is trimmed on save only. ValidateInput checked the untrimmed
                    // length.
                    _schedule.Name = txtName.Text.Trim();
                    _scheduleID = _server.ServiceClient.SaveGroupSchedule((GroupSchedule)_schedule);                    
                }
                else
                {
                    _scheduleID = _server.ServiceClient.SaveSchedule(_schedule);
                }
                // The returned ID is copied back so that entries, rule set and links below, and
                // any later Apply, use the saved ID. For a new group schedule this replaces 0.
                _schedule.ID = _scheduleID;

                //save schedule events
                foreach (SchedEventControl control in pnlScheduleEvents.Controls)
                {
                    // IsDeleted marks controls already handled by an earlier Apply, so repeated
                    // saves skip them. Controls flagged DeleteMe with ID 0 were never stored, so
                    // they are only marked and no delete call is made.
                    if (!control.IsDeleted)
                    {
                        if (control.DeleteMe)
                        {
                            if (control.Entry.ID > 0)
                            {
                                _server.ServiceClient.DeleteScheduleEntryById(control.Entry.ID);
                            }
                            control.IsDeleted = true;
                        }
                        else
                        {
                            // Each surviving entry is stamped with the current schedule ID before
                            // saving. This matters for a new schedule whose entries were created
                            // with ID -1. The returned ID is stored back on the entry.
                            control.ScheduleID = _scheduleID;
                            control.Entry.ID = _server.ServiceClient.SaveScheduleEntry(control.Entry);
                        }
                    }
                }

                /***************************************
                 * Save picker schedule specific items *
                 **************************************/
                if (_isGroupSchedule)
                {
                    // A missing rule set is replaced by a default one: ID 0, fallback OFF, And
                    // operation, no nested sets. Nothing reaches the service unless rules end up
                    // checked.
                    bool bNewRuleSet = false;
                    if (_ruleSet == null)
                    {
                        _ruleSet = new EntityRuleSet(_schedule);
                        _ruleSet.ID = 0;
                        _ruleSet.Fallback = EntityFallbackMode.OFF;
                        _ruleSet.Operation = LogicalOperation.And;
                        _ruleSet.RuleSets = new List<EntityRuleSet>();
                    }

                    // bNewRuleSet is also true for a loaded rule set whose ID is 0, so this test
                    // depends on the ID, not on how the set was created.
                    if (_ruleSet.ID == 0)
                    {
                        bNewRuleSet = true;
                    }

                    //rules
                    List<EntityRule> rules = new List<EntityRule>();
                    List<EntityRule> modifiedRules = new List<EntityRule>();
                    foreach (Control control in pnlSelectedRules.Controls)
                    {
                        if (control is RuleSelectControl)
                        {
                            RuleSelectControl rsc = (RuleSelectControl)control;
                            // Modified rules with no ID get a new one from the server before
                            // AddUpdateRule. Modified rules that already have an ID are also
                            // collected, so every other rule set using them can be refreshed
                            // below.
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

                            // Only checked rules are bound to this set. A rule that is modified
                            // but unchecked is still saved to the server above.
                            if (rsc.Checked)
                            {
                                rules.Add(rsc.Rule.Rule);
                            }
                        }
                    }

                    _ruleSet.Rules = rules;

                    //save and or or
                    if (rbtnRuleAnd.Checked)
                    {
                        _ruleSet.Operation = LogicalOperation.And;
                    }
                    else
                    {
                        _ruleSet.Operation = LogicalOperation.Or;
                    }

                    //... and save ruleset (if needed)
                    if (!bNewRuleSet && rules.Count == 0)
                    {
                        //remove ruleset as this picker schedule is not bound to any rules anymore and the
                        //ruleset is already saved in database but shall be deleted
                        if (!_server.ServiceClient.DeleteEntityRuleSetById(_ruleSet.ID))
                        {
                            throw new Exception("Failed to delete rule set associated with group schedule");
                        }
                    }
                    else if ((bNewRuleSet && rules.Count > 0) || (!bNewRuleSet))
                    {
                        _ruleSet.ID = _server.ServiceClient.SaveEntityRuleSet(_ruleSet);
                        _server.AddUpdateRuleSet(_ruleSet);
                    }

                    //update modified rules to all possible rule sets
                    _server.UpdateModifiedRulesInAllRuleSets(modifiedRules, _ruleSet.ID);

                    //...and save all device/picker schedule connections...
                    Device[] devs = _server.ServiceClient.GetDevicesByGroupScheduleId(_schedule.ID);

                    for (int i = 0; i < lstChkLinkedDevices.Items.Count; i++)
                    {
                        ItemObject itemObj = (ItemObject)lstChkLinkedDevices.Items[i];

                        bool thisItemObjIsInDeviceList = false;
                        foreach (Device dev in devs)
                        {
                            if (itemObj.Id == dev.ID)
                            {
                                thisItemObjIsInDeviceList = true;
                                break;
                            }
                        }

                        //add new connection if any...
                        if (lstChkLinkedDevices.GetItemChecked(i) && !thisItemObjIsInDeviceList)
                        {
                            if (!_server.ServiceClient.SaveDeviceGroupScheduleConnection(itemObj.Id, _schedule.ID))
                            {
                                throw new Exception("Failed to add group schedule/device connection to database");
                            }
                        }

                        // ...or delete connection if item is no longer checked
                        else if (!lstChkLinkedDevices.GetItemChecked(i) && thisItemObjIsInDeviceList)
                        {
                            if (!_server.ServiceClient.DeleteDeviceGroupScheduleConnection(itemObj.Id, _schedule.ID))
                            {
                                throw new Exception("Failed to delete group schedule/device connection from database");
                            }
                        }
                    }

                    //...and save all system mode/picker schedule connections (if any item is checked)
                    if (rbtnModesAll.Checked)
                    {
                        //the user wants to use this schedule in all system modes -> all previously saved system 
                        //modes associated with this schedule is removed from database
                        if (!_server.ServiceClient.DeleteScheduleModeScheduleConnectionsByScheduleId(_schedule.ID))
                        {
                            throw new Exception("Failed to delete all group schedule/system mode connections from database (rbtnModesAll.Checked=true)");
                        }
                    }
                    else
                    {
                        // In "selected" mode the mode links are compared with the checklist the
                        // same way as device links: add the checked ones that are missing, and
                        // remove the unchecked ones that are present.
                        ScheduleMode[] sysModes = _server.ServiceClient.GetScheduleModesByScheduleId(_schedule.ID);

                        for (int i = 0; i < lstChkLinkedScheduleModes.Items.Count; i++)
                        {
                            ItemObject itemObj = (ItemObject)lstChkLinkedScheduleModes.Items[i];

                            bool thisItemObjIsInSystemModeList = false;
                            foreach (WelreRel.Common.Entities.ScheduleMode scheduleMode in sysModes)
                            {
                                if (itemObj.Id == scheduleMode.ID)
                                {
                                    thisItemObjIsInSystemModeList = true;
                                    break;
                                }
                            }

                            //add new connection if any...
                            if (lstChkLinkedScheduleModes.GetItemChecked(i) && !thisItemObjIsInSystemModeList)
                            {
                                if (!_server.ServiceClient.SaveScheduleModeScheduleConnection(itemObj.Id, _schedule.ID))
                                {
                                    throw new Exception("Failed to add group schedule/system mode connection to database");
                                }
                            }

                            // ...or delete connection if item is no longer checked
                            else if (!lstChkLinkedScheduleModes.GetItemChecked(i) && thisItemObjIsInSystemModeList)
                            {
                                if (!_server.ServiceClient.DeleteScheduleModeScheduleConnection(itemObj.Id, _schedule.ID))
                                {
                                    throw new Exception("Failed to delete group schedule/system mode connection from database");
                                }
                            }
                        }
                    }
                }
                // Reached only after every step succeeded. A thrown exception skips this but still
                // runs the finally block.
                return true;
            }
            finally
            {
                _server.ResumeServer();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Counts events that will remain after saving: those neither deleted by an earlier Apply
        /// nor flagged for deletion now. It is used only for the "no events" prompt.
        /// </summary>
        private int NumberOfScheduledEvents()
        {
            int iNumevents = 0;
            foreach (SchedEventControl control in pnlScheduleEvents.Controls)
            {
                if (!control.IsDeleted && !control.DeleteMe)
                {
                    iNumevents++;
                }
            }
            return iNumevents;
        }

        /// <summary>
        /// Adds a new schedule event when add event button is clicked
        /// </summary>
        private void btnAddEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click adds an every-day entry and switches the shared flag, so clicks
                // alternate between ON at the current server time and OFF one hour later. For
                // example, clicks at 14:37:52 and 14:38:10 give ON 14:37 and then OFF 15:38.
                ScheduleEntry newEntry = new ScheduleEntry();
                newEntry.Action = new DeviceAction();

                //When adding a new Schedule Event, default the event to be a TOGGLE on or off
                DateTime time;
                if (_toggleOnOffForNewEvents)
                {
                    newEntry.Action.ID = (int)eDeviceAction.ON;    //Currently, new should mean Turn On TOGGLE

                    // Set current time in specific time format and no milliseconds
                    time = _server.ServerNow;
                    // Only the hour and minute are kept, on date 0001-01-01 with zero seconds. An
                    // OFF added at 23:30 therefore becomes 00:30 with no date carried over.
                    time = new DateTime(1, 1, 1, time.Hour, time.Minute, 0);
                    newEntry.TimeTriggered = time;
                }
                else
                {
                    newEntry.Action.ID = (int)eDeviceAction.OFF;    //Currently, new should mean Turn Off TOGGLE

                    // Set current time +1 hour in specific time format and no milliseconds
                    time = _server.ServerNow.AddHours(1);
                    time = new DateTime(1, 1, 1, time.Hour, time.Minute, 0);
                    newEntry.TimeTriggered = time;
                }

                //flip _toggleOnOffForNewEvents to create event pairs of TOGGLE on/off
                _toggleOnOffForNewEvents = !_toggleOnOffForNewEvents;

                // Select all days of the week
                newEntry.DaysOfWeek = new List<DayOfWeek>() { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };

                newEntry.Enabled = true;
                newEntry.Forced = false;
                // ID 0 marks the entry as unsaved. SaveInput calls the delete service only for
                // entries with an ID above 0.
                newEntry.ID = 0;
                // For a new group schedule this is still -1. SaveInput overwrites the control's
                // schedule ID before saving.
                newEntry.ScheduleId = _scheduleID;

                //Normally a new entry in Schedule Events defaults to be a event triggered at a specific time every day.
                //With version 3.7 of the Server and user will be able to define new schedule event that are toggeled automatically without input from the user.
                if (Helper.VersionOK(_server.ServerVersion, "3.7.0"))
                {
                    newEntry.OnTimeSched = (int)eScheduleTimerType.Any; // Triggered all the time, default
                }

                SchedEventControl newEntryControl = new SchedEventControl(newEntry, _anyDeviceSupportsAbsoluteDim);
                // The new control is appended at the end of the panel. The sort by time happens
                // only when the form loads.
                pnlScheduleEvents.Controls.Add(newEntryControl);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when adding event", ex);
            }
        }

        /// <summary>
        /// The dialog closes only when SaveInput returns true. After a validation failure, a
        /// declined prompt or a logged exception, it stays open for correction.
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                if (SaveInput())
                    this.Close();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        /// <summary>
        /// Saves without closing. The result is ignored because SaveInput shows its own validation
        /// message, and a failure is only logged.
        /// </summary>
        protected override void ApplyButtonClicked()
        {
            try
            {
                SaveInput();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        private void pnlScheduleTop_Paint(object sender, PaintEventArgs e)
        {
            //draw a line at the bottom of the top panel
            Pen pen = new Pen(SystemColors.ControlDark);
            // Height - 1 is the last visible pixel row of the panel, so the line runs along its
            // bottom edge.
            int y = pnlScheduleTop.Height - 1;
            e.Graphics.DrawLine(pen, 0, y, pnlScheduleTop.Width, y);
            pen.Dispose();
        }

        private void pnlScheduleEvents_Paint(object sender, PaintEventArgs e)
        {
            //draw a line at the bottom of the events panel (only if device schedule) 
            if (!_isGroupSchedule)
            {
                Pen pen = new Pen(SystemColors.ControlDark);
                // The line is drawn four pixels above the bottom, and only for device schedules,
                // where this panel fills the form.
                int y = pnlScheduleEvents.Height - 4;
                e.Graphics.DrawLine(pen, 0, y, pnlScheduleEvents.Width, y);
                pen.Dispose();
            }
        }

        /// <summary>
        /// Checks only the first control whose rule ID matches and then stops. Other controls are
        /// not changed.
        /// </summary>
        private void SelectRuleInControl(int ruleID)
        {
            foreach (Control control in pnlSelectedRules.Controls)
            {
                if (control is RuleSelectControl)
                {
                    RuleSelectControl rsc = (RuleSelectControl)control;

                    if (rsc.Rule.Rule.ID == ruleID)
                    {
                        rsc.Checked = true;
                        break;
                    }
                }
            }
        }        

        /// <summary>
        /// Opens the rule editor on a copy of the server's default rule. A control is added only if
        /// the editor reports a change, and it is marked checked and modified so SaveInput will
        /// give it an ID and bind it to the rule set.
        /// </summary>
        private void btnAddRule_Click(object sender, EventArgs e)
        {
            try
            {
                //add rule with default (true) rule state...
                frmRule frm = new frmRule(new LocalEntityRule(_server.GetDefaultRule()));
                frm.ShowDialog(this);
                if (frm != null)
                {
                    if (frm.RuleModified)
                    {
                        RuleSelectControl rsc = new RuleSelectControl(frm.Rule);
                        rsc.IsModified = true;
                        rsc.Checked = true;
                        rsc.Width = pnlSelectedRules.Width - 25;
                        pnlSelectedRules.Controls.Add(rsc);
                    }
                    frm.Close();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when adding rule", ex);
            }
        }

        /// <summary>
        /// Shows a warning while the checkbox is visible and unchecked, and hides the message when
        /// it is checked again. When the checkbox is hidden, the message is left as it is.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //a warning if schedule is disabled

                if (chkEnabled.Visible)
                {
                    if (!chkEnabled.Checked)
                    {
                        infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpScheduleDisabled"), _clientSettings.GetLanguageString("infoHelpScheduleDisabledBody"), SystemIcons.Warning, false, 30000);
                    }
                    else
                    {
                        infoControl1.HideMsg();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting/clearing Use this schedule checkbox", ex);
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch runs it twice, once for each
        /// button. In "all" mode the list is disabled and every item is checked, and switching back
        /// to "selected" leaves them all checked.
        /// </summary>
        private void rbtnModes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lstChkLinkedScheduleModes.Enabled = rbtnModesSelected.Checked;
                if (rbtnModesAll.Checked)
                {
                    for (int i = 0; i < lstChkLinkedScheduleModes.Items.Count; i++)
                        lstChkLinkedScheduleModes.SetItemChecked(i, true);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Linked Modes radio button", ex);
            }
        }

        /// <summary>
        /// Adds a one time schedule event when the one time event button is clicked.
        /// Alternates between turn on and turn off entries to allow the user to
        /// use this event in a similar way to a scheduled event triggerd on a reocurring base
        /// </summary>
        private void oneTimeEventBtn_Click(object sender, EventArgs e)
        {
            // One-time events need the same minimum server version as the OnTimeSched setting in
            // btnAddEvent_Click. Older servers get an update prompt instead.
            if (Helper.VersionOK(_server.ServerVersion, "3.7.0"))
            {        
                try
                {
                    // Builds the entry exactly as btnAddEvent_Click does and shares the same
                    // on/off flag. Clicks on either button therefore continue one alternating
                    // sequence.
                    ScheduleEntry newEntry = new ScheduleEntry();
                    newEntry.Action = new DeviceAction();

                    //When adding a new Schedule Event, default the event to be a TOGGLE on or off
                    DateTime time;
                    if (_toggleOnOffForNewEvents)
                    {
                        newEntry.Action.ID = (int)eDeviceAction.ON;    //Currently, new should mean Turn On TOGGLE

                        // Set current time in specific time format and no milliseconds
                        time = _server.ServerNow;
                        time = new DateTime(1, 1, 1, time.Hour, time.Minute, 0);
                        newEntry.TimeTriggered = time;
                    }
                    else
                    {
                        newEntry.Action.ID = (int)eDeviceAction.OFF;    //Currently, new should mean Turn Off TOGGLE

                        // Set current time +1 hour in specific time format and no milliseconds
                        time = _server.ServerNow.AddHours(1);
                        time = new DateTime(1, 1, 1, time.Hour, time.Minute, 0);
                        newEntry.TimeTriggered = time;
                    }

                    //flip _toggleOnOffForNewEvents to create event pairs of TOGGLE on/off
                    _toggleOnOffForNewEvents = !_toggleOnOffForNewEvents;

                    // Select all days of the week
                    newEntry.DaysOfWeek = new List<DayOfWeek>() { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };

                    newEntry.Enabled = true;
                    newEntry.Forced = false;
                    newEntry.ID = 0;
                    newEntry.ScheduleId = _scheduleID;

                    //Available from version 3.7 of WelreRel server.
                    //Set the new entry as a one time event that only toggles once.
                    newEntry.OnTimeSched = (int)eScheduleTimerType.OneTime;
                    // The start and stop dates come from the local clock in MM/dd/yyyy, while the
                    // time comes from ServerNow. The two can fall on different days near midnight.
                    string date = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    // Start and Stop hold the same date, limiting the event to a single day. For
                    // example, a click on 5 March gives "03/05/" and that year for both values.
                    newEntry.Start = date;
                    newEntry.Stop = date;

                    SchedEventControl newEntryControl = new SchedEventControl(newEntry, _anyDeviceSupportsAbsoluteDim);
                    pnlScheduleEvents.Controls.Add(newEntryControl);
                }
                catch (Exception ex)
                {
                    ErrHandler.Instance.LogError("An error occured when adding event", ex);
                }
            }
            else
            {
                // The update prompt text depends on the client language. Answering Yes opens the
                // product's download page through the operating system.
                if (_clientSettings.Language == eLanguage.English)
                {
                    if (MessageBox.Show("Update is available.\nThe current version of WelreRel server does not support this feature. Please update to the latest version.", "Old server version", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.product-updates.example/downloads/");
                    }
                }
                else
                {
                    if (MessageBox.Show("Uppdatering finns.\nAktuell version av WelreRel server stödjer ej denna funktion. Vänligen uppdatera till senaste version.", "Gammal server-version", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.product-updates.example/downloads/");
                    }
                }
            }
        }
        #endregion
    }
}
