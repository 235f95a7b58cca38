/*
 * Asks what to do with stored devices the server reports as not found in the registry: keep them
 * or delete them. Load fetches that set once and lists the names of the supported ones, sorted by
 * name. OK either re-adds devices from the registry and synchronizes with the TellStick store, or
 * deletes each supported missing device; both paths then clear the server's not-found set, set
 * DialogResult to OK and close. A failed OK leaves DialogResult at Cancel and the form open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDeviceDeleteAsk.
	/// </summary>
    public partial class frmDeviceDeleteAsk : frmDialogBase
    {
        #region Members

        private Server _server;
        /// <summary>
        /// Filled in Load and used by the delete path; it still holds unsupported devices, which
        /// are filtered at each use.
        /// </summary>
        private Device[] _missingDevices;
        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDeviceDeleteAsk"/> class.
        /// </summary>
        public frmDeviceDeleteAsk()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmDeviceDeleteAskTitle");
            DialogResult = DialogResult.Cancel; // In case the user closes the dialog with the X button in the upper right corner
            HasApplyButton = false;

            
            infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoMismatchTelldusWelreRel"),
                _clientSettings.GetLanguageString("infoMismatchTelldusWelreRelBody"),
                System.Drawing.SystemIcons.Warning,
                true);

            _server = Server.Instance;
        }
        
        #endregion
        
        #region Methods

        /// <summary>
        /// Handles the Load event of the frmDeviceDeleteAsk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmDeviceDeleteAsk_Load(object sender, EventArgs e)
        {
            try
            {
                // Kept in the field so the delete path acts on the same set that was listed, not
                // on a fresh query.
                _missingDevices = _server.GetDevicesNotFoundInRegistry(false);

                var sortedDevicesQuery =
                    from d in _missingDevices
                    orderby d.Name
                    select d;

                foreach (Device dev in sortedDevicesQuery)
                {
                    if (!dev.IsUnsupported()) lstDeletedDevices.Items.Add(dev.Name);
                }
            }
            catch (Exception ex)
            {
            	ErrHandler.Instance.LogError("An error occured when loading Keep/Delete Missing Devices window", ex);
                Close();
            }
        }


        /// <summary>
        /// OKButtonClicked
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Keep is checked by default in the designer, so OK without a choice takes this
                // path.
                if (rbtnKeep.Checked)
                {
                    _server.AddNewDevicesFromRegistry();

                    _server.ServiceClient.SynchronizeStoredDevicesWithPlatformStore(PlatformStoreProvider.TellStick, null);
                    // Both branches clear the set after handling it; the Keep branch never reads
                    // _missingDevices.
                    _server.SetDevicesNotFoundInRegistry(new Device[0]);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Iterates the unsorted array; unsupported devices are skipped here just as
                    // they were left out of the list.
                    foreach (Device dev in _missingDevices)
                    {
                        if (!dev.IsUnsupported()) _server.DeleteDeviceByID(dev.ID);
                    }
                    _server.SetDevicesNotFoundInRegistry(new Device[0]);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when clicking OK in the Keep/Delete Missing Devices window", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        #endregion
    }
}
