using System;
using System.Drawing;
using System.Linq;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Lets the user pick a group schedule to open; the caller reads SelectedItemID.
    /// </summary>
    public partial class frmScheduleSelect : frmEntitySelectBase
    {
        #region Constructors

        public frmScheduleSelect()
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmScheduleSelectTitle");
            picEntity.Image = Properties.Resources.Schedule_48;
        }

        #endregion

        #region Private Members

        Server _server;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Fills the list with the group schedules sorted by name. An empty list shows a warning
        /// and leaves the dialog open.
        /// </summary>
        private void frmScheduleSelect_Load(object sender, EventArgs e)
        {
            try
            {
                _server = Server.Instance;

                int numberOfSchedules = 0;
                // Group schedules are not cached by Server, so they are read from the service.
                foreach (GroupSchedule s in _server.ServiceClient.GetGroupSchedules().OrderBy(s => s.Name))
                {
                    numberOfSchedules++;
                    AddItem(new ItemObject(s.ID, s.Name));
                }

                if (numberOfSchedules == 0)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoNoSchedules"), _clientSettings.GetLanguageString("infoNoSchedulesBody"), SystemIcons.Warning, true);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Select Group Schedule window", ex);
                // A loading failure is logged and the dialog closes.
                Close();
            }
        }

        #endregion
    }
}
