/*
 * Edits one device's settings in a tabbed dialog: its own schedule events, which device and group
 * schedules it is linked to, sunrise and sunset behaviour, identification, and advanced
 * communication options. The constructor only stores the device ID. Load then pulls the device and
 * every schedule from the server into child controls, creating an empty owned schedule when the
 * device has none. SaveInput later validates the controls and writes entries, schedule links and
 * device fields back through the server's service client. _deviceScheduleID and
 * _toggleOnOffForNewEvents are shared by Load, both add-event buttons and SaveInput, and server
 * notifications are subscribed at the end of a successful Load and removed when the form closes.
 */
using System;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Client.GUI.UserControls;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;

namespace WelreRel.Client.GUI
{
    public partial class frmDeviceOptions : frmDialogBase
    {
        #region "Fields"

        // Private fields
        private bool _eventHandlersWired = false;
        /// <summary>
        /// Loaded in Load and edited in place: SaveInput copies the control values onto this same
        /// object and then sends it back with SaveDevice.
        /// </summary>
        private Device _device;
        /// <summary>
        /// Created in Load and placed on the identification tab; this form's ValidateInput and
        /// SaveInput call its own ValidateInput and SaveInput.
        /// </summary>
        private DeviceTypeControlTC2 _deviceTypeControl;
        /// <summary>
        /// Server singleton captured in the constructor; every read and write in this form goes
        /// through it or its ServiceClient.
        /// </summary>
        private Server _server;
        /// <summary>
        /// Computed once in Load and passed to each SchedEventControl the form creates, both for
        /// loaded entries and for new ones.
        /// </summary>
        private bool _deviceSupportsAbsoluteDim;
        /// <summary>
        /// Device schedules linked to this device in the database. Load reads them to pre-check
        /// rows, and SaveInput reads them again to decide which links to add or remove.
        /// </summary>
        private Schedule[] _deviceSchedules;
        /// <summary>
        /// Group schedules linked to this device, read and used the same way as _deviceSchedules.
        /// </summary>
        private GroupSchedule[] _groupSchedules;
        /// <summary>
        /// Controls whether tabControl1_SelectedIndexChanged shows the per-tab help text. Load
        /// starts it true and clears it when the device already has events, uses multiple
        /// schedules, or is forced onto the advanced tab.
        /// </summary>
        private bool _showHelpForTabs;
        /// <summary>
        /// Stays -1 only until the constructor stores the caller's ID.
        /// </summary>
        private int _deviceID = -1;
        /// <summary>
        /// ID of the schedule owned by this device. It stays -1 until Load finds or creates that
        /// schedule, and every new entry is assigned to it.
        /// </summary>
        private int _deviceScheduleID = -1;
        /// <summary>
        /// Alternates the action of each newly added event. True gives an ON event at the current
        /// server time, false an OFF event one hour later, and both add-event buttons read and flip
        /// it.
        /// </summary>
        private bool _toggleOnOffForNewEvents = true;
        /// <summary>
        /// Width given to every row in pnlLinkedSchedules. Load replaces the default with the panel
        /// width minus 25 scaled pixels, so a 400-pixel panel at 100% scaling gives 375.
        /// </summary>
        private int _labelWidths = 100;

        #endregion "Fields"

        #region "Constructor and Load"

        /// <summary>
        /// Nothing is fetched here; the device ID is first used, and can first fail, in the Load
        /// event.
        /// </summary>
        public frmDeviceOptions(int deviceID)
        {
            InitializeComponent();
            _deviceID = deviceID;
            _server = Server.Instance;

            // Sets the add-event button's initial border colour; btnAddEvent_MouseLeave later
            // changes it to light grey.
            btnAddEvent.FlatAppearance.BorderColor = Color.Green;
        }

        private void frmDeviceOptions_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the many server round trips below, and the finally block
                // restores it whether loading succeeds or fails.
                Cursor.Current = Cursors.WaitCursor;

                // Load form data
                _device = _server.GetDeviceByID(_deviceID);
                // Evaluated once here rather than per entry, because the same flag is handed to
                // every SchedEventControl.
                _deviceSupportsAbsoluteDim = _server.DeviceSupportsAbsoluteDim(_device);
                // The window title is the device name followed by the localized dialog title.
                Title = _device.Name + " - " + _clientSettings.GetLanguageString("frmDeviceOptionsTitle");

                //set show help for tabs
                _showHelpForTabs = true;

                // Load device schedule
                bool deviceHasSchedule = false;
                // A device may own several schedules, but only the first one returned is treated
                // as its own schedule.
                Schedule[] deviceSchedule = _server.ServiceClient.GetSchedulesByOwnerDeviceId(_deviceID);
                if (deviceSchedule.Length > 0)
                {
                    _deviceScheduleID = deviceSchedule[0].ID;
                    // Entries are listed sorted by TimeTriggered, so a 07:00 event appears before
                    // a 19:30 one regardless of database order.
                    ScheduleEntry[] entries = _server.ServiceClient.GetScheduleEntriesByScheduleId(_deviceScheduleID);
                    if (entries != null)
                    {
                        foreach (ScheduleEntry entry in entries.OrderBy(d => d.TimeTriggered))
                        {
                            pnlScheduleEvents.Controls.Add(new SchedEventControl(entry, _deviceSupportsAbsoluteDim));
                            //have schedules, hide help
                            _showHelpForTabs = false;
                            // Set only when at least one entry exists; an owned schedule with no
                            // entries leaves it false, which later steers which tab opens first.
                            deviceHasSchedule = true;
                        }
                    }
                }
                else
                {
                    // Create schedule for device if it do not have any
                    Schedule schedule = new Schedule();
                    // ID 0 marks the schedule as new. The ID returned by SaveSchedule replaces the
                    // -1 in _deviceScheduleID, and the schedule is then connected to the device.
                    schedule.ID = 0;
                    schedule.OwnerDevice = _device;
                    schedule.Enabled = true;
                    schedule.Entries = new System.Collections.Generic.List<ScheduleEntry>();
                    _deviceScheduleID = _server.ServiceClient.SaveSchedule(schedule);
                    _server.ServiceClient.SaveDeviceScheduleConnection(_deviceID, _deviceScheduleID);
                }

