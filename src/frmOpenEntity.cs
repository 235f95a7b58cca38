/*
 * Dialog that lists devices, group schedules, scenarios, data sources and schedule modes in named
 * list-view groups so the user can pick one. Load fills each group sorted by name, skips read-only
 * scenarios and schedule modes, and puts a tagless "none" row in any group left empty. OK and a
 * double-click both go through OKButtonClicked. It rejects a missing selection or a tagless row.
 * Otherwise it stores the row's ItemObject for SelectedItem, sets DialogResult to OK and hides the
 * form. Errors while loading or showing are logged and the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Client.GUI
{
  /// <summary>
  /// Allows user to select an Object/ScheduleMode to open/adjust/delete
  /// </summary>
  public partial class frmOpenEntity : frmDialogBase
  {
    Server _server = Server.Instance;
    ItemObject _selectedItem;

    public frmOpenEntity()
    {
      InitializeComponent();
      Title = _clientSettings.GetLanguageString("frmOpenEntity");
      HasApplyButton = false;
      // The order of these Add calls sets image indexes 0 to 4, which Load assigns by number to
      // each category's rows.
      imgListEntities.Images.Add(Properties.Resources.Device_16);
      imgListEntities.Images.Add(Properties.Resources.Schedule_16);
      imgListEntities.Images.Add(Properties.Resources.SystemMode_16);
      imgListEntities.Images.Add(Properties.Resources.DataSource_16);
      imgListEntities.Images.Add(Properties.Resources.ScheduleMode_16);
    }
    private void frmOpenEntity_Load(object sender, EventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;

        // Counts the rows added to the current group; it is reset before each category so that the
        // "none" row check applies per group.
        int count = 0;
        foreach (Device dev in from d in _server.DeviceList orderby d.Name select d)
        {
          // Groups are looked up by name, so these keys must match the group names given in the
          // designer code.
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpDevices"]);
          item.ImageIndex = 0;
          item.SubItems.Add(dev.Name);
          item.SubItems.Add(dev.Description);
          // The Tag carries the entity ID and its kind; SelectedItem hands it to the caller after
          // OK.
          item.Tag = new ItemObject(dev.ID, "", eOpenEntityType.Device);
          lstEntities.Items.Add(item);
          count++;
        }
        // Add a 'none' if no items were found in a category:
        if (count == 0)
        {
          // A "none" row has no icon and a null Tag, and OKButtonClicked treats that as no
          // selection.
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpDevices"]);
          item.SubItems.Add(_clientSettings.GetLanguageString("lblNone"));
          item.Tag = null;
          lstEntities.Items.Add(item);
        }

        // GroupSchedules
        count = 0;
        // Group schedules are requested through the service client here, while the other
        // categories read lists held by _server.
        foreach (GroupSchedule gs in from s in _server.ServiceClient.GetGroupSchedules() orderby s.Name select s)
        {
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpGroupSchedules"]);
          item.ImageIndex = 1;
          item.SubItems.Add(gs.Name);
          // Only disabled schedules get a second text cell; enabled ones leave that column empty.
          if (!gs.Enabled)
            item.SubItems.Add(_clientSettings.GetLanguageString("lblScheduleDisabled"));
          item.Tag = new ItemObject(gs.ID, "", eOpenEntityType.GroupSchedule);
          lstEntities.Items.Add(item);
          count++;
        }
        // Add a 'none' if no items were found in a category:
        if (count == 0)
        {
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpGroupSchedules"]);
          item.SubItems.Add(_clientSettings.GetLanguageString("lblNone"));
          item.Tag = null;
          lstEntities.Items.Add(item);
        }

        // Scenarios
        count = 0;
        foreach (Scenario scenario in from s in _server.ScenarioList orderby s.Name select s)
        {
          // Only scenarios that are not read-only raise count, so a group holding nothing but
          // read-only scenarios still gets a "none" row.
          if (!scenario.ReadOnly)
          {
            ListViewItem item = new ListViewItem(lstEntities.Groups["grpScenarios"]);
            // Scenarios use index 2, the third image added in the constructor.
            item.ImageIndex = 2;
            item.SubItems.Add(scenario.Name);
            item.Tag = new ItemObject(scenario.ID, "", eOpenEntityType.Scenario);
            lstEntities.Items.Add(item);
            count++;
          }
        }
        // Add a 'none' if no items were found in a category:
        if (count == 0)
        {
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpScenarios"]);
          item.SubItems.Add(_clientSettings.GetLanguageString("lblNone"));
          item.Tag = null;
          lstEntities.Items.Add(item);
        }

        // DataSources
        count = 0;
        foreach (DataSource source in from s in _server.DataSourceList orderby s.Name select s)
        {
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpDataSources"]);
          item.ImageIndex = 3;
          item.SubItems.Add(source.Name);
          item.SubItems.Add(source.Description);
          item.Tag = new ItemObject(source.ID, "", eOpenEntityType.DataSource);
          lstEntities.Items.Add(item);
          count++;
        }
        // Add a 'none' if no items were found in a category:
        if (count == 0)
        {
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpDataSources"]);
          item.SubItems.Add(_clientSettings.GetLanguageString("lblNone"));
          item.Tag = null;
          lstEntities.Items.Add(item);
        }

        // ScheduleMode
        count = 0;
        foreach (ScheduleMode schedule in from mode in _server.ScheduleModeList orderby mode.Name select mode)
        {
          // Read-only schedule modes are left out in the same way as read-only scenarios.
          if (!schedule.ReadOnly)
          {
            ListViewItem item = new ListViewItem(lstEntities.Groups["grpScheduleModes"]);
            item.ImageIndex = 4;
            item.SubItems.Add(schedule.Name);
            item.Tag = new ItemObject(schedule.ID, "", eOpenEntityType.ScheduleMode);
            lstEntities.Items.Add(item);
            count++;
          }
        }
        // Add a 'none' if no items were found in a category:
        if (count == 0)
        {
          ListViewItem item = new ListViewItem(lstEntities.Groups["grpScheduleModes"]);
          item.SubItems.Add(_clientSettings.GetLanguageString("lblNone"));
          item.Tag = null;
          lstEntities.Items.Add(item);
        }
      }
      catch (Exception ex)
      {
        // Rows added before the failure stay in the list, but the form closes anyway.
        ErrHandler.Instance.LogError("An error occured when loading Open Item window", ex);
        Close();
      }
      finally
      {
        // Restores the cursor whether loading succeeded or failed.
        Cursor.Current = Cursors.Default;
      }
    }

    protected override void OKButtonClicked()
    {
      // The base handler runs before the selection is checked, so it runs even when this method
      // returns early below.
      base.OKButtonClicked();
      ListViewItem item = null;
      if (lstEntities.SelectedItems.Count > 0)
        item = lstEntities.SelectedItems[0];
      // With nothing selected, the warning appears and the dialog stays open for another choice.
      if (item == null)
      {
        infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectItem"), _clientSettings.GetLanguageString("infoSelectItemBody"), SystemIcons.Warning, true);
        return;
      }
      if (item.Tag == null)
      {
        infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSelectItem"), _clientSettings.GetLanguageString("infoSelectItemBody"), SystemIcons.Warning, true);
        return;
      }
      // The Tag is non-null only on real entity rows, so this cast sees only ItemObject values set
      // in Load.
      _selectedItem = (ItemObject)item.Tag;
      DialogResult = DialogResult.OK;
      // Hiding instead of disposing keeps the form object, so the caller can still read
      // SelectedItem.
      Hide();
    }
    public ItemObject SelectedItem
    {
      get { return _selectedItem; }
    }
    private void lstEntities_DoubleClick(object sender, EventArgs e)
    {
      // Double-clicking goes through the same checks, so double-clicking a "none" row shows the
      // warning instead of closing.
      OKButtonClicked();
    }
    private void frmOpenEntity_Shown(object sender, EventArgs e)
    {
      try
      {
        lstEntities.Focus();
        // After a complete Load, the list always has at least one row because the devices group
        // gets a real or a "none" row first. This therefore selects the first devices row.
        lstEntities.Items[0].Selected = true;
      }
      catch (Exception ex)
      {
        ErrHandler.Instance.LogError("An error occured when showing Open Item window", ex);
        Close();
      }
    }
  }
}
