/*
 * Shows one device, looked up by ID, as a clickable row with its name and an icon for its current
 * state, and toggles the device on or off when clicked. Load fills the row and then subscribes to
 * the server's device state-change event, and entries for this device refresh the row on the UI
 * thread. A click only sends the switch command through the service client; the row changes once a
 * state-change event for the device arrives. Hovering highlights the row until a polling timer
 * finds the cursor outside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using System.ServiceModel;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class DeviceShortControl : UserControl
    {
        private Device _device;
        /// <summary>
        /// Stays -1 until the constructor stores the ID; the row shows that one device for its
        /// whole life.
        /// </summary>
        private int _deviceID = -1;
        private Server _server;
        private bool _mouseOver = false;
        private bool _eventHandlersWired = false;

        public DeviceShortControl(int deviceID)
        {
            InitializeComponent();
            _deviceID = deviceID;
        }

        private void DeviceShortControl_Load(object sender, EventArgs e)
        {
            _server = Server.Instance;

            // The row is filled first from the server's current data; only later changes arrive
            // through the event.
            RefreshDevice();
            _server.OnDeviceStateChange += new ServerLogEntryHandler(_server_OnDeviceStateChange);
            _eventHandlersWired = true;
        }

        public int DeviceID
        {
            get
            {
                return _deviceID;
            }
        }

        //Device Status Change
        private void _server_OnDeviceStateChange(object sender, ServerLogEntryEventArgs ea)
        {
            // Filtering by EntityID happens before marshalling, so entries about other devices
            // cost no Invoke.
            if (ea.LogEntry.EntityID == _deviceID)
            {
                if (InvokeRequired)
                {
                    Invoke(new ServerLogEntryHandler(DeviceStateChanged), new object[] { sender, ea });
                }
                else
                {
                    DeviceStateChanged(sender, ea);
                }
            }
        }

        private void DeviceStateChanged(object sender, ServerLogEntryEventArgs ea)
        {
            RefreshDevice();
        }

        private void RefreshDevice()
        {
            _device = _server.GetDeviceByID(_deviceID);
            // An unknown ID leaves the row as it was, and _device then stays null.
            if (_device == null)
            {
                return;
            }
            lblLabel.Text = _device.Name;
            eDeviceState deviceState = (eDeviceState)_device.CurrentState.ID;
            // A missing dim level counts as fully on, that is 100.
            int dimLevel = _device.CurrentDimLevel.HasValue ? _device.CurrentDimLevel.Value : 100;
            picStatus.Visible = true;

            // Off shows the off icon. On shows the on icon at level 100, the off icon at level 0
            // and the dim icon for anything in between, for example 40. Any other state hides the
            // icon.
            switch (deviceState)
            {
                case eDeviceState.Off:
                    picStatus.Image = Properties.Resources.DeviceOff_16;
                    break;
                case eDeviceState.On:
                    if (dimLevel == 100)
                    {
                        picStatus.Image = Properties.Resources.DeviceOn_16;
                    }
                    else if (dimLevel == 0)
                    {
                        picStatus.Image = Properties.Resources.DeviceOff_16;
                    }
                    else
                    {
                        picStatus.Image = Properties.Resources.DeviceDim_16;
                    }
                    break;
                default:
                    picStatus.Visible = false;
                    break;
            }
        }

        private void UpdateControl()
        {
            if (_mouseOver)
            {
                BackColor = SystemColors.GradientInactiveCaption;
            }
            else
            {
                BackColor = Color.Transparent;
            }
        }

        private void DeviceShortControl_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Toggle rule: On becomes Off at level 0, and every other state, unknown ones
                // included, becomes On at level 100. A device dimmed to 40 is On, so a click
                // switches it off.
                eDeviceState deviceState = (eDeviceState)_device.CurrentState.ID;
                eDeviceState newState = eDeviceState.Off;
                int newLevel = 0;

                //switch off
                if (deviceState == eDeviceState.On)
                {
                    newState = eDeviceState.Off;
                    newLevel = 0;
                }
                 //switch on
                else
                {
                    newState = eDeviceState.On;
                    newLevel = 100;
                }
                // The server is suspended around the service call and resumed afterwards, also
                // when the call throws.
                _server.SuspendServer();
                try
                {
                    // Nothing on the row is updated here; the new state shows once the server
                    // reports it through OnDeviceStateChange.
                    _server.ServiceClient.PerformActionByDeviceId(_device.ID, true, (int)newState, newLevel, 0d);
                }
                finally
                {
                    _server.ResumeServer();
                }
            }
            catch (Exception ex)
            {
                // Failures, including ones from the service call, are logged instead of thrown,
                // and the finally below resets the cursor.
                ErrHandler.Instance.LogError("An error occured when trying to switch state for this device", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tmrMouse_Tick(object sender, EventArgs e)
        {
            // On each 25 ms tick the cursor is checked in client coordinates; once it is outside
            // the row, the highlight goes and polling stops.
            bool mouseOver = ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (!mouseOver)
            {
                _mouseOver = false;
                tmrMouse.Enabled = false;
                UpdateControl();
            }
        }

        private void DeviceShortControl_Paint(object sender, PaintEventArgs e)
        {

        }

        private void DeviceShortControl_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove from the row or its label lands here; only the first one highlights the
            // row and starts polling.
            if (!_mouseOver)
            {
                _mouseOver = true;
                tmrMouse.Enabled = true;
                UpdateControl();
            }
        }

        public void DisposeControl()
        {
            try
            {
                // Without this, the server's event would keep referencing the disposed row and
                // calling into it.
                if (_eventHandlersWired)
                {
                    _server.OnDeviceStateChange -= new ServerLogEntryHandler(_server_OnDeviceStateChange);
                }
            }
            finally
            {
                base.Dispose();
            }
        }

    }
}
