using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Asked at the first start: sets the client's language. The language names are shown in
    /// their own language, since the user may not read the current one.
    /// </summary>
    public partial class frmSelectLanguage : frmDialogBase
    {
        #region Constructors

        public frmSelectLanguage()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmSelectLanguageTitle");
            HasApplyButton = false;

            rbtnEnglish.Checked = (_clientSettings.Language == eLanguage.English);
            rbtnSwedish.Checked = (_clientSettings.Language == eLanguage.Swedish);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Stores the language and marks it as chosen, so the question is not asked again; the
        /// settings are written when the main window saves them.
        /// </summary>
        protected override void OKButtonClicked()
        {
            _clientSettings.Language = rbtnSwedish.Checked ? eLanguage.Swedish : eLanguage.English;
            _clientSettings.LanguageHasBeenSelected = true;
            _clientSettings.IsDirty = true;

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
