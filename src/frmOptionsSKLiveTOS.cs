using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Shows the terms of the remote-access (Live) service. OK means the user accepts them; any
    /// other way of closing means not accepted.
    /// </summary>
    public partial class frmOptionsSKLiveTOS : frmDialogBase
    {
        #region Constructors

        public frmOptionsSKLiveTOS()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmOptionsSKLiveTOSTitle");
            HasApplyButton = false;
            OKButtonText = _clientSettings.GetLanguageString("btnAccept");

            txtTOS.Text = _clientSettings.GetLanguageString("lblSKLiveTOS").Replace("\n", Environment.NewLine);
            infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoAcceptTOS"),
                _clientSettings.GetLanguageString("infoAcceptTOSBody"),
                SystemIcons.Information,
                true);
        }

        #endregion

        #region Event Handlers

        protected override void OKButtonClicked()
        {
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
