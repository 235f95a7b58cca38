/*
 * Shows a dialog for deleting scenarios. The constructor gets the server and lists every scenario
 * that is not read-only, sorted by name. OKButtonClicked checks the selection and blocks it if it
 * holds the active scenario, which ActiveScenario finds. It then resolves every selected ID to a
 * name, asks for confirmation and deletes the scenarios one at a time. Errors are logged through
 * ErrHandler and not rethrown, so the form stays open after a failure.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    public class frmScenarioDelete : frmEntityDeleteBase
    {
        /// <summary>
        /// Set in the constructor and read by OKButtonClicked and ActiveScenario, so both need the
        /// constructor to have reached the assignment.
        /// </summary>
        Server _server;
        private System.ComponentModel.IContainer components;

        public frmScenarioDelete()
        {
            InitializeComponent();

            try
            {
                 _server = Server.Instance;

                Title = _clientSettings.GetLanguageString("frmScenarioDeleteTitle");
                picEntity.Image = Properties.Resources.SystemMode_48;

                // Read-only scenarios are never offered, so they can't be deleted here.
                foreach (Scenario s in _server.ScenarioList.OrderBy(s => s.Name))
                {
                    if (!s.ReadOnly)
                    {
                        AddItem(new ItemObject(s.ID, s.Name));
                    }
                }

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpScenarioDelete"), "", SystemIcons.Warning, true);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Delete Scenario window", ex);
            }
        }

        #region Event Handlers

        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string strScenarioName = "";
                int[] iScenarioIds = GetSelectedItemIds();

                // Returns -1 when no scenario is active, so the loop below then matches no normal
                // selection.
                int iActiveScenerio = ActiveScenario();
                bool bActiveScenerioSelected = false;

                for (int i = 0; i < iScenarioIds.Length; i++)
                {
                    if (iScenarioIds[i] == iActiveScenerio)
                    {
                        bActiveScenerioSelected = true;
                        break;
                    }
                }

                // This is checked after the scan, which is harmless because the scan does nothing
                // on an empty array.
                if (iScenarioIds.Length == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectScenarioToDelete"), "", SystemIcons.Information, false, 5000);
                }
                else if (bActiveScenerioSelected)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoDeleteActiveScenario"), _clientSettings.GetLanguageString("infoDeleteActiveScenarioBody"), SystemIcons.Warning, false, 30000);
                }
                else
                {
                    // All IDs are resolved before any deletion, so an unknown ID throws to the
                    // catch block and nothing is deleted.
                    for (int i = 0; i < iScenarioIds.Length; i++)
                    {
                        Scenario s = _server.GetScenarioByID(iScenarioIds[i]);
                        if (s == null)
                        {
                            throw new Exception("Scenario with ID = " + iScenarioIds[i].ToString() + " not found. Scenario can not be deleted.");
                        }
                        else
                        {
                            // For example, selecting "Alpha" and "Beta" builds "- Alpha\n-
                            // Beta\n", which is inserted into the msgScenariosToDelete format
                            // string.
                            strScenarioName += "- " + s.Name + "\n";
                        }
                    }

                    // Only Yes deletes. No and Cancel both leave the dialog open with its
                    // selection unchanged.
                    if (MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgScenariosToDelete"), strScenarioName),
                                        _clientSettings.GetLanguageString("msgConfirmDeletion") + " - " + Application.ProductName,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        for (int i = 0; i < iScenarioIds.Length; i++)
                        {
                            // If one deletion throws, the earlier ones are already done and the
                            // form stays open with the error logged.
                            _server.DeleteScenarioByID(iScenarioIds[i]);
                        }

                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when deleting scenarios", ex);
            }
            finally
            {
                // Restores the cursor on every path, including the message-only branches and
                // exceptions.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns the ID of the first scenario marked Active, or -1 if none is active or the list
        /// is empty.
        /// </summary>
        private int ActiveScenario()
        {
            int iActiveScenario = -1;

            foreach (Scenario s in _server.ScenarioList)
            {
                if (s.Active == true)
                {
                    iActiveScenario = s.ID;
                    break;
                }
            }

            return iActiveScenario;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "frmScenarioDelete";
        }

        #endregion
    }
}
