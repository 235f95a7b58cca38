/*
 * Lets the user pick one scenario. On Load the list is filled with scenarios that are not
 * read-only, sorted by name, and the first one is preselected. OK or a double-click stores the
 * chosen ID and hides the form. Hiding does not dispose it, so the caller can still read
 * ScenarioID. A load error is logged and the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    public partial class frmScenarioSelect : frmDialogBase
    {
        #region Constructors

        public frmScenarioSelect()
        {
            InitializeComponent();

            HasApplyButton = false;
            Title = _clientSettings.GetLanguageString("frmScenarioSelectTitle");
        }

        #endregion

        #region Private Members

        Server _server;
        /// <summary>
        /// Stays -1 until OKButtonClicked confirms a choice, so -1 tells the caller that nothing
        /// was chosen.
        /// </summary>
        private int _scenarioID = -1;

        #endregion

        #region Public Members

        public int ScenarioID
        {
            get { return _scenarioID; }
        }

        #endregion

        #region Event Handlers

        private void frmScenarioSelect_Load(object sender, EventArgs e)
        {
            try
            {
                _server = Server.Instance;

                System.Linq.IOrderedEnumerable<Scenario> query = _server.ScenarioList.OrderBy(s => s.Name);

                int numberOfScenarios = 0;
                foreach (Scenario s in query)
                {
                    if (!s.ReadOnly)
                    {
                        lstScenarios.Items.Add(new ItemObject(s.ID, s.Name));
                        numberOfScenarios++;
                    }
                }

                // With no scenarios nothing is selected, so a later OK shows the select-a-scenario
                // warning.
                if (numberOfScenarios == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoNoScenarios"), _clientSettings.GetLanguageString("infoNoScenariosBody"), SystemIcons.Warning, true);
                }
                else
                {
                    // The first item is preselected so OK works at once without a click.
                    lstScenarios.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Select Scenario window", ex);
                Close();
            }
        }

        protected override void OKButtonClicked()
        {
            ItemObject item = (ItemObject)lstScenarios.SelectedItem;
            // SelectedItem is null when the list is empty or nothing is selected, and the stored
            // ID stays unchanged.
            if (item == null)
            {
                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectScenario"), _clientSettings.GetLanguageString("infoSelectScenarioBody"), SystemIcons.Warning, true);
                return;
            }
            _scenarioID = item.Id;
            Hide();
        }

        private void lstScenarios_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same checks as the OK button.
            OKButtonClicked();
        }

        #endregion
    }
}
