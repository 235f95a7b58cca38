/*
 * Lists the server's devices that are enabled and not disabled by the server, as
 * DeviceShortControl rows grouped under DeviceGroupControl headers. On Load, outside design mode,
 * it subscribes to the server's device add, delete, modify and group-change events, which all
 * rebuild the list. It also subscribes to group collapse and expand events from the client
 * settings, which only hide or show rows. A rebuild disposes the old items, adds grouped devices
 * group by group and then the ungrouped ones, and finally re-applies the collapsed state stored in
 * the client settings. Rows keep their own state icons current, and DisposeControl detaches
 * everything and disposes the items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;
using System.ServiceModel;
namespace WelreRel.Client.GUI.UserControls
{
    public partial class DeviceListControl : BaseListControl
    {
        /// <summary>
        /// True only after Load has wired the six handlers; DisposeControl unhooks them only in
        /// that case.
        /// </summary>
        private bool _eventHandlersWired = false;
        private Server _server;

        public DeviceListControl()
        {
            InitializeComponent();
        }

        private void DeviceListControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                //Superclass settings
                _server = Server.Instance;
                HeaderText = _clientSettings.GetLanguageString("globalDevices2");
                HeaderImage = Properties.Resources.Device_24;

                // Add and delete share a handler because both rebuild the list.
                _server.OnDeviceAdded += new ServerIDHandler(_server_OnDeviceAddedDeleted);
                _server.OnDeviceDeleted += new ServerIDHandler(_server_OnDeviceAddedDeleted);
                // Modify and group-change events carry no arguments, hence the
                // ServerGeneralHandler delegate and the empty argument array when marshalling.
                _server.OnDeviceModified += new ServerGeneralHandler(_server_OnDeviceModified);
                _server.OnDeviceGroupChange += new ServerGeneralHandler(_server_OnDeviceGroupChange);

                _clientSettings.OnDeviceGroupCollapsed += new ServerIDHandler(_clientSettings_OnDeviceGroupCollapsed);
                _clientSettings.OnDeviceGroupExpanded += new ServerIDHandler(_clientSettings_OnDeviceGroupExpanded);

                _eventHandlersWired = true;

                RefreshDevices();
            }
        }

        //DEVICE ADDED / DELETED

        private void _server_OnDeviceAddedDeleted(object sender, ServerIDEventArgs ea)
        {
            // Events may be raised off the UI thread; Invoke runs the work on the control's thread
            // and blocks until it is done.
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DeviceAddedDeleted), new object[] { sender, ea });
            }
            else
            {
                DeviceAddedDeleted(sender, ea);
            }
        }

        private void DeviceAddedDeleted(object sender, ServerIDEventArgs ea)
        {
            RefreshDevices();
        }

        //DEVICE MODIFIED

        private void _server_OnDeviceModified()
        {
            if (InvokeRequired)
            {
                Invoke(new ServerGeneralHandler(DeviceModified), new object[] { });
            }
            else
            {
                DeviceModified();
            }
        }

        private void DeviceModified()
        {
            // Any device modification rebuilds the whole list rather than a single row.
            RefreshDevices();
        }
        //HANDLE GUI COLLAPSE / EXPAND
        private void _clientSettings_OnDeviceGroupExpanded(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DeviceGroupExpanded), new object[] { sender, ea });
            }
            else
            {
                DeviceGroupExpanded(sender, ea);
            }
        }

        private void DeviceGroupExpanded(object sender, ServerIDEventArgs ea)
        {
            // Only visibility changes here; the set of items stays as RefreshDevices built it.
            ExpandCollapseDeviceGroup(true, ea.ID);
        }

        private void _clientSettings_OnDeviceGroupCollapsed(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DeviceGroupCollapsed), new object[] { sender, ea });
            }
            else
            {
                DeviceGroupCollapsed(sender, ea);
            }
        }

        private void DeviceGroupCollapsed(object sender, ServerIDEventArgs ea)
        {
            ExpandCollapseDeviceGroup(false, ea.ID);
        }

        //DEVICE GROUP CHANGED
        private void _server_OnDeviceGroupChange()
        {
            if (InvokeRequired)
            {
                // The rebuild is marshalled directly, without the intermediate wrapper the other
                // events use.
                Invoke(new ServerGeneralHandler(RefreshDevices));
            }
            else
            {
                RefreshDevices();
            }
        }

        private void RefreshDevices()
        {
            try
            {
                this.pnlItems.SuspendLayout();
                ClearListItems();
                // devices is a deferred LINQ query, so each foreach over it below re-reads and
                // re-sorts _server.DeviceList.
                IEnumerable<Device> devices = _server.DeviceList.OrderBy(d => d.Name);
                IOrderedEnumerable<DeviceGroup> deviceGroups = _server.DeviceGroupList.OrderBy(dg => dg.Name);

                bool groupsAdded = false;
                bool groupAdded = false;
                //step trough all enabled Devices with a DeviceGroup
                foreach (DeviceGroup dg in deviceGroups)
                {
                    // A header is added only just before a group's first shown device, so a group
                    // with no enabled device gets no header.
                    groupAdded = false;
                    foreach (Device d in devices)
                    {
                        if (d.Enabled)
                        {
                            if (!d.DisabledByServer)
                            {
                                if (d.Group != null)
                                {
                                    if (d.Group.ID == dg.ID)
                                    {
                                        if (!groupAdded)
                                        {
                                            AddDeviceGroupToList(dg);
                                            groupAdded = true;
                                            groupsAdded = true;
                                        }
                                        AddDeviceToList(d);
                                    }
                                }
                            }
                        }
                    }
                }
                //step trough all ungrouped devices
                groupAdded = false;
                // Devices without a group follow all groups. For example, group A holding x and y,
                // an empty group B and an ungrouped z give: A header, x, y, the -1 header, z. If
                // no group header was added at all, ungrouped devices appear with no header.
                foreach (Device d in devices)
                {
                    if (d.Group == null)
                    {
                        if ((d.Enabled) && (!d.DisabledByServer))
                        {
                            if ((!groupAdded) && groupsAdded)
                            {
                                DeviceGroup ungroupGroup = new DeviceGroup();
                                // -1 marks the ungrouped section; ExpandCollapseDeviceGroup treats
                                // -1 as meaning devices whose Group is null.
                                ungroupGroup.ID = -1;
                                AddDeviceGroupToList(ungroupGroup);
                                groupAdded = true;
                            }
                            AddDeviceToList(d);
                        }
                    }
                }
                // Runs after all items exist, because it looks up the headers among
                // pnlItems.Controls.
                InitCollapseDeviceGroups();
            }
            catch (Exception ex)
            {
                // Any failure while rebuilding is logged rather than thrown, which can leave the
                // list partly built.
                ErrHandler.Instance.LogError("An error occured in the DeviceListControl.", ex);
            }
            finally
            {
                pnlItems.ResumeLayout();
                // Layout resumes and pnlItems_Resize runs even after a failed rebuild.
                pnlItems_Resize(this, null);
            }
        }

        //HELPER METHODS
        private void AddDeviceGroupToList(DeviceGroup dg)
        {
            DeviceGroupControl ctl = new DeviceGroupControl(dg.ID, eUserControlSize.Smallest);
            // Each item is 25 pixels narrower than this control; the width is set once, when the
            // item is added.
            ctl.Width = Width - 25;
            pnlItems.Controls.Add(ctl);
        }

        private void AddDeviceToList(Device d)
        {
            // Device rows get no click subscription here; they handle their clicks themselves.
            DeviceShortControl ctl = new DeviceShortControl(d.ID);
            ctl.Width = Width - 25;
            pnlItems.Controls.Add(ctl);
        }

        private void ExpandCollapseDeviceGroup(bool expand, int deviceGroupID)
        {
            pnlItems.SuspendLayout();
            // Headers stay visible; only the device rows of the matching group are hidden or
            // shown.
            foreach (Control ctl in pnlItems.Controls)
            {
                if (ctl is DeviceShortControl)
                {
                    bool isPartOfThisDeviceGroup = false;
                    DeviceShortControl dsCtl = (DeviceShortControl)ctl;
                    Device d = _server.GetDeviceByID(dsCtl.DeviceID);
                    if (d.Group != null)
                    {
                        if (d.Group.ID == deviceGroupID)
                        {
                            isPartOfThisDeviceGroup = true;
                        }
                    }
                    else
                    {
                        // Ungrouped devices belong to the section whose ID is -1.
                        if (deviceGroupID == -1)
                        {
                            isPartOfThisDeviceGroup = true;
                        }
                    }

                    if (isPartOfThisDeviceGroup)
                    {
                        dsCtl.Visible = expand;
                    }
                }
            }
            pnlItems.ResumeLayout();
        }

        private void InitCollapseDeviceGroups()
        {
            // A collapsed ID with no header in the current list is skipped; a matching header is
            // marked as collapsed and its rows are hidden.
            foreach (int deviceGroupID in _clientSettings.CollapsedDeviceGroups)
            {
                foreach (Control ctl in pnlItems.Controls)
                {
                    if (ctl is DeviceGroupControl)
                    {
                        DeviceGroupControl dgCtl = (DeviceGroupControl)ctl;
                        if (dgCtl.DeviceGroupID == deviceGroupID)
                        {
                            dgCtl.Expanded = false;
                            ExpandCollapseDeviceGroup(false, deviceGroupID);
                            // Stops at the first header with this ID.
                            break;
                        }
                    }
                }
            }
        }

        private void ClearListItems()
        {
            // Walks backwards because disposing an item removes it from pnlItems.Controls, and
            // counting down keeps the remaining lower indexes valid. Controls of other types are
            // left in place.
            for (int i = pnlItems.Controls.Count - 1; i >= 0; i--)
			{
			    if (pnlItems.Controls[i] is DeviceShortControl)
                {
                    ((DeviceShortControl)pnlItems.Controls[i]).DisposeControl();
                }
                else if (pnlItems.Controls[i] is DeviceGroupControl)
                {
                    ((DeviceGroupControl)pnlItems.Controls[i]).DisposeControl();
                }
			}
        }


        public void DisposeControl()
        {
            try
            {
                // Skipped when Load never wired the handlers, as in design mode.
                if (_eventHandlersWired)
                {
                    _server.OnDeviceAdded -= new ServerIDHandler(_server_OnDeviceAddedDeleted);
                    _server.OnDeviceDeleted -= new ServerIDHandler(_server_OnDeviceAddedDeleted);
                    _server.OnDeviceModified -= new ServerGeneralHandler(_server_OnDeviceModified);
                    _server.OnDeviceGroupChange -= new ServerGeneralHandler(_server_OnDeviceGroupChange);
                    _clientSettings.OnDeviceGroupCollapsed -= new ServerIDHandler(_clientSettings_OnDeviceGroupCollapsed);
                    _clientSettings.OnDeviceGroupExpanded -= new ServerIDHandler(_clientSettings_OnDeviceGroupExpanded);
                    _eventHandlersWired = false;
                }
                // Items are disposed so that their own server subscriptions are detached.
                ClearListItems();
            }
            finally
            {
                // Runs even if unhooking the handlers or clearing the items throws.
                base.Dispose();
            }
        }
    }
}