                // Load linked schedules
                _deviceSchedules = _server.ServiceClient.GetSchedulesByDeviceId(_deviceID);
                // Both link lists are read after the owned schedule may have been created and
                // connected just above.
                _groupSchedules = _server.ServiceClient.GetGroupSchedulesByDeviceId(_deviceID);
                // Becomes true when any group schedule, or any device schedule other than this
                // device's own, is already linked. It later selects the multiple-schedules radio
                // and can pick the linked-schedules tab.
                bool othersScheduleSelected = false;
                //set label width
                _labelWidths = pnlLinkedSchedules.Width - _clientSettings.ScaledPixels(25); //labelwidth
                // Load group schedules
                GroupSchedule[] groupSchedules = _server.ServiceClient.GetGroupSchedules();
                // Sorted by name. OrderBy is deferred and is enumerated by both loops below, so
                // selected and unselected group schedules each appear in alphabetical order.
                var gss = groupSchedules.OrderBy(s => s.Name);
                // Add group schedules label
                ListboxLabel l = new ListboxLabel(_clientSettings.GetLanguageString("lblGroupSchedules"));
                // Every row and label in the panel gets the same computed width.
                l.Width = _labelWidths;
                pnlLinkedSchedules.Controls.Add(l);
                // With no group schedules, a second, non-bold, non-underlined label stands in for
                // the list. GroupScheduleAdded removes it when the first group schedule arrives.
                if (groupSchedules.Length > 0)
                {
                    //show selected first
                    foreach (GroupSchedule gs in gss)
                    {
                        // Linked group schedules are added first so they sit directly under the
                        // header. Each one is checked right after being added, because
                        // SelectScheduleInControl can only find rows already in the panel.
                        if (Helper.IsGroupScheduleInGroupScheduleList(_groupSchedules, gs))
                        {
                            ScheduleSelectControl g = new ScheduleSelectControl(gs.ID, true, gs.Name, gs.Enabled, _deviceID);
                            g.Width = _labelWidths;
                            pnlLinkedSchedules.Controls.Add(g);
                            SelectScheduleInControl(gs.ID, true);
                            othersScheduleSelected = true;
                        }
                    }

                    //show not selected second
                    foreach (GroupSchedule gs in gss)
                    {
                        // Unlinked group schedules follow the linked ones, unchecked.
                        if (!Helper.IsGroupScheduleInGroupScheduleList(_groupSchedules, gs))
                        {
                            ScheduleSelectControl g = new ScheduleSelectControl(gs.ID, true, gs.Name, gs.Enabled, _deviceID);
                            g.Width = _labelWidths;
                            pnlLinkedSchedules.Controls.Add(g);
                        }
                    }
                }
                else
                {
                    //no group schedules
                    l = new ListboxLabel(_clientSettings.GetLanguageString("lblNoGroupSchedules"));
                    l.Width = _labelWidths;
                    l.FontBold = false;
                    l.Underline = false;
                    pnlLinkedSchedules.Controls.Add(l);
                }

                // Load device schedules
                Schedule[] schedules = _server.ServiceClient.GetSchedules();
                // Replaces each owner reference with the full device from the server, so its Name
                // is available for sorting and for the row caption.
                foreach (Schedule s in schedules)
                {
                    // Get Owner device if this Schedule has one
                    if (s.OwnerDevice != null)
                        s.OwnerDevice = _server.GetDeviceByID(s.OwnerDevice.ID);
                }
                // Schedules without an owner sort under the empty string, so they come before
                // every named device.
                var sss = schedules.OrderBy(s => s.OwnerDevice == null ? "" : s.OwnerDevice.Name);
                // Add device schedules label
                l = new ListboxLabel(_clientSettings.GetLanguageString("lblDeviceSchedules"));
                l.Width = _labelWidths;
                pnlLinkedSchedules.Controls.Add(l);

                //show already selected first
                foreach (Schedule ss in sss)
                {
                    if (Helper.IsScheduleInScheduleList(_deviceSchedules, ss))
                    {
                        AddDeviceScheduleToLinkedSchedulePanel(ss);
                        // A link to this device's own schedule does not count as using multiple
                        // schedules; only links to other schedules do.
                        if (ss.ID != _deviceScheduleID)
                        {
                            othersScheduleSelected = true;
                        }
                        // The false flag limits the search to device-schedule rows, because a
                        // group schedule can carry the same numeric ID.
                        SelectScheduleInControl(ss.ID, false);
                    }
                }

                //show not selected second
                foreach (Schedule ss in sss)
                {
                    if (!Helper.IsScheduleInScheduleList(_deviceSchedules, ss))
                    {
                        AddDeviceScheduleToLinkedSchedulePanel(ss);
                    }
                }

                // Select default radio button
                if (othersScheduleSelected || _deviceSchedules.Length == 0)
                {
                    // For example, if only the own schedule is linked, device-only mode is chosen.
                    // A linked neighbour schedule, or no links at all, chooses multiple schedules.
                    rbtnUseMultipleSchedules.Checked = true;
                    _showHelpForTabs = false;
                }
                else
                {
                    rbtnUseDeviceScheduleOnly.Checked = true;
                }

                // Called directly because the designer already checks rbtnUseDeviceScheduleOnly.
                // Setting it again raises no CheckedChanged, so without this call the panel would
                // keep its designer enabled state.
                UpdateLinkedScheduleControls(this, null);

                // Load sunrise/sunset settings
                chkTreatHolidayAsSaturday.Checked = (_device.DayRule == DayRule.SaturdayRule);
                chkTurnOffAtSunrise.Checked = _device.TurnOffAtSunrise;
                chkTurnOnAtSunset.Checked = _device.TurnOnAtSunset;
                // The master checkbox is on when either sun option is on. EnableDisableSunControls
                // then enables or greys out the detail controls to match.
                chkTakeSunriseSunsetIntoConsideration.Checked = (_device.TurnOffAtSunrise || _device.TurnOnAtSunset);
                // Falls back to 30 when the device has no sunrise offset; the value has to lie
                // within the control's -300 to 300 range.
                txtSunriseSunsetOffset.Value = _device.SunriseOffset.HasValue ? _device.SunriseOffset.Value : 30;
                EnableDisableSunControls();

