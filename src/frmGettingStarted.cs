using System;
using System.Linq;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// A short guide through the client, one step of eGettingStartedStep at a time. The current
    /// step is kept in ClientSettings, so the guide opens where the user left it. Finishing
    /// starts it over next time and stops it from opening at start-up.
    /// </summary>
    public partial class frmGettingStarted : frmDialogBase
    {
        #region Members

        /// <summary>
        /// The steps in numeric order; SMAX only marks the end and is not a step.
        /// </summary>
        private readonly eGettingStartedStep[] _steps = Enum.GetValues(typeof(eGettingStartedStep))
            .Cast<eGettingStartedStep>()
            .Where(s => s < eGettingStartedStep.SMAX)
            .ToArray();
        private int _stepIndex = 0;
        private bool _updatingControls = false;

        #endregion

        #region Constructors

        public frmGettingStarted()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmGettingStartedTitle");
            HasApplyButton = false;
            btnBack.Text = _clientSettings.GetLanguageString("btnBack");
            chkShowOnStartup.Text = _clientSettings.GetLanguageString("lblShowGettingStartedOnStartup");

            // A stored step that is no longer a step starts the guide from the beginning.
            _stepIndex = Array.IndexOf(_steps, (eGettingStartedStep)_clientSettings.CurrentGettingStartedStep);
            if (_stepIndex < 0) { _stepIndex = 0; }

            _updatingControls = true;
            chkShowOnStartup.Checked = _clientSettings.ShowGettingStartedOnStartup;
            _updatingControls = false;

            ShowStep();
        }

        #endregion

        #region Private Methods

        private eGettingStartedStep CurrentStep
        {
            get { return _steps[_stepIndex]; }
        }

        private bool IsLastStep
        {
            get { return _stepIndex == _steps.Length - 1; }
        }

        /// <summary>
        /// Moves to a step and remembers it in ClientSettings.
        /// </summary>
        private void GoToStep(int stepIndex)
        {
            _stepIndex = Math.Max(0, Math.Min(_steps.Length - 1, stepIndex));
            _clientSettings.CurrentGettingStartedStep = (int)CurrentStep;
            _clientSettings.IsDirty = true;
            ShowStep();
        }

        /// <summary>
        /// Each step's texts are the language strings "gettingStarted" + step name + "Title" and
        /// + "Body".
        /// </summary>
        private void ShowStep()
        {
            string key = "gettingStarted" + CurrentStep.ToString();
            lblStep.Text = string.Format(_clientSettings.GetLanguageString("lblStepOf"), _stepIndex + 1, _steps.Length);
            lblStepTitle.Text = _clientSettings.GetLanguageString(key + "Title");
            lblStepBody.Text = _clientSettings.GetLanguageString(key + "Body");
            btnBack.Enabled = _stepIndex > 0;
            OKButtonText = _clientSettings.GetLanguageString(IsLastStep ? "btnFinish" : "btnNext");
        }

        #endregion

        #region Event Handlers

        protected override void OKButtonClicked()
        {
            try
            {
                if (IsLastStep)
                {
                    _clientSettings.CurrentGettingStartedStep = (int)_steps[0];
                    _clientSettings.ShowGettingStartedOnStartup = false;
                    _clientSettings.IsDirty = true;
                    Close();
                }
                else
                {
                    GoToStep(_stepIndex + 1);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured in Getting Started window", ex);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoToStep(_stepIndex - 1);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured in Getting Started window", ex);
            }
        }

        private void chkShowOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            if (_updatingControls) { return; }
            _clientSettings.ShowGettingStartedOnStartup = chkShowOnStartup.Checked;
            _clientSettings.IsDirty = true;
        }

        #endregion
    }
}
