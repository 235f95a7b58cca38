using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Base of the dialogs: an info banner at the top, pnlMain for the dialog's own controls and
    /// OK / Cancel / Apply buttons at the bottom right. OK and Apply only call the overridable
    /// handlers; closing after OK is left to the derived dialog. Cancel closes.
    /// </summary>
    public partial class frmDialogBase : Form
    {
        #region Members

        protected ClientSettings _clientSettings;
        private bool _hasOKButton = true;
        private bool _hasApplyButton = true;

        #endregion

        #region Constructors

        public frmDialogBase()
        {
            _clientSettings = ClientSettings.Instance;

            InitializeComponent();

            btnOK.Text = _clientSettings.GetLanguageString("btnOK");
            btnCancel.Text = _clientSettings.GetLanguageString("btnCancel");
            btnApply.Text = _clientSettings.GetLanguageString("btnApply");

            // The banner starts collapsed; derived dialogs show their help text in their
            // constructors.
            infoControl1.HideMsg(true);

            LayoutButtons();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The dialog's caption.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Without an OK button the Cancel button is the only one and reads Close.
        /// </summary>
        public bool HasOKButton
        {
            get { return _hasOKButton; }
            set
            {
                _hasOKButton = value;
                btnCancel.Text = _clientSettings.GetLanguageString(value ? "btnCancel" : "btnClose");
                LayoutButtons();
            }
        }

        public bool HasApplyButton
        {
            get { return _hasApplyButton; }
            set
            {
                _hasApplyButton = value;
                LayoutButtons();
            }
        }

        public string OKButtonText
        {
            get { return btnOK.Text; }
            set { btnOK.Text = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called by the OK button (and by Enter). Does nothing here.
        /// </summary>
        protected virtual void OKButtonClicked()
        {
        }

        /// <summary>
        /// Called by the Apply button. Does nothing here.
        /// </summary>
        protected virtual void ApplyButtonClicked()
        {
        }

        /// <summary>
        /// Places the visible buttons side by side from the right edge: OK, Cancel, Apply.
        /// </summary>
        private void LayoutButtons()
        {
            btnOK.Visible = _hasOKButton;
            btnApply.Visible = _hasApplyButton;
            this.AcceptButton = _hasOKButton ? btnOK : null;

            int right = pnlBottom.ClientSize.Width - 12;
            Button[] buttons = new Button[] { btnApply, btnCancel, btnOK };
            foreach (Button b in buttons)
            {
                if ((b == btnCancel) || (b == btnOK && _hasOKButton) || (b == btnApply && _hasApplyButton))
                {
                    b.Left = right - b.Width;
                    right = b.Left - 6;
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A banner that got a size from the derived dialog's layout but no text is collapsed.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (infoControl1.TextHeader.Length == 0 && infoControl1.TextBody.Length == 0)
                infoControl1.HideMsg(true);
            // A derived designer that sets AutoScaleDimensions scales the buttons after they were
            // placed, which can push them past the right edge: place them again at their scaled size.
            LayoutButtons();
            base.OnLoad(e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OKButtonClicked();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyButtonClicked();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pnlBottom_Resize(object sender, EventArgs e)
        {
            LayoutButtons();
        }

        #endregion
    }
}
