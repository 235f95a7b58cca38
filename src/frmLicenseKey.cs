using System;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Lets the user enter a licence name and key and saves them on the server. The server
    /// checks the key; the dialog closes only when the server accepts it.
    /// </summary>
    public partial class frmLicenseKey : frmDialogBase
    {
        #region Members

        private Server _server;

        #endregion

        #region Constructors

        public frmLicenseKey()
        {
            InitializeComponent();

            _server = Server.Instance;

            Title = _clientSettings.GetLanguageString("frmLicenseKeyTitle");
            HasApplyButton = false;
        }

        #endregion

        #region Event Handlers

        private void frmLicenseKey_Load(object sender, EventArgs e)
        {
            try
            {
                lblLicenseName.Text = _clientSettings.GetLanguageString("lblLicenseName");
                lblLicenseKey.Text = _clientSettings.GetLanguageString("lblLicenseKey");

                // Reading the status first also loads the licence data, so the status read after
                // saving is the one the server returned. Free and expired licences carry no name
                // of the user's own, so the name box starts empty for them.
                LicenseStatus status = _server.LicStatus;
                if (status != LicenseStatus.Free && status != LicenseStatus.TimePeriodExpired)
                {
                    txtLicenseName.Text = _server.LicenseName;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading License Key window", ex);
                Close();
            }
        }

        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                _server.SaveLicenseData(txtLicenseName.Text.Trim(), txtLicenseKey.Text.Trim());

                LicenseStatus status = _server.LicStatus;
                if (status == LicenseStatus.OK)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    string body;
                    switch (status)
                    {
                        case LicenseStatus.Expired:
                        case LicenseStatus.TimePeriodExpired:
                            body = _clientSettings.GetLanguageString("infoLicenseKeyExpiredBody");
                            break;
                        case LicenseStatus.OutOfDate:
                            body = string.Format(_clientSettings.GetLanguageString("infoLicenseKeyOutOfDateBody"), _server.ServerBuildDateTime.ToShortDateString());
                            break;
                        default:
                            body = _clientSettings.GetLanguageString("infoLicenseKeyInvalidBody");
                            break;
                    }
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoLicenseKeyInvalid"), body, SystemIcons.Exclamation, true);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving license key", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
