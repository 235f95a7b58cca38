/*
 * A multi-tab options dialog that shows and edits two groups of settings: those held by the shared
 * Server.Instance (location, holidays, sync, REST access, Live, transmission timing) and the
 * client-side _clientSettings (formats, language, main-window layout, power management). The Load
 * handler copies every value into the controls and only then subscribes the handlers that react to
 * user edits. ApplyButtonClicked and OKButtonClicked both go through SaveInput, which validates,
 * suspends the server, writes each control back, syncs holiday changes through the service client,
 * raises OnSaveOptionsCompleted and resumes the server in a finally block. Separate handlers run a
 * suspend/wake-up test and request and register a Live ID against the central hub.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using WelreRel.Client.GUI.UserControls;
using System.ServiceModel;
using WelreRel.Common.CentralHub.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Edits are not written back as the user changes controls; they stay in the controls until
    /// SaveInput runs from Apply or OK, apart from the Live flag, which the Live ID request writes
    /// to the server at once.
    /// </summary>
    public class frmOptions : frmDialogBase
    {
        /// <summary>
        /// Signature for OnSaveOptionsCompleted, which takes no arguments, so subscribers must read
        /// the new values from the server or client settings themselves.
        /// </summary>
        public delegate void SaveOptionsHandler();
        /// <summary>
        /// Raised at the end of a successful SaveInput, after every value has been written but
        /// before the finally block resumes the server; it is not raised when validation fails or a
        /// holiday call throws.
        /// </summary>
        public event SaveOptionsHandler OnSaveOptionsCompleted;
        /// <summary>
        /// Holds the SuspendWakeUp used by the test button while a test is running; it is replaced
        /// on each test and released by DisposeTestSuspend, including when the form closes.
        /// </summary>
        private SuspendWakeUp _testSuspend = null;

        #region Constructors

        /// <summary>
        /// Passes an empty name, which matches neither tabMainWindow nor tabServer in the Load
        /// handler, so the designer's first tab stays selected.
        /// </summary>
        public frmOptions() : this("") { }

        /// <summary>
        /// Every server read and write in this form goes through this one shared instance, so
        /// values written here are visible to the rest of the client as soon as they are assigned.
        /// </summary>
        Server _server = Server.Instance;
        /// <summary>
        /// Compared against tab Name properties in the Load handler; only "tabMainWindow" and
        /// "tabServer" select a tab, and any other value leaves the selection unchanged.
        /// </summary>
        private string _tabPageName = "";
        public frmOptions(string tabPageName)
        {
            // Controls must exist before anything else here or in the Load handler touches them.
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmOptionsTitle");
            _tabPageName = tabPageName;
        }  

        #endregion Constructors

        #region Event handlers

        /// <summary>
        /// Runs once when the form loads. Initial values are assigned before the RESTPortChanged,
        /// power-management and allow-suspend handlers are subscribed, so loading does not pop
        /// their info messages. Any exception, including a NumericUpDown rejecting a stored value
        /// outside its Minimum/Maximum, is logged and the dialog closes.
        /// </summary>
        private void frmOptions2_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Each assignment to these inputs and combos fires UpdateLocationShort through the
                // designer wiring, so the summary label is rebuilt several times and is correct
                // after the last one.
                CoordinateSet coordinates = _server.LocationCoordinates;
                txtLatitudeDegrees.Value = coordinates.Latitude.Degrees;
                txtLatitudeMinutes.Value = coordinates.Latitude.Minutes;
                LatitudeType = coordinates.Latitude.Direction;
                txtLongitudeDegrees.Value = coordinates.Longitude.Degrees;
                txtLongitudeMinutes.Value = coordinates.Longitude.Minutes;
                LongitudeType = coordinates.Longitude.Direction;
                txtLocationName.Text = _server.LocationName;

                // Static dates sort by their own date and recurring ones by their date in the
                // current year; descending order puts the latest date first, and the flow panel
                // lays the controls out in that same order.
                foreach (CalendarDateDefinition day in _server.Holidays.OrderByDescending(d => { 
                        if (d.IsStaticDate)
                            return d.GetDateTime();
                        else
                            return d.GetDateTime(DateTime.Now.Year);
                    }))
                {
                    HolidayControl hCtrl = new HolidayControl(day);
                    pnlHolidays.Controls.Add(hCtrl);
                }
                
                chkSyncAtServerStartup.Checked = _server.AutoSyncAtServerStartup;
                chkSyncAtInterval.Checked = _server.AutoSyncIntervalEnabled;
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // the handler is called directly to make sure the interval inputs' enabled state
                // matches the loaded value.
                chkSyncAtInterval_CheckedChanged(this, null);
                // The control accepts 5 to 43200 in steps of 10, so a stored interval outside that
                // range aborts the load.
                txtSyncInterval.Value = _server.AutoSyncIntervalMinutes;

                chkSelectServerDuringStartup.Checked = _clientSettings.SelectServerDuringStartup;
                AvailableServer server = _clientSettings.GetServerById(_clientSettings.ServerID);
                lblServerConnectedTo.Text = server.Name + " [" + server.Address + "]";
                txtRESTUserName.Text = _server.RESTUserName;
                txtRESTPassword.Text = _server.RESTPassword;
                // The port is set before RESTPortChanged is attached, so the port-change message
                // appears only for edits made by the user.
                txtRESTPort.Value = _server.RESTPort;
                txtRESTPort.ValueChanged += new EventHandler(RESTPortChanged);
                chkUseWelreRelLive.Checked = _server.WelreRelLiveEnabled;
                txtWelreRelLiveID.Text = _server.WelreRelLiveID;
                // Fills the Live status label from the server's current channel state.
                UpdateLiveStatus();

                // A stored format matching neither case leaves both radio buttons unchecked, and
                // SaveInput then leaves AppTimeFormat unchanged.
                switch (_clientSettings.AppTimeFormat)
                {
                    case eTimeFormat.HHmm: optTimeFormatHHMM.Checked = true; break;
                    case eTimeFormat.HHmmss: optTimeFormatHHMMSS.Checked = true; break;
                }
                switch (_clientSettings.TimeLineViewMode)
                {
                    case eTimeLineControlMode.Mode00to24: opt00to24.Checked = true; break;
                    case eTimeLineControlMode.Mode03to03: opt03to03.Checked = true; break;
                    case eTimeLineControlMode.Mode00to24to03: opt00to24to03.Checked = true; break;
                }
                chkShowDeviceCodeInDeviceLabel.Checked = _clientSettings.ShowDeviceCodeInDeviceLabel;
                chkFadeOutBlocksWhereRulesAreNotFulfilled.Checked = _clientSettings.FadeOutBlocksWhereRulesAreNotFulfilled;
                chkMinimizeToTray.Checked = _clientSettings.MinimizeToTray;

                // Any language other than Swedish is shown as English, and SaveInput writes
                // English for anything that is not Swedish.
                switch (_clientSettings.Language)
                {
                    case eLanguage.Swedish: rbtnSwedish.Checked = true; break;
                    default: rbtnEnglish.Checked = true; break;
                }
                // Each item pairs the enum value as its Id with a localized caption, which is how
                // the StartupTab property finds and reads the selection.
                cmbStartupTab.Items.Add(new ItemObject((int)eMainWindowTab.Overview, _clientSettings.GetLanguageString("globalOverview")));
                cmbStartupTab.Items.Add(new ItemObject((int)eMainWindowTab.Devices, _clientSettings.GetLanguageString("globalDevices2")));
                cmbStartupTab.Items.Add(new ItemObject((int)eMainWindowTab.DataSources, _clientSettings.GetLanguageString("globalDataSources")));
                // The setter throws if the stored tab is not one of the three items just added,
                // which aborts the load through the catch below.
                StartupTab = _clientSettings.StartupTab;

                // All four position combos get the same five items; entries 0 to 3 of
                // OverviewTabModulesFromLeft map to positions 1 to 4 from the left.
                LoadOverviewTabPosCombo(cmbOverviewTabPos1);
                LoadOverviewTabPosCombo(cmbOverviewTabPos2);
                LoadOverviewTabPosCombo(cmbOverviewTabPos3);
                LoadOverviewTabPosCombo(cmbOverviewTabPos4);
                SetOverviewModule(cmbOverviewTabPos1, _clientSettings.OverviewTabModulesFromLeft[0]);
                SetOverviewModule(cmbOverviewTabPos2, _clientSettings.OverviewTabModulesFromLeft[1]);
                SetOverviewModule(cmbOverviewTabPos3, _clientSettings.OverviewTabModulesFromLeft[2]);
                SetOverviewModule(cmbOverviewTabPos4, _clientSettings.OverviewTabModulesFromLeft[3]);

                chkWidgetSunriseSunset.Checked = _clientSettings.ShowSunriseSunsetWidget;
                chkWidgetPowerConsumption.Checked = _clientSettings.ShowPowerConsumptionWidget;
                // In the None case Standby is still checked, so turning power management on later
                // starts with Standby selected instead of no suspension type.
                switch (_clientSettings.SuspensionType)
                {
                    case eSuspensionType.None:
                        chkPowerManagement.Checked = false;
                        optStandby.Checked = true;
                        optHibernate.Checked = false;
                        break;
                    case eSuspensionType.Standby:
                        chkPowerManagement.Checked = true;
                        optStandby.Checked = true;
                        optHibernate.Checked = false;
                        break;
                    case eSuspensionType.Hibernate:
                        chkPowerManagement.Checked = true;
                        optStandby.Checked = false;
                        optHibernate.Checked = true;
                        break;
                }
                // Unlike the suspension type, a value matching neither case leaves both allow
                // options unchecked.
                switch (_clientSettings.SuspensionAllowType)
                {
                    case eSuspensionAllowType.Always:
                        optAllowSuspendAlways.Checked = true;
                        optAllowSuspendKeepAwake.Checked = false;
                        break;
                    case eSuspensionAllowType.KeepAwakeBetweenHours:
                        optAllowSuspendAlways.Checked = false;
                        optAllowSuspendKeepAwake.Checked = true;
                        break;
                }
                // Enabled states are set while the handlers are still detached; the three
                // subscriptions that follow only react to user clicks from here on.
                UpdatePowerManagementControls();
                chkPowerManagement.CheckedChanged += new EventHandler(chkPowerManagement_CheckedChanged);
                optAllowSuspendAlways.Click += new EventHandler(optAllowSuspendControls_Click);
                optAllowSuspendKeepAwake.Click += new EventHandler(optAllowSuspendControls_Click);
                // Stored values are doubles cast to int; the controls accept 10 to 600, 3 to 60
                // and 1 to 60 respectively, and anything else throws.
                txtMinSuspendTime.Value = (int)_clientSettings.MinSuspendTime;
                txtMinAwakeTime.Value = (int)_clientSettings.MinAwakeTime;
                txtTimeBeforeEvent.Value = (int)_clientSettings.TimeBeforeEventToWakeUp;
                // Clears any wake-up message from an earlier test.
                lblTestSuspendWakeUp.Text = "";
                txtKeepAwakeFrom.Time = _clientSettings.KeepAwakeFrom;
                txtKeepAwakeTo.Time = _clientSettings.KeepAwakeTo;

                // The switching delay is always shown with seconds, whatever the application's own
                // time format is.
                txtSwitchingDelay.SetTimeFormat(eTimeFormat.HHmmss);
                txtSwitchingDelay.TimeAsTimeSpan = _server.StateLockPeriod;
                txtSendCount.Value = _server.SendCount;
                txtSendInterval.Value = _server.PostTransmissionDelay;
                // The receive delay control accepts 0 to 3600000 in steps of 250.
                txtReceiveDelay.Value = _server.MinMonitorQueueProcessingDelay;

                // Only two tabs can be preselected by name; any other name keeps the first tab.
                if (_tabPageName == tabMainWindow.Name)
                    tabControl1.SelectedTab = tabMainWindow;
                else if (_tabPageName == tabServer.Name)
                    tabControl1.SelectedTab = tabServer;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Options window", ex);
                // A failed load closes the dialog instead of showing partly filled controls.
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion Event handlers

        #region Private methods

        /// <summary>
        /// Maps cmbLatitudeType index 0 to North and 1 to South; any other index, including -1 when
        /// nothing is selected, reads as South, and an unknown direction sets index 1.
        /// </summary>
        private LatitudeDirection LatitudeType
        {
            get
            {
                switch (cmbLatitudeType.SelectedIndex)
                {
                    default: return LatitudeDirection.South;
                    case 0: return LatitudeDirection.North;
                    case 1: return LatitudeDirection.South;
                }
            }
            set
            {
                switch (value)
                {
                    default: cmbLatitudeType.SelectedIndex = 1; break;
                    case LatitudeDirection.North: cmbLatitudeType.SelectedIndex = 0; break;
                    case LatitudeDirection.South: cmbLatitudeType.SelectedIndex = 1; break;
                }
            }
        }

        /// <summary>
        /// Same mapping as LatitudeType: index 0 is East, index 1 or anything else is West, and an
        /// unknown direction selects index 1.
        /// </summary>
        private LongitudeDirection LongitudeType
        {
            get
            {
                switch (cmbLongitudeType.SelectedIndex)
                {
                    default: return LongitudeDirection.West;
                    case 0: return LongitudeDirection.East;
                    case 1: return LongitudeDirection.West;
                }
            }
            set
            {
                switch (value)
                {
                    default: cmbLongitudeType.SelectedIndex = 1; break;
                    case LongitudeDirection.East: cmbLongitudeType.SelectedIndex = 0; break;
                    case LongitudeDirection.West: cmbLongitudeType.SelectedIndex = 1; break;
                }
            }
        }

        /// <summary>
        /// Reads and writes the startup tab by matching the enum value against each item's Id. The
        /// getter throws when nothing is selected, and the setter throws when no item carries the
        /// value, e.g. a tab other than Overview, Devices or DataSources.
        /// </summary>
        private eMainWindowTab StartupTab
        {
            get 
            {
                ItemObject selected = (ItemObject)cmbStartupTab.SelectedItem;
                if (selected != null)
                    return (eMainWindowTab)selected.Id;

                throw new Exception("Startup tab not selected");
            }
            set 
            {
                bool found = false;
                foreach (ItemObject item in cmbStartupTab.Items)
                {
                    if (item.Id == (int)value)
                    {
                        cmbStartupTab.SelectedItem = item;
                        found = true;
                        break;
                    }
                }
                if (!found)
                    throw new Exception("Startup tab not found");
            }
        }

        /// <summary>
        /// Adds the five module choices with the enum value as Id; it is called once per combo at
        /// load, and a second call would add duplicates.
        /// </summary>
        private void LoadOverviewTabPosCombo(ComboBox cmbOverviewTabPos)
        {
            cmbOverviewTabPos.Items.Add(new ItemObject((int)eOverviewModule.None, _clientSettings.GetLanguageString("lblNone")));
            cmbOverviewTabPos.Items.Add(new ItemObject((int)eOverviewModule.SystemMode, _clientSettings.GetLanguageString("globalSystemMode")));
            cmbOverviewTabPos.Items.Add(new ItemObject((int)eOverviewModule.Scenario, _clientSettings.GetLanguageString("globalScenario")));
            cmbOverviewTabPos.Items.Add(new ItemObject((int)eOverviewModule.Devices, _clientSettings.GetLanguageString("globalDevices2")));
            cmbOverviewTabPos.Items.Add(new ItemObject((int)eOverviewModule.DataSources, _clientSettings.GetLanguageString("globalDataSources")));
        }

        /// <summary>
        /// Throws with the combo's name when nothing is selected, which makes SaveInput fail and
        /// the caller log the error.
        /// </summary>
        private eOverviewModule GetOverviewModule(ComboBox cmbOverviewTabPos)
        {
            ItemObject selected = (ItemObject)cmbOverviewTabPos.SelectedItem;
            if (selected != null)
                return (eOverviewModule)selected.Id;

            throw new Exception("Overview Module not selected (" + cmbOverviewTabPos.Name + ")");
        }

        /// <summary>
        /// Selects the first item whose Id equals the module; a module missing from the five
        /// choices throws and aborts the load.
        /// </summary>
        private void SetOverviewModule(ComboBox cmbOverviewTabPos, eOverviewModule module)
        {
            bool found = false;
            foreach (ItemObject item in cmbOverviewTabPos.Items)
            {
                if (item.Id == (int)module)
                {
                    cmbOverviewTabPos.SelectedItem = item;
                    found = true;
                    break;
                }
            }
            if (!found)
                throw new Exception("Overview Module not found (" + cmbOverviewTabPos.Name + ")");
        }

        /// <summary>
        /// Wired to ValueChanged on the four degree/minute inputs and SelectedIndexChanged on both
        /// direction combos. For 59°20' North and 18°4' East it builds "Latitude N 59º 20',
        /// Longitude E 18º 4' "; "0" rounds each decimal to a whole number. While the input is
        /// invalid it shows "..." instead.
        /// </summary>
        private void UpdateLocationShort(object sender, EventArgs e)
        {
            // Check validity before updating label
            string errMsg = "";
            if (ValidateLocationInput(out errMsg))
            {
                lblLocationShortened.Text = "Latitude ";
                switch (LatitudeType)
                {
                    case LatitudeDirection.North:
                        lblLocationShortened.Text += "N";
                        break;
                    case LatitudeDirection.South:
                        lblLocationShortened.Text += "S";
                        break;
                }
                lblLocationShortened.Text += " " + txtLatitudeDegrees.Value.ToString("0") + "º " + txtLatitudeMinutes.Value.ToString("0") + "'";

                lblLocationShortened.Text += ", Longitude ";
                switch (LongitudeType)
                {
                    case LongitudeDirection.East:
                        lblLocationShortened.Text += "E";
                        break;
                    case LongitudeDirection.West:
                        lblLocationShortened.Text += "W";
                        break;
                }
                lblLocationShortened.Text += " " + txtLongitudeDegrees.Value.ToString("0") + "º " + txtLongitudeMinutes.Value.ToString("0") + "' ";
            }
            else
            {
                lblLocationShortened.Text = "...";
            }
        }

        /// <summary>
        /// The controls already cap degrees at 90 and 180 and minutes at 60, so the remaining bad
        /// cases are exactly 90 or 180 degrees with non-zero minutes, e.g. 90°1' fails while 89°60'
        /// passes. Messages for both axes are appended into one string.
        /// </summary>
        private bool ValidateLocationInput(out string errMsg)
        {
            bool result = true;
            errMsg = "";

            if ((txtLatitudeDegrees.Value == 90) && (txtLatitudeMinutes.Value > 0))
            {
                errMsg += _clientSettings.GetLanguageString("infoErrLatitudeOutOfRange");
                result = false;
            }
            if ((txtLongitudeDegrees.Value == 180) && (txtLongitudeMinutes.Value > 0))
            {
                errMsg += _clientSettings.GetLanguageString("infoErrLongitudeOutOfRange");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Runs every check and appends each failure's message rather than stopping at the first,
        /// so the user sees all problems at once; returns false if any check failed.
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool result = true;
            errMsg = "";
            string locationErrMsg = "";

            // Location tab
            if (!ValidateLocationInput(out locationErrMsg))
            {
                errMsg += locationErrMsg;
                result = false;
            }

            // Server tab
            if (txtRESTUserName.Text.Trim().Length < 3)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrUserNameTooShort");
                result = false;
            }
            if (txtRESTPassword.Text.Trim().Length < 3)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrPasswordTooShort");
                result = false;
            }
            // The Live ID box is read-only and filled only by the ID request, so this fails until
            // an ID has been obtained.
            if (chkUseWelreRelLive.Checked && txtWelreRelLiveID.Text.Length == 0)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrLiveIDRequired");
                result = false;
            }
            if (chkUseWelreRelLive.Checked)
            {
                // Compared case-insensitively on the untrimmed text, so "USER" is rejected but "
                // user" is not.
                if ((txtRESTUserName.Text.ToLower() == "user")
                    || (txtRESTPassword.Text.ToLower() == "pass"))
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrLiveChangeUserNamePassword");
                    result = false;
                }
            }
            if (chkUseWelreRelLive.Checked)
            {
                string platform = _server.ServerPlatform;
                // A null platform passes; any other value must contain "win" in any case, and the
                // platform string is inserted into the message.
                if ((platform != null) && (!platform.ToLower().Contains("win")))
                {
                    errMsg += string.Format(_clientSettings.GetLanguageString("infoErrLiveNotSupportedOnPlatform"), platform);
                    result = false;
                }
            }

            // Client settings
            if (chkPowerManagement.Checked)
            {
                // The keep-awake times are checked only when power management is on and the
                // keep-awake option is chosen, which matches when SaveInput writes them.
                if (optAllowSuspendKeepAwake.Checked)
                {
                    if ((!txtKeepAwakeFrom.IsTimeValid()) || (!txtKeepAwakeTo.IsTimeValid()))
                    {
                        errMsg += _clientSettings.GetLanguageString("infoErrKeepAwakeTimeInvalid");
                        result = false;
                    }
                }
            }

            // Power management and Live cannot both be enabled.
            if (chkPowerManagement.Checked && chkUseWelreRelLive.Checked)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrLiveAndPowerManagement");
                result = false;
            }

            // The switching delay is validated whether or not it changed.
            if (!txtSwitchingDelay.IsTimeValid())
            {
                errMsg += _clientSettings.GetLanguageString("infoErrSwitchingDelayInvalid");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns false without writing anything when validation fails. Otherwise it writes server
        /// and client values between SuspendServer and the finally-block ResumeServer. A holiday
        /// call that fails throws out of the method after the location has already been written,
        /// leaving the later settings unchanged; the caller catches and logs it.
        /// </summary>
        private bool SaveInput()
        {
            bool result = false;
            string errMsg = "";
            bool holidaysChanged = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!ValidateInput(out errMsg))
                {
                    // The collected messages are shown together in the info area of the dialog.
                    infoControl1.ShowMsg(
                        _clientSettings.GetLanguageString("infoErrInvalidInputCorrect"),
                        errMsg,
                        SystemIcons.Exclamation,
                        10000);
                    return false;
                }

                // Clears an earlier validation message once the input passes.
                infoControl1.HideMsg();

                // Server writes below happen while the server is suspended; the finally block
                // resumes it whether the save completes or throws.
                _server.SuspendServer();

                // Seconds are always 0 and the decimal values are cast to int.
                LatitudeCoords latitude = new LatitudeCoords((int)txtLatitudeDegrees.Value, (int)txtLatitudeMinutes.Value, 0, LatitudeType);
                LongitudeCoords longitude = new LongitudeCoords((int)txtLongitudeDegrees.Value, (int)txtLongitudeMinutes.Value, 0, LongitudeType);
                _server.LocationCoordinates = new CoordinateSet(
                    latitude,
                    longitude);
                _server.LocationName = txtLocationName.Text.Trim();

                // Every control in pnlHolidays is a HolidayControl added at load or by the add
                // button, which this cast relies on.
                foreach (HolidayControl hCtrl in pnlHolidays.Controls)
                {
                    // IsDeleted stops a second Apply from deleting the same holiday again; a
                    // holiday with ID 0 or less was never saved and is skipped here without a
                    // server call.
                    if (hCtrl.DeleteMe && !hCtrl.IsDeleted)
                    {
                        // Delete
                        if (hCtrl.Day.ID > 0)
                        {
                            if (_server.ServiceClient.DeleteCalendarDateDefinitionById(hCtrl.Day.ID))
                            {
                                hCtrl.IsDeleted = true;
                                holidaysChanged = true;
                            }
                            else
                                throw new Exception("Failed to delete holiday with ID " + hCtrl.Day.ID + " on server.");
                        }
                    }
                    else if (hCtrl.IsModified)
                    {
                        // Save data
                        if (hCtrl.ValidateAndSave())
                        {
                            // The ID returned by the server is stored back on the day, so a later
                            // delete of this holiday passes the ID > 0 check and reaches the
                            // server.
                            int newId = -1;
                            newId = _server.ServiceClient.SaveCalendarDateDefinition(hCtrl.Day);
                            hCtrl.Day.ID = newId;

                            holidaysChanged = true;
                        }
                        else
                            throw new Exception("Failed to save holiday with ID " + hCtrl.Day.ID + " to server.");
                    }
                }

                // The server is notified once after the loop, no matter how many holidays changed.
                if (holidaysChanged)
                    _server.HolidaysChanged();

                // Only the Live enabled flag is written; the Live ID itself is saved during the
                // request flow, not here.
                _server.AutoSyncAtServerStartup = chkSyncAtServerStartup.Checked;
                _server.AutoSyncIntervalEnabled = chkSyncAtInterval.Checked;
                _server.AutoSyncIntervalMinutes = (int)txtSyncInterval.Value;

                _clientSettings.SelectServerDuringStartup = chkSelectServerDuringStartup.Checked;
                _server.RESTUserName = txtRESTUserName.Text;
                _server.RESTPassword = txtRESTPassword.Text;
                _server.RESTPort = (int)txtRESTPort.Value;
                _server.WelreRelLiveEnabled = chkUseWelreRelLive.Checked;

                // If neither option is checked the stored format is left as it was; the view mode
                // below behaves the same way.
                if (optTimeFormatHHMM.Checked)
                    _clientSettings.AppTimeFormat = eTimeFormat.HHmm;
                else if (optTimeFormatHHMMSS.Checked)
                    _clientSettings.AppTimeFormat = eTimeFormat.HHmmss;

                if (opt00to24.Checked)
                    _clientSettings.TimeLineViewMode = eTimeLineControlMode.Mode00to24;
                else if (opt03to03.Checked)
                    _clientSettings.TimeLineViewMode = eTimeLineControlMode.Mode03to03;
                else if (opt00to24to03.Checked)
                    _clientSettings.TimeLineViewMode = eTimeLineControlMode.Mode00to24to03;

                _clientSettings.ShowDeviceCodeInDeviceLabel = chkShowDeviceCodeInDeviceLabel.Checked;
                _clientSettings.FadeOutBlocksWhereRulesAreNotFulfilled = chkFadeOutBlocksWhereRulesAreNotFulfilled.Checked;
                _clientSettings.MinimizeToTray = chkMinimizeToTray.Checked;

                if (rbtnSwedish.Checked)
                    _clientSettings.Language = eLanguage.Swedish;
                else
                    _clientSettings.Language = eLanguage.English;

                // Main window
                _clientSettings.StartupTab = StartupTab;

                // Each position is compared with the stored value and written only when different,
                // and chgakeOverviewTabModules records whether any of the four changed so the
                // change notification fires at most once.
                eOverviewModule module = eOverviewModule.None;
                bool chgakeOverviewTabModules = false;
    
                module = GetOverviewModule(cmbOverviewTabPos1);
                if (_clientSettings.OverviewTabModulesFromLeft[0] != module)
                {
                    _clientSettings.OverviewTabModulesFromLeft[0] = module;
                    chgakeOverviewTabModules = true;
                }

                module = GetOverviewModule(cmbOverviewTabPos2);
                if (_clientSettings.OverviewTabModulesFromLeft[1] != module)
                {
                    _clientSettings.OverviewTabModulesFromLeft[1] = module;
                    chgakeOverviewTabModules = true;
                }

                module = GetOverviewModule(cmbOverviewTabPos3);
                if (_clientSettings.OverviewTabModulesFromLeft[2] != module)
                {
                    _clientSettings.OverviewTabModulesFromLeft[2] = module;
                    chgakeOverviewTabModules = true;
                }

                module = GetOverviewModule(cmbOverviewTabPos4);
                if (_clientSettings.OverviewTabModulesFromLeft[3] != module)
                {
                    _clientSettings.OverviewTabModulesFromLeft[3] = module;
                    chgakeOverviewTabModules = true;
                }

                _clientSettings.ShowSunriseSunsetWidget = chkWidgetSunriseSunset.Checked;
                _clientSettings.ShowPowerConsumptionWidget = chkWidgetPowerConsumption.Checked;
                
                // With power management off only SuspensionType is reset to None; the timing and
                // allow settings keep their stored values so they reappear when it is turned back
                // on.
                if (chkPowerManagement.Checked)
                {
                    if (optStandby.Checked)
                        _clientSettings.SuspensionType = eSuspensionType.Standby;
                    else
                        _clientSettings.SuspensionType = eSuspensionType.Hibernate;

                    _clientSettings.MinAwakeTime = (double)txtMinAwakeTime.Value;
                    _clientSettings.TimeBeforeEventToWakeUp = (double)txtTimeBeforeEvent.Value;
                    _clientSettings.MinSuspendTime = (double)txtMinSuspendTime.Value;
                    if (optAllowSuspendAlways.Checked)
                        _clientSettings.SuspensionAllowType = eSuspensionAllowType.Always;
                    else
                    {
                        // The keep-awake hours are written only in this branch, so choosing Always
                        // keeps the previously stored hours.
                        _clientSettings.SuspensionAllowType = eSuspensionAllowType.KeepAwakeBetweenHours;
                        _clientSettings.KeepAwakeFrom = txtKeepAwakeFrom.Time;
                        _clientSettings.KeepAwakeTo = txtKeepAwakeTo.Time;
                    }
                }
                else
                    _clientSettings.SuspensionType = eSuspensionType.None;

                // The switching delay is taken as a TimeSpan, e.g. an input of 00:00:05 gives five
                // seconds.
                _server.StateLockPeriod = txtSwitchingDelay.TimeAsTimeSpan;
                _server.SendCount = (int)txtSendCount.Value;
                _server.PostTransmissionDelay = (int)txtSendInterval.Value;
                _server.MinMonitorQueueProcessingDelay = (int)txtReceiveDelay.Value;

                // Set on every successful save, even when no value differed.
                _clientSettings.IsDirty = true;
                
                // Subscribers are told about a new module layout only when at least one of the
                // four positions changed.
                if (chgakeOverviewTabModules)
                    _clientSettings.InvokeOnOverviewTabModulesChanged();

                if (OnSaveOptionsCompleted != null)
                    OnSaveOptionsCompleted();

                result = true;
            }
            finally
            {
                _server.ResumeServer();
                Cursor.Current = Cursors.Default;
            }

            return result;
        }

        /// <summary>
        /// Draws a one-pixel separator along the bottom edge of the header panel; y is Height - 1
        /// because that is the last visible row, e.g. row 59 for a 60-pixel-high panel. The pen is
        /// disposed right after drawing.
        /// </summary>
        private void pnlHolidaysTop_Paint(object sender, PaintEventArgs e)
        {
            int y = pnlHolidaysTop.Height - 1;
            Pen p = new Pen(SystemColors.ControlDark);
            e.Graphics.DrawLine(p, 0, y, pnlHolidaysTop.Width, y);
            p.Dispose();
        }

        /// <summary>
        /// Adds a holiday for today's date with TypeOfDay.Red and an empty name; it reaches the
        /// server only in SaveInput, and only if the control reports IsModified.
        /// </summary>
        private void btnAddHoliday_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            HolidayControl hCtrl = new HolidayControl(new CalendarDateDefinition(now.Year, now.Month, now.Day, 
                TypeOfDay.Red, ""));
            pnlHolidays.Controls.Add(hCtrl);
        }

        #endregion Private methods

        #region Protected methods

        /// <summary>
        /// Saves, then refreshes the Live label whether the save returned true or false; exceptions
        /// are logged and the dialog stays open.
        /// </summary>
        protected override void ApplyButtonClicked()
        {
            try
            {
                SaveInput();
                UpdateLiveStatus();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        /// <summary>
        /// Closes only when SaveInput returns true; a validation failure or a logged exception
        /// keeps the dialog open for correction.
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                if (SaveInput())
                    Close();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }
        #endregion Protected methods

        #region Radio button event handlers
        /// <summary>
        /// Clicking a language only shows a notice; the language itself is written in SaveInput.
        /// </summary>
        private void LanguageRadioButtonClick(object sender, EventArgs e)
        {
            infoControl1.ShowMsg(
                _clientSettings.GetLanguageString("infoLanguageChanged"),
                _clientSettings.GetLanguageString("infoLanguageChangedBody"),
                SystemIcons.Information, 
                10000);
        }

        #endregion Radio button event handlers

        #region Power management
        /// <summary>
        /// Enables every power-management control according to chkPowerManagement, then, when it is
        /// on, enables the keep-awake time inputs and their labels only if the keep-awake option is
        /// chosen. For example, with power management on and Always selected, the two time inputs
        /// stay disabled. Calling this also re-enables the test button after a test finished.
        /// </summary>
        private void UpdatePowerManagementControls()
        {
            bool enabled = chkPowerManagement.Checked;
            optStandby.Enabled = enabled;
            optHibernate.Enabled = enabled;
            txtMinSuspendTime.Enabled = enabled;
            lblMinSuspendTime.Enabled = enabled;
            lblMinSuspendTimeUnit.Enabled = enabled;
            txtMinAwakeTime.Enabled = enabled;
            lblMinAwakeTime.Enabled = enabled;
            lblMinAwakeTimeUnit.Enabled = enabled;
            txtTimeBeforeEvent.Enabled = enabled;
            lblTimeBeforeEvent.Enabled = enabled;
            lblTimeBeforeEventUnit.Enabled = enabled;
            btnTestSuspend.Enabled = enabled;
            lblAllowSuspend.Enabled = enabled;
            optAllowSuspendAlways.Enabled = enabled;
            optAllowSuspendKeepAwake.Enabled = enabled;
            txtKeepAwakeFrom.Enabled = enabled;
            txtKeepAwakeTo.Enabled = enabled;
            lblKeepAwakeAnd.Enabled = enabled;
            lblKeepAwakeBetweenHelp.Enabled = enabled;

            if (enabled)
            {
                bool atKeepAwakeBetweenHours = optAllowSuspendKeepAwake.Checked;
                txtKeepAwakeFrom.Enabled = atKeepAwakeBetweenHours;
                txtKeepAwakeTo.Enabled = atKeepAwakeBetweenHours;
                lblKeepAwakeAnd.Enabled = atKeepAwakeBetweenHours;
                lblKeepAwakeBetweenHelp.Enabled = atKeepAwakeBetweenHours;
            }
        }

        /// <summary>
        /// The info message is shown only when the box becomes checked, not when it is cleared.
        /// </summary>
        private void chkPowerManagement_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePowerManagementControls();

            if (chkPowerManagement.Checked)
                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoPowerMgtHandledByClient"),
                    _clientSettings.GetLanguageString("infoPowerMgtHandledByClientBody"), SystemIcons.Information, 30000);
        }

        /// <summary>
        /// Shared by both allow-suspend radio buttons so the keep-awake inputs follow whichever one
        /// is clicked.
        /// </summary>
        private void optAllowSuspendControls_Click(object sender, EventArgs e)
        {
            UpdatePowerManagementControls();
        }

        /// <summary>
        /// Uses the suspension type chosen on screen, not the saved one, and None if neither radio
        /// is checked. Only Yes starts the test; No and Cancel do nothing. The button stays
        /// disabled until SysWakeUpCompleted runs UpdatePowerManagementControls, and any earlier
        /// SuspendWakeUp is disposed before a new one is created and subscribed.
        /// </summary>
        private void btnTestSuspend_Click(object sender, EventArgs e)
        {
            try
            {
                eSuspensionType testSuspTyp = eSuspensionType.None;
                if (optStandby.Checked)
                    testSuspTyp = eSuspensionType.Standby;
                else if (optHibernate.Checked)
                    testSuspTyp = eSuspensionType.Hibernate;

                if (MessageBox.Show(_clientSettings.GetLanguageString("msgTestSuspend"),
                    Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnTestSuspend.Enabled = false;
                    DisposeTestSuspend();
                    _testSuspend = new SuspendWakeUp();
                    _testSuspend.OnSysWakeUpCompleted += new SuspendWakeUp.SysWakeUpHandler(_testSuspend_OnSysWakeUpCompleted);
                    _testSuspend.DoSuspendSystemTest(testSuspTyp, 2);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when testing suspend", ex);
            }
        }

        /// <summary>
        /// The wake-up notice can arrive on a thread other than the UI thread; Invoke runs
        /// SysWakeUpCompleted on the UI thread and waits for it to finish.
        /// </summary>
        void _testSuspend_OnSysWakeUpCompleted()
        {
            if (lblTestSuspendWakeUp.InvokeRequired)
            {
                this.Invoke(new SuspendWakeUp.SysWakeUpHandler(SysWakeUpCompleted));
            }
            else
                SysWakeUpCompleted();
        }

        /// <summary>
        /// Must run on the UI thread. It re-enables the controls and shows the wake-up time using
        /// the server's clock rather than the local one.
        /// </summary>
        void SysWakeUpCompleted()
        {
            UpdatePowerManagementControls();
            lblTestSuspendWakeUp.Text = string.Format(_clientSettings.GetLanguageString("lblSystemWokeUp"), _server.ServerNow.ToLongTimeString());
        }

        /// <summary>
        /// Releases a test suspend object that may still exist when the dialog closes.
        /// </summary>
        private void frmOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeTestSuspend();
        }

        /// <summary>
        /// Unsubscribes before disposing; removing a new delegate instance works because delegates
        /// compare equal by target and method. Setting the field to null makes repeated calls do
        /// nothing.
        /// </summary>
        private void DisposeTestSuspend()
        {
            if (_testSuspend != null)
            {
                _testSuspend.OnSysWakeUpCompleted -= new SuspendWakeUp.SysWakeUpHandler(_testSuspend_OnSysWakeUpCompleted);
                _testSuspend.Dispose();
                _testSuspend = null;
            }
        }

        #endregion Power management 

        #region Synchronization
        /// <summary>
        /// Also called directly from the Load handler so the enabled state is right even when
        /// Checked did not change.
        /// </summary>
        private void chkSyncAtInterval_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = chkSyncAtInterval.Checked;
            txtSyncInterval.Enabled = enabled;
            lblSyncInterval.Enabled = enabled;
        }
        #endregion Synchronization
        #region Location
        /// <summary>
        /// Opens the location picker with the current name; only an OK result copies the city name
        /// and coordinates into the inputs, which refreshes the summary label through its events.
        /// Nothing is saved until Apply or OK.
        /// </summary>
        private void btnSelectLocation_Click(object sender, EventArgs e)
        {
            try
            {
                frmOptionsLocation frm = new frmOptionsLocation(txtLocationName.Text);
                frm.ShowDialog(this);

                if ((frm != null) && (frm.DialogResult == System.Windows.Forms.DialogResult.OK))
                {
                    CityLocation city = frm.SelectedLocation;
                    txtLocationName.Text = city.City;
                    CoordinateSet coordinates = city.Coordinates;
                    txtLatitudeDegrees.Value = coordinates.Latitude.Degrees;
                    txtLatitudeMinutes.Value = coordinates.Latitude.Minutes;
                    LatitudeType = coordinates.Latitude.Direction;
                    txtLongitudeDegrees.Value = coordinates.Longitude.Degrees;
                    txtLongitudeMinutes.Value = coordinates.Longitude.Minutes;
                    LongitudeType = coordinates.Longitude.Direction;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening Select Location window", ex);
            }
        }
        #endregion Location
        #region Server
        /// <summary>
        /// Shows the terms dialog only when Live is off both in the checkbox and on the server.
        /// After the user confirms, Live is enabled on the server immediately and success is
        /// cleared, so every failure path below, including an exception, turns Live back off.
        /// Success needs a Success result with a non-null value and a Registered status after
        /// saving the identity.
        /// </summary>
        private void btnRequestLiveID_Click(object sender, EventArgs e)
        {
            bool success = true;
            try
            {
                if (!chkUseWelreRelLive.Checked && !_server.WelreRelLiveEnabled)
                {
                    if (!SKLiveTOSAccepted())
                        return;
                }

                // Both No and Cancel leave everything unchanged.
                if (MessageBox.Show(_clientSettings.GetLanguageString("msgRequestLiveID"),
                       _clientSettings.GetLanguageString("msgRequestLiveIDTitle") + " - " + Application.ProductName,
                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    success = false;
                    chkUseWelreRelLive.Checked = true;
                    _server.WelreRelLiveEnabled = true;

                    RequestResult result = null;
                    ResultStatus resultStatus = ResultStatus.Failed;
                    RegistrationStatus registrationStatus = RegistrationStatus.NotSet;

                    result = _server.ServiceClient.RequestServerIdFromCentralHub();
                    if (result != null)
                    {
                        // A missing Result is treated as Failed and logged as a warning.
                        resultStatus = result.Result.HasValue ? result.Result.Value : ResultStatus.Failed;
                        if (!result.Result.HasValue)
                            ErrHandler.Instance.LogError(eSeverity.Warning, "frmOptions.btnRequestLiveID_Click",
                                new Exception("RequestResult.Result = Null"), true, true);
                    }
                    else
                        ErrHandler.Instance.LogError(eSeverity.Warning, "frmOptions.btnRequestLiveID_Click",
                                new Exception("RequestServerIdFromCentralHub returned Null as result"), true, true);

                    if (resultStatus == ResultStatus.Success)
                    {
                        if (result.Value != null)
                        {
                            txtWelreRelLiveID.Text = result.Value;
                            // Register Server Id
                            _server.ServiceClient.SaveServerIdentity(result.Value);
                            registrationStatus = _server.WelreRelLiveRegistrationStatus;
                            if (registrationStatus == RegistrationStatus.Registered)
                                success = true;
                            else
                                ErrHandler.Instance.LogError(eSeverity.Warning, "frmOptions.btnRequestLiveID_Click",
                                    new Exception("ReqistrationStatus <> Registered. RegistrationStatus = " + registrationStatus.ToString()), true, true);
                        }
                        else
                            ErrHandler.Instance.LogError(eSeverity.Warning, "frmOptions.btnRequestLiveID_Click",
                                new Exception("RequestResult.Value = Null"), true, true);

                        // The status label is updated in both the registered and the unregistered
                        // case.
                        lblWelreRelLiveStatus.Text = Helper.WelreRelLiveRegistrationStatus(registrationStatus);
                    }
                    else
                    {
                        ErrHandler.Instance.LogError(eSeverity.Warning, "frmOptions.btnRequestLiveID_Click",
                                new Exception("RequestResult.Result <> Success. Result = " + resultStatus.ToString()), true, true);
                        lblWelreRelLiveStatus.Text = string.Format(_clientSettings.GetLanguageString("lblRequestLiveIDFailed"), 
                            resultStatus.ToString());
                    }

                    if (!success)
                    {
                        chkUseWelreRelLive.Checked = false;
                        _server.WelreRelLiveEnabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when requesting a new WelreRel Live ID", ex);
                // success starts as true, so an exception thrown before the request begins, such
                // as in the terms dialog, leaves the Live flags as they were.
                if (!success)
                {
                    chkUseWelreRelLive.Checked = false;
                    _server.WelreRelLiveEnabled = false;
                }
            }    
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs after the click has already toggled Checked. Turning Live on while the server does
        /// not yet have it requires accepting the terms, and declining unchecks the box again. When
        /// the box ends up checked with no ID, the request flow starts; it sees the box checked and
        /// skips the terms check. Clearing the box changes the server only on save.
        /// </summary>
        private void chkUseWelreRelLive_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (chkUseWelreRelLive.Checked && !_server.WelreRelLiveEnabled)
                {
                    if (!SKLiveTOSAccepted())
                        chkUseWelreRelLive.Checked = false;
                }

                if ((chkUseWelreRelLive.Checked) && (txtWelreRelLiveID.Text.Length == 0))
                    btnRequestLiveID_Click(this, null);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting/clearing Use WelreRel Live", ex);
            }
        }

        /// <summary>
        /// Only an OK result from the terms dialog counts as acceptance; closing it any other way
        /// returns false.
        /// </summary>
        private bool SKLiveTOSAccepted()
        {
            bool result = false;

            frmOptionsSKLiveTOS frmTOS = new frmOptionsSKLiveTOS();
            if (frmTOS.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                result = true;

            frmTOS.Close();

            return result;
        }

        /// <summary>
        /// Only an Opened channel shows the registration status text; NotSet shows the not-in-use
        /// text, and any other state shows it followed by the state name in brackets.
        /// </summary>
        private void UpdateLiveStatus()
        {
            ChannelCommunicationState liveStatus = _server.WelreRelLiveStatus;
            switch (liveStatus)
            {
                case ChannelCommunicationState.NotSet:
                    lblWelreRelLiveStatus.Text = _clientSettings.GetLanguageString("lblLiveServiceNotInUse");
                    break;
                case ChannelCommunicationState.Opened:
                    lblWelreRelLiveStatus.Text = Helper.WelreRelLiveRegistrationStatus(_server.WelreRelLiveRegistrationStatus);
                    break;
                default:
                    lblWelreRelLiveStatus.Text = _clientSettings.GetLanguageString("lblLiveServiceNotInUse");
                    lblWelreRelLiveStatus.Text += " [" + liveStatus.ToString() + "]";
                    break;
            }
        }

        /// <summary>
        /// Subscribed after the initial value is set, so it fires only for user edits, once for
        /// every change, including each arrow step.
        /// </summary>
        private void RESTPortChanged(object sender, EventArgs e)
        {
            infoControl1.ShowMsg(
                _clientSettings.GetLanguageString("infoRESTPortChanged"),
                _clientSettings.GetLanguageString("infoRESTPortChangedBody"),
                SystemIcons.Information,
                20000);
        }
        #endregion Server

        #region Designer generated code

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all eight tabs and their controls from the form's resources. Besides layout, it
        /// fixes the input ranges the rest of the code depends on: minutes up to 60, degrees up to
        /// 90 and 180, port 1 to 65536, send count 1 to 10, send interval 0 to 60000 in steps of
        /// 100. It also wires the location summary, Load and FormClosed handlers; the
        /// power-management handlers are attached later, in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtLocationName = new System.Windows.Forms.TextBox();
            this.btnSelectLocation = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtLongitudeMinutes = new System.Windows.Forms.NumericUpDown();
            this.txtLongitudeDegrees = new System.Windows.Forms.NumericUpDown();
            this.txtLatitudeMinutes = new System.Windows.Forms.NumericUpDown();
            this.txtLatitudeDegrees = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblLocationShortened = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbLongitudeType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbLatitudeType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlHolidays = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHolidaysTop = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAddHoliday = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chkFadeOutBlocksWhereRulesAreNotFulfilled = new System.Windows.Forms.CheckBox();
            this.chkMinimizeToTray = new System.Windows.Forms.CheckBox();
            this.chkShowDeviceCodeInDeviceLabel = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbtnSwedish = new System.Windows.Forms.RadioButton();
            this.rbtnEnglish = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.optTimeFormatHHMM = new System.Windows.Forms.RadioButton();
            this.optTimeFormatHHMMSS = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.opt00to24to03 = new System.Windows.Forms.RadioButton();
            this.opt03to03 = new System.Windows.Forms.RadioButton();
            this.opt00to24 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tabMainWindow = new System.Windows.Forms.TabPage();
            this.lblWidgetPowerConsumptionHelp = new System.Windows.Forms.Label();
            this.lblShowWidget = new System.Windows.Forms.Label();
            this.chkWidgetPowerConsumption = new System.Windows.Forms.CheckBox();
            this.chkWidgetSunriseSunset = new System.Windows.Forms.CheckBox();
            this.lineLabelControl5 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbOverviewTabPos4 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbOverviewTabPos3 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbOverviewTabPos2 = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbOverviewTabPos1 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.lineLabelControl4 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.cmbStartupTab = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tabSynchronization = new System.Windows.Forms.TabPage();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.lblSyncInterval = new System.Windows.Forms.Label();
            this.txtSyncInterval = new System.Windows.Forms.NumericUpDown();
            this.chkSyncAtInterval = new System.Windows.Forms.CheckBox();
            this.chkSyncAtServerStartup = new System.Windows.Forms.CheckBox();
            this.tabServer = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.txtRESTPort = new System.Windows.Forms.NumericUpDown();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblWelreRelLiveStatus = new System.Windows.Forms.Label();
            this.btnRequestLiveID = new System.Windows.Forms.Button();
            this.chkUseWelreRelLive = new System.Windows.Forms.CheckBox();
            this.txtWelreRelLiveID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRESTUserName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtRESTPassword = new System.Windows.Forms.MaskedTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lineLabelControl1 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.label14 = new System.Windows.Forms.Label();
            this.lblServerConnectedTo = new System.Windows.Forms.Label();
            this.chkRequireLoginInClient = new System.Windows.Forms.CheckBox();
            this.lineLabelControl2 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.chkSelectServerDuringStartup = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblAllowSuspend = new System.Windows.Forms.Label();
            this.lblKeepAwakeBetweenHelp = new System.Windows.Forms.Label();
            this.txtKeepAwakeTo = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.lblKeepAwakeAnd = new System.Windows.Forms.Label();
            this.txtKeepAwakeFrom = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.optAllowSuspendKeepAwake = new System.Windows.Forms.RadioButton();
            this.optAllowSuspendAlways = new System.Windows.Forms.RadioButton();
            this.lblTestSuspendWakeUp = new System.Windows.Forms.Label();
            this.btnTestSuspend = new System.Windows.Forms.Button();
            this.lblTimeBeforeEventUnit = new System.Windows.Forms.Label();
            this.txtTimeBeforeEvent = new System.Windows.Forms.NumericUpDown();
            this.lblTimeBeforeEvent = new System.Windows.Forms.Label();
            this.lblMinAwakeTimeUnit = new System.Windows.Forms.Label();
            this.txtMinAwakeTime = new System.Windows.Forms.NumericUpDown();
            this.lblMinAwakeTime = new System.Windows.Forms.Label();
            this.lblMinSuspendTimeUnit = new System.Windows.Forms.Label();
            this.txtMinSuspendTime = new System.Windows.Forms.NumericUpDown();
            this.lblMinSuspendTime = new System.Windows.Forms.Label();
            this.optHibernate = new System.Windows.Forms.RadioButton();
            this.optStandby = new System.Windows.Forms.RadioButton();
            this.lblSuspensionType = new System.Windows.Forms.Label();
            this.chkPowerManagement = new System.Windows.Forms.CheckBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.txtReceiveDelay = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lineLabelControl3 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
            this.txtSwitchingDelay = new WelreRel.Client.GUI.UserControls.TimeInputControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSendCount = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSendInterval = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeDegrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeDegrees)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.pnlHolidaysTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabMainWindow.SuspendLayout();
            this.tabSynchronization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncInterval)).BeginInit();
            this.tabServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRESTPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeBeforeEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinAwakeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinSuspendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabMainWindow);
            this.tabControl1.Controls.Add(this.tabSynchronization);
            this.tabControl1.Controls.Add(this.tabServer);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtLocationName);
            this.tabPage2.Controls.Add(this.btnSelectLocation);
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.txtLongitudeMinutes);
            this.tabPage2.Controls.Add(this.txtLongitudeDegrees);
            this.tabPage2.Controls.Add(this.txtLatitudeMinutes);
            this.tabPage2.Controls.Add(this.txtLatitudeDegrees);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.lblLocationShortened);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.cmbLongitudeType);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.cmbLatitudeType);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtLocationName
            // 
            resources.ApplyResources(this.txtLocationName, "txtLocationName");
            this.txtLocationName.Name = "txtLocationName";
            // 
            // btnSelectLocation
            // 
            resources.ApplyResources(this.btnSelectLocation, "btnSelectLocation");
            this.btnSelectLocation.Name = "btnSelectLocation";
            this.btnSelectLocation.UseVisualStyleBackColor = true;
            this.btnSelectLocation.Click += new System.EventHandler(this.btnSelectLocation_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::WelreRel.Client.GUI.Properties.Resources.Earth_48;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // txtLongitudeMinutes
            // 
            resources.ApplyResources(this.txtLongitudeMinutes, "txtLongitudeMinutes");
            this.txtLongitudeMinutes.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.txtLongitudeMinutes.Name = "txtLongitudeMinutes";
            this.txtLongitudeMinutes.ValueChanged += new System.EventHandler(this.UpdateLocationShort);
            // 
            // txtLongitudeDegrees
            // 
            resources.ApplyResources(this.txtLongitudeDegrees, "txtLongitudeDegrees");
            this.txtLongitudeDegrees.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.txtLongitudeDegrees.Name = "txtLongitudeDegrees";
            this.txtLongitudeDegrees.ValueChanged += new System.EventHandler(this.UpdateLocationShort);
            // 
            // txtLatitudeMinutes
            // 
            resources.ApplyResources(this.txtLatitudeMinutes, "txtLatitudeMinutes");
            this.txtLatitudeMinutes.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.txtLatitudeMinutes.Name = "txtLatitudeMinutes";
            this.txtLatitudeMinutes.ValueChanged += new System.EventHandler(this.UpdateLocationShort);
            // 
            // txtLatitudeDegrees
            // 
            resources.ApplyResources(this.txtLatitudeDegrees, "txtLatitudeDegrees");
            this.txtLatitudeDegrees.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.txtLatitudeDegrees.Name = "txtLatitudeDegrees";
            this.txtLatitudeDegrees.ValueChanged += new System.EventHandler(this.UpdateLocationShort);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // lblLocationShortened
            // 
            resources.ApplyResources(this.lblLocationShortened, "lblLocationShortened");
            this.lblLocationShortened.Name = "lblLocationShortened";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbLongitudeType
            // 
            this.cmbLongitudeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongitudeType.FormattingEnabled = true;
            this.cmbLongitudeType.Items.AddRange(new object[] {
            resources.GetString("cmbLongitudeType.Items"),
            resources.GetString("cmbLongitudeType.Items1")});
            resources.ApplyResources(this.cmbLongitudeType, "cmbLongitudeType");
            this.cmbLongitudeType.Name = "cmbLongitudeType";
            this.cmbLongitudeType.SelectedIndexChanged += new System.EventHandler(this.UpdateLocationShort);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbLatitudeType
            // 
            this.cmbLatitudeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLatitudeType.FormattingEnabled = true;
            this.cmbLatitudeType.Items.AddRange(new object[] {
            resources.GetString("cmbLatitudeType.Items"),
            resources.GetString("cmbLatitudeType.Items1")});
            resources.ApplyResources(this.cmbLatitudeType, "cmbLatitudeType");
            this.cmbLatitudeType.Name = "cmbLatitudeType";
            this.cmbLatitudeType.SelectedIndexChanged += new System.EventHandler(this.UpdateLocationShort);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlHolidays);
            this.tabPage1.Controls.Add(this.pnlHolidaysTop);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlHolidays
            // 
            resources.ApplyResources(this.pnlHolidays, "pnlHolidays");
            this.pnlHolidays.Name = "pnlHolidays";
            // 
            // pnlHolidaysTop
            // 
            this.pnlHolidaysTop.Controls.Add(this.pictureBox1);
            this.pnlHolidaysTop.Controls.Add(this.btnAddHoliday);
            resources.ApplyResources(this.pnlHolidaysTop, "pnlHolidaysTop");
            this.pnlHolidaysTop.Name = "pnlHolidaysTop";
            this.pnlHolidaysTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHolidaysTop_Paint);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::WelreRel.Client.GUI.Properties.Resources.Calender_48;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnAddHoliday
            // 
            this.btnAddHoliday.Image = global::WelreRel.Client.GUI.Properties.Resources.AddButton_16;
            resources.ApplyResources(this.btnAddHoliday, "btnAddHoliday");
            this.btnAddHoliday.Name = "btnAddHoliday";
            this.btnAddHoliday.UseVisualStyleBackColor = true;
            this.btnAddHoliday.Click += new System.EventHandler(this.btnAddHoliday_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.chkFadeOutBlocksWhereRulesAreNotFulfilled);
            this.tabPage4.Controls.Add(this.chkMinimizeToTray);
            this.tabPage4.Controls.Add(this.chkShowDeviceCodeInDeviceLabel);
            this.tabPage4.Controls.Add(this.panel3);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // chkFadeOutBlocksWhereRulesAreNotFulfilled
            // 
            resources.ApplyResources(this.chkFadeOutBlocksWhereRulesAreNotFulfilled, "chkFadeOutBlocksWhereRulesAreNotFulfilled");
            this.chkFadeOutBlocksWhereRulesAreNotFulfilled.Name = "chkFadeOutBlocksWhereRulesAreNotFulfilled";
            this.chkFadeOutBlocksWhereRulesAreNotFulfilled.UseVisualStyleBackColor = true;
            // 
            // chkMinimizeToTray
            // 
            resources.ApplyResources(this.chkMinimizeToTray, "chkMinimizeToTray");
            this.chkMinimizeToTray.Name = "chkMinimizeToTray";
            this.chkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // chkShowDeviceCodeInDeviceLabel
            // 
            resources.ApplyResources(this.chkShowDeviceCodeInDeviceLabel, "chkShowDeviceCodeInDeviceLabel");
            this.chkShowDeviceCodeInDeviceLabel.Name = "chkShowDeviceCodeInDeviceLabel";
            this.chkShowDeviceCodeInDeviceLabel.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbtnSwedish);
            this.panel3.Controls.Add(this.rbtnEnglish);
            this.panel3.Controls.Add(this.label15);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // rbtnSwedish
            // 
            resources.ApplyResources(this.rbtnSwedish, "rbtnSwedish");
            this.rbtnSwedish.Name = "rbtnSwedish";
            this.rbtnSwedish.TabStop = true;
            this.rbtnSwedish.UseVisualStyleBackColor = true;
            this.rbtnSwedish.Click += new System.EventHandler(this.LanguageRadioButtonClick);
            // 
            // rbtnEnglish
            // 
            resources.ApplyResources(this.rbtnEnglish, "rbtnEnglish");
            this.rbtnEnglish.Name = "rbtnEnglish";
            this.rbtnEnglish.TabStop = true;
            this.rbtnEnglish.UseVisualStyleBackColor = true;
            this.rbtnEnglish.Click += new System.EventHandler(this.LanguageRadioButtonClick);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.optTimeFormatHHMM);
            this.panel2.Controls.Add(this.optTimeFormatHHMMSS);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // optTimeFormatHHMM
            // 
            resources.ApplyResources(this.optTimeFormatHHMM, "optTimeFormatHHMM");
            this.optTimeFormatHHMM.Name = "optTimeFormatHHMM";
            this.optTimeFormatHHMM.TabStop = true;
            this.optTimeFormatHHMM.UseVisualStyleBackColor = true;
            // 
            // optTimeFormatHHMMSS
            // 
            resources.ApplyResources(this.optTimeFormatHHMMSS, "optTimeFormatHHMMSS");
            this.optTimeFormatHHMMSS.Name = "optTimeFormatHHMMSS";
            this.optTimeFormatHHMMSS.TabStop = true;
            this.optTimeFormatHHMMSS.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.opt00to24to03);
            this.panel1.Controls.Add(this.opt03to03);
            this.panel1.Controls.Add(this.opt00to24);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // opt00to24to03
            // 
            resources.ApplyResources(this.opt00to24to03, "opt00to24to03");
            this.opt00to24to03.Name = "opt00to24to03";
            this.opt00to24to03.TabStop = true;
            this.opt00to24to03.UseVisualStyleBackColor = true;
            // 
            // opt03to03
            // 
            resources.ApplyResources(this.opt03to03, "opt03to03");
            this.opt03to03.Name = "opt03to03";
            this.opt03to03.TabStop = true;
            this.opt03to03.UseVisualStyleBackColor = true;
            // 
            // opt00to24
            // 
            resources.ApplyResources(this.opt00to24, "opt00to24");
            this.opt00to24.Name = "opt00to24";
            this.opt00to24.TabStop = true;
            this.opt00to24.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabMainWindow
            // 
            this.tabMainWindow.Controls.Add(this.lblWidgetPowerConsumptionHelp);
            this.tabMainWindow.Controls.Add(this.lblShowWidget);
            this.tabMainWindow.Controls.Add(this.chkWidgetPowerConsumption);
            this.tabMainWindow.Controls.Add(this.chkWidgetSunriseSunset);
            this.tabMainWindow.Controls.Add(this.lineLabelControl5);
            this.tabMainWindow.Controls.Add(this.label45);
            this.tabMainWindow.Controls.Add(this.label44);
            this.tabMainWindow.Controls.Add(this.cmbOverviewTabPos4);
            this.tabMainWindow.Controls.Add(this.label43);
            this.tabMainWindow.Controls.Add(this.cmbOverviewTabPos3);
            this.tabMainWindow.Controls.Add(this.label42);
            this.tabMainWindow.Controls.Add(this.cmbOverviewTabPos2);
            this.tabMainWindow.Controls.Add(this.label41);
            this.tabMainWindow.Controls.Add(this.cmbOverviewTabPos1);
            this.tabMainWindow.Controls.Add(this.label40);
            this.tabMainWindow.Controls.Add(this.lineLabelControl4);
            this.tabMainWindow.Controls.Add(this.cmbStartupTab);
            this.tabMainWindow.Controls.Add(this.label39);
            resources.ApplyResources(this.tabMainWindow, "tabMainWindow");
            this.tabMainWindow.Name = "tabMainWindow";
            this.tabMainWindow.UseVisualStyleBackColor = true;
            // 
            // lblWidgetPowerConsumptionHelp
            // 
            resources.ApplyResources(this.lblWidgetPowerConsumptionHelp, "lblWidgetPowerConsumptionHelp");
            this.lblWidgetPowerConsumptionHelp.Name = "lblWidgetPowerConsumptionHelp";
            // 
            // lblShowWidget
            // 
            resources.ApplyResources(this.lblShowWidget, "lblShowWidget");
            this.lblShowWidget.Name = "lblShowWidget";
            // 
            // chkWidgetPowerConsumption
            // 
            resources.ApplyResources(this.chkWidgetPowerConsumption, "chkWidgetPowerConsumption");
            this.chkWidgetPowerConsumption.Name = "chkWidgetPowerConsumption";
            this.chkWidgetPowerConsumption.UseVisualStyleBackColor = true;
            // 
            // chkWidgetSunriseSunset
            // 
            resources.ApplyResources(this.chkWidgetSunriseSunset, "chkWidgetSunriseSunset");
            this.chkWidgetSunriseSunset.Name = "chkWidgetSunriseSunset";
            this.chkWidgetSunriseSunset.UseVisualStyleBackColor = true;
            // 
            // lineLabelControl5
            // 
            resources.ApplyResources(this.lineLabelControl5, "lineLabelControl5");
            this.lineLabelControl5.Name = "lineLabelControl5";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // cmbOverviewTabPos4
            // 
            this.cmbOverviewTabPos4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverviewTabPos4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOverviewTabPos4, "cmbOverviewTabPos4");
            this.cmbOverviewTabPos4.Name = "cmbOverviewTabPos4";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // cmbOverviewTabPos3
            // 
            this.cmbOverviewTabPos3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverviewTabPos3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOverviewTabPos3, "cmbOverviewTabPos3");
            this.cmbOverviewTabPos3.Name = "cmbOverviewTabPos3";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // cmbOverviewTabPos2
            // 
            this.cmbOverviewTabPos2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverviewTabPos2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOverviewTabPos2, "cmbOverviewTabPos2");
            this.cmbOverviewTabPos2.Name = "cmbOverviewTabPos2";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // cmbOverviewTabPos1
            // 
            this.cmbOverviewTabPos1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverviewTabPos1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOverviewTabPos1, "cmbOverviewTabPos1");
            this.cmbOverviewTabPos1.Name = "cmbOverviewTabPos1";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // lineLabelControl4
            // 
            resources.ApplyResources(this.lineLabelControl4, "lineLabelControl4");
            this.lineLabelControl4.Name = "lineLabelControl4";
            // 
            // cmbStartupTab
            // 
            this.cmbStartupTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartupTab.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStartupTab, "cmbStartupTab");
            this.cmbStartupTab.Name = "cmbStartupTab";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // tabSynchronization
            // 
            this.tabSynchronization.Controls.Add(this.pictureBox5);
            this.tabSynchronization.Controls.Add(this.label28);
            this.tabSynchronization.Controls.Add(this.lblSyncInterval);
            this.tabSynchronization.Controls.Add(this.txtSyncInterval);
            this.tabSynchronization.Controls.Add(this.chkSyncAtInterval);
            this.tabSynchronization.Controls.Add(this.chkSyncAtServerStartup);
            resources.ApplyResources(this.tabSynchronization, "tabSynchronization");
            this.tabSynchronization.Name = "tabSynchronization";
            this.tabSynchronization.UseVisualStyleBackColor = true;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::WelreRel.Client.GUI.Properties.Resources.Synchronize_48;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // lblSyncInterval
            // 
            resources.ApplyResources(this.lblSyncInterval, "lblSyncInterval");
            this.lblSyncInterval.Name = "lblSyncInterval";
            // 
            // txtSyncInterval
            // 
            this.txtSyncInterval.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.txtSyncInterval, "txtSyncInterval");
            this.txtSyncInterval.Maximum = new decimal(new int[] {
            43200,
            0,
            0,
            0});
            this.txtSyncInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtSyncInterval.Name = "txtSyncInterval";
            this.txtSyncInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // chkSyncAtInterval
            // 
            resources.ApplyResources(this.chkSyncAtInterval, "chkSyncAtInterval");
            this.chkSyncAtInterval.Name = "chkSyncAtInterval";
            this.chkSyncAtInterval.UseVisualStyleBackColor = true;
            this.chkSyncAtInterval.CheckedChanged += new System.EventHandler(this.chkSyncAtInterval_CheckedChanged);
            // 
            // chkSyncAtServerStartup
            // 
            resources.ApplyResources(this.chkSyncAtServerStartup, "chkSyncAtServerStartup");
            this.chkSyncAtServerStartup.Name = "chkSyncAtServerStartup";
            this.chkSyncAtServerStartup.UseVisualStyleBackColor = true;
            // 
            // tabServer
            // 
            this.tabServer.Controls.Add(this.label32);
            this.tabServer.Controls.Add(this.txtRESTPort);
            this.tabServer.Controls.Add(this.pictureBox6);
            this.tabServer.Controls.Add(this.label31);
            this.tabServer.Controls.Add(this.label4);
            this.tabServer.Controls.Add(this.lblWelreRelLiveStatus);
            this.tabServer.Controls.Add(this.btnRequestLiveID);
            this.tabServer.Controls.Add(this.chkUseWelreRelLive);
            this.tabServer.Controls.Add(this.txtWelreRelLiveID);
            this.tabServer.Controls.Add(this.label3);
            this.tabServer.Controls.Add(this.txtRESTUserName);
            this.tabServer.Controls.Add(this.label29);
            this.tabServer.Controls.Add(this.txtRESTPassword);
            this.tabServer.Controls.Add(this.label30);
            this.tabServer.Controls.Add(this.lineLabelControl1);
            this.tabServer.Controls.Add(this.label14);
            this.tabServer.Controls.Add(this.lblServerConnectedTo);
            this.tabServer.Controls.Add(this.chkRequireLoginInClient);
            this.tabServer.Controls.Add(this.lineLabelControl2);
            this.tabServer.Controls.Add(this.pictureBox3);
            this.tabServer.Controls.Add(this.chkSelectServerDuringStartup);
            resources.ApplyResources(this.tabServer, "tabServer");
            this.tabServer.Name = "tabServer";
            this.tabServer.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtRESTPort
            // 
            resources.ApplyResources(this.txtRESTPort, "txtRESTPort");
            this.txtRESTPort.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.txtRESTPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRESTPort.Name = "txtRESTPort";
            this.txtRESTPort.Value = new decimal(new int[] {
            8800,
            0,
            0,
            0});
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Image = global::WelreRel.Client.GUI.Properties.Resources.WelreRelLive_48;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblWelreRelLiveStatus
            // 
            resources.ApplyResources(this.lblWelreRelLiveStatus, "lblWelreRelLiveStatus");
            this.lblWelreRelLiveStatus.Name = "lblWelreRelLiveStatus";
            // 
            // btnRequestLiveID
            // 
            resources.ApplyResources(this.btnRequestLiveID, "btnRequestLiveID");
            this.btnRequestLiveID.Name = "btnRequestLiveID";
            this.btnRequestLiveID.UseVisualStyleBackColor = true;
            this.btnRequestLiveID.Click += new System.EventHandler(this.btnRequestLiveID_Click);
            // 
            // chkUseWelreRelLive
            // 
            resources.ApplyResources(this.chkUseWelreRelLive, "chkUseWelreRelLive");
            this.chkUseWelreRelLive.Name = "chkUseWelreRelLive";
            this.chkUseWelreRelLive.UseVisualStyleBackColor = true;
            this.chkUseWelreRelLive.Click += new System.EventHandler(this.chkUseWelreRelLive_Click);
            // 
            // txtWelreRelLiveID
            // 
            resources.ApplyResources(this.txtWelreRelLiveID, "txtWelreRelLiveID");
            this.txtWelreRelLiveID.Name = "txtWelreRelLiveID";
            this.txtWelreRelLiveID.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtRESTUserName
            // 
            resources.ApplyResources(this.txtRESTUserName, "txtRESTUserName");
            this.txtRESTUserName.Name = "txtRESTUserName";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtRESTPassword
            // 
            resources.ApplyResources(this.txtRESTPassword, "txtRESTPassword");
            this.txtRESTPassword.Name = "txtRESTPassword";
            this.txtRESTPassword.UseSystemPasswordChar = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // lineLabelControl1
            // 
            resources.ApplyResources(this.lineLabelControl1, "lineLabelControl1");
            this.lineLabelControl1.Name = "lineLabelControl1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lblServerConnectedTo
            // 
            resources.ApplyResources(this.lblServerConnectedTo, "lblServerConnectedTo");
            this.lblServerConnectedTo.Name = "lblServerConnectedTo";
            // 
            // chkRequireLoginInClient
            // 
            resources.ApplyResources(this.chkRequireLoginInClient, "chkRequireLoginInClient");
            this.chkRequireLoginInClient.Name = "chkRequireLoginInClient";
            this.chkRequireLoginInClient.UseVisualStyleBackColor = true;
            // 
            // lineLabelControl2
            // 
            resources.ApplyResources(this.lineLabelControl2, "lineLabelControl2");
            this.lineLabelControl2.Name = "lineLabelControl2";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::WelreRel.Client.GUI.Properties.Resources.Server_48;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // chkSelectServerDuringStartup
            // 
            resources.ApplyResources(this.chkSelectServerDuringStartup, "chkSelectServerDuringStartup");
            this.chkSelectServerDuringStartup.Name = "chkSelectServerDuringStartup";
            this.chkSelectServerDuringStartup.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel4);
            this.tabPage5.Controls.Add(this.lblTestSuspendWakeUp);
            this.tabPage5.Controls.Add(this.btnTestSuspend);
            this.tabPage5.Controls.Add(this.lblTimeBeforeEventUnit);
            this.tabPage5.Controls.Add(this.txtTimeBeforeEvent);
            this.tabPage5.Controls.Add(this.lblTimeBeforeEvent);
            this.tabPage5.Controls.Add(this.lblMinAwakeTimeUnit);
            this.tabPage5.Controls.Add(this.txtMinAwakeTime);
            this.tabPage5.Controls.Add(this.lblMinAwakeTime);
            this.tabPage5.Controls.Add(this.lblMinSuspendTimeUnit);
            this.tabPage5.Controls.Add(this.txtMinSuspendTime);
            this.tabPage5.Controls.Add(this.lblMinSuspendTime);
            this.tabPage5.Controls.Add(this.optHibernate);
            this.tabPage5.Controls.Add(this.optStandby);
            this.tabPage5.Controls.Add(this.lblSuspensionType);
            this.tabPage5.Controls.Add(this.chkPowerManagement);
            this.tabPage5.Controls.Add(this.pictureBox4);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblAllowSuspend);
            this.panel4.Controls.Add(this.lblKeepAwakeBetweenHelp);
            this.panel4.Controls.Add(this.txtKeepAwakeTo);
            this.panel4.Controls.Add(this.lblKeepAwakeAnd);
            this.panel4.Controls.Add(this.txtKeepAwakeFrom);
            this.panel4.Controls.Add(this.optAllowSuspendKeepAwake);
            this.panel4.Controls.Add(this.optAllowSuspendAlways);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblAllowSuspend
            // 
            resources.ApplyResources(this.lblAllowSuspend, "lblAllowSuspend");
            this.lblAllowSuspend.Name = "lblAllowSuspend";
            // 
            // lblKeepAwakeBetweenHelp
            // 
            resources.ApplyResources(this.lblKeepAwakeBetweenHelp, "lblKeepAwakeBetweenHelp");
            this.lblKeepAwakeBetweenHelp.Name = "lblKeepAwakeBetweenHelp";
            // 
            // txtKeepAwakeTo
            // 
            resources.ApplyResources(this.txtKeepAwakeTo, "txtKeepAwakeTo");
            this.txtKeepAwakeTo.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.txtKeepAwakeTo.Name = "txtKeepAwakeTo";
            this.txtKeepAwakeTo.Time = new System.DateTime(((long)(0)));
            this.txtKeepAwakeTo.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // lblKeepAwakeAnd
            // 
            resources.ApplyResources(this.lblKeepAwakeAnd, "lblKeepAwakeAnd");
            this.lblKeepAwakeAnd.Name = "lblKeepAwakeAnd";
            // 
            // txtKeepAwakeFrom
            // 
            resources.ApplyResources(this.txtKeepAwakeFrom, "txtKeepAwakeFrom");
            this.txtKeepAwakeFrom.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.txtKeepAwakeFrom.Name = "txtKeepAwakeFrom";
            this.txtKeepAwakeFrom.Time = new System.DateTime(((long)(0)));
            this.txtKeepAwakeFrom.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // optAllowSuspendKeepAwake
            // 
            resources.ApplyResources(this.optAllowSuspendKeepAwake, "optAllowSuspendKeepAwake");
            this.optAllowSuspendKeepAwake.Name = "optAllowSuspendKeepAwake";
            this.optAllowSuspendKeepAwake.TabStop = true;
            this.optAllowSuspendKeepAwake.UseVisualStyleBackColor = true;
            // 
            // optAllowSuspendAlways
            // 
            resources.ApplyResources(this.optAllowSuspendAlways, "optAllowSuspendAlways");
            this.optAllowSuspendAlways.Name = "optAllowSuspendAlways";
            this.optAllowSuspendAlways.TabStop = true;
            this.optAllowSuspendAlways.UseVisualStyleBackColor = true;
            // 
            // lblTestSuspendWakeUp
            // 
            resources.ApplyResources(this.lblTestSuspendWakeUp, "lblTestSuspendWakeUp");
            this.lblTestSuspendWakeUp.Name = "lblTestSuspendWakeUp";
            // 
            // btnTestSuspend
            // 
            resources.ApplyResources(this.btnTestSuspend, "btnTestSuspend");
            this.btnTestSuspend.Name = "btnTestSuspend";
            this.btnTestSuspend.UseVisualStyleBackColor = true;
            this.btnTestSuspend.Click += new System.EventHandler(this.btnTestSuspend_Click);
            // 
            // lblTimeBeforeEventUnit
            // 
            resources.ApplyResources(this.lblTimeBeforeEventUnit, "lblTimeBeforeEventUnit");
            this.lblTimeBeforeEventUnit.Name = "lblTimeBeforeEventUnit";
            // 
            // txtTimeBeforeEvent
            // 
            resources.ApplyResources(this.txtTimeBeforeEvent, "txtTimeBeforeEvent");
            this.txtTimeBeforeEvent.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.txtTimeBeforeEvent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTimeBeforeEvent.Name = "txtTimeBeforeEvent";
            this.txtTimeBeforeEvent.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblTimeBeforeEvent
            // 
            resources.ApplyResources(this.lblTimeBeforeEvent, "lblTimeBeforeEvent");
            this.lblTimeBeforeEvent.Name = "lblTimeBeforeEvent";
            // 
            // lblMinAwakeTimeUnit
            // 
            resources.ApplyResources(this.lblMinAwakeTimeUnit, "lblMinAwakeTimeUnit");
            this.lblMinAwakeTimeUnit.Name = "lblMinAwakeTimeUnit";
            // 
            // txtMinAwakeTime
            // 
            resources.ApplyResources(this.txtMinAwakeTime, "txtMinAwakeTime");
            this.txtMinAwakeTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.txtMinAwakeTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.txtMinAwakeTime.Name = "txtMinAwakeTime";
            this.txtMinAwakeTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblMinAwakeTime
            // 
            resources.ApplyResources(this.lblMinAwakeTime, "lblMinAwakeTime");
            this.lblMinAwakeTime.Name = "lblMinAwakeTime";
            // 
            // lblMinSuspendTimeUnit
            // 
            resources.ApplyResources(this.lblMinSuspendTimeUnit, "lblMinSuspendTimeUnit");
            this.lblMinSuspendTimeUnit.Name = "lblMinSuspendTimeUnit";
            // 
            // txtMinSuspendTime
            // 
            this.txtMinSuspendTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.txtMinSuspendTime, "txtMinSuspendTime");
            this.txtMinSuspendTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.txtMinSuspendTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtMinSuspendTime.Name = "txtMinSuspendTime";
            this.txtMinSuspendTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblMinSuspendTime
            // 
            resources.ApplyResources(this.lblMinSuspendTime, "lblMinSuspendTime");
            this.lblMinSuspendTime.Name = "lblMinSuspendTime";
            // 
            // optHibernate
            // 
            resources.ApplyResources(this.optHibernate, "optHibernate");
            this.optHibernate.Name = "optHibernate";
            this.optHibernate.TabStop = true;
            this.optHibernate.UseVisualStyleBackColor = true;
            // 
            // optStandby
            // 
            resources.ApplyResources(this.optStandby, "optStandby");
            this.optStandby.Name = "optStandby";
            this.optStandby.TabStop = true;
            this.optStandby.UseVisualStyleBackColor = true;
            // 
            // lblSuspensionType
            // 
            resources.ApplyResources(this.lblSuspensionType, "lblSuspensionType");
            this.lblSuspensionType.Name = "lblSuspensionType";
            // 
            // chkPowerManagement
            // 
            resources.ApplyResources(this.chkPowerManagement, "chkPowerManagement");
            this.chkPowerManagement.Name = "chkPowerManagement";
            this.chkPowerManagement.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::WelreRel.Client.GUI.Properties.Resources.PowerManagement_48;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label36);
            this.tabPage6.Controls.Add(this.txtReceiveDelay);
            this.tabPage6.Controls.Add(this.label37);
            this.tabPage6.Controls.Add(this.label38);
            this.tabPage6.Controls.Add(this.lineLabelControl3);
            this.tabPage6.Controls.Add(this.txtSwitchingDelay);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.label26);
            this.tabPage6.Controls.Add(this.label24);
            this.tabPage6.Controls.Add(this.label25);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.txtSendCount);
            this.tabPage6.Controls.Add(this.label23);
            this.tabPage6.Controls.Add(this.txtSendInterval);
            this.tabPage6.Controls.Add(this.label20);
            this.tabPage6.Controls.Add(this.label21);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // txtReceiveDelay
            // 
            this.txtReceiveDelay.Increment = new decimal(new int[] {
            250,
            0,
            0,
            0});
            resources.ApplyResources(this.txtReceiveDelay, "txtReceiveDelay");
            this.txtReceiveDelay.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.txtReceiveDelay.Name = "txtReceiveDelay";
            this.txtReceiveDelay.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // lineLabelControl3
            // 
            resources.ApplyResources(this.lineLabelControl3, "lineLabelControl3");
            this.lineLabelControl3.Name = "lineLabelControl3";
            // 
            // txtSwitchingDelay
            // 
            resources.ApplyResources(this.txtSwitchingDelay, "txtSwitchingDelay");
            this.txtSwitchingDelay.MaxTime = System.TimeSpan.Parse("23:59:59");
            this.txtSwitchingDelay.Name = "txtSwitchingDelay";
            this.txtSwitchingDelay.Time = new System.DateTime(((long)(0)));
            this.txtSwitchingDelay.TimeAsTimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txtSendCount
            // 
            resources.ApplyResources(this.txtSendCount, "txtSendCount");
            this.txtSendCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtSendCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSendCount.Name = "txtSendCount";
            this.txtSendCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtSendInterval
            // 
            this.txtSendInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.txtSendInterval, "txtSendInterval");
            this.txtSendInterval.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.txtSendInterval.Name = "txtSendInterval";
            this.txtSendInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmOptions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOptions_FormClosed);
            this.Load += new System.EventHandler(this.frmOptions2_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeDegrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeDegrees)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.pnlHolidaysTop.ResumeLayout(false);
            this.pnlHolidaysTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabMainWindow.ResumeLayout(false);
            this.tabMainWindow.PerformLayout();
            this.tabSynchronization.ResumeLayout(false);
            this.tabSynchronization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyncInterval)).EndInit();
            this.tabServer.ResumeLayout(false);
            this.tabServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRESTPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeBeforeEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinAwakeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinSuspendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceiveDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Designer generated code

        #region Private variables
        /// <summary>
        /// Designer component container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tabs are added in the order location, holidays, general, main window, synchronization,
        /// server, power management, transmission; index 0 is the default selection.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage2;
        private PictureBox pictureBox2;
        /// <summary>
        /// The four degree and minute inputs supply both the saved coordinates and the summary
        /// label.
        /// </summary>
        private NumericUpDown txtLongitudeMinutes;
        private NumericUpDown txtLongitudeDegrees;
        private NumericUpDown txtLatitudeMinutes;
        private NumericUpDown txtLatitudeDegrees;
        private Label label18;
        private Label label19;
        private Label label17;
        private Label label16;
        private Label lblLocationShortened;
        private Label label10;
        /// <summary>
        /// Index 0 means East and 1 means West, as read by LongitudeType.
        /// </summary>
        private ComboBox cmbLongitudeType;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label9;
        /// <summary>
        /// Index 0 means North and 1 means South, as read by LatitudeType.
        /// </summary>
        private ComboBox cmbLatitudeType;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private TabPage tabPage1;
        /// <summary>
        /// Contains only HolidayControl instances, which SaveInput walks to delete or save
        /// holidays.
        /// </summary>
        private FlowLayoutPanel pnlHolidays;
        private Panel pnlHolidaysTop;
        private PictureBox pictureBox1;
        private Button btnAddHoliday;
        private TabPage tabServer;
        private CheckBox chkSelectServerDuringStartup;
        private TabPage tabPage4;
        private RadioButton optTimeFormatHHMMSS;
        private RadioButton optTimeFormatHHMM;
        private Label label27;
        private Panel panel1;
        private RadioButton opt00to24to03;
        private RadioButton opt03to03;
        private RadioButton opt00to24;
        private Label label1;
        private Panel panel2;
        private PictureBox pictureBox3;
        private TabPage tabPage5;
        private PictureBox pictureBox4;
        private Label lblTimeBeforeEventUnit;
        private NumericUpDown txtTimeBeforeEvent;
        private Label lblTimeBeforeEvent;
        private Label lblMinAwakeTimeUnit;
        private NumericUpDown txtMinAwakeTime;
        private Label lblMinAwakeTime;
        private Label lblMinSuspendTimeUnit;
        private NumericUpDown txtMinSuspendTime;
        private Label lblMinSuspendTime;
        private RadioButton optHibernate;
        private RadioButton optStandby;
        private Label lblSuspensionType;
        /// <summary>
        /// Its CheckedChanged handler is attached in the Load handler, not by the designer.
        /// </summary>
        private CheckBox chkPowerManagement;
        private Button btnTestSuspend;
        private TabPage tabPage6;
        private Label label26;
        private Label label24;
        private Label label25;
        private Label label22;
        private NumericUpDown txtSendCount;
        private Label label23;
        private NumericUpDown txtSendInterval;
        private Label label20;
        private Label label21;
        private Label label2;
        private UserControls.LineLabelControl lineLabelControl2;
        private CheckBox chkRequireLoginInClient;
        private Label lblServerConnectedTo;
        private TabPage tabSynchronization;
        private CheckBox chkSyncAtInterval;
        private CheckBox chkSyncAtServerStartup;
        private Label label14;
        private Label lblTestSuspendWakeUp;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbtnSwedish;
        private System.Windows.Forms.RadioButton rbtnEnglish;
        private System.Windows.Forms.Label label15;
        private CheckBox chkShowDeviceCodeInDeviceLabel;
        /// <summary>
        /// Always shows hours, minutes and seconds; its TimeAsTimeSpan becomes the server's
        /// StateLockPeriod.
        /// </summary>
        private UserControls.TimeInputControl txtSwitchingDelay;
        private System.Windows.Forms.Panel panel4;
        private RadioButton optAllowSuspendAlways;
        private Label lblKeepAwakeBetweenHelp;
        /// <summary>
        /// Together with txtKeepAwakeFrom, validated and saved only when power management is on and
        /// the keep-awake option is chosen.
        /// </summary>
        private UserControls.TimeInputControl txtKeepAwakeTo;
        private Label lblKeepAwakeAnd;
        private UserControls.TimeInputControl txtKeepAwakeFrom;
        private RadioButton optAllowSuspendKeepAwake;
        private Label lblAllowSuspend;
        private CheckBox chkMinimizeToTray;
        private Label lblSyncInterval;
        private NumericUpDown txtSyncInterval;
        private Label label28;
        private PictureBox pictureBox5;
        private TextBox txtRESTUserName;
        private Label label29;
        /// <summary>
        /// A masked box with the system password character, so the text is hidden on screen but
        /// read in full by validation and save.
        /// </summary>
        private MaskedTextBox txtRESTPassword;
        private Label label30;
        private UserControls.LineLabelControl lineLabelControl1;
        private Button btnSelectLocation;
        private TextBox txtLocationName;
        private CheckBox chkUseWelreRelLive;
        /// <summary>
        /// Read-only; filled by the Live ID request and checked by validation when Live is on.
        /// </summary>
        private TextBox txtWelreRelLiveID;
        private Label label3;
        private Button btnRequestLiveID;
        private Label label4;
        private Label lblWelreRelLiveStatus;
        private Label label31;
        private PictureBox pictureBox6;
        private Label label32;
        /// <summary>
        /// Its ValueChanged handler is attached in the Load handler, after the stored port is
        /// shown.
        /// </summary>
        private NumericUpDown txtRESTPort;
        private UserControls.LineLabelControl lineLabelControl3;
        private Label label36;
        /// <summary>
        /// Accepts 0 to 3600000 in steps of 250 and is saved as MinMonitorQueueProcessingDelay.
        /// </summary>
        private NumericUpDown txtReceiveDelay;
        private Label label37;
        private Label label38;
        private CheckBox chkFadeOutBlocksWhereRulesAreNotFulfilled;
        private TabPage tabMainWindow;
        private Label lblWidgetPowerConsumptionHelp;
        private Label lblShowWidget;
        private CheckBox chkWidgetPowerConsumption;
        private CheckBox chkWidgetSunriseSunset;
        private UserControls.LineLabelControl lineLabelControl5;
        private Label label45;
        private Label label44;
        /// <summary>
        /// The four position combos are filled by LoadOverviewTabPosCombo and read by
        /// GetOverviewModule.
        /// </summary>
        private ComboBox cmbOverviewTabPos4;
        private Label label43;
        private ComboBox cmbOverviewTabPos3;
        private Label label42;
        private ComboBox cmbOverviewTabPos2;
        private Label label41;
        private ComboBox cmbOverviewTabPos1;
        private Label label40;
        private UserControls.LineLabelControl lineLabelControl4;
        /// <summary>
        /// Items carry eMainWindowTab values as Ids, read and written through the StartupTab
        /// property.
        /// </summary>
        private ComboBox cmbStartupTab;
        private Label label39;
        #endregion Private variables
    }
}