                // Load identification data
                txtName.Text = _device.Name;
                txtDescription.Text = _device.Description;
                // Appends a space and the ID to the label's designer text. Load runs once per
                // form, so the ID is appended only once.
                lblWelreRelID.Text = lblWelreRelID.Text + " " + _device.ID;
                // Must run after _device is set, because it reselects the device's current group.
                LoadDeviceGroups();
                _deviceTypeControl = new DeviceTypeControlTC2(_device, true);
                tabIdentification.Controls.Add(_deviceTypeControl);
                // ScaledPixels keeps the position right on scaled displays; TabIndex 10 fixes its
                // place in the tab order.
                _deviceTypeControl.Location = new Point(_clientSettings.ScaledPixels(9), _clientSettings.ScaledPixels(114));
                _deviceTypeControl.TabIndex = 10;

                // A missing value shows as 0. The "0" format prints a plain integer, so 1500 stays
                // "1500".
                int powerConsumption = _device.PowerConsumptionOnW.HasValue ? _device.PowerConsumptionOnW.Value : 0;
                txtPowerConsumption.Text = powerConsumption.ToString("0");

                // Load Advanced settings
                // Device enabled/disabled
                if (_device.Enabled)
                {
                    rbtnDeviceEnabled.Checked = true;
                }
                else
                {
                    rbtnDeviceDisabled.Checked = true;
                }
                // Setting Checked in code raises no Click, so the handler is called by hand to
                // enable or disable the schedule and scenario checkboxes for the loaded state.
                rbtnDeviceEnabledDisabled_Click(this, null);

                // Each checkbox reflects one flag of the device's state controllers. SaveInput
                // rebuilds the flags from these boxes only when the device is enabled.
                chkStateControllerSchedule.Checked = _device.CanBeControlledBy(DeviceStateControllerType.Schedule);
                chkStateControllerScenario.Checked = _device.CanBeControlledBy(DeviceStateControllerType.Scenario);
                chkStateControllerManually.Checked = _device.CanBeControlledBy(DeviceStateControllerType.Manual);

                // Device Communication settings
                RadioButton rbtn = rbtnSendCountGeneral;
                // The localized text is a format string whose placeholder receives the server-wide
                // send count. The result is appended to the radio's designer text.
                rbtn.Text = rbtn.Text + string.Format(" " + _clientSettings.GetLanguageString("lblGeneralSendCountNumber"), _server.SendCount.ToString());
                int localSendCount = _device.SendCount.HasValue ? _device.SendCount.Value : 0;
                // A stored count of zero or less, or none at all, means the general setting
                // applies. The spinner then shows the server value, so a server count of 3 shows 3
                // in a disabled spinner. SaveInput writes 0 back in that case.
                if (localSendCount <= 0)
                {
                    rbtnSendCountGeneral.Checked = true;
                    localSendCount = _server.SendCount;
                }
                else
                {
                    rbtnSendCountDeviceSpecific.Checked = true;
                }
                // txtSendCount accepts 1 to 5, so the value loaded here, from the device or the
                // server, has to fall inside that range.
                txtSendCount.Value = localSendCount;
                // These radios are wired to Click, which setting Checked does not raise, so the
                // enabled state of the spinner is applied by hand.
                UpdateSendCountControls(this, null);
                
                // Device Advanced settings
                rbtnSwitchingDelayGeneral.Text = rbtnSwitchingDelayGeneral.Text + " (" + _server.StateLockPeriod + ")";
                chkShowDeviceInOtherClients.Checked = _device.ShowInOtherClients;
                chkAllowAutoSync.Checked = _device.AutoSynchronizeAllowed;
                txtSwitchingDelay.SetTimeFormat(eTimeFormat.HHmmss);
                // Reset to zero first so the general case shows 00:00:00; a device-specific period
                // overwrites it below.
                txtSwitchingDelay.TimeAsTimeSpan = new TimeSpan(0, 0, 0);
                // A null StateLockPeriod means the server-wide period applies; SaveInput writes
                // null back whenever the general radio is chosen.
                if (_device.StateLockPeriod.HasValue)
                {
                    rbtnSwitchingDelayDeviceSpecific.Checked = true;
                    txtSwitchingDelay.TimeAsTimeSpan = _device.StateLockPeriod.Value;
                }
                else
                {
                    rbtnSwitchingDelayGeneral.Checked = true;
                }
                UpdateSwitchingDelayControls(this, null);

                // Select tab
                if (!IsScheduleSelected(_deviceScheduleID))
                {
                    //Device schedule is not linked. Show this tab
                    tabControl1.SelectedTab = tabLinkedSchedules;
                }
                // The three checks run in order, and a later match overrides an earlier tab
                // choice. The advanced tab therefore wins whenever the device is disabled or not
                // schedule-controlled.
                if (!deviceHasSchedule & othersScheduleSelected)
                {
                    //Device has no own events but other schedules are linked. Show this tab
                    tabControl1.SelectedTab = tabLinkedSchedules;
                }
                if (rbtnDeviceDisabled.Checked || !chkStateControllerSchedule.Checked)
                {
                    //device disabled. Show advanced tab
                    tabControl1.SelectedTab = tabAdvanced;
                    _showHelpForTabs = false; //_showHelpForTabs does not need to check for 
                                              //schedule tab since tab selection is forced to advanced tab
                }

                // Called by hand so the message for the starting tab appears even when index 0
                // stays selected and no SelectedIndexChanged event fires.
                tabControl1_SelectedIndexChanged(this, null);

                // Subscribed only after everything above succeeded; _eventHandlersWired tells
                // FormClosing whether there is anything to remove.
                _server.OnGroupScheduleAdded += new ServerIDHandler(_server_OnGroupScheduleAdded);
                _server.OnDeviceGroupChange += new ServerGeneralHandler(_server_OnDeviceGroupChange);
                _eventHandlersWired = true;

                // Set One Time Event button text for the selected language
                if (_clientSettings.Language == eLanguage.English)
                    oneTimeEventBtn.Text = "Add One Time Event";
                else
                    oneTimeEventBtn.Text = "Lägg till engångsschema";
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and the dialog closes instead of showing
                // partly filled tabs.
                ErrHandler.Instance.LogError("An error occured when loading Device Options window", ex);
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion "Constructor and Load"

        #region "Private methods"

