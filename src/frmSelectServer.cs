using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Lets the user add, edit and delete the servers kept in ClientSettings and pick the one to
    /// connect to. Changes are made on copies and written to ClientSettings only on OK, which
    /// also sets ClientSettings.ServerID; Cancel leaves the settings as they were.
    /// </summary>
    public partial class frmSelectServer : frmDialogBase
    {
        #region Members

        /// <summary>
        /// Working copies of the servers, in list order. New servers have ID 0 until saved.
        /// </summary>
        private List<AvailableServer> _servers = new List<AvailableServer>();
        /// <summary>
        /// Set while the edit boxes are filled from the selection, so that does not count as an
        /// edit.
        /// </summary>
        private bool _updatingControls = false;

        #endregion

        #region Constructors

        public frmSelectServer(eSelectServerMessageType messageType)
        {
            InitializeComponent();

            Title = _clientSettings.GetLanguageString("frmSelectServerTitle");
            HasApplyButton = false;
            OKButtonText = _clientSettings.GetLanguageString("btnConnect");

            lblDescription.Text = _clientSettings.GetLanguageString("lblDescription");
            lblAddress.Text = _clientSettings.GetLanguageString("lblAddress");
            lblPort.Text = _clientSettings.GetLanguageString("lblPort");
            btnAdd.Text = _clientSettings.GetLanguageString("btnAdd");
            btnDelete.Text = _clientSettings.GetLanguageString("btnDelete");

            foreach (AvailableServer srv in _clientSettings.AvailableServers)
            {
                _servers.Add((AvailableServer)Helper.DeepClone(srv));
            }
            FillList();

            // The server used last is preselected, or the first one when it is gone.
            int index = _servers.FindIndex(s => s.ID == _clientSettings.ServerID);
            if (index < 0 && _servers.Count > 0) { index = 0; }
            lstServers.SelectedIndex = index;
            UpdateControls();

            if (messageType == eSelectServerMessageType.ConnectFailed)
            {
                AvailableServer failedServer = _clientSettings.GetServerById(_clientSettings.ServerID);
                string serverName = failedServer != null ? failedServer.Name : "";
                string serverAddress = failedServer != null ? failedServer.Address + ":" + failedServer.Port.ToString() : "";
                infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoCouldNotConnectToServer"),
                    string.Format(_clientSettings.GetLanguageString("infoCouldNotConnectToServerBody"), serverName, serverAddress),
                    SystemIcons.Warning,
                    true);
            }
        }

        #endregion

        #region Private Methods

        private void FillList()
        {
            lstServers.Items.Clear();
            foreach (AvailableServer srv in _servers)
            {
                lstServers.Items.Add(new ItemObject(srv.ID, srv.Name));
            }
        }

        private AvailableServer SelectedServer
        {
            get
            {
                int index = lstServers.SelectedIndex;
                return (index >= 0 && index < _servers.Count) ? _servers[index] : null;
            }
        }

        /// <summary>
        /// Fills the edit boxes from the selected server. Read-only servers keep their
        /// description and address (ClientSettings.SaveServer keeps them too); only their port can
        /// be changed. Servers that may not be deleted cannot be deleted here.
        /// </summary>
        private void UpdateControls()
        {
            _updatingControls = true;
            try
            {
                AvailableServer srv = SelectedServer;
                bool hasSelection = (srv != null);

                txtDescription.Text = hasSelection ? srv.Description : "";
                txtAddress.Text = hasSelection ? srv.Address : "";
                numPort.Value = hasSelection ? Math.Max(numPort.Minimum, Math.Min(numPort.Maximum, srv.Port)) : 8080;

                txtDescription.ReadOnly = !hasSelection || srv.ReadOnly;
                txtAddress.ReadOnly = !hasSelection || srv.ReadOnly;
                numPort.Enabled = hasSelection;
                btnDelete.Enabled = hasSelection && srv.CanBeDeleted;
            }
            finally
            {
                _updatingControls = false;
            }
        }

        /// <summary>
        /// An address must be given and may not contain spaces; the port box only allows valid
        /// ports.
        /// </summary>
        private static bool IsServerValid(AvailableServer srv)
        {
            string address = srv.Address.Trim();
            return address.Length > 0 && !address.Any(c => char.IsWhiteSpace(c));
        }

        #endregion

        #region Event Handlers

        private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updatingControls)
            {
                UpdateControls();
            }
        }

        /// <summary>
        /// Copies an edit into the selected server's working copy and updates its list text.
        /// </summary>
        private void ServerField_Changed(object sender, EventArgs e)
        {
            if (_updatingControls) { return; }

            AvailableServer srv = SelectedServer;
            if (srv == null) { return; }

            if (!srv.ReadOnly)
            {
                srv.Description = txtDescription.Text;
                srv.Address = txtAddress.Text.Trim();
            }
            srv.Port = (int)numPort.Value;

            _updatingControls = true;
            try
            {
                int index = lstServers.SelectedIndex;
                lstServers.Items[index] = new ItemObject(srv.ID, srv.Name);
                lstServers.SelectedIndex = index;
            }
            finally
            {
                _updatingControls = false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AvailableServer srv = new AvailableServer(0, _clientSettings.GetLanguageString("lblNewServer"), "");
            _servers.Add(srv);
            lstServers.Items.Add(new ItemObject(srv.ID, srv.Name));
            lstServers.SelectedIndex = _servers.Count - 1;
            UpdateControls();
            txtAddress.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            AvailableServer srv = SelectedServer;
            if (srv == null || !srv.CanBeDeleted) { return; }

            int index = lstServers.SelectedIndex;
            _servers.RemoveAt(index);
            _updatingControls = true;
            try
            {
                lstServers.Items.RemoveAt(index);
                lstServers.SelectedIndex = Math.Min(index, _servers.Count - 1);
            }
            finally
            {
                _updatingControls = false;
            }
            UpdateControls();
        }

        /// <summary>
        /// Checks every server, writes the changes to ClientSettings and makes the selected
        /// server the one to connect to. An invalid server is selected and nothing is written.
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                AvailableServer selected = SelectedServer;
                AvailableServer invalid = _servers.FirstOrDefault(s => !IsServerValid(s));
                if (selected == null || invalid != null)
                {
                    if (invalid != null)
                    {
                        lstServers.SelectedIndex = _servers.IndexOf(invalid);
                    }
                    MessageBox.Show(_clientSettings.GetLanguageString("msgInvalidInputConnectToServer"),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Servers removed here are deleted first, so a new server may take a freed ID.
                foreach (AvailableServer srv in _clientSettings.AvailableServers.ToList())
                {
                    if (!_servers.Any(s => s.ID == srv.ID))
                    {
                        _clientSettings.DeleteServer(srv);
                    }
                }
                // SaveServer gives new servers (ID 0) their ID and updates the others.
                foreach (AvailableServer srv in _servers)
                {
                    srv.Address = srv.Address.Trim();
                    _clientSettings.SaveServer(srv);
                }

                _clientSettings.ServerID = selected.ID;
                _clientSettings.IsDirty = true;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving servers", ex);
            }
        }

        #endregion
    }
}
