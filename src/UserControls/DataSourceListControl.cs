/*
 * Shows the server's enabled data sources as a name-sorted list of DataSourceShortControl rows,
 * and re-raises a click on any row as OnDataSourceClicked carrying that row's ID. On Load, outside
 * design mode, it subscribes to the server's add, delete and modify events and builds the list.
 * Add and delete always rebuild the list. Modify rebuilds it only when a source's enabled state no
 * longer matches whether it has a row. Each row refreshes its own content from the server, so this
 * list only manages which rows exist. DisposeControl detaches the server handlers and disposes the
 * rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using System.ServiceModel;
namespace WelreRel.Client.GUI.UserControls
{
    public partial class DataSourceListControl : BaseListControl
    {
        /// <summary>
        /// Set only when Load has attached the server handlers, so DisposeControl detaches them
        /// only in that case, and only once.
        /// </summary>
        private bool _eventHandlersWired = false;
        private Server _server;

        public DataSourceListControl()
        {
            InitializeComponent();
        }

        private void DataSourceListControl_Load(object sender, EventArgs e)
        {
            // In the designer there is no running server, so nothing is wired or loaded.
            if (!DesignMode)
            {
                //Superclass settings
                _server = Server.Instance;
                HeaderText = _clientSettings.GetLanguageString("globalDataSources");
                HeaderImage = Properties.Resources.DataSource_24;

                // Adding and deleting share one handler because both just rebuild the whole list.
                _server.OnDataSourceAdded += new ServerIDHandler(_server_OnDataSourceAddedDeleted);
                _server.OnDataSourceDeleted += new ServerIDHandler(_server_OnDataSourceAddedDeleted);
                _server.OnDataSourceModified += new ServerIDHandler(_server_OnDataSourceModified);
                _eventHandlersWired = true;

                RefreshDataSources();
            }
        }

        //DATA SOURCE ADDED / DELETED

        private void _server_OnDataSourceAddedDeleted(object sender, ServerIDEventArgs ea)
        {
            // Server events may be raised off the UI thread; Invoke runs the handler on the
            // control's thread and waits until it finishes.
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DataSourceAddedDeleted), new object[] { sender, ea });
            }
            else
            {
                DataSourceAddedDeleted(sender, ea);
            }
        }

        private void DataSourceAddedDeleted(object sender, ServerIDEventArgs ea)
        {
            RefreshDataSources();
        }
        //DATA SOURCE MODIFIED

        private void _server_OnDataSourceModified(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DataSourceModified), new object[] { sender, ea });
            }
            else
            {
                DataSourceModified(sender, ea);
            }
        }

        private void DataSourceModified(object sender, ServerIDEventArgs ea)
        {
            DataSource d = _server.GetDataSourceByID(ea.ID);
            bool alreadyInList = false;
            if (d != null)
            {
                // Every child of pnlItems is treated as a DataSourceShortControl, since
                // RefreshDataSources adds no other kind.
                foreach (var ctl in pnlItems.Controls)
                {
                    if (((DataSourceShortControl)ctl).DataSourceID == ea.ID)
                    {
                        alreadyInList = true;
                        break;
                    }
                }

                // Rebuild only when membership is stale: an enabled source with no row, or a
                // disabled one that still has a row. For example, source 7 just disabled while its
                // row is shown triggers a rebuild. A renamed enabled source that already has a row
                // does not, because the row refreshes itself. An ID the server no longer knows is
                // ignored.
                if (((d.Enabled) && (!alreadyInList)) || ((!d.Enabled) && (alreadyInList)))
                {
                    RefreshDataSources();
                }
            }
        }

        private void RefreshDataSources()
        {
            try
            {
                pnlItems.SuspendLayout();
                // Old rows are disposed, not just removed, so their own server subscriptions are
                // detached.
                DisposeListItems();
                foreach (var d in _server.DataSourceList.OrderBy(d => d.Name))
                {
                    if (d.Enabled)
                    {
                        DataSourceShortControl ctl = new DataSourceShortControl(d.ID);
                        // The row's click goes through ctl_Click, which DisposeListItems unhooks
                        // before disposing the row.
                        ctl.Click += new EventHandler(ctl_Click);
                        pnlItems.Controls.Add(ctl);
                    }
                }
            }
            finally
            {
                pnlItems.ResumeLayout();
                // Layout is resumed and pnlItems_Resize runs even if building the rows threw.
                pnlItems_Resize(this, null);
            }
        }

        private void ctl_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                DataSourceShortControl ctl = (DataSourceShortControl)sender;
                if (OnDataSourceClicked != null)
                {
                    OnDataSourceClicked(this, new ServerIDEventArgs(ctl.DataSourceID));
                }
            }
        }

        //HELPER METHODS
        private void DisposeListItems()
        {
            // Disposing a child removes it from pnlItems.Controls, so index 0 moves to the next
            // row on each pass and the count reaches zero.
            while (pnlItems.Controls.Count > 0)
            {
                if (pnlItems.Controls[0] is DataSourceShortControl)
                {
                    DataSourceShortControl d = (DataSourceShortControl)pnlItems.Controls[0];
                    d.Click -= new EventHandler(ctl_Click);
                    d.DisposeControl();
                }
            }
            pnlItems.Controls.Clear();
        }



        public void DisposeControl()
        {
            try
            {
                // Skipped when Load never wired the handlers, for example in design mode.
                if (_eventHandlersWired)
                {
                    _server.OnDataSourceAdded -= new ServerIDHandler(_server_OnDataSourceAddedDeleted);
                    _server.OnDataSourceDeleted -= new ServerIDHandler(_server_OnDataSourceAddedDeleted);
                    _server.OnDataSourceModified -= new ServerIDHandler(_server_OnDataSourceModified);
                    _eventHandlersWired = false;
                }
                DisposeListItems();
            }
            finally
            {
                // Runs even if detaching the handlers or disposing the rows throws.
                base.Dispose();
            }
        }

        public event ServerIDHandler OnDataSourceClicked;
    }
}
