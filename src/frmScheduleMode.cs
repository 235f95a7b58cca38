using System;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Creates or edits a schedule mode (system mode). Which schedules run in a mode is chosen
    /// in each schedule's own window.
    /// </summary>
    public partial class frmScheduleMode : frmDialogBase
    {
        #region Members

        private Server _server;
        private ScheduleMode _scheduleMode;
        private int _scheduleModeID;

        #endregion

        #region Constructors

        /// <summary>
        /// Used for a new schedule mode: the object is passed in unsaved and gets its ID when
        /// saved.
        /// </summary>
        public frmScheduleMode(ScheduleMode scheduleMode)
        {
            InitializeComponent();

            _scheduleMode = scheduleMode;
            _scheduleModeID = scheduleMode.ID;

            HasApplyButton = false;
            infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpScheduleMode"), "", SystemIcons.Information, true);
        }

        /// <summary>
        /// Used to edit an existing schedule mode; Load fetches it by this ID.
        /// </summary>
        public frmScheduleMode(int scheduleModeID)
        {
            InitializeComponent();

            _scheduleModeID = scheduleModeID;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Any failure while filling the form is logged and the window closes.
        /// </summary>
        private void frmScheduleMode_Load(object sender, EventArgs e)
        {
            try
            {
                _server = Server.Instance;

                lblName.Text = _clientSettings.GetLanguageString("lblName");

                if (_scheduleMode == null)
                {
                    _scheduleMode = _server.GetScheduleModeByID(_scheduleModeID);
                    if (_scheduleMode == null)
                    {
                        throw new Exception("Schedule mode with ID = " + _scheduleModeID.ToString() + " not found.");
                    }
                    Title = _scheduleMode.Name + " - " + _clientSettings.GetLanguageString("frmScheduleModeTitle");
                }
                else
                {
                    Title = _clientSettings.GetLanguageString("frmScheduleModeTitleNew");
                }

                txtName.Text = _scheduleMode.Name;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading System Mode window", ex);
                this.Close();
            }
        }

        private bool ValidateInput(out string errMsg)
        {
            bool isValid = true;
            errMsg = "";

            if (txtName.Text.Trim().Length == 0)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrScheduleModeNameCanNotBeEmpty");
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Returns false only for invalid input. Failures while saving are thrown, and callers
        /// log them.
        /// </summary>
        private bool SaveInput()
        {
            string errMsg = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (!ValidateInput(out errMsg))
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"),
                        errMsg, SystemIcons.Exclamation, 10000);
                    return false;
                }

                infoControl1.HideMsg();

                _scheduleMode.Name = txtName.Text.Trim();
                _scheduleMode.Abbreviation = _scheduleMode.Name;

                // An ID below 1 marks a mode not yet stored; the returned ID is kept so a later
                // save updates the same mode.
                if (_scheduleMode.ID < 1)
                    _scheduleMode.ID = _server.AddScheduleMode(_scheduleMode);
                else
                    _scheduleMode.ID = _server.ServiceClient.SaveScheduleMode(_scheduleMode);

                _scheduleModeID = _scheduleMode.ID;
                Title = _scheduleMode.Name + " - " + _clientSettings.GetLanguageString("frmScheduleModeTitle");

                return true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Event Handlers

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
                ErrHandler.Instance.LogError("An error occured when saving system mode", ex);
            }
        }

        protected override void ApplyButtonClicked()
        {
            try
            {
                SaveInput();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving system mode", ex);
            }
        }

        #endregion
    }
}
