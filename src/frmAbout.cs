/*
 * Shows an About dialog with client, server, service and license details, all read from the shared
 * ClientSettings and Server singletons. The constructor sets the title and the Escape key. The
 * Load handler fills the labels, lists connected hardware and calls PopulateLicenseInfo.
 * PopulateLicenseInfo rebuilds the license text from the server each time it runs, so the
 * license-key dialog and the show-key link can call it again without piling up text. The services
 * link asks the server for each service's status and reports it in a message box.
 */
namespace WelreRel.Client.GUI
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using WelreRel.Common.Entities;

	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public partial class frmAbout : Form
	{
		private ClientSettings _clientSettings;
		private Server _server;
		private bool _showCompleteLicenseKey;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public frmAbout()
		{
			InitializeComponent();

			this._clientSettings = ClientSettings.Instance;
			this._server = Server.Instance;

			// The localized title text is followed by a space and the product name.
			this.Text = this._clientSettings.GetLanguageString("frmAboutTitle") + " " + Application.ProductName;
			// Setting CancelButton makes the Escape key trigger btnClose.
			this.CancelButton = btnClose;
		}

		

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.lblClientVersion.Text = String.Format(this._clientSettings.GetLanguageString("lblClientVersion"), Application.ProductVersion.ToString());
				this.lblServerVersion.Text = String.Format(this._clientSettings.GetLanguageString("lblServerVersion"), _server.ServerVersion, _server.ServerDatabaseVersion);
				this.lblServerUptime.Text = String.Format(this._clientSettings.GetLanguageString("lblServerUptime"), _server.ServerUpTime);
				// The link is placed right after the uptime label, using that label's width once
				// its text has been set.
				this.lnkServicesRunning.Left = this.lblServerUptime.Left + lblServerUptime.Width;

				this.lblTelldusCenterVersion.Text = "Telldus Service Version " + _server.TelldusVersion;
				PopulateLicenseInfo();

				// Write Connected Hardware
				try {
                    PeripheralDevice[] connectedHardware = _server.GetConnectedHardware();
                    if (connectedHardware.Length == 0) {
                        // Appends to the label's existing text, so the caption stays and each name
                        // follows after a space.
                        this.lblConnectedHardware.Text += " " + this._clientSettings.GetLanguageString("lblNone");
                    } else {
                        foreach (PeripheralDevice hardware in connectedHardware) {
                            this.lblConnectedHardware.Text += " " + hardware.Name;
                        }
                    }
                } catch (Exception ex) {
                    this.lblConnectedHardware.Text += " " + this._clientSettings.GetLanguageString("globalUnknown");
                    ErrHandler.Instance.LogError(eSeverity.Error, "Error when checking connected hardware", ex, true, true);
                }
			}
			catch (Exception ex)
			{
				// Any other failure while filling the labels is logged and the window is closed.
				ErrHandler.Instance.LogError("An error occured when loading About window", ex);
				this.Close();
			}
		}

		private void btnLicenseKey_Click(object sender, System.EventArgs e)
		{
			frmLicenseKey frm = new frmLicenseKey();
			// Shown modally, so the license text is refreshed only after that dialog has been
			// closed.
			frm.ShowDialog(this);

			PopulateLicenseInfo();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen p = new Pen(SystemColors.ControlDark);
			// Draws a line along the panel's top edge, from x 0 to the panel width, in the
			// system's dark control colour.
			e.Graphics.DrawLine(p, 0,0,panel1.Width,0);
			p.Dispose();
		}

		private void PopulateLicenseInfo()
		{
			this.lblLicensedTo.Text = _server.LicenseName;
			this.lblLicenseKey.Text = _server.LicenseKey;
			// Cleared first so that NotValid and TimeLimitedValid, which set no message, show an
			// empty notice.
			this.lblLicenseInfo.Text = "";

			switch (_server.LicStatus)
			{
				case LicenseStatus.Expired:
					this.lblLicenseInfo.Text = this._clientSettings.GetLanguageString("licenseExpired");
					break;
				case LicenseStatus.OutOfDate:
					this.lblLicenseInfo.Text = String.Format(this._clientSettings.GetLanguageString("licenseOutOfDate"), _server.ServerBuildDateTime.ToShortDateString());
					break;
				case LicenseStatus.NotValid:
					break;
				case LicenseStatus.TimeLimitedValid:
					break;
				case LicenseStatus.Valid:
					// A key longer than 28 characters is masked unless the user has asked for the
					// full key. For a 29-character key, characters 0 to 3 and 25 to 28 stay
					// visible, with a fixed mask between them.
					if (!this._showCompleteLicenseKey && this.lblLicenseKey.Text.Length > 28)
					{
						this.lblLicenseKey.Text = this.lblLicenseKey.Text.Substring(0,4) + "-xxxx-xxxx-xxxx-xxxx-" + this.lblLicenseKey.Text.Substring(25,4);
					}

					lnkShowLicenseKey.Visible = true;
					break;
			}
			
			// The issue date is added only for these three statuses, after any masking, so the
			// suffix is never cut off.
			if (_server.LicStatus == LicenseStatus.Valid || _server.LicStatus == LicenseStatus.Expired || _server.LicStatus == LicenseStatus.OutOfDate)
			{
				lblLicenseKey.Text = lblLicenseKey.Text + " (" + this._clientSettings.GetLanguageString("lblLicenseKeyIssued") + " " + _server.LicenseIssued + ")";
			}
		}

        #region Events

        private void lnkWelreRelSe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo("http://www.homecontrol.example/"));
		}

		private void picTempNu_Click(object sender, System.EventArgs e)
		{
			Process.Start(new ProcessStartInfo("http://www.temperatur.nu/"));
		}

		private void lnkShowLicenseKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Sets the flag first, since PopulateLicenseInfo reads it to decide whether to mask
			// the key.
			this._showCompleteLicenseKey = true;
			this.PopulateLicenseInfo();
		}

		private void lnkServicesRunning_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// check if services are running
			try
			{
				KeyValuePair[] servicesStatus = _server.ServiceClient.GetServicesStatus();
				string servicesStatusInfoText = "";
				bool allRunning = true;

				foreach	(KeyValuePair statusKeyValuePair in servicesStatus)
				{
					// Keeps only the part of the key before its first '(' and puts the status on
					// the next line, with a blank line between services.
					servicesStatusInfoText += statusKeyValuePair.Key.Split('(')[0] + ":\n" + statusKeyValuePair.Value + "\n\n";
					// Case and surrounding spaces are ignored, so " Running " counts as running.
					// An empty status list leaves allRunning true and gives an empty list in the
					// message.
					if (statusKeyValuePair.Value.ToLower().Trim() != "running")
					{
						allRunning = false; // one of more services are not running
					}
				}

				if (allRunning)
				{
					MessageBox.Show(String.Format(this._clientSettings.GetLanguageString("msgServicesAllRunning"), servicesStatusInfoText), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(String.Format(this._clientSettings.GetLanguageString("msgServicesAllNotRunning"), servicesStatusInfoText), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				// Errors are only logged, and the About window stays open.
				ErrHandler.Instance.LogError("An error occured when checking what services that are running", ex);
			}
		}
	#endregion Events

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Disposes the container only during an explicit dispose and only when one exists. The
			// base form is disposed in every case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
    }
}
