/*
 * Fills the base entity selection list on Load with scenarios that are not read-only, sorted by
 * name. It warns when none qualify. It defines no OK handler of its own and preselects nothing. A
 * load error is logged and the form closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    public partial class frmScenarioSelect2 : frmEntitySelectBase
    {
        #region Constructors

        public frmScenarioSelect2()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmScenarioSelectTitle");
            picEntity.Image = Properties.Resources.SystemMode_48;
        }

        #endregion

        #region Private Members

        Server _server;

        #endregion

        #region Event Handlers

        private void frmScenarioSelect2_Load(object sender, EventArgs e)
        {
            try
            {
                _server = Server.Instance;

                IOrderedEnumerable<Scenario> query = _server.ScenarioList.OrderBy(s => s.Name);

                int numberOfScenarios = 0;
                foreach (Scenario s in query)
                {
                    if (!s.ReadOnly)
                    {
                        // Counts only the items actually added, so a list holding only read-only
                        // scenarios still triggers the warning.
                        numberOfScenarios++;
                        AddItem(new ItemObject(s.ID, s.Name));
                    }
                }

                if (numberOfScenarios == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoNoScenarios"), _clientSettings.GetLanguageString("infoNoScenariosBody"), SystemIcons.Warning, true);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Select Scenario window", ex);
                // Closing here keeps a half-filled list from being shown after a failure.
                Close();
            }
        }

        #endregion
    }
}
