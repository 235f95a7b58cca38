using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Delete dialog for group schedules. Device schedules belong to their device and go with it,
    /// so only group schedules are listed here.
    /// </summary>
    public partial class frmScheduleDelete : frmEntityDeleteBase
    {
        #region Members

        private Server _server;
        private GroupSchedule[] _groupSchedules = new GroupSchedule[0];

        #endregion

        #region Constructors

        public frmScheduleDelete()
        {
            InitializeComponent();

            try
            {
                _server = Server.Instance;

                Title = _clientSettings.GetLanguageString("frmScheduleDeleteTitle");
                picEntity.Image = Properties.Resources.Schedule_48;

                // Group schedules are not cached by Server, so they are read from the service once
                // and kept for the confirmation text.
                _groupSchedules = _server.ServiceClient.GetGroupSchedules();
                foreach (GroupSchedule s in _groupSchedules.OrderBy(s => s.Name))
                {
                    AddItem(new ItemObject(s.ID, s.Name));
                }

                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoHelpScheduleDelete"),
                    _clientSettings.GetLanguageString("infoHelpScheduleDeleteBody"),
                    SystemIcons.Warning,
                    true);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Delete Schedule window", ex);
            }
        }

        #endregion

        #region Event Handlers

        protected override void OKButtonClicked()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                int[] scheduleIds = GetSelectedItemIds();

                if (scheduleIds.Length == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectGroupSchedulesToDelete"), "", SystemIcons.Information, false, 5000);
                }
                else
                {
                    // Every ID is resolved before the confirmation appears, so one missing
                    // schedule deletes nothing.
                    string scheduleNames = "";
                    foreach (int id in scheduleIds)
                    {
                        GroupSchedule s = _groupSchedules.FirstOrDefault(gs => gs.ID == id);
                        if (s == null)
                        {
                            throw new Exception("Group schedule with ID = " + id.ToString() + " not found. Schedule can not be deleted.");
                        }
                        scheduleNames += "- " + s.Name + "\n";
                    }

                    Cursor.Current = Cursors.Default;

                    // Only Yes deletes. No and Cancel leave the dialog open with its selection.
                    if (MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgGroupSchedulesToDelete"), scheduleNames),
                                        _clientSettings.GetLanguageString("msgConfirmDeletion") + " - " + Application.ProductName,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // DeleteGroupScheduleByID also unlinks the devices, rule set and system
                        // modes of each schedule.
                        foreach (int id in scheduleIds)
                        {
                            _server.DeleteGroupScheduleByID(id);
                        }

                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when deleting group schedules", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
