/*
 * Lets the user name and describe a Device handed in by the caller and add it through the Server
 * instance. Load copies the device's fields into the text boxes and puts a device-type control,
 * built from the same Device, on the main panel. On OK, SaveInput validates the text and that
 * control, writes the values into the Device, lets the control save, then adds the device with its
 * schedule; the form closes only when this returns true.
 */
using System;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Client.GUI.UserControls;


namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Summary description for frmDeviceAdd.
    /// </summary>
    public partial class frmDeviceAdd : frmDialogBase
    {
        #region Members

        /// <summary>
        /// Holds the device passed in; SaveInput writes the edited values into it before sending it
        /// to the server.
        /// </summary>
        private Device _device;
        private DeviceTypeControlTC2 _deviceTypeControl; // User Control
        private Server _server;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDeviceAdd"/> class.
        /// </summary>
        /// <param name="device">The device.</param>
        public frmDeviceAdd(Device device)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _device = device;
            _server = Server.Instance;

            Title = _clientSettings.GetLanguageString("frmDeviceAddTitle");

            HasApplyButton = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the Load event of the frmDeviceAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmDeviceAdd_Load(object sender, EventArgs e)
        {
            try
            {

                txtName.Text = _device.Name;
                txtDescription.Text = _device.Description;

                // Built from the same Device object that SaveInput later sends to the server.
                _deviceTypeControl = new DeviceTypeControlTC2(_device, false);

                this.pnlMain.Controls.Add(_deviceTypeControl);
                _deviceTypeControl.Location = new System.Drawing.Point(10, 60);

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoAddDevice"),
                    _clientSettings.GetLanguageString("infoAddDeviceBody"),
                    System.Drawing.SystemIcons.Information,
                    true);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading New Device window", ex);
                // Closes after logging, since without the type control the form cannot validate or
                // save.
                Close();
            }
        }


        /// <summary>
        /// Validates the input.
        /// </summary>
        /// <param name="errMsg">The err MSG.</param>
        /// <returns></returns>
        private bool ValidateInput(out string errMsg)
        {
            // Both checks always run and their messages are concatenated, so an empty name and an
            // invalid type are reported together; allOK is false if either fails.
            bool allOK = true;
            errMsg = "";

            // Validate input data.             
            if (txtName.Text.Length == 0)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrDeviceNameCanNotBeEmpty");
                allOK = false;
            }

            // Validate Device type usercontrol
            if (!_deviceTypeControl.ValidateInput())
            {
                errMsg += _clientSettings.GetLanguageString("infoErrDeviceModelCodeInvalid");
                allOK = false;
            }

            return allOK;
        }


        /// <summary>
        /// Saves the input.
        /// </summary>
        /// <returns></returns>
        private bool SaveInput()
        {
            string errMsg = "";

            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Shows the collected errors and returns false, leaving the form open for
                // correction.
                if (!ValidateInput(out errMsg))
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"),
                        errMsg,
                        System.Drawing.SystemIcons.Exclamation,
                        10000);

                    return false;
                }
                else
                {
                    // A valid save clears any error left from an earlier attempt.
                    infoControl1.HideMsg();
                }

                _device.Name = txtName.Text;
                _device.Description = txtDescription.Text;
                
                // Runs after the name and description are set and before the server call, so the
                // device sent to the server carries the control's values too.
                _deviceTypeControl.SaveInput();

                
                // There is no catch here: a server exception passes through the finally, which
                // still resets the cursor, and reaches OKButtonClicked.
                _server.AddDeviceAndDeviceSchedule(_device, true);
                return true;
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// OKButtonClicked
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                if (SaveInput())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Logged only; the form stays open and the Device keeps the values already written
                // into it.
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }
        
        #endregion
    }
}
