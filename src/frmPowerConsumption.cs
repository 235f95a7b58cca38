using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Shows the current power consumption of the devices: the total against the most they can
    /// use in a PowerMeterControl, and each device's share in a list. It follows device changes
    /// while open.
    /// </summary>
    public partial class frmPowerConsumption : frmDialogBase
    {
        #region Members

        private Server _server;

        #endregion

        #region Constructors

        public frmPowerConsumption()
        {
            InitializeComponent();

            _server = Server.Instance;

            Title = _clientSettings.GetLanguageString("frmPowerConsumptionTitle");
            HasApplyButton = false;
            HasOKButton = false; // Show only cancel button

            colDevice.Text = _clientSettings.GetLanguageString("globalDevice");
            colState.Text = _clientSettings.GetLanguageString("lblState");
            colPower.Text = _clientSettings.GetLanguageString("lblPower");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Counts like the main window's status bar: only enabled devices count; the maximum is
        /// the sum of their on-power; a device that is on uses its on-power in proportion to its
        /// dim level (no dim level counts as 100 %), one that is off uses its idle power. Devices
        /// in any other state add nothing.
        /// </summary>
        private static double GetCurrentPower(Device d)
        {
            double powerOn = d.PowerConsumptionOnW.HasValue ? d.PowerConsumptionOnW.Value : 0;
            switch ((eDeviceState)d.CurrentState.ID)
            {
                case eDeviceState.On:
                    double dimLevel = d.CurrentDimLevel.HasValue ? d.CurrentDimLevel.Value : 100;
                    return dimLevel / 100 * powerOn;
                case eDeviceState.Off:
                    return d.PowerConsumptionIdleW.HasValue ? d.PowerConsumptionIdleW.Value : 0;
                default:
                    return 0;
            }
        }

        private string GetStateText(Device d)
        {
            switch ((eDeviceState)d.CurrentState.ID)
            {
                case eDeviceState.On:
                    if (d.CurrentDimLevel.HasValue && d.CurrentDimLevel.Value < 100)
                    {
                        return _clientSettings.GetLanguageString("globalDim") + " " + d.CurrentDimLevel.Value.ToString() + "%";
                    }
                    return _clientSettings.GetLanguageString("globalOn");
                case eDeviceState.Off:
                    return _clientSettings.GetLanguageString("globalOff");
                default:
                    return _clientSettings.GetLanguageString("globalUnknown");
            }
        }

        /// <summary>
        /// Lists the enabled devices that have a power figure, largest consumer first, and sets
        /// the meter to their total.
        /// </summary>
        private void RefreshPower()
        {
            double currentPower = 0;
            double maxPower = 0;

            lstDevices.BeginUpdate();
            try
            {
                lstDevices.Items.Clear();
                var devices = from d in _server.DeviceList
                              where d.Enabled
                              let power = GetCurrentPower(d)
                              orderby power descending, d.Name
                              select new { Device = d, Power = power };
                foreach (var item in devices)
                {
                    Device d = item.Device;
                    double powerOn = d.PowerConsumptionOnW.HasValue ? d.PowerConsumptionOnW.Value : 0;
                    double powerIdle = d.PowerConsumptionIdleW.HasValue ? d.PowerConsumptionIdleW.Value : 0;
                    maxPower += powerOn;
                    currentPower += item.Power;

                    if (powerOn > 0 || powerIdle > 0)
                    {
                        ListViewItem lvi = new ListViewItem(d.Name);
                        lvi.SubItems.Add(GetStateText(d));
                        lvi.SubItems.Add(item.Power.ToString("#,##0") + " W");
                        lstDevices.Items.Add(lvi);
                    }
                }
            }
            finally
            {
                lstDevices.EndUpdate();
            }

            powerMeterControl1.MaxPowerWatt = maxPower;
            powerMeterControl1.CurrentPowerWatt = currentPower;
        }

        /// <summary>
        /// Server events arrive on the server's timer thread, so the refresh is moved to the UI
        /// thread.
        /// </summary>
        private void DevicesChanged()
        {
            try
            {
                if (this.IsDisposed || !this.IsHandleCreated) { return; }
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(RefreshPower));
                }
                else
                {
                    RefreshPower();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when updating Power Consumption window", ex);
            }
        }

        #endregion

        #region Event Handlers

        private void frmPowerConsumption_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshPower();

                _server.OnDeviceStateChange += _server_OnDeviceStateChange;
                _server.OnDeviceModified += _server_OnDeviceModified;
                _server.OnDeviceAdded += _server_OnDeviceAddedDeleted;
                _server.OnDeviceDeleted += _server_OnDeviceAddedDeleted;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Power Consumption window", ex);
                Close();
            }
        }

        private void frmPowerConsumption_FormClosed(object sender, FormClosedEventArgs e)
        {
            _server.OnDeviceStateChange -= _server_OnDeviceStateChange;
            _server.OnDeviceModified -= _server_OnDeviceModified;
            _server.OnDeviceAdded -= _server_OnDeviceAddedDeleted;
            _server.OnDeviceDeleted -= _server_OnDeviceAddedDeleted;
        }

        private void _server_OnDeviceStateChange(object sender, ServerLogEntryEventArgs ea) { DevicesChanged(); }
        private void _server_OnDeviceModified() { DevicesChanged(); }
        private void _server_OnDeviceAddedDeleted(object sender, ServerIDEventArgs ea) { DevicesChanged(); }

        #endregion
    }
}
