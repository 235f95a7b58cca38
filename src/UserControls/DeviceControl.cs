/*
 * Shows one device as a row: a name link, a lamp icon, a mode-and-state combo, sync and options
 * buttons, and a timeline. The constructor subscribes to events of the shared Server instance.
 * Each handler moves to the UI thread and mostly calls RefreshDevice, which reloads the device and
 * writes its values into the lamp and the combo while _initializingCmbModeState is set, so the
 * combo's change events do not save them back. User choices from the combo or the lamp go through
 * CheckAndSavecmbModeState, which compares them with the cached mode and target values and then
 * saves or runs the timer dialog. PositionAndShowHideControls and SetControlHeight set the layout
 * from the size and the enabled flags, and DisposeControl removes the event subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using WelreRel.Client.GUI.Properties;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class DeviceControl : UserControl
    {
        /// <summary>
        /// One timer dialog is reused for every switch to timer mode; after it closes, its klick
        /// flag decides whether a timed action is sent.
        /// </summary>
        private TimerFrm timerfrm = new TimerFrm();
        /// <summary>
        /// Timer length in milliseconds taken from the dialog; 0 means no usable time was chosen.
        /// </summary>
        private int time;
        private int _deviceID = -1;
        private ClientSettings _clientSettings = ClientSettings.Instance;

        /// <summary>
        /// Lets DisposeControl remove the server and lamp subscriptions only once, even if it is
        /// called again.
        /// </summary>
        private bool _eventHandlersWired = false;
        /// <summary>
        /// Device cached by the last RefreshDevice; it stays null until the Load event has run.
        /// </summary>
        private WelreRel.Common.Entities.Device _device = null;
        private Server _server = null;
        private bool _deviceEnabled = true;
        private bool _deviceDisabledByServer = false;
        private bool _deviceControlledBySchedule = true;
        private bool _deviceControlledManually = true;
        /// <summary>
        /// Mode and state as reported by the server, while _targetState and _targetDimLevel hold
        /// what the combo asks for; RefreshDevice sets the targets back to the server values.
        /// </summary>
        private eDeviceMode _deviceMode;
        private eDeviceState _deviceState;
        private int _deviceDimLevel = 100;
        private eDeviceState _targetState;
        private int _targetDimLevel = 100;
        /// <summary>
        /// Set while code writes to the combo, so that the SelectedIndexChanged this causes returns
        /// early instead of saving.
        /// </summary>
        private bool _initializingCmbModeState = false;
        private eUserControlSize _controlSize = eUserControlSize.Large;
        /// <summary>
        /// Kept so that repeated clicks reuse one options form instead of opening several.
        /// </summary>
        private frmDeviceOptions _frmOptions = null;
        private TimeLineControl _timeControl;
        private bool _showDeviceCodeInDeviceLabel = false;

        /// <summary>
        /// Raised after a sync request returns without an exception; it carries the device ID and
        /// name.
        /// </summary>
        public event DeviceIDNameHandler OnSyncDevice;

        public DeviceControl(int deviceID, eUserControlSize ctrlSize, eTimeLineControlMode timeLineViewMode, bool showDeviceCodeInDeviceLabel)
        {
            this.InitializeComponent();

            _controlSize = ctrlSize;
            _showDeviceCodeInDeviceLabel = showDeviceCodeInDeviceLabel;

            this._deviceID = deviceID;
            _server = Server.Instance;

            // The singleton keeps these delegates and so keeps this control reachable;
            // DisposeControl must remove them.
            _server.OnDeviceModified += new ServerGeneralHandler(_server_OnDeviceModified);
            _server.OnDeviceDeleted += new ServerIDHandler(_server_OnDeviceDeleted);
            _server.OnDeviceStateChange += new ServerLogEntryHandler(_server_OnDeviceStateChange);
            _server.OnDeviceModeChange += new ServerIDHandler(_server_OnDeviceModeChange);
            _server.OnServerStatusChange += new ServerStatusHandler(_server_OnServerStatusChange);
            _server.OnScenarioActiveChange += new ServerLogEntryHandler(_server_OnScenarioActiveChange);

            this.lampControl1.OnStateIconClick += new ServerIDHandler(lampControl1_OnStateIconClick);

            _eventHandlersWired = true;

            // The timeline is created here rather than in the designer part and is anchored left
            // and right so it stretches with the row; PositionAndShowHideControls sets its bounds.
            _timeControl = new TimeLineControl(deviceID, timeLineViewMode);
            this.Controls.Add(_timeControl);
            _timeControl.Anchor = (AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Left);
        }

        /// <summary>
        /// RefreshDevice runs first so the enabled and control flags are known before the layout is
        /// computed; the label alignment set here is later overwritten by
        /// PositionAndShowHideControls.
        /// </summary>
        void DeviceControl_Load(object sender, EventArgs e)
        {
            this.RefreshDevice();
            this.lblDeviceDisabledInfo.Left = this.lnkDeviceNameAndOptions.Left;
            this.PositionAndShowHideControls();
        }

        /// <summary>
        /// Server events may arrive on a non-UI thread; disposal is marshalled to the UI thread here.
        /// </summary>
        void _server_OnDeviceDeleted(object sender, ServerIDEventArgs ea)
        {
            // Every control receives every deletion, so only the one whose ID matches removes
            // itself.
            if (ea.ID == this._deviceID)
            {
                // The child label lives on the same UI thread as the control, so its
                // InvokeRequired decides whether to marshal the call.
                if (this.lnkDeviceNameAndOptions.InvokeRequired)
                    this.Invoke(new MethodInvoker(this.DisposeControl));
                else
                    this.DisposeControl();
            }
        }

        void _server_OnServerStatusChange(object sender, ServerStatusEventArgs ea)
        {
            if (this.lnkDeviceNameAndOptions.InvokeRequired)
                this.Invoke(new ServerStatusHandler(this.ServerStatusChanged), sender, ea);
            else
                ServerStatusChanged(sender, ea);
        }

        private void ServerStatusChanged(object sender, ServerStatusEventArgs ea)
        {
            // LockGUI true disables every interactive child; lblDeviceDisabledInfo is not touched.
            bool Enable = !ea.LockGUI;

            this.lnkDeviceNameAndOptions.Enabled = Enable;
            this.cmbModeState.Enabled = Enable;
            this.picDeviceOptions.Enabled = Enable;
            this.picSyncDevice.Enabled = Enable;
            this.lampControl1.Enabled = Enable;
        }

        private void _server_OnScenarioActiveChange(object sender, ServerLogEntryEventArgs ea)
        {
            if (this.lnkDeviceNameAndOptions.InvokeRequired)
                this.Invoke(new ServerLogEntryHandler(this.ScenarioChanged), sender, ea);
            else
                ScenarioChanged(sender, ea);
        }

        private void ScenarioChanged(object sender, ServerLogEntryEventArgs ea)
        {
            // Runs for any scenario change, whatever the device, because it may change this
            // device's mode type.
            this.RefreshDevice();
        }

        void _server_OnDeviceModified()
        {
            // This event has no arguments, so every device control refreshes when any device is
            // modified.
            if (this.lnkDeviceNameAndOptions.InvokeRequired)
                this.Invoke(new ServerGeneralHandler(this.RefreshDevice));
            else
                RefreshDevice();
        }

        void _server_OnDeviceStateChange(object sender, ServerLogEntryEventArgs ea)
        {
            // State changes come as log entries; only those whose EntityID is this device cause a
            // refresh.
            if (ea.LogEntry.EntityID == _deviceID)
            {
                if (this.lnkDeviceNameAndOptions.InvokeRequired)
                    this.Invoke(new ServerGeneralHandler(this.RefreshDevice));
                else
                    RefreshDevice();
            }
        }

        void _server_OnDeviceModeChange(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == _deviceID)
            {
                if (this.lnkDeviceNameAndOptions.InvokeRequired)
                    this.Invoke(new ServerGeneralHandler(this.RefreshDevice));
                else
                    RefreshDevice();
            }
        }

        void lampControl1_OnStateIconClick(object sender, ServerIDEventArgs ea)
        {
            if (this.lnkDeviceNameAndOptions.InvokeRequired)
                this.Invoke(new ServerIDHandler(this.StateIconClicked), sender, ea);
            else
                StateIconClicked(sender, ea);
        }

        /// <summary>
        /// The ID field of the event arguments is read as the clicked eDeviceState, and the dim
        /// level follows it: On gives 100, any other state gives 0.
        /// </summary>
        private void StateIconClicked(object sender, ServerIDEventArgs ea)
        {
            eDeviceState newState = (eDeviceState)ea.ID;
            int newDimLevel = 0;

            if (newState == eDeviceState.On)
                newDimLevel = 100;
            else
                newDimLevel = 0;

            // The three combo writes happen under the guard so each one does not save on its own;
            // the explicit call afterwards saves the combined change once. For example, clicking
            // On sets SemiManual, On and 100, and then the mode difference leads to a save.
            _initializingCmbModeState = true;
            this.cmbModeState.DeviceMode = eDeviceMode.SemiManual;
            this.cmbModeState.DeviceState = newState;
            this.cmbModeState.DimLevel = newDimLevel;
            _initializingCmbModeState = false;

            CheckAndSavecmbModeState();
        }

        private void RefreshDevice()
        {
            // The result is used without a null check, so the device must still exist on the
            // server.
            _device = _server.GetDeviceByID(_deviceID);
            lnkDeviceNameAndOptions.Text = _device.Name;
            string DeviceLabelTooltip = string.Empty;

            // The tooltip is the description on its own line, then "manufacturer | category
            // [code]"; an empty description is left out, and the second part is left out when the
            // type lookup returns null.
            if (_device.Description != null && _device.Description.Length > 0)
                DeviceLabelTooltip = _device.Description + "\n";

            var DevType = _server.GetDeviceTypeByID(_device.Type.ID);
            string fCode = "[" + _server.GetFormattedDeviceCode(_device) + "]";
            if (DevType != null)
                DeviceLabelTooltip = DeviceLabelTooltip + DevType.Manufacturer + " | " + Helper.GetFormattedDeviceTypeCategoryString(DevType.Category) + " " + fCode;

            // Appending here means that changing ShowDeviceCodeInDeviceLabel needs a full
            // RefreshDevice to rebuild the text.
            if (this._showDeviceCodeInDeviceLabel)
                this.lnkDeviceNameAndOptions.Text = this.lnkDeviceNameAndOptions.Text + " " + fCode;

            this.toolTipDevice.SetToolTip(lnkDeviceNameAndOptions, DeviceLabelTooltip);

            // A missing dim level is read as 100. Copying current into target discards any choice
            // in the combo that was not saved.
            _deviceState = (eDeviceState)_device.CurrentState.ID;
            _deviceDimLevel = _device.CurrentDimLevel.HasValue ? _device.CurrentDimLevel.Value : 100;
            _targetState = _deviceState;
            _targetDimLevel = _deviceDimLevel;

            // Each of these four property setters runs the layout only when its value changes, so
            // one refresh can lay out between zero and four times.
            this.DeviceEnabled = _device.Enabled;
            this.DeviceDisabledByServer = _device.DisabledByServer;
            this.DeviceControlledBySchedule = _device.CanBeControlledBy(WelreRel.Common.Entities.DeviceStateControllerType.Schedule);
            this.DeviceControlledManually = _device.CanBeControlledBy(WelreRel.Common.Entities.DeviceStateControllerType.Manual);

            _deviceMode = (eDeviceMode)_device.Mode.ID;

            this.lampControl1.SetStateAndDimLevel(_deviceState, _deviceDimLevel);
            this.lampControl1.Mode = _deviceMode;

            // Maps the entity's mode type onto the lamp's auto type; any type not listed shows as
            // None.
            switch (_device.ModeType)
            {
                case WelreRel.Common.Entities.DeviceModeType.Schedule:
                    this.lampControl1.ModeAutoType = eDeviceAutoModeType.Schedule;
                    break;
                case WelreRel.Common.Entities.DeviceModeType.Scenario:
                    this.lampControl1.ModeAutoType = eDeviceAutoModeType.Scenario;
                    break;
                case WelreRel.Common.Entities.DeviceModeType.ScheduleAndRule:
                    this.lampControl1.ModeAutoType = eDeviceAutoModeType.ScheduleAndRule;
                    break;
                case WelreRel.Common.Entities.DeviceModeType.SemiManual:
                    this.lampControl1.ModeAutoType = eDeviceAutoModeType.SemiManual;
                    break;

                default:
                    this.lampControl1.ModeAutoType = eDeviceAutoModeType.None;
                    break;
            }

            _initializingCmbModeState = true;
            // Whether the device supports an absolute dimmer is set before the dim level, so the
            // combo handles that level in the right mode.
            this.cmbModeState.SupportsAbsoluteDimmer = _server.DeviceSupportsAbsoluteDim(_device);
            this.cmbModeState.DeviceMode = _deviceMode;
            this.cmbModeState.DeviceState = _targetState;
            this.cmbModeState.DimLevel = _targetDimLevel;
            _initializingCmbModeState = false;

            // Called directly because the layout may not have run if no flag changed.
            this.SetControlHeight();
        }

        public int DeviceID
        {
            get
            {
                return this._deviceID;
            }
        }

        /// <summary>
        /// Only two layouts exist: Large and Normal map to Large, Small and Smallest map to
        /// Small; other values pass through unchanged.
        /// </summary>
        public eUserControlSize ControlSize
        {
            get
            {
                return this._controlSize;
            }
            set
            {
                eUserControlSize newSize = value;

                switch (value)
                {
                    case eUserControlSize.Large:
                    case eUserControlSize.Normal:
                        newSize = eUserControlSize.Large;
                        break;
                    case eUserControlSize.Small:
                    case eUserControlSize.Smallest:
                        newSize = eUserControlSize.Small;
                        break;

                    default:
                        break;
                }

                // Values are compared after mapping, so setting Normal while the size is Large
                // changes nothing and does not run the layout.
                if (this._controlSize != newSize)
                {
                    this._controlSize = newSize;
                    this.PositionAndShowHideControls();
                    // The link takes focus after a size change.
                    this.lnkDeviceNameAndOptions.Focus();
                }
            }
        }

        /// <summary>
        /// Sets or gets the date to visualize in the devices timeline
        /// </summary>
        public DateTime ShowDate
        {
            get
            {
                return this._timeControl.Date;
            }
            set
            {
                this._timeControl.Date = value;
            }
        }

        /// <summary>
        /// Sets or gets the timline control view mode
        /// </summary>
        public eTimeLineControlMode TimeLineViewMode
        {
            get
            {
                return this._timeControl.PresentationMode;
            }
            set
            {
                this._timeControl.PresentationMode = value;
            }
        }

        /// <summary>
        /// Sets or gets whether to fade out areas in timeline where rules their rules are not fulfilled for the devices
        /// </summary>
        public bool FadeOutBlocksWhereRulesAreNotFulfilled
        {
            get
            {
                return this._timeControl.FadeOutBlocksWhereRulesAreNotFulfilled;
            }
            set
            {
                this._timeControl.FadeOutBlocksWhereRulesAreNotFulfilled = (value);
            }
        }

        /// <summary>
        /// Any change rebuilds the label through RefreshDevice, because the code suffix is only
        /// added there.
        /// </summary>
        public bool ShowDeviceCodeInDeviceLabel
        {
            get
            {
                return this._showDeviceCodeInDeviceLabel;
            }
            set
            {
                if (this._showDeviceCodeInDeviceLabel != value)
                {
                    this._showDeviceCodeInDeviceLabel = value;
                    this.RefreshDevice();
                }
            }
        }

        /// <summary>
        /// Used only by RefreshDevice; the field is also read directly by the layout and height
        /// code.
        /// </summary>
        private bool DeviceEnabled
        {
            get
            {
                return _deviceEnabled;
            }
            set
            {
                if (_deviceEnabled != value)
                {
                    _deviceEnabled = value;
                    this.PositionAndShowHideControls();
                }
            }
        }

        private bool DeviceDisabledByServer
        {
            get
            {
                return _deviceDisabledByServer;
            }
            set
            {
                if (_deviceDisabledByServer != value)
                {
                    _deviceDisabledByServer = value;
                    this.PositionAndShowHideControls();
                }
            }
        }

        private bool DeviceControlledBySchedule
        {
            get
            {
                return _deviceControlledBySchedule;
            }
            set
            {
                if (_deviceControlledBySchedule != value)
                {
                    _deviceControlledBySchedule = value;
                    this.PositionAndShowHideControls();
                }
            }
        }

        private bool DeviceControlledManually
        {
            get
            {
                return _deviceControlledManually;
            }
            set
            {
                if (_deviceControlledManually != value)
                {
                    _deviceControlledManually = value;
                    this.PositionAndShowHideControls();
                }
            }
        }

        /// <summary>
        /// Auto only cancels a semi-automatic override, and only when the server mode differs; any
        /// other mode saves the device as semi-manual (mode ID 3) and sends the target state and dim level.
        /// </summary>
        private void SaveDeviceModeAndTargetState()
        {
            int CurrentDeviceMode = (int)_deviceMode;

            if (_deviceMode == eDeviceMode.Auto)
            {
                // Compared with the mode cached from the server, so choosing Auto for a device
                // that is already Auto sends nothing.
                if (_device.Mode.ID != CurrentDeviceMode)
                {
                    // Each server call is wrapped in SuspendServer and ResumeServer, which runs in
                    // finally, so an exception does not skip it.
                    try
                    {
                        _server.SuspendServer();
                        _server.ServiceClient.CancelSemiAutoModeByDeviceId(_deviceID);
                    }
                    catch (Exception ex)
                    {
                        ErrHandler.Instance.LogError("An error occured when saving device mode", ex);
                    }
                    finally
                    {
                        _server.ResumeServer();
                    }
                }
            }
            else
            {
                // This changes the cached device before the save; if the call fails, the error is
                // only logged and the cache keeps SemiManual until the next refresh.
                _device.Mode.ID = (int)eDeviceMode.SemiManual;
                try
                {
                    _server.SuspendServer();
                    _server.ServiceClient.SaveDevice(_device, true);
                    // The saved target state is sent as an enum number together with the target
                    // dim level.
                    _server.ServiceClient.PerformActionByDeviceId(_device.ID, true, (int)_targetState, _targetDimLevel, 5);
                }
                catch (Exception ex)
                {
                    ErrHandler.Instance.LogError("An error occured when saving device mode", ex);
                }
                finally
                {
                    _server.ResumeServer();
                }
            }
        }

        /// <summary>
        /// Large rows are 60 pixels high when the device is usable and 36 when disabled, because
        /// then only the name and the info text show; every other size is 26.
        /// </summary>
        private void SetControlHeight()
        {
            var originalHeight = Height;
            if (this._controlSize == eUserControlSize.Large)
            {
                if ((this._deviceEnabled == true) && (this._deviceDisabledByServer == false))
                    this.Height = 60;
                else
                    this.Height = 36;
            }
            else
            {
                this.Height = 26;
            }
            // Repaints only when the height actually changed.
            if (originalHeight!=this.Height)
                this.Refresh();
        }

        /// <summary>
        /// Called from many setters and from Load, so it must be able to run again at any time with
        /// the current flags.
        /// </summary>
        private void PositionAndShowHideControls()
        {
            bool ShowTimeline = true;
            // A device disabled locally or by the server hides every control except the name link
            // and the info label.
            bool HideAllControls = !this._deviceEnabled || this._deviceDisabledByServer;

            this.lampControl1.ControlSize = this._controlSize;

            if (this._controlSize == eUserControlSize.Large)
            {
                ShowTimeline = true;

                // In the Large layout the combo is right-aligned under the bold link: its left
                // edge is 55 + 200 minus the combo width. The timeline starts 6 pixels after the
                // link, at 261.
                this.lnkDeviceNameAndOptions.Left = 55;
                this.lnkDeviceNameAndOptions.Top = 4;
                this.lnkDeviceNameAndOptions.Width = 200;
                this.lnkDeviceNameAndOptions.Font = new Font(this.lnkDeviceNameAndOptions.Font, FontStyle.Bold);
                this.cmbModeState.Left = this.lnkDeviceNameAndOptions.Left + this.lnkDeviceNameAndOptions.Width - this.cmbModeState.Width;
                this.cmbModeState.Top = 27;

                this.picDeviceOptions.Top = 5;
                this.picSyncDevice.Top = 25;

                this._timeControl.Left = this.lnkDeviceNameAndOptions.Left + this.lnkDeviceNameAndOptions.Width + 6;
                this._timeControl.Top = 4;
                this._timeControl.Height = 45;
                // The timeline takes the rest of the width minus 23 pixels; for a row 800 wide
                // that is 800 − 23 − 261 = 516.
                this._timeControl.Width = this.Width - 18 - 5 - this._timeControl.Left;
            }
            else
            {
                // The Small layout puts the combo to the right of the link and hides the timeline;
                // picDeviceOptions is only positioned in Large because it is only shown there.
                ShowTimeline = false;

                this.lnkDeviceNameAndOptions.Left = 34;
                this.lnkDeviceNameAndOptions.Top = 6;
                this.lnkDeviceNameAndOptions.Width = 150;
                // A new Font is built from the current one each time, so only the style changes
                // between layouts.
                this.lnkDeviceNameAndOptions.Font = new Font(this.lnkDeviceNameAndOptions.Font, FontStyle.Regular);
                this.cmbModeState.Left = this.lnkDeviceNameAndOptions.Left + this.lnkDeviceNameAndOptions.Width + 6;
                this.cmbModeState.Top = this.lnkDeviceNameAndOptions.Top - 3;

                this.picSyncDevice.Top = 5;

                this._timeControl.Left = this.cmbModeState.Left + this.cmbModeState.Width + 6;
                this._timeControl.Top = 3;
                this._timeControl.Height = 20;
                this._timeControl.Width = this.Width - 18 - 5 - this._timeControl.Left;
            }

            if (HideAllControls)
                ShowTimeline = false;

            // The options picture shows only in the Large layout and only when the device is
            // usable.
            this.picDeviceOptions.Visible = ShowTimeline;
            this._timeControl.Visible = !HideAllControls;
            this.picSyncDevice.Visible = !HideAllControls;
            this.lampControl1.Visible = !HideAllControls;
            this.cmbModeState.Visible = !HideAllControls;

            // The info label takes the timeline's place, 2 pixels to its right.
            this.lblDeviceDisabledInfo.Visible = HideAllControls;
            this.lblDeviceDisabledInfo.Top = this.lnkDeviceNameAndOptions.Top;
            this.lblDeviceDisabledInfo.Left = this._timeControl.Left + 2;

            // A device disabled by the server shows the bold server message even if it is also
            // disabled locally.
            if (_deviceDisabledByServer)
            {
                this.lblDeviceDisabledInfo.Text = _clientSettings.GetLanguageString("lblDeviceDisabledByServer");
                this.lblDeviceDisabledInfo.ForeColor = SystemColors.ControlText;
                this.lblDeviceDisabledInfo.Font = new Font(this.lblDeviceDisabledInfo.Font, FontStyle.Bold);
            }
            else if (_deviceEnabled == false)
            {
                this.lblDeviceDisabledInfo.Text = _clientSettings.GetLanguageString("lblDeviceDisabled");
                this.lblDeviceDisabledInfo.ForeColor = SystemColors.ControlDarkDark;
                this.lblDeviceDisabledInfo.Font = new Font(this.lblDeviceDisabledInfo.Font, FontStyle.Regular);
            }

            if (!HideAllControls)
            {
                // A device with no schedule control keeps its row but shows a message in place of
                // the timeline.
                if (!DeviceControlledBySchedule)
                {
                    this._timeControl.Visible = false;
                    this.lblDeviceDisabledInfo.Text = _clientSettings.GetLanguageString("lblDeviceNotControlledBySchedule");
                    this.lblDeviceDisabledInfo.ForeColor = SystemColors.ControlDarkDark;
                    this.lblDeviceDisabledInfo.Font = new Font(this.lblDeviceDisabledInfo.Font, FontStyle.Regular);
                    this.lblDeviceDisabledInfo.Visible = true;
                }

                // Without manual control the lamp, combo and sync button are hidden, so the user
                // cannot send commands for this device.
                if (!DeviceControlledManually)
                {
                    this.picSyncDevice.Visible = false;
                    this.lampControl1.Visible = false;
                    this.cmbModeState.Visible = false;
                }
            }

            this.SetControlHeight();
        }
        /// <summary>
        /// The timer dialog opens only if the server version passes Helper.VersionOK against the
        /// required minimum. Otherwise a Yes/No message in English or Swedish, chosen by the client
        /// language, offers to open a download page in the default handler.
        /// </summary>
        private void checkServerVersionForTimer()
        {
            var timerVersion = "3.4.0";
            if (Helper.VersionOK(_server.ServerVersion,timerVersion))
            {
                activateTimerForm();

            }else
                if (_clientSettings.Language == eLanguage.English)
                {
                    DialogResult result1 = MessageBox.Show("The server version you are using does not support this feature. Please update for latest features.", "Old server version", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result1 == DialogResult.Yes)
                    {
                        // Open download page
                        Process.Start("http://www.homecontrol.example/downloads/");
                    }
                }
                else
                {
                    DialogResult result1 = MessageBox.Show("Den server-version du använder har ej stöd för denna funktion. Vänligen uppdatera för senaste funktioner.", "Gammal server-version", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result1 == DialogResult.Yes)
                    {
                        // Öppna nerladdningssidan
                        Process.Start("http://www.homecontrol.example/downloads/");
                    }
                }
    }

        /// <summary>
        /// Shows the dialog in a loop until the user leaves without confirming or confirms a time
        /// above zero. The time of day from the picker goes through a string and TimeSpan.Parse
        /// into milliseconds; for example 00:01:30 becomes 90000.
        /// </summary>
        private void activateTimerForm()
        {
            try
            {
                do
                {
                    // klick is cleared before each showing, so a value still true after the dialog
                    // closes means it was set during that showing.
                    timerfrm.klick = false;
                    timerfrm.ShowDialog();
                    string DateTime = "00:00:00";
                    DateTime = Convert.ToString(timerfrm.dateTimePicker1.Value.TimeOfDay);
                    DateTime.Trim();
                    TimeSpan t = TimeSpan.Parse(DateTime);
                    time = (int)t.TotalMilliseconds;
                    // A confirmed zero time shows a message (only for English or Swedish) and the
                    // loop opens the dialog again.
                    if (time == 0 && timerfrm.klick == true)
                    {
                        if (_clientSettings.Language == eLanguage.English)
                        {
                            MessageBox.Show("You have to choose a time over 0 seconds.");
                        }
                        else if (_clientSettings.Language == eLanguage.Swedish)
                        {
                            MessageBox.Show("Du måste välja en tid längre än 0 sekunder.");
                        }
                    }



                } while (time == 0 && timerfrm.klick == true);

            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening the Timer window", ex);
            }
        }

        private void cmbModeState_MouseWheel(object sender, EventArgs e)
        {
            // Marking the wheel event handled stops scrolling over the combo from changing its
            // selection and saving; the cast assumes WinForms passes HandledMouseEventArgs.
            HandledMouseEventArgs h = (HandledMouseEventArgs)e;
            h.Handled = true;
        }

        private void lnkDeviceOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OpenDeviceOptions();
        }

        private void picDeviceOptions_Click(object sender, EventArgs e)
        {
            this.OpenDeviceOptions();
        }

        private void OpenDeviceOptions()
        {
            try
            {
                // Unsupported devices get a warning and no options form.
                if (WelreRel.Common.ExtensionMethods.IsUnsupported(_device))
                {
                    MessageBox.Show(_clientSettings.GetLanguageString("msgDeviceIsUnsupported"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (_frmOptions == null)
                    _frmOptions = new frmDeviceOptions(this._deviceID);

                // Closing a modeless form disposes it, so a closed form is replaced by a new one
                // instead of being shown again.
                if (_frmOptions.IsDisposed)
                {
                    _frmOptions = null;
                    _frmOptions = new frmDeviceOptions(this._deviceID);
                }

                // A form that is already visible is left alone; a new one is shown without
                // blocking and owned by the parent form.
                if (_frmOptions.Visible == false)
                    _frmOptions.Show(this.FindForm());
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening Device Options", ex);
            }
        }

        private void picSyncDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block resets the cursor and calls ResumeServer even when the sync
                // fails; OnSyncDevice is raised only when no exception was thrown.
                Cursor.Current = Cursors.WaitCursor;
                _server.SuspendServer();
                _server.ServiceClient.SyncDeviceByDeviceId(_deviceID);
                if (this.OnSyncDevice != null)
                    this.OnSyncDevice(this, new DeviceIDNameEventArgs(this._deviceID, this._device.Name));
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when synchronizing device", ex);
            }
            finally
            {
                _server.ResumeServer();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmbModeState_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckAndSavecmbModeState();
        }

        /// <summary>
        /// Both this event and SelectedIndexChanged call the save check; when mode, state and dim
        /// level already match the cached values, no save follows.
        /// </summary>
        private void cmbModeState_DropDownClosed(object sender, EventArgs e)
        {
            this.lnkDeviceNameAndOptions.Focus();
            this.CheckAndSavecmbModeState();
        }

        private void CheckAndSavecmbModeState()
        {
            // Writes made by code to the combo (see RefreshDevice and StateIconClicked) return
            // here.
            if (_initializingCmbModeState)
                return;

            bool SaveMode = false;

            if (_deviceMode != cmbModeState.DeviceMode)
            {
                _deviceMode = cmbModeState.DeviceMode;
                // Choosing Timer runs the version check and dialog; a confirmed, non-zero time at
                // once sends a timed On at dim 100 for that many milliseconds.
                if (_deviceMode == eDeviceMode.Timer)
                {
                    checkServerVersionForTimer();
                    if (timerfrm.klick == true && time != 0)
                    {
                        _targetState = eDeviceState.On;
                        _targetDimLevel = 100;
                        // This call has no catch, so an exception goes back to the combo event,
                        // while ResumeServer still runs.
                        try
                        {
                            _server.SuspendServer();
                            _server.ServiceClient.PerformActionByDeviceId(_device.ID, false, (int)_targetState, _targetDimLevel, time);
                        }
                        finally
                        {
                            _server.ResumeServer();
                        }
                    }
                }
                else
                {
                    // Leaving timer mode clears the dialog's active flag.
                    timerfrm.timerActive = false;
                }
                SaveMode = true;
            }
            if (_targetState != cmbModeState.DeviceState)
            {
                _targetState = cmbModeState.DeviceState;
                SaveMode = true;
            }

            if (_targetDimLevel != cmbModeState.DimLevel)
            {
                _targetDimLevel = cmbModeState.DimLevel;
                SaveMode = true;
            }
            // Timer mode without confirmation saves nothing and reloads, so the combo goes back to
            // the server's mode. A confirmation uses up klick and marks the timer active, and
            // nothing is saved because the timed action was already sent.
            if ((timerfrm.klick != true) && (_deviceMode == eDeviceMode.Timer))
            {
                SaveMode = false;
                RefreshDevice();
            }
            else if (timerfrm.klick == true)
            {
                timerfrm.klick = false;
                timerfrm.timerActive = true;
                SaveMode = false;
            }

            // State or dim changes in any mode other than Timer reach
            // SaveDeviceModeAndTargetState.
            if (SaveMode)
                SaveDeviceModeAndTargetState();
        }

        /// <summary>
        /// Called by OnDeviceDeleted on the UI thread. It disposes the timeline and removes every
        /// subscription made in the constructor; new delegates for the same method and target
        /// remove the originals. base.Dispose runs in finally even if that cleanup throws.
        /// </summary>
        public void DisposeControl()
        {
            try
            {
                _timeControl.DisposeControl();
                _timeControl.Dispose();

                if (_eventHandlersWired)
                {
                    _server.OnDeviceModified -= new ServerGeneralHandler(_server_OnDeviceModified);
                    _server.OnDeviceDeleted -= new ServerIDHandler(_server_OnDeviceDeleted);
                    _server.OnDeviceStateChange -= new ServerLogEntryHandler(_server_OnDeviceStateChange);
                    _server.OnDeviceModeChange -= new ServerIDHandler(_server_OnDeviceModeChange);
                    _server.OnServerStatusChange -= new ServerStatusHandler(_server_OnServerStatusChange);
                    _server.OnScenarioActiveChange -= new ServerLogEntryHandler(_server_OnScenarioActiveChange);
                    this.lampControl1.OnStateIconClick -= new ServerIDHandler(lampControl1_OnStateIconClick);

                    _eventHandlersWired = false;
                }
            }
            finally
            {
                base.Dispose();
            }
        }
    }
}
