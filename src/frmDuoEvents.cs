using System;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Shows the radio events the server has intercepted (device, sensor and raw events) in a
    /// DuoEventList. The OK button reads the events again; Cancel closes the window.
    /// </summary>
    public partial class frmDuoEvents : frmDialogBase
    {
        #region Constructors

        public frmDuoEvents()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmDuoEventsTitle");
            HasApplyButton = false;
            OKButtonText = _clientSettings.GetLanguageString("btnRefresh");

            // The history length setting is in hours.
            duoEventList1.EventHistoryLength = TimeSpan.FromHours(Math.Max(1, _clientSettings.DuoEventHistoryLength));
        }

        #endregion

        #region Event Handlers

        private void frmDuoEvents_Shown(object sender, EventArgs e)
        {
            try
            {
                duoEventList1.RefreshEventList();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading TellStick Duo Events window", ex);
            }
        }

        protected override void OKButtonClicked()
        {
            try
            {
                duoEventList1.RefreshEventList();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when refreshing TellStick Duo events", ex);
            }
        }

        #endregion
    }
}
