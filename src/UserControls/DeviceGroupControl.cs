/*
 * Shows one device group as a header row: its name, a count of the devices whose group ID matches,
 * and buttons that send on, off, dim, schedule and sync commands for the group through the
 * server's service client. On Load it fills the labels and subscribes to server and ClientSettings
 * events, whose handlers move onto the UI thread with Invoke and then rerun RefreshDeviceGroup or
 * UpdateExpandCollapse. Expand and collapse state is kept in _expanded and sent through
 * ClientSettings by group ID. DisposeControl removes the subscriptions before disposing, and
 * DeviceGroupExists removes them once the group is gone from the server.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using WelreRel.Common.ServiceBehavior;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class DeviceGroupControl : UserControl
    {
        #region Class Variables

        /// <summary>
        /// Only values above zero are looked up on the server; any other value shows the "lblNone"
        /// string instead. A device with no group is counted as group -1, so with this default the
        /// control counts the devices that have no group.
        /// </summary>
        private int _deviceGroupID = -1;
        /// <summary>
        /// Set to true by Load once subscribed; the device and group handlers return early while it
        /// is false, and DisposeControl unsubscribes only when it is true.
        /// </summary>
        private bool _eventHandlersWired = false;
        private ClientSettings _clientSettings = ClientSettings.Instance;
        /// <summary>
        /// Read by UpdateControls: Smallest hides the count label and the schedule and sync
        /// buttons, and every other value gets the full layout.
        /// </summary>
        private eUserControlSize _controlSize = eUserControlSize.Large;
        private Server _server;
        /// <summary>
        /// Stays null for IDs of zero or less, so picSync_Click then takes the name from
        /// lblGroupName instead.
        /// </summary>
        private DeviceGroup _deviceGroup;
        /// <summary>
        /// True shows the collapse image; it flips on click and follows ClientSettings events for
        /// the same ID.
        /// </summary>
        private bool _expanded = true;

        #endregion Class Variables

        #region Public Events

        /// <summary>
        /// Raised by picSync_Click only after the sync call returns.
        /// </summary>
        public event DeviceIDNameHandler OnSyncDeviceGroup;

        #endregion Public Events

        #region Constructor

        /// <summary>
        /// The size is stored as given, without the mapping in the ControlSize setter. Nothing is
        /// fetched or subscribed here; that waits for Load.
        /// </summary>
        public DeviceGroupControl(int deviceGroupID, eUserControlSize ctrlSize)
        {
            InitializeComponent();            

            _deviceGroupID = deviceGroupID;
            _controlSize = ctrlSize;

            _server = Server.Instance;
        }

        #endregion Constructor

        #region Event Handling

        #region Load, Resize, Paint

        private void DeviceGroupControl_Load(object sender, EventArgs e)
        {
            // Refreshing before subscribing fills the labels at once instead of waiting for the
            // first server event.
            RefreshDeviceGroup();

            // Device add and delete share one handler, as do device modified and group change;
            // each ends in a full refresh.
            _server.OnDeviceGroupChange += new ServerGeneralHandler(_server_OnDeviceGroupOrDeviceChange);
            _server.OnDeviceAdded += new ServerIDHandler(_server_OnDeviceAddedDeleted);
            _server.OnDeviceDeleted += new ServerIDHandler(_server_OnDeviceAddedDeleted);
            _server.OnDeviceModified += new ServerGeneralHandler(_server_OnDeviceGroupOrDeviceChange);
            _server.OnServerStatusChange += new ServerStatusHandler(_server_OnServerStatusChange);

            _clientSettings.OnDeviceGroupCollapsed += new ServerIDHandler(_clientSettings_OnDeviceGroupCollapsed);
            _clientSettings.OnDeviceGroupExpanded += new ServerIDHandler(_clientSettings_OnDeviceGroupExpanded);

            _eventHandlersWired = true;
        }
        
        #endregion Load, Resize, Paint

        #region Server events

        /// <summary>
        /// Returns true without a lookup for IDs of zero or less. For a positive ID the server no
        /// longer has, it removes all seven handlers and clears _eventHandlersWired, so later
        /// events are ignored. Removing with a new delegate works because delegates are equal when
        /// they have the same target and method.
        /// </summary>
        private bool DeviceGroupExists()
        {
            bool retVal = true;
            if (_deviceGroupID > 0 && _server.GetDeviceGroupByID(_deviceGroupID) == null)
            {
                retVal = false;

                // Remove event handling since this device group was deleted
                _server.OnDeviceGroupChange -= new ServerGeneralHandler(_server_OnDeviceGroupOrDeviceChange);
                _server.OnDeviceAdded -= new ServerIDHandler(_server_OnDeviceAddedDeleted);
                _server.OnDeviceDeleted -= new ServerIDHandler(_server_OnDeviceAddedDeleted);
                _server.OnDeviceModified -= new ServerGeneralHandler(_server_OnDeviceGroupOrDeviceChange);
                _server.OnServerStatusChange -= new ServerStatusHandler(_server_OnServerStatusChange);

                _clientSettings.OnDeviceGroupCollapsed -= new ServerIDHandler(_clientSettings_OnDeviceGroupCollapsed);
                _clientSettings.OnDeviceGroupExpanded -= new ServerIDHandler(_clientSettings_OnDeviceGroupExpanded);

                _eventHandlersWired = false;
            }

            return retVal;
        }

        private void _server_OnDeviceGroupOrDeviceChange()
        {
            if (!_eventHandlersWired || !DeviceGroupExists())
            {
                return;
            }

            // Invoke blocks the thread that raised the event until RefreshDeviceGroup has finished
            // on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new ServerGeneralHandler(RefreshDeviceGroup));
            }
            else
            {
                RefreshDeviceGroup();
            }
        }

        /// <summary>
        /// The event arguments are ignored; any add or delete may change this group's count, so the
        /// whole count is redone.
        /// </summary>
        private void _server_OnDeviceAddedDeleted(object sender, ServerIDEventArgs ea)
        {
            if (!_eventHandlersWired || !DeviceGroupExists())
            {
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new ServerGeneralHandler(RefreshDeviceGroup));
            }
            else
            {
                RefreshDeviceGroup();
            }
        }

        /// <summary>
        /// Unlike the device handlers, this one does not check _eventHandlersWired or whether the
        /// group exists.
        /// </summary>
        private void _server_OnServerStatusChange(object sender, ServerStatusEventArgs ea)
        {
            if (InvokeRequired)
            {
                Invoke(new ServerStatusHandler(ServerStatusChanged), new object[] { sender, ea });
            }
            else
            {
                ServerStatusChanged(sender, ea);
            }
        }

        /// <summary>
        /// While the server asks for the GUI to be locked, the five command buttons are disabled,
        /// but expand and collapse still work. Errors are logged, not thrown.
        /// </summary>
        private void ServerStatusChanged(object sender, ServerStatusEventArgs ea)
        {
            try
            {
                bool blnEnable = !ea.LockGUI;

                picBySchedule.Enabled = blnEnable;
                picOn.Enabled = blnEnable;
                picDim.Enabled = blnEnable;
                picOff.Enabled = blnEnable;
                picSync.Enabled = blnEnable;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError(ex, true, true);
            }
        }

        /// <summary>
        /// Events for other group IDs are ignored. _expanded is set before the move to the UI
        /// thread, so UpdateExpandCollapse reads the new value.
        /// </summary>
        private void _clientSettings_OnDeviceGroupExpanded(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == _deviceGroupID)
            {
                _expanded = true;

                if (InvokeRequired)
                {
                    Invoke(new ServerGeneralHandler(UpdateExpandCollapse));
                }
                else
                {
                    UpdateExpandCollapse();
                }
            }
        }

        private void _clientSettings_OnDeviceGroupCollapsed(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == _deviceGroupID)
            {
                _expanded = false;

                if (InvokeRequired)
                {
                    Invoke(new ServerGeneralHandler(UpdateExpandCollapse));
                }
                else
                {
                    UpdateExpandCollapse();
                }
            }
        }

        #endregion Server events

        #region Private Methods

        /// <summary>
        /// Sets the name label, then scans the full server device list and counts the devices whose
        /// group ID equals _deviceGroupID. Dim support is true if any counted device supports
        /// absolute dim. For example, with three devices in group 7 and one of them dimmable, the
        /// label reads "3 " plus the plural string and picDim is shown. Errors are logged, not
        /// thrown.
        /// </summary>
        private void RefreshDeviceGroup()
        {
            try
            {
                if (_deviceGroupID > 0)
                {
                    _deviceGroup = _server.GetDeviceGroupByID(_deviceGroupID);
                    lblGroupName.Text = _deviceGroup.Name;
                }
                else
                {
                    lblGroupName.Text = _clientSettings.GetLanguageString("lblNone");
                }

                // update lblNumDevice
                Common.Entities.Device[] devs = _server.DeviceList;
                int intNumOfDevs = 0;
                bool support_dim = false;
                foreach (Common.Entities.Device d in devs)
                {
                    int intDevGroupID = -1;
                    if (d.Group != null)
                    {
                        intDevGroupID = d.Group.ID;
                    }

                    if (intDevGroupID == _deviceGroupID)
                    {
                        intNumOfDevs++;

                        // Once one device is found to support dim, the server is not asked again
                        // for the rest.
                        if (!support_dim && _server.DeviceSupportsAbsoluteDim(d))
                        {
                            support_dim = true;
                        }
                    }
                }

                // The text is the count and a space, then the singular string when the count is
                // exactly 1, or the plural string for any other count, 0 included.
                lblNumDevices.Text = intNumOfDevs.ToString() + " ";
                if (intNumOfDevs == 1)
                {
                    lblNumDevices.Text += _clientSettings.GetLanguageString("globalDevice2");
                }
                else
                {
                    lblNumDevices.Text += _clientSettings.GetLanguageString("globalDevices");
                }

                // Called after lblNumDevices.Text is set, because UpdateControls places that label
                // using its current Width.
                UpdateControls(support_dim);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError(ex, true, true);
            }
        }

        /// <summary>
        /// Lays the buttons out right to left in 22-pixel steps from picSync. With picSync.Left at
        /// 200 and the large layout: picOff is at 178, picDim at 156 when shown, picOn at 134 and
        /// picBySchedule at 112. Without dim, picOn is at 156 and picBySchedule at 134. With
        /// Smallest, picOff takes picSync's place at 200, since sync is hidden.
        /// </summary>
        private void UpdateControls(bool supportDim)
        {
            bool blnDisplayExpandCollapse = true;
            if (_controlSize == eUserControlSize.Smallest)
            {
                blnDisplayExpandCollapse = false;
                picExpandCollapse.Left = 1; // set now, since group name will move left
                picOff.Left = picSync.Left;
            }
            else
            {
                blnDisplayExpandCollapse = true;
                picExpandCollapse.Left = 5; // set now, since group name will move left
                picOff.Left = picSync.Left - 22;
            }

            int intCurrentLeft = picOff.Left - 22;

            if (supportDim) {
                picDim.Left = intCurrentLeft;
                intCurrentLeft -= 22;
            }

            picOn.Left = intCurrentLeft;
            picBySchedule.Left = picOn.Left - 22;
            // The label's right edge is put 6 pixels left of the schedule button, so a wider text
            // grows the label to the left.
            lblNumDevices.Left = picBySchedule.Left - 6 - lblNumDevices.Width;
            picDim.Visible = supportDim;
            lblNumDevices.Visible = blnDisplayExpandCollapse;
            picBySchedule.Visible = blnDisplayExpandCollapse;
            picSync.Visible = blnDisplayExpandCollapse;
        }

        /// <summary>
        /// When expanded, the button shows the collapse image; when collapsed, it shows the expand
        /// image.
        /// </summary>
        private void UpdateExpandCollapse()
        {
            if (_expanded)
            {
                picExpandCollapse.Image = Properties.Resources.GroupCollapse_16;
            }
            else
            {
                picExpandCollapse.Image = Properties.Resources.GroupExpand_16;
            }
        }

        #endregion Private Methods

        #endregion Event Handling

        #region Public Properties

        public int DeviceGroupID
        {
            get
            {
                return _deviceGroupID;
            }
        }

        /// <summary>
        /// Largest and unknown values become Large, while Small and Smallest are kept. No layout
        /// happens here; the new size takes effect at the next RefreshDeviceGroup.
        /// </summary>
        public eUserControlSize ControlSize
        {
            set
            {
                eUserControlSize newSize = value;
                switch(value){
                    case eUserControlSize.Small:
                        newSize = eUserControlSize.Small;
                        break;
                    case eUserControlSize.Smallest:
                        newSize = eUserControlSize.Smallest;
                        break;
                    case eUserControlSize.Largest:
                        newSize = eUserControlSize.Large;
                        break;
                    case eUserControlSize.Large:
                    default:
                        newSize = eUserControlSize.Large;
                        break;
                }

                if (_controlSize != newSize)
                {
                    _controlSize = newSize;
                }
            }
            get
            {
                return _controlSize;
            }
        }

        /// <summary>
        /// Setting this changes only the image and _expanded; unlike a click, it sends nothing
        /// through ClientSettings.
        /// </summary>
        public bool Expanded
        {
            set{
                _expanded = value;
                UpdateExpandCollapse();
            }

            get
            {
                return _expanded;
            }
        }

        #endregion Public Properties

        #region Client-side functionality

        #region Click Events

        /// <summary>
        /// Wired to both the arrow and the name label. It flips the state, updates the image, then
        /// tells ClientSettings the group ID and new state.
        /// </summary>
        private void picExpandCollapse_Click(object sender, EventArgs e)
        {
            try
            {
                _expanded = !_expanded;
                UpdateExpandCollapse();

                if (_expanded)
                {
                    _clientSettings.InvokeOnDeviceGroupExpanded(_deviceGroupID);
                }
                else
                {
                    _clientSettings.InvokeOnDeviceGroupCollapsed(_deviceGroupID);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when expanding/collapsing group", ex);
            }
        }

        #endregion Click Events

        private void DeviceGroupControl_Paint(object sender, PaintEventArgs e)
        {
        }

        private void picOn_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the blocking service call and is restored in finally,
                // even when the call throws.
                Cursor.Current = Cursors.WaitCursor;
                _server.ServiceClient.PerformActionByDeviceGroupId(_deviceGroupID, true, (int)eActionType.On, 100);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when sending On command for Device Group", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void picOff_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Off is sent with level 0, while On uses 100.
                _server.ServiceClient.PerformActionByDeviceGroupId(_deviceGroupID, true, (int)eActionType.Off, 0);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when sending Off command for Device Group", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void picBySchedule_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _server.ServiceClient.CancelSemiAutoModeByDeviceGroupId(_deviceGroupID);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when returning all devices to Auto for Device Group", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the dim popup as a modal dialog below this control. On OK, a level above zero is
        /// sent as On at that level and zero is sent as Off; Cancel sends nothing.
        /// </summary>
        private void picDim_Click(object sender, EventArgs e)
        {
            DeviceGroupControlDimPopup frmPopup = new DeviceGroupControlDimPopup();

            try
            {
                int intDimLevel = 50;

                Point p = this.PointToScreen(new Point(0, 0));
                frmPopup.Owner = this.ParentForm;

                // The popup's top overlaps the control's bottom edge by one pixel.
                frmPopup.Top = p.Y + this.Height - 1;
                // The popup's right edge lines up 3 pixels past picDim's right edge: with the
                // control at screen X 100, picDim at 156 and 16 wide, and a popup 120 wide, Left
                // is 100 + 156 + 16 - 120 + 3 = 155.
                frmPopup.Left = p.X + picDim.Left + picDim.Width - frmPopup.Width + 3;

                if (frmPopup.ShowDialog(this) == DialogResult.OK)
                {
                    intDimLevel = frmPopup.DimLevel;
                    Cursor.Current = Cursors.WaitCursor;

                    if (intDimLevel > 0)
                    {
                        _server.ServiceClient.PerformActionByDeviceGroupId(_deviceGroupID, true, (int)eActionType.On, intDimLevel);
                    }
                    else
                    {
                        _server.ServiceClient.PerformActionByDeviceGroupId(_deviceGroupID, true, (int)eActionType.Off, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when returning all devices to Auto for Device Group", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void picSync_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _server.ServiceClient.SyncDeviceGroupByDeviceGroupId(_deviceGroupID);

                // Raised only after the sync call returns without throwing; the header of the
                // devices without a group has no group and gives its shown name.
                if (OnSyncDeviceGroup != null)
                {
                    OnSyncDeviceGroup(this, new DeviceIDNameEventArgs(_deviceGroupID, _deviceGroup != null ? _deviceGroup.Name : lblGroupName.Text));
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when synchronizing devices for the device group", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion Client-side functionality

        #region Class Cleanup

        /// <summary>
        /// Dispose runs in finally, so the control is disposed even if removing a handler throws.
        /// </summary>
        public void DisposeControl()
        {
            try
            {
                // Unsubscribe to the Server events only if the user control is being
                // disposed FIRST (before it's parent)
                if (_eventHandlersWired)
                {
                    _server.OnDeviceGroupChange -= new ServerGeneralHandler(_server_OnDeviceGroupOrDeviceChange);
                    _server.OnDeviceAdded -= new ServerIDHandler(_server_OnDeviceAddedDeleted);
                    _server.OnDeviceDeleted -= new ServerIDHandler(_server_OnDeviceAddedDeleted);
                    _server.OnDeviceModified -= new ServerGeneralHandler(_server_OnDeviceGroupOrDeviceChange);
                    _server.OnServerStatusChange -= new ServerStatusHandler(_server_OnServerStatusChange);

                    _clientSettings.OnDeviceGroupCollapsed -= new ServerIDHandler(_clientSettings_OnDeviceGroupCollapsed);
                    _clientSettings.OnDeviceGroupExpanded -= new ServerIDHandler(_clientSettings_OnDeviceGroupExpanded);

                    _eventHandlersWired = false;
                }
            }
            finally
            {
                // Proceed with the regular Dispose method
                Dispose();
            }
        }

        #endregion Class Cleanup
    }
}
