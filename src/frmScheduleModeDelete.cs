using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Delete dialog for schedule modes. Read-only modes and modes that may not be deleted are
    /// never listed, and the active mode can be listed but the OK handler refuses to delete it.
    /// </summary>
    public partial class frmScheduleModeDelete : frmEntityDeleteBase
    {
        #region Members

        private Server _server;

        #endregion

        #region Constructors

        public frmScheduleModeDelete()
        {
            InitializeComponent();

            try
            {
                _server = Server.Instance;

                Title = _clientSettings.GetLanguageString("frmScheduleModeDeleteTitle");
                picEntity.Image = Properties.Resources.ScheduleMode_48;

                // Sorted by name so the list order is stable. Modes the server marks read-only
                // or not deletable are skipped here, so they can never be selected for deletion.
                foreach (ScheduleMode m in _server.ScheduleModeList.OrderBy(m => m.Name))
                {
                    if (!m.ReadOnly && m.CanBeDeleted)
                    {
                        AddItem(new ItemObject(m.ID, m.Name));
                    }
                }

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpScheduleModeDelete"), "", SystemIcons.Warning, true);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Delete System Mode window", ex);
            }
        }

        #endregion

        #region Event Handlers

        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string scheduleModeNames = "";
                int[] scheduleModeIds = GetSelectedItemIds();

                // The active mode is what the server runs by, so it has to be replaced by another
                // mode before it can be deleted.
                bool activeModeSelected = false;
                foreach (int id in scheduleModeIds)
                {
                    ScheduleMode m = _server.GetScheduleModeByID(id);
                    if (m != null && m.Active)
                    {
                        activeModeSelected = true;
                        break;
                    }
                }

                if (scheduleModeIds.Length == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectScheduleModeToDelete"), "", SystemIcons.Information, false, 5000);
                }
                else if (activeModeSelected)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoDeleteActiveScheduleMode"), _clientSettings.GetLanguageString("infoDeleteActiveScheduleModeBody"), SystemIcons.Warning, false, 30000);
                }
                else
                {
                    // Every ID is resolved before the confirmation appears, so one missing mode
                    // deletes nothing.
                    foreach (int id in scheduleModeIds)
                    {
                        ScheduleMode m = _server.GetScheduleModeByID(id);
                        if (m == null)
                        {
                            throw new Exception("Schedule mode with ID = " + id.ToString() + " not found. Schedule mode can not be deleted.");
                        }
                        scheduleModeNames += "- " + m.Name + "\n";
                    }

                    Cursor.Current = Cursors.Default;

                    // Only Yes deletes. No and Cancel leave the dialog open with its selection.
                    if (MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgScheduleModesToDelete"), scheduleModeNames),
                                        _clientSettings.GetLanguageString("msgConfirmDeletion") + " - " + Application.ProductName,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        foreach (int id in scheduleModeIds)
                        {
                            _server.DeleteScheduleModeByID(id);
                        }

                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when deleting system modes", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
