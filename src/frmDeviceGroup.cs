/*
 * Lets the user create, rename and delete device groups in a list, then applies all changes to the
 * server when OK is clicked. Each list item's Id marks its state: -1 is the trailing placeholder
 * entry, 0 is a new unsaved group, and a positive value is an existing server group. Typing in
 * txtName runs SyncControls, which renames the selected item and records its Id in
 * _modifiedGroups. Deletions only record Ids in _deletedGroups. SaveInput later sends the new,
 * renamed and deleted groups to the server in that order, with the server suspended.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WelreRel.Common.Entities;
using System.Linq;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// GUI for adding and editing Device Groups
    /// </summary>
    public partial class frmDeviceGroup : frmDialogBase
    {
        /// <summary>
        /// Shared Server instance, used for the group and device lists and for all service calls
        /// made in SaveInput.
        /// </summary>
        private Server _server;
        /// <summary>
        /// Ids of renamed items, without duplicates; may hold 0 for new groups, but SaveInput finds
        /// new groups by their Id of 0, not through this list.
        /// </summary>
        private List<int> _modifiedGroups = new List<int>();
        /// <summary>
        /// Only positive Ids, of server groups removed from the list; they are deleted from the
        /// server in SaveInput.
        /// </summary>
        private List<int> _deletedGroups = new List<int>();
        /// <summary>
        /// Selected list index cached by lstDeviceGroups_SelectedIndexChanged so SyncControls knows
        /// which item the text box is editing; -1 means none.
        /// </summary>
        private int _selectedIndex = -1;

        /// <summary>
        /// Localised placeholder text, used both as the placeholder's display name and, in
        /// SyncControls, to recognise the placeholder by comparing names.
        /// </summary>
        private string _newDeviceGroup = "";

        public frmDeviceGroup()
        {
            InitializeComponent();

            _server = Server.Instance;
            HasApplyButton = false;

            _newDeviceGroup = _clientSettings.GetLanguageString("lblNewDeviceGroup");
        }

        private void frmDeviceGroup_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                lstDeviceGroups.Items.Clear();

                //show existing device groups
                foreach (DeviceGroup d in _server.DeviceGroupList.OrderBy(s => s.Name))
                {
                    lstDeviceGroups.Items.Add(new ItemObject(d.ID, d.Name));
                }

                // The placeholder is added last; later code relies on it being the final item, and
                // no other step removes it.
                lstDeviceGroups.Items.Add(new ItemObject(-1, _newDeviceGroup)); //Blank entry allows user to create a new device group.

                // Selecting the placeholder raises SelectedIndexChanged, which clears txtName so
                // the user starts by typing a new group name.
                lstDeviceGroups.SelectedIndex = lstDeviceGroups.Items.Count - 1;

                // A count of 1 means the server returned no groups and only the placeholder is
                // listed.
                if (lstDeviceGroups.Items.Count == 1)
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoDeviceGroup"), "", SystemIcons.Information, true);
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Device Groups window", ex);
                // The form closes on a load error rather than showing a half-filled list.
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Validate Device Group list
        /// </summary>
        private bool ValidateInput(out string errMsg)
        {
            bool blnInputValid = true;
            errMsg = "";

            bool blnNameEmpty = false;
            // Example: a user types "A" in the placeholder, then deletes it; the item keeps Id 0
            // with Name "", and the check fails. The placeholder itself (-1) is skipped.
            foreach (ItemObject i in lstDeviceGroups.Items)
            {
                if (i.Id > -1 && i.Name.Length == 0) //don't want to count last blank item
                {
                    blnNameEmpty = true;
                    break;
                }
            }
            if (blnNameEmpty)
            {
                errMsg += _clientSettings.GetLanguageString("infoErrDeviceGroupNameCanNotBeEmpty");
                blnInputValid = false;
            }

            return blnInputValid;
        }

        /// <summary>
        /// Saves any device groups that are added or deleted to the server
        /// </summary>
        /// <remarks>
        /// The server will be suspended while saving.
        /// </remarks>
        private bool SaveInput()
        {
            string errMsg = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // When validation fails, the form shows the error and returns false before
                // anything is sent or the server is suspended, so OKButtonClicked keeps the form
                // open.
                if (!ValidateInput(out errMsg))
                {
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
                    return false;
                }
                else
                {
                    infoControl1.HideMsg();
                }

                // The finally block resumes the server and resets the cursor even if a save throws
                // partway, so earlier saves in the loop may already be stored.
                _server.SuspendServer();

                foreach (ItemObject i in lstDeviceGroups.Items)
                {
                    // An Id of 0 marks a group created in this dialog; the Id returned by the
                    // server replaces it in the item.
                    if (i.Id == 0)
                    {
                        DeviceGroup dg = new DeviceGroup();
                        dg.Name = i.Name;
                        i.Id = _server.ServiceClient.SaveDeviceGroup(dg);

                        if (i.Id < 1)
                        {
                            throw new Exception("Failed to save new Device Group to server");
                        }
                    }
                    else
                    {
                        // For an existing group, it is saved only if it was renamed and is not
                        // also in the deleted list; the placeholder's -1 is never recorded, so it
                        // is skipped.
                        foreach (int i2 in _modifiedGroups)
                        {
                            if (i2 == i.Id)
                            {
                                bool blnFoundInDeleted = false;
                                foreach (int i3 in _deletedGroups)
                                {
                                    if (i3 == i2)
                                    {
                                        blnFoundInDeleted = true;
                                        break;
                                    }
                                }
                                if (!blnFoundInDeleted)
                                {
                                    DeviceGroup dg = _server.GetDeviceGroupByID(i2);
                                    dg.Name = i.Name;
                                    i.Id = _server.ServiceClient.SaveDeviceGroup(dg);

                                    if (i.Id < 1)
                                    {
                                        throw new Exception("Failed to save modified Device Group to server");
                                    }
                                }
                            }
                        }
                    }
                }

                // Deletions run after adds and renames; only positive Ids are stored, so the check
                // only filters out anything else.
                foreach (int i in _deletedGroups)
                {
                    if (i > 0)
                    {
                        //Lets make sure no devices have these groups yet
                        foreach (Device d in _server.DeviceList)
                        {
                            // Each device in the deleted group is first unassigned and saved; a
                            // returned Id below 1 stops the whole save with an exception.
                            DeviceGroup dg = d.Group;
                            if (dg != null && dg.ID == i)
                            {
                                d.Group = null;

                                d.ID = _server.ServiceClient.SaveDevice(d, false);

                                if (d.ID < 1)
                                {
                                    throw new Exception("Failed to update Device in server");
                                }
                            }
                        }

                        // A false result from the delete call is turned into an exception, which
                        // the OK handler catches and logs.
                        if (!_server.ServiceClient.DeleteDeviceGroupById(i))
                        {
                            throw new Exception("Failed to delete Device Group with ID = " + i.ToString() + " in server");
                        }
                    }
                }

                return true;
            }
            finally
            {
                _server.ResumeServer();
                Cursor.Current = Cursors.Default;
            }
        }

        #region GUI EVENTS

        /// <summary>
        /// Invoked when the user clicks OK
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                // Any exception from SaveInput reaches the catch below, so the error is logged and
                // the dialog stays open with its pending changes.
                if (SaveInput())
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        #endregion //GUI EVENTS

        #region GUI CONTROLS

        /// <summary>
        /// Syncs everything from the server to the text boxes etc
        /// </summary>
        private void SyncControls()
        {
            ItemObject io = null;
            bool blnNameChanged = false;

            // Runs on every key release in txtName; nothing happens until a list item is selected.
            if (_selectedIndex > -1)
            {
                io = (ItemObject)lstDeviceGroups.Items[_selectedIndex];

                //See if name has changed
                string newName = txtName.Text.Trim();

                // For the placeholder, any non-empty trimmed text counts as a change; for other
                // items, any difference from the stored name does.
                if (io.Name == _newDeviceGroup)
                {
                    if (newName.Length > 0)
                    {
                        blnNameChanged = true;
                    }
                }
                else
                {
                    if (io.Name != newName)
                    {
                        blnNameChanged = true;
                    }
                }

                if (blnNameChanged)
                {
                    // Example: typing "L" into the placeholder turns its Id from -1 into 0, adds 0
                    // to _modifiedGroups and sets Name to "L".
                    if (io.Id < 0)
                    {
                        io.Id = 0; //represents new DeviceGroup
                    }
                    AddToList(_modifiedGroups, io.Id);

                    io.Name = txtName.Text.Trim();

                    // Assigning the item back to its slot makes the list show the updated name.
                    lstDeviceGroups.Items[_selectedIndex] = io;
                }

                //Add another blank spot at the end of the list
                bool blnAddEntry = true;
                // If the placeholder was just turned into a new group, no -1 item is left, so a
                // fresh placeholder is appended at the end.
                foreach (ItemObject io2 in lstDeviceGroups.Items)
                {
                    if (io2.Id < 0)
                    {
                        blnAddEntry = false;
                        break;
                    }
                }

                if (blnAddEntry)
                {
                    lstDeviceGroups.Items.Add(new ItemObject(-1, _newDeviceGroup)); //blank entry, see above
                }

                //Ensure still the right one selected!
                lstDeviceGroups.SelectedIndex = _selectedIndex;
            }
        }

        /// <summary>
        /// Adds the Device Group id to a list if it does not already exist in it
        /// </summary>
        /// <param name="list"></param>
        /// <param name="ID"></param>
        private void AddToList(List<int> list, int ID)
        {
            // Linear scan; keeps each Id at most once, so several new groups with Id 0 add 0 only
            // once.
            bool blnFound = false;
            foreach (int i in list)
            {
                if (i == ID)
                {
                    blnFound = true;
                    break;
                }
            }
            if (!blnFound)
            {
                list.Add(ID);
            }
        }

        private void lstDeviceGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stored for SyncControls, which runs on later keystrokes.
                _selectedIndex = lstDeviceGroups.SelectedIndex;

                if (_selectedIndex > -1)
                {
                    ItemObject io = (ItemObject)lstDeviceGroups.SelectedItem;

                    // The placeholder shows an empty text box rather than its label, so typing
                    // starts from blank.
                    if (io.Id == -1)
                    {
                        txtName.Text = "";
                    }
                    else
                    {
                        txtName.Text = io.Name;
                    }

                    txtName.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when selecting Device Group in the list", ex);
            }
        }

        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                SyncControls();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when typing name", ex);
            }
        }

        /// <summary>
        /// Both delete buttons on the form are wired to this handler.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ItemObject io = (ItemObject)lstDeviceGroups.SelectedItem;

                // New groups (Id 0) are just removed from the list; only server groups (positive
                // Ids) are recorded for deletion on save.
                if (io != null && io.Id > -1)//don't do anything for new entry
                {
                    if (io.Id > 0) //add to deleted Ids
                    {
                        AddToList(_deletedGroups, io.Id);
                    }

                    lstDeviceGroups.Items.RemoveAt(lstDeviceGroups.SelectedIndex);
                    // Index 0 always exists because the placeholder remains; selecting it
                    // refreshes txtName through SelectedIndexChanged.
                    lstDeviceGroups.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured trying to delete Device Group from list", ex);
            }
        }

        private void frmDeviceGroup_Activated(object sender, EventArgs e)
        {
            txtName.Focus();
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The last item is always the placeholder, so this starts a new group entry.
                lstDeviceGroups.SelectedIndex = lstDeviceGroups.Items.Count - 1;
                txtName.Focus();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured trying to add new Device Group", ex);
            }
        }

        #endregion //GUI CONTROLS
    }
}
