using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Start-up window shown by frmMain while it connects to the server and loads its data. It
    /// shows what start-up is doing, the client and server versions and the licence holder.
    /// </summary>
    public partial class frmSplash : Form
    {
        #region Members

        private ClientSettings _clientSettings;

        #endregion

        #region Constructors

        public frmSplash()
        {
            InitializeComponent();

            _clientSettings = ClientSettings.Instance;

            this.Text = Application.ProductName;
            this.picLogo.Image = Properties.Resources.splash_test;
            this.lblClientVersion.Text = String.Format(_clientSettings.GetLanguageString("lblClientVersion"), Application.ProductVersion);
            this.lblServerVersion.Text = "";
            this.lblLicenseName.Text = "";
            this.lblInitMessage.Text = "";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows what start-up is doing. Busy shows the moving progress bar; false means start-up
        /// waits for the user or has stopped.
        /// </summary>
        public void SetInitMessage(string message, bool busy)
        {
            this.lblInitMessage.Text = message;
            this.prgBusy.Visible = busy;
            // Start-up runs on the UI thread, so the splash is painted here rather than waiting
            // for the next message loop.
            this.Refresh();
        }

        public void SetServerVersion(string serverVersion)
        {
            this.lblServerVersion.Text = String.Format(_clientSettings.GetLanguageString("splashServerVersion"), serverVersion);
            this.Refresh();
        }

        public void SetLicenseName(string licenseName)
        {
            this.lblLicenseName.Text = String.Format(_clientSettings.GetLanguageString("splashLicensedTo"), licenseName);
            this.Refresh();
        }

        #endregion
    }
}