        /// <summary>
        /// Device-schedule rows are captioned with the owning device's name, or a fixed placeholder
        /// when the schedule has no owner.
        /// </summary>
        private void AddDeviceScheduleToLinkedSchedulePanel(Schedule s)
        {
            string devName = "(unknown device)";
            //Get device name (if owner device exist)
            if (s.OwnerDevice != null)
                devName = s.OwnerDevice.Name;

            ScheduleSelectControl c = new ScheduleSelectControl(s.ID, false, devName, s.Enabled, _deviceID);
            // Flags the row for this device's own schedule, matched by ID against
            // _deviceScheduleID.
            if (s.ID == _deviceScheduleID)
            {
                // Mark Schedule control as being this device
                c.IsThisDevice = true;
            }
            c.Width = _labelWidths;
            pnlLinkedSchedules.Controls.Add(c);
        }

        /// <summary>
        /// Checks the first row that matches both the ID and the kind (group or device), then
        /// stops. Rows not yet in the panel cannot be found, so callers add the row before calling.
        /// </summary>
        private void SelectScheduleInControl(int scheduleID, bool isGroupSchedule)
        {
            foreach (Control ctrl in pnlLinkedSchedules.Controls)
            {
                if (ctrl is ScheduleSelectControl)
                {
                    ScheduleSelectControl c = (ScheduleSelectControl)ctrl;
                    if (c.IsGroupSchedule == isGroupSchedule)
                    {
                        if (c.ScheduleID == scheduleID)
                        {
                            c.Checked = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the checked state of the first row with this ID, whichever kind it is, and false
        /// when no row matches.
        /// </summary>
        private bool IsScheduleSelected(int scheduleID)
        {
            bool retVal = false;

            // Check if device has linked schedule
            foreach (Control ctrl in pnlLinkedSchedules.Controls)
            {
                if (ctrl is ScheduleSelectControl)
                {
                    ScheduleSelectControl schedControl = (ScheduleSelectControl)ctrl;
                    if (schedControl.ScheduleID == scheduleID)
                    {
                        retVal = schedControl.Checked;
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Maps the combo box selection to a group ID, where -1 is the "none" item that
        /// LoadDeviceGroups always adds first.
        /// </summary>
        private int DeviceGroupID
        {
            get
            {
                // Reading the property throws when nothing is selected. SaveInput reads
                // SelectedItem directly instead of using this getter.
                ItemObject item = (ItemObject)cmbDeviceGroup.SelectedItem;
                if (item != null)
                    return item.Id;
                else
                    throw new Exception("DeviceGroupID not selected");
            }
            set
            {
                bool foundIt = false;
                foreach (ItemObject item in cmbDeviceGroup.Items)
                {
                    if (item.Id == value)
                    {
                        cmbDeviceGroup.SelectedItem = item;
                        foundIt = true;
                        break;
                    }
                }

                // When the ID matches no item, the -1 "none" entry is selected instead.
                if (!foundIt)
                    DeviceGroupID = -1;
            }
        }

        /// <summary>
        /// Rebuilds the whole list and reselects the device's group, so it can run again whenever
        /// the server reports a group change.
        /// </summary>
        private void LoadDeviceGroups()
        {
            //create a sorted copy of _server.DeviceGroupList
            var dgl = _server.DeviceGroupList.OrderBy(s => s.Name);

            //Load device groups to combobox
            cmbDeviceGroup.Items.Clear();
            // The "none" entry always sits at index 0 with ID -1, ahead of the name-sorted groups.
            cmbDeviceGroup.Items.Add(new ItemObject(-1, _clientSettings.GetLanguageString("lblNone")));
            foreach (DeviceGroup dg in dgl)
            {
                cmbDeviceGroup.Items.Add(new ItemObject(dg.ID, dg.Name));
            }
            // Select devicegroup
            if (_device.Group != null)
            {
                DeviceGroupID = _device.Group.ID;
            }
            else
            {
                DeviceGroupID = -1;
            }
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, appending each localized
        /// message to errMsg. Only the schedule-event check stops after the first invalid entry.
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool isValid = true;
            errMsg = "";

            // Validate device schedule
            foreach (Control ctrl in pnlScheduleEvents.Controls)
            {
                // Each child of pnlScheduleEvents is cast to SchedEventControl; this form adds
                // only that control type to the panel.
                if (!((SchedEventControl)ctrl).ValidateEntry())
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrInvalidDeviceScheduleEvents");
                    isValid = false;
                    break;
                }
            }

            // Validate identification tab
            if (txtName.Text.Length == 0)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrDeviceNameCanNotBeEmpty");
                isValid = false;
            }
            if (!_deviceTypeControl.ValidateInput())
            {
                errMsg += _clientSettings.GetLanguageString("infoErrDeviceModelCodeInvalid");
                isValid = false;
            }

            // val stays 0 when parsing fails, so unparsable text reports only the invalid-number
            // message. For example, "abc" gives the invalid message, while "-5" parses and gives
            // the negative message.
            int val = 0;
            try
            {
                val = int.Parse(txtPowerConsumption.Text);
            }
            catch (Exception)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrInvalidPowerConsumption");
                isValid = false;
            }
            if (val < 0)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrPowerConsumptionCanNotBeNegative");
                isValid = false;
            }

            // Validate Advanced tab
            if (!txtSwitchingDelay.IsTimeValid() && txtSwitchingDelay.Enabled)
            {
                // An invalid time counts only while the field is enabled, which is when the
                // device-specific delay is chosen.
                errMsg += _clientSettings.GetLanguageString("infoErrSwitchingDelayInvalid");
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// When validation fails, returns false and shows the messages in infoControl1. Otherwise
        /// it writes schedule entries, then schedule links, then the device, and returns true.
        /// Service-client failures reach OKButtonClicked or ApplyButtonClicked as exceptions.
        /// </summary>
        private bool SaveInput()
        {
            string errMsg;
            bool retVal;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Validate input and show error if invalid input
                if (!ValidateInput(out errMsg))
                {
                    // The combined message stays visible for 10 * 1000 ms, which is 10 seconds.
                    infoControl1.ShowMsg(
                        _clientSettings.GetLanguageString("infoErrInvalidInputCorrect"),
                        errMsg,
                        SystemIcons.Exclamation,
                        10 * 1000);
                    retVal = false;
                    // This early return still passes through the finally block below.
                    return retVal;
                }
                else
                {
                    infoControl1.HideMsg();
                }

                // Suspend server
                _server.SuspendServer();

                #region "Save schedules"

                // Save device schedule events
                foreach (Control ctrl in pnlScheduleEvents.Controls)
                {
                    SchedEventControl schedEventControl = (SchedEventControl)ctrl;
                    // Controls already marked IsDeleted were handled by an earlier Apply and are
                    // skipped, so the same entry is never deleted twice.
                    if (!schedEventControl.IsDeleted)
                    {
                        // A removed entry is deleted on the server only if it has a positive ID;
                        // an entry that never reached the database is just marked. Every other
                        // entry is saved, and the returned ID is stored on it, so a later Apply in
                        // the same session sends that ID instead of 0.
                        if (schedEventControl.DeleteMe)
                        {
                            // Entry previously existed, delete it
                            if (schedEventControl.Entry.ID > 0)
                            {
                                _server.ServiceClient.DeleteScheduleEntryById(schedEventControl.Entry.ID);
                            }
                            // Mark control as Deleted
                            schedEventControl.IsDeleted = true;
                        }
                        else
                        {
                            // Save it
                            schedEventControl.Entry.ID = _server.ServiceClient.SaveScheduleEntry(schedEventControl.Entry);
                        }
                    }
                }

                // Save linked schedules
                if (rbtnUseDeviceScheduleOnly.Checked)
                {
                    // Select only device schedule
                    foreach (Control ctrl in pnlLinkedSchedules.Controls)
                    {
                        if (ctrl is ScheduleSelectControl)
                        {
                            ScheduleSelectControl schedControl = (ScheduleSelectControl)ctrl;
                            // In device-only mode, every row except this device's own, non-group
                            // schedule is unchecked, so the comparison below removes all other
                            // links.
                            if (!schedControl.IsGroupSchedule && schedControl.ScheduleID == _deviceScheduleID)
                            {
                                // This is device schedule, should be checked
                                schedControl.Checked = true;
                            }
                            else
                            {
                                schedControl.Checked = false;
                            }
                        }
                    }
                }

                // Save linked schedules
                // We do not have an good way to figure out if assigned group schedules are the same as schedules assigned to device
                // The group and device schedule id may collodate since they are different db tables. So to be shure we look in
                // original schedules tables to find out if the schedules should be stored as group schedule or device schedule.
                _deviceSchedules = _server.ServiceClient.GetSchedulesByDeviceId(_deviceID);
                // Both lists are read again just before comparing, so they reflect the database at
                // save time, including links written by an earlier Apply.
                _groupSchedules = _server.ServiceClient.GetGroupSchedulesByDeviceId(_deviceID);
                bool isScheduleConnectionInDB;
                foreach (Control ctrl in pnlLinkedSchedules.Controls)
                {
                    if (ctrl is ScheduleSelectControl)
                    {
                        ScheduleSelectControl sSel = (ScheduleSelectControl)ctrl;
                        if (sSel.IsGroupSchedule)
                        {
                            // This is a group schedule
                            isScheduleConnectionInDB = false;                            
                            foreach (GroupSchedule grSched in _groupSchedules)
                            {
                                if (grSched.ID == sSel.ScheduleID)
                                {
                                    isScheduleConnectionInDB = true;
                                    break;
                                }
                            }
                            // A checked group row missing from _groupSchedules gets a new
                            // connection, an unchecked row found there loses it, and rows already
                            // matching the database cause no call. Rows marked IsDeleted are
                            // skipped both ways.
                            if (sSel.Checked && !sSel.IsDeleted)
                            {
                                // Save group schedule connection if connection not already in DB and item is not marked for deletion
                                if (!isScheduleConnectionInDB && sSel.ScheduleID > 0)
                                    if (!_server.ServiceClient.SaveDeviceGroupScheduleConnection(_deviceID, sSel.ScheduleID))
                                        throw new Exception("Failed to add group schedule connection to database");
                            }
                            if (!sSel.Checked && !sSel.IsDeleted && isScheduleConnectionInDB)
                            {
                                // Selection is not checked anymore
                                // Delete connection
                                if (sSel.ScheduleID > 0)
                                    if (!_server.ServiceClient.DeleteDeviceGroupScheduleConnection(_deviceID, sSel.ScheduleID))
                                        throw new Exception("Failed to delete group schedule connection from database");
                            }
                        }
                        else
                        {
                            // This is a device schedule
                            isScheduleConnectionInDB = false;
                            foreach (Schedule schedule in _deviceSchedules)
                            {
                                if (schedule.ID == sSel.ScheduleID)
                                {
                                    isScheduleConnectionInDB = true;
                                    break;
                                }
                            }
                            // Device-schedule rows have no IsDeleted check; only the checked state
                            // and the database list decide.
                            if (sSel.Checked)
                            {
                                // Save schedule connection if connection not already in DB
                                if (!isScheduleConnectionInDB && sSel.ScheduleID > 0)
                                    if (!_server.ServiceClient.SaveDeviceScheduleConnection(_deviceID, sSel.ScheduleID))
                                        throw new Exception("Failed to add device schedule connection to database");
                            }
                            if (!sSel.Checked && isScheduleConnectionInDB)
                            {
                                if (sSel.ScheduleID > 0)
                                    if (!_server.ServiceClient.DeleteDeviceScheduleConnection(_deviceID, sSel.ScheduleID))
                                        throw new Exception("Failed to delete device schedule connection from database");
                            }
                        }
                    }
                }
                #endregion

                #region "Save Sunrise/Sunset settings"

                // Save sunrise/sunset settings
                if (chkTreatHolidayAsSaturday.Checked)
                    _device.DayRule = DayRule.SaturdayRule;
                else
                    _device.DayRule = DayRule.None;
                _device.TurnOffAtSunrise = chkTurnOffAtSunrise.Checked;
                _device.TurnOnAtSunset = chkTurnOnAtSunset.Checked;
                // One spinner drives both offsets with opposite signs: a value of 30 stores
                // SunriseOffset 30 and SunsetOffset -30.
                _device.SunriseOffset = (int)txtSunriseSunsetOffset.Value;
                _device.SunsetOffset = 0 - (int)txtSunriseSunsetOffset.Value;

                #endregion

                #region "Save identification data"

                _device.Name = txtName.Text;
                _device.Description = txtDescription.Text;
                // -1 is the "none" entry and clears the device's group; any other ID is looked up
                // as a full DeviceGroup.
                ItemObject item = (ItemObject)cmbDeviceGroup.SelectedItem;
                if (item.Id == -1)
                {
                    _device.Group = null;
                }
                else
                {
                    _device.Group = _server.GetDeviceGroupByID(item.Id);
                }
                // Writes the type control's edits to the device before SaveDevice below;
                // ValidateInput has already accepted that control's input.
                _deviceTypeControl.SaveInput();
                // This parse matches the one ValidateInput already accepted for the same text.
                _device.PowerConsumptionOnW = int.Parse(txtPowerConsumption.Text); ;

                #endregion

                #region "Save advanced data"

                _device.Enabled = rbtnDeviceEnabled.Checked;
                // When the device is disabled, StateControllers keeps its previous value, whatever
                // the checkboxes show.
                if (_device.Enabled)
                {
                    // Will only save state control if device is enabled
                    _device.StateControllers = DeviceStateControllerType.Schedule | DeviceStateControllerType.Scenario | DeviceStateControllerType.Manual;
                    // ^= clears the flag here because all three were set just above. For example,
                    // with only Manual checked, StateControllers ends up equal to Manual.
                    if (!chkStateControllerSchedule.Checked)
                    {
                        // Remove Schedule State Contoller
                        _device.StateControllers ^= DeviceStateControllerType.Schedule;
                    }
                    if (!chkStateControllerScenario.Checked)
                    {
                        // Remove Scenario State Contoller
                        _device.StateControllers ^= DeviceStateControllerType.Scenario;
                    }
                    if (!chkStateControllerManually.Checked)
                    {
                        // Remove Manual State Contoller
                        _device.StateControllers ^= DeviceStateControllerType.Manual;
                    }
                }

                // 0 stands for "use the general send count", matching how Load treats a count of
                // zero or less.
                int sendCount = 0;
                if (rbtnSendCountDeviceSpecific.Checked)
                {
                    sendCount = (int)txtSendCount.Value;
                }
                _device.SendCount = sendCount;

                // null makes the server-wide period apply; otherwise the entered time is stored as
                // the device's own period.
                if (rbtnSwitchingDelayGeneral.Checked)
                {
                    _device.StateLockPeriod = null;
                }
                else
                {
                    _device.StateLockPeriod = txtSwitchingDelay.TimeAsTimeSpan;
                }

                _device.ShowInOtherClients = chkShowDeviceInOtherClients.Checked;
                _device.AutoSynchronizeAllowed = chkAllowAutoSync.Checked;
                #endregion

                // Update changed device (as we have not changed ID (primary key) it will update existing data base row)
                _server.ServiceClient.SaveDevice(_device, true);

                retVal = true;
            }
            finally
            {
                // Resume server
                _server.ResumeServer();

                Cursor.Current = Cursors.Default;
            }
            return retVal;
        }

        /// <summary>
        /// The dialog closes only when SaveInput reports success. Failed validation leaves it open
        /// with the message shown, and exceptions are logged while it stays open.
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                if (SaveInput())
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
        /// Saves without closing. The boolean result is not needed here, because SaveInput already
        /// shows any validation messages.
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

        /// <summary>
        /// Appends an entry with ID 0 to this device's own schedule; it reaches the database only
        /// when SaveInput runs.
        /// </summary>
        private void btnAddEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // On servers that pass the version check, OnTimeSched is set to 0; on older
                // servers it keeps the default of a new ScheduleEntry.
                ScheduleEntry entry = new ScheduleEntry();

                // OnTimeSched is null by default and it's up to user to decide
                if (Helper.VersionOK(_server.ServerVersion, "3.7.0"))
                    entry.OnTimeSched = 0;

                entry.Action = new DeviceAction();
                DateTime time;
                if (_toggleOnOffForNewEvents)
                {
                    entry.Action.ID = (int)eDeviceAction.ON;
                    time = _server.ServerNow;
                    // Keeps only the hour and minute, on the minimum DateTime date. For example,
                    // server time 14:37:52 becomes an ON event at 14:37, and the next click gives
                    // an OFF event at 15:37.
                    time = new System.DateTime(1, 1, 1, time.Hour, time.Minute, 0); // Step back seconds
                    entry.TimeTriggered = time;
                }
                else
                {
                    entry.Action.ID = (int)eDeviceAction.OFF;
                    // Adding an hour can cross midnight, so 23:20 yields an OFF event at 00:20
                    // once the date is dropped.
                    time = _server.ServerNow.AddHours(1);
                    time = new System.DateTime(1, 1, 1, time.Hour, time.Minute, 0); // Step back seconds
                    entry.TimeTriggered = time;
                }
                // Flipped on every click of either add button, so ON and OFF alternate across both
                // buttons.
                _toggleOnOffForNewEvents = !_toggleOnOffForNewEvents;
                // New events repeat on all seven days and start enabled and not forced.
                entry.DaysOfWeek = new System.Collections.Generic.List<DayOfWeek>()
                    { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
                entry.Enabled = true;
                entry.Forced = false;
                entry.ID = 0; // Mark entry as new
                entry.ScheduleId = _deviceScheduleID;

                SchedEventControl c = new SchedEventControl(entry, _deviceSupportsAbsoluteDim);

                pnlScheduleEvents.Controls.Add(c);

            }
            catch(Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when adding new event", ex);
            }
        }

        /// <summary>
        /// Draws a one-pixel separator along the panel's bottom edge, where Height - 1 is the last
        /// visible row. The pen is created and disposed on every paint.
        /// </summary>
        private void pnlScheduleTop_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Pen p = new Pen(SystemColors.ControlDark);
            int y = pnlScheduleTop.Height - 1;
            e.Graphics.DrawLine(p, 0, y, pnlScheduleTop.Width, y);
            p.Dispose();
        }

        /// <summary>
        /// No row is added here; rows for new group schedules are added by GroupScheduleAdded when
        /// the server raises OnGroupScheduleAdded.
        /// </summary>
        private void btnAddSchedule_Click(object sender, EventArgs e)
        {
            try
            {
                frmSchedule f = new frmSchedule(_server.GetDefaultGroupSchedule());
                f.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured trying to open New Schedule window", ex);
            }
        }

        /// <summary>
        /// Server events can arrive off the UI thread, so Invoke runs the update on the form's
        /// thread and waits for it. While the form is hidden, the event is ignored.
        /// </summary>
        private void _server_OnGroupScheduleAdded(object sender, ServerIDEventArgs ea)
        {
            // Ignore server event if this form is not visible
            if (this.Visible)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ServerIDHandler(GroupScheduleAdded), new object[] { sender, ea });
                }
                else
                {
                    GroupScheduleAdded(sender, ea);
                }
            }
        }

        private void GroupScheduleAdded(object sender, ServerIDEventArgs ea)
        {
            // Fetches the full group schedule by the ID carried in the event, for its name and
            // enabled flag.
            GroupSchedule g = _server.ServiceClient.GetGroupScheduleByGroupScheduleId(ea.ID);

            // Remove the 'no group schedules-label' control if it's there
            Control c = pnlLinkedSchedules.Controls[1];
            if (c is ListboxLabel)
            {
                pnlLinkedSchedules.Controls.Remove(c);
            }

            // Add schedule control
            ScheduleSelectControl s = new ScheduleSelectControl(g.ID, true, g.Name, g.Enabled, _deviceID);
            s.Width = _labelWidths;
            pnlLinkedSchedules.Controls.Add(s);
            // Moves the new row to index 1, directly under the header and above the group
            // schedules already listed.
            pnlLinkedSchedules.Controls.SetChildIndex(s, 1);
        }

        /// <summary>
        /// Shared by both radios' CheckedChanged. The panel, the help label and the add button are
        /// enabled only in multiple-schedules mode.
        /// </summary>
        private void UpdateLinkedScheduleControls(object sender, EventArgs e)
        {
            bool isChecked = rbtnUseMultipleSchedules.Checked;

            pnlLinkedSchedules.Enabled = isChecked;
            lblLinkedSchedulesHelp.Enabled = isChecked;
            btnAddSchedule.Enabled = isChecked;
        }

        /// <summary>
        /// The case numbers are tab positions in designer order: 0 Device Schedule, 1 Linked
        /// Schedules, 2 Functions, 3 Identification, 4 Advanced. Any previous message is hidden
        /// first, and each new one stays for 30000 ms.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            infoControl1.HideMsg();
            switch (tabControl1.SelectedIndex)
            {
                case 0: //Device Schedule
                    // On the first three tabs, a disabled device or one not controlled by
                    // schedules shows this warning in place of any help text.
                    if (rbtnDeviceDisabled.Checked || !chkStateControllerSchedule.Checked)
                    {
                        infoControl1.ShowMsg(
                            _clientSettings.GetLanguageString("infoDeviceDisabled"),
                            _clientSettings.GetLanguageString("infoDeviceDisabledBody"),
                            SystemIcons.Warning,
                            30000);
                    }
                    else
                    {
                        // On the schedule tab, an unlinked own schedule takes precedence over the
                        // plain help text.
                        if (!IsScheduleSelected(_deviceScheduleID))
                        {
                            //Device schedule is not linked. Show this info
                            infoControl1.ShowMsg(
                                _clientSettings.GetLanguageString("infoDeviceScheduleNotLinked"),
                                _clientSettings.GetLanguageString("infoDeviceScheduleNotLinkedBody"),
                                SystemIcons.Warning,
                                30000);
                        }
                        else if (_showHelpForTabs)
                        {
                            infoControl1.ShowMsg(
                                _clientSettings.GetLanguageString("infoHelpDeviceScheduleTab"),
                                "",
                                SystemIcons.Information,
                                30000);
                        }
                    }
                    break;
                case 1: //Linked Schedules
                    if (rbtnDeviceDisabled.Checked || !chkStateControllerSchedule.Checked)
                    {
                        infoControl1.ShowMsg(
                            _clientSettings.GetLanguageString("infoDeviceDisabled"),
                            _clientSettings.GetLanguageString("infoDeviceDisabledBody"),
                            SystemIcons.Warning,
                            30000);
                    }
                    else
                    {
                        if (_showHelpForTabs)
                        {
                            infoControl1.ShowMsg(
                                _clientSettings.GetLanguageString("infoHelpLinkedSchedulesTab"),
                                _clientSettings.GetLanguageString("infoHelpLinkedSchedulesTabBody"),
                                SystemIcons.Information,
                                30000);
                        }
                    }
                    break;
                case 2: //Functions
                    if (rbtnDeviceDisabled.Checked || !chkStateControllerSchedule.Checked)
                    {
                        infoControl1.ShowMsg(
                            _clientSettings.GetLanguageString("infoDeviceDisabled"),
                            _clientSettings.GetLanguageString("infoDeviceDisabledBody"),
                            SystemIcons.Warning,
                            30000);
                    }
                    else
                    {
                        if (_showHelpForTabs)
                        {
                            infoControl1.ShowMsg(
                                _clientSettings.GetLanguageString("infoHelpFunctionsTab"),
                                _clientSettings.GetLanguageString("infoHelpFunctionsTabBody"),
                                SystemIcons.Information,
                                30000);
                        }
                    }
                    break;
                case 3: //Identification
                    if (_showHelpForTabs)
                    {
                        infoControl1.ShowMsg(
                            _clientSettings.GetLanguageString("infoHelpIdentificationTab"),
                            _clientSettings.GetLanguageString("infoHelpIdentificationTabBody"),
                            SystemIcons.Information,
                            30000);
                    }
                    break;
                case 4: //Advanced
                    if (_showHelpForTabs)
                    {
                        infoControl1.ShowMsg(
                            _clientSettings.GetLanguageString("infoHelpAdvancedTab"),
                            _clientSettings.GetLanguageString("infoHelpAdvancedTabBody"),
                            SystemIcons.Information,
                            30000);
                    }
                    break;
            }
        }

