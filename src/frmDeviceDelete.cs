/*
 * Lets the user pick devices and delete them after a confirmation. The constructor lists every
 * device from the Server instance that is not unsupported, sorted by name. On OK the selected IDs
 * are resolved to names for the confirmation text; after a Yes, each device is deleted only if no
 * other device is connected to its schedule, otherwise the user is told which devices to unlink
 * first. The form closes after the loop whether or not every device was deleted.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Summary description for frmDeviceDelete.
    /// </summary>
    public partial class frmDeviceDelete : frmEntityDeleteBase
    {
        #region Members

        /// <summary>
        /// Set in the constructor and used for all lookups and deletions in OKButtonClicked.
        /// </summary>
        private Server _server;
        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDeviceDelete"/> class.
        /// </summary>
        public frmDeviceDelete()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            try
            {
                _server = Server.Instance;

                Title = _clientSettings.GetLanguageString("frmDeviceDeleteTitle");
                this.picEntity.Image = Properties.Resources.Device_48;

                var sortedDevicesQuery =
                    from d in _server.DeviceList
                    orderby d.Name
                    select d;

                foreach (var item in sortedDevicesQuery)
                {
                    // Unsupported devices are never offered, so they cannot be selected for
                    // deletion here.
                    if (!item.IsUnsupported())
                    {
                        AddItem(new ItemObject(item.ID, item.Name));
                    }
                }

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoDeleteDevice"), 
                    _clientSettings.GetLanguageString("infoDeleteDeviceBody"),
                    SystemIcons.Warning,
                    true); 
            }
            catch (Exception ex)
            {
            	// Load errors are only logged and the window stays open with any items already
            	// added.
            	ErrHandler.Instance.LogError("An error occured when loading Delete Device window", ex);
            }
            

        }

        #endregion

        #region Methods
        
        /// <summary>
        /// OKButtonClicked
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                string deleteDevicesString = ""; // Text to be shown in MsgBox
                
                int[] deletedDeviceIDs = GetSelectedItemIds();
                
                if (deletedDeviceIDs.Length == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectDeviceToDelete"), "", 
                        SystemIcons.Information, false, 5000);
                }
                else
                {
                    // Every ID is resolved first; a missing one throws before the confirmation is
                    // shown, is logged by the catch, and nothing is deleted.
                    for (int i = 0; i < deletedDeviceIDs.Length; i++)
                    {
                        WelreRel.Common.Entities.Device deletedDevice = _server.GetDeviceByID(deletedDeviceIDs[i]);

                        if (deletedDevice == null)
                        {
                            throw new Exception("Device with " + "ID" + " = " + deletedDeviceIDs[i].ToString() + " not found. Device can not be deleted.");
                        }
                        else
                        {
                            deleteDevicesString += "- " + deletedDevice.Name + "\n";
                        }
                    }


                    // The wait cursor is dropped while the confirmation waits for the user and set
                    // again after a Yes.
                    Cursor.Current = Cursors.Default;

                    if (MessageBox.Show(
                        string.Format(_clientSettings.GetLanguageString("msgDevicesToDelete"), deleteDevicesString),
                        _clientSettings.GetLanguageString("msgConfirmDeletion") + " - " + Application.ProductName,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        for (int i = 0; i < deletedDeviceIDs.Length; i++)
                        {
                            // The check is per device: with IDs 4 and 7 selected, if 7 has
                            // connected devices then 4 is deleted and 7 is kept with a message.
                            var devs = _server.GetOtherConnectedDevs(deletedDeviceIDs[i]);
                            if (devs.Length == 0)
                            {
                                // If no other devices are connected to the scheule, remove it
                                _server.DeleteDeviceByID(deletedDeviceIDs[i]);
                            }
                            else
                            {
                                // Otherwise show a message informing user that he has to unlink the schedule in question from its connected schedules
                                Device deletedDevice = _server.GetDeviceByID(deletedDeviceIDs[i]);
                                string deviceNames = "";
                                foreach (Device dev in devs)
                                {
                                    // One name per line, e.g. devices "Lamp" and "Fan" give
                                    // "Lamp\nFan\n".
                                    deviceNames += dev.Name + '\n';
                                }
                                // Only English and Swedish have a message; for any other language
                                // the linked device is kept without notice.
                                if (_clientSettings.Language == eLanguage.English)
                                {
                                    MessageBox.Show("The device " + deletedDevice.Name + " has other devices connecter to its schedule."
                                    + " Please unlink the following devices: \n" + deviceNames, "Linked schedules - " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (_clientSettings.Language == eLanguage.Swedish)
                                {
                                    MessageBox.Show("Enheten " + deletedDevice.Name + " har andra enheter anslutna till sitt schema."
                                                                    + " Vänligen koppla bort följande enheter från " + deletedDevice.Name + "s schema:  \n" + deviceNames, "Länkade scheman - " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);    
                                }
                            }
                        }
                        // Reached after every ID has been handled, even when some were kept
                        // because of linked schedules.
                        Close();
                    }
                } 
            }
            catch (Exception ex)
            {
                // An exception from a server call stops the loop at that device; the form is not
                // closed.
                ErrHandler.Instance.LogError("An error occured when deleting devices", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        #endregion
    }
}
