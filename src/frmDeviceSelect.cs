using System;
using System.Drawing;
using System.Linq;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Lets the user pick a device to open; the caller reads SelectedItemID. Unsupported devices
    /// are listed too: the caller tells the user why they cannot be opened.
    /// </summary>
    public partial class frmDeviceSelect : frmEntitySelectBase
    {
        #region Constructors

        public frmDeviceSelect()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmDeviceSelectTitle");
            picEntity.Image = Properties.Resources.Device_48;
        }

        #endregion

        #region Private Members

        Server _server;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Fills the list with the devices sorted by name. An empty list shows a warning and
        /// leaves the dialog open.
        /// </summary>
        private void frmDeviceSelect_Load(object sender, EventArgs e)
        {
            try
            {
                _server = Server.Instance;

                int numberOfDevices = 0;
                foreach (Device d in _server.DeviceList.OrderBy(d => d.Name))
                {
                    numberOfDevices++;
                    AddItem(new ItemObject(d.ID, d.Name));
                }

                if (numberOfDevices == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoNoDevices"), _clientSettings.GetLanguageString("infoNoDevicesBody"), SystemIcons.Warning, true);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Select Device window", ex);
                // A loading failure is logged and the dialog closes.
                Close();
            }
        }

        #endregion
    }
}