        private void EnableDisableSunControls()
        {
            // Every sunrise and sunset detail control follows the master checkbox.
            bool isEnabled = chkTakeSunriseSunsetIntoConsideration.Checked;
            txtSunriseSunsetOffset.Enabled = isEnabled;
            lblSunriseSunsetOffset.Enabled = isEnabled;
            lblSunriseSunsetOffsetHelp1.Enabled = isEnabled;
            lblSunriseSunsetOffsetHelp2.Enabled = isEnabled;
            chkTurnOffAtSunrise.Enabled = isEnabled;
            chkTurnOnAtSunset.Enabled = isEnabled;
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so Load can set the master box without
        /// overwriting the individual boxes. Checking the master turns both options on, and
        /// unchecking turns both off.
        /// </summary>
        private void chkTakeSunriseSunsetIntoConsideration_Click(object sender, EventArgs e)
        {
            // Sync values between the two controls
            chkTurnOffAtSunrise.Checked = chkTakeSunriseSunsetIntoConsideration.Checked;
            chkTurnOnAtSunset.Checked = chkTakeSunriseSunsetIntoConsideration.Checked;
            EnableDisableSunControls();
        }

        /// <summary>
        /// Uses the same thread handling as _server_OnGroupScheduleAdded. The rebuild reselects the
        /// device's loaded group, replacing any unsaved combo selection.
        /// </summary>
        private void _server_OnDeviceGroupChange()
        {
            // Ignore server event if this form is not visible
            if (this.Visible)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ServerGeneralHandler(LoadDeviceGroups));
                }
                else
                {
                    LoadDeviceGroups();
                }
            }
        }

        private void btnManageDeviceGroups_Click(object sender, EventArgs e)
        {
            try
            {
                // Opened modally over this dialog; any list change reaches this form through
                // OnDeviceGroupChange.
                frmDeviceGroup f = new frmDeviceGroup();
                f.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured trying to open Device Group window", ex);
            }
        }

        private void UpdateSendCountControls(object sender, EventArgs e)
        {
            // The spinner is editable only while the device-specific send count is chosen.
            txtSendCount.Enabled = rbtnSendCountDeviceSpecific.Checked;
        }

        private void UpdateSwitchingDelayControls(object sender, EventArgs e)
        {
            // ValidateInput checks the time only while this field is enabled.
            txtSwitchingDelay.Enabled = rbtnSwitchingDelayDeviceSpecific.Checked;
        }

        /// <summary>
        /// The removals build new delegate instances, and delegate equality compares target and
        /// method, so they detach the handlers added in Load. The flag makes this run at most once.
        /// </summary>
        private void frmDeviceOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_eventHandlersWired)
            {
                _server.OnGroupScheduleAdded -= new ServerIDHandler(_server_OnGroupScheduleAdded);
                _server.OnDeviceGroupChange -= new ServerGeneralHandler(_server_OnDeviceGroupChange);
                _eventHandlersWired = false;
            }
        }

        #endregion "Private methods"

        /// <summary>
        /// Only the schedule and scenario checkboxes follow the enabled radio; manual control stays
        /// editable.
        /// </summary>
        private void rbtnDeviceEnabledDisabled_Click(object sender, EventArgs e)
        {
            chkStateControllerSchedule.Enabled = rbtnDeviceEnabled.Checked;
            chkStateControllerScenario.Enabled = rbtnDeviceEnabled.Checked;
        }

        /// <summary>
        /// Builds a one-day entry for the device's own schedule, but only on servers that pass the
        /// version check. Otherwise it offers to open the downloads page.
        /// </summary>
        private void oneTimeEventBtn_Click(object sender, EventArgs e)
        {
            // One Time Events require server version 3.7 or higher
            if (Helper.VersionOK(_server.ServerVersion, "3.7.0"))
            {
                try
                {
                    ScheduleEntry entry = new ScheduleEntry();

                    // OnTimeSched is true by default since this button will be used for One Time Events
                    entry.OnTimeSched = 1;

                    entry.Action = new DeviceAction();
                    // Uses the same ON/OFF alternation and hour-and-minute rounding as
                    // btnAddEvent_Click, sharing the same toggle.
                    if (_toggleOnOffForNewEvents)
                    {
                        entry.Action.ID = (int)eDeviceAction.ON;
                        DateTime time2 = _server.ServerNow;
                        time2 = new System.DateTime(1, 1, 1, time2.Hour, time2.Minute, 0); // Step back seconds
                        entry.TimeTriggered = time2;
                    }
                    else
                    {
                        entry.Action.ID = (int)eDeviceAction.OFF;
                        DateTime time3 = _server.ServerNow.AddHours(1);
                        time3 = new System.DateTime(1, 1, 1, time3.Hour, time3.Minute, 0); // Step back seconds
                        entry.TimeTriggered = time3;
                    }
                    _toggleOnOffForNewEvents = !_toggleOnOffForNewEvents;
                    entry.DaysOfWeek = new System.Collections.Generic.List<DayOfWeek>()
                        { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
                    entry.Enabled = true;
                    entry.Forced = false;
                    entry.ID = 0; // Mark entry as new
                    entry.ScheduleId = _deviceScheduleID;

                    // Set start/stop-date for one time events
                    String date = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    // Start and Stop both get the client's local date, taken from DateTime.Now
                    // rather than server time. The date is formatted as month/day/year with
                    // invariant culture, so separators and digits do not depend on regional
                    // settings.
                    entry.Start = date;
                    entry.Stop = date;

                    // Add SchedEventControl for one time events
                    SchedEventControl c = new SchedEventControl(entry, _deviceSupportsAbsoluteDim);
                    // The control is switched to its one-time form before it is shown in the
                    // panel.
                    c.isOneTimeSched();
                    pnlScheduleEvents.Controls.Add(c);

                }
                catch (Exception ex)
                {
                    ErrHandler.Instance.LogError("An error occured when adding new event", ex);
                }
            }
            // Old server, show link to download latest server version
            else
            {
                // The prompt text follows the client language: English, or the fixed non-English
                // text otherwise. Answering Yes opens the downloads page through Process.Start.
                if (_clientSettings.Language == eLanguage.English)
                {
                    if (MessageBox.Show("Update is available.\nThe current version of WelreRel server does not support this feature. Please update to the latest version.", "Old server version", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                        System.Diagnostics.Process.Start("http://www.vendor-downloads.example/downloads/");
                }
                else
                {
                    if (MessageBox.Show("Uppdatering finns.\nAktuell version av WelreRel server stödjer ej denna funktion. Vänligen uppdatera till senaste version.", "Gammal server-version", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                        System.Diagnostics.Process.Start("http://www.vendor-downloads.example/downloads/");
                }
            }
        }

        private void btnAddEvent_MouseEnter(object sender, EventArgs e)
        {
            // Hover feedback: the background turns pale green while the pointer is over the
            // button.
            btnAddEvent.BackColor = Color.PaleGreen;
        }

        private void btnAddEvent_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the button gets standard style, a light grey background and border, and
            // border size 0.
            btnAddEvent.FlatStyle = FlatStyle.Standard;
            btnAddEvent.FlatAppearance.BorderColor = Color.LightGray;
            btnAddEvent.BackColor = Color.LightGray;
            btnAddEvent.FlatAppearance.BorderSize = 0;
        
        }

  
    }
}
