/*
 * Shows the server's recently intercepted device, sensor and raw events in a three-column list,
 * newest first, with filters chosen by checkboxes. On load, each checkbox is set from its saved
 * value in ClientSettings. Clicking a checkbox goes through a property that updates the checkbox
 * and the setting, then calls LoadEventList. LoadEventList rebuilds the list from the cached
 * _events, fetching them first if none are cached. RefreshEventList always fetches again, covering
 * events no older than EventHistoryLength.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities.Monitoring;

namespace WelreRel.Client.GUI.UserControls
{
  public class DuoEventList : UserControl
  {
    ClientSettings _clientSettings;
    Server _server = Server.Instance;
    /// <summary>
    /// Null until the first fetch. The OrderByDescending sort is deferred, so it runs again each
    /// time LoadEventList enumerates this sequence.
    /// </summary>
    IEnumerable<NativeEntityEvent> _events; 
    /// <summary>
    /// Defaults to one hour. It is read only in GetEventsFromServer, so a new value takes effect at
    /// the next fetch.
    /// </summary>
    TimeSpan _maxEventAge = new TimeSpan(1, 0, 0);
    /// <summary>
    /// Two listed events less than this many milliseconds apart count as succeeding each other.
    /// </summary>
    double _succedingEventTimeLimitMs = 250;

    private System.ComponentModel.IContainer components;
    private ListView lstEvents;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private CheckBox chkShowSuccedingEvents;
    private CheckBox chkShowEventsForExistingDevices;
    private CheckBox chkShowOnlyLastEvent;
    private CheckBox chkShowRawEvents;
    private CheckBox chkShowSensorEvents;
    private CheckBox chkShowDeviceEvents;
    private Label lblItemCount;
    private CheckBox chkShowAllEvents;

    public DuoEventList()
    {
      InitializeComponent();
      _clientSettings = ClientSettings.Instance;
    }

    /// <summary>
    /// Setting Checked in code does not raise the Click handlers, so this copies the settings into
    /// the checkboxes without reloading the list. UpdateControls then sets which checkboxes are
    /// enabled.
    /// </summary>
    private void DuoEventList_Load(object sender,EventArgs e)
    {
      chkShowAllEvents.Checked = _clientSettings.DuoShowAllEvents;
      chkShowOnlyLastEvent.Checked = _clientSettings.DuoShowOnlyLastEvent;
      chkShowEventsForExistingDevices.Checked = _clientSettings.DuoShowEventsForExistingDevices;
      chkShowSuccedingEvents.Checked = _clientSettings.DuoShowSucceedingEvents;
      chkShowRawEvents.Checked = _clientSettings.DuoShowRawEvents;
      chkShowDeviceEvents.Checked = _clientSettings.DuoShowDeviceEvents;
      chkShowSensorEvents.Checked = _clientSettings.DuoShowSensorEvents;
      UpdateControls();
    }

    /// <summary>
    /// Null unless exactly one row is selected and that row carries an event in its Tag.
    /// </summary>
    public NativeEntityEvent SelectedEvent
    {
      get 
      {
        NativeEntityEvent e = null;
        if (lstEvents.SelectedItems.Count == 1 && lstEvents.SelectedItems[0].Tag != null)
        {
          e = (NativeEntityEvent) lstEvents.SelectedItems[0].Tag;
        }

        return e;
      }
    }

    public TimeSpan EventHistoryLength
    {
      get { return _maxEventAge; }
      set { _maxEventAge = value; }
    }

    /// <summary>
    /// Each filter property below reads its value from ClientSettings. Its setter keeps the
    /// checkbox in step, saves the setting and rebuilds the list at once.
    /// </summary>
    bool ShowAllEvents
    {
      get { return _clientSettings.DuoShowAllEvents; }
      set
      {
        chkShowAllEvents.Checked = value;
        _clientSettings.DuoShowAllEvents = value;
        LoadEventList();
      }
    }

    bool ShowOnlyLastEvent
    {
      get { return _clientSettings.DuoShowOnlyLastEvent; }
      set
      {
        chkShowOnlyLastEvent.Checked = value;
        _clientSettings.DuoShowOnlyLastEvent = value;
        LoadEventList();
      }
    }

    bool ShowEventsForExistingDevices
    {
      get { return _clientSettings.DuoShowEventsForExistingDevices; }
      set
      {
        chkShowEventsForExistingDevices.Checked = value;
        _clientSettings.DuoShowEventsForExistingDevices = value;
        LoadEventList();
      }
    }

    bool ShowSucceedingEvents
    {
      get { return _clientSettings.DuoShowSucceedingEvents; }
      set
      {
        chkShowSuccedingEvents.Checked = value;
        _clientSettings.DuoShowSucceedingEvents = value;
        LoadEventList();
      }
    }

    bool ShowRawEvents
    {
      get { return _clientSettings.DuoShowRawEvents; }
      set
      {
        chkShowRawEvents.Checked = value;
        _clientSettings.DuoShowRawEvents = value;
        LoadEventList();
      }
    }

    bool ShowSensorEvents
    {
      get { return _clientSettings.DuoShowSensorEvents; }
      set
      {
        chkShowSensorEvents.Checked = value;
        _clientSettings.DuoShowSensorEvents = value;
        LoadEventList();
      }
    }

    bool ShowDeviceEvents
    {
      get { return _clientSettings.DuoShowDeviceEvents; }
      set
      {
        chkShowDeviceEvents.Checked = value;
        _clientSettings.DuoShowDeviceEvents = value;
        LoadEventList();
      }
    }

    /// <summary>
    /// Fetches a fresh event set from the server, then redraws the list with the current filters.
    /// </summary>
    public void RefreshEventList()
    {
      GetEventsFromServer();
      LoadEventList();
    }


    /// <summary>
    /// Rebuilds the list from the cached events, which are sorted newest first, so every test
    /// against items already listed compares with newer events. The try/finally puts back the
    /// default cursor and resumes layout even if fetching or formatting throws.
    /// </summary>
    public void LoadEventList()
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        lstEvents.SuspendLayout();

        lstEvents.Items.Clear();
        if (_events == null)
        {
          GetEventsFromServer();   
        }

        // Counts every event, except device events that are not Execute operations. The label at
        // the end shows listed rows out of this total.
        int totalEvents = 0;

        foreach (NativeEntityEvent ne in _events)
        {
          totalEvents++;
          
          bool add = true;

          if (ne is NativeDeviceEvent)
          {
            NativeDeviceEvent nd = (NativeDeviceEvent)ne;
            // Device events for existing devices are hidden only when both their own option and
            // "show all" are off.
            if (!ShowEventsForExistingDevices && !ShowAllEvents)
            {
              if (nd.ExistingDevice)
              {
                add = false;
              }
            }
            // Non-Execute device events are never listed, even with "show all" on, and they are
            // taken back out of the total.
            if (nd.Operation != EntityOperationType.Execute)
            {
              add = false;
              totalEvents--;
            }
          }

          // The last listed row is the newer neighbour of this event. For example, a row at
          // 12:00:00.400 followed by an event at 12:00:00.250 is 150 ms apart, under 250 ms, so
          // the row is removed. This happens before the current event is checked for adding.
          if (!ShowSucceedingEvents && !ShowAllEvents && lstEvents.Items.Count > 0)
          {
            ListViewItem lvItem = lstEvents.Items[lstEvents.Items.Count - 1];
            if ((((NativeEntityEvent)lvItem.Tag).Timestamp - ne.Timestamp).TotalMilliseconds < _succedingEventTimeLimitMs)
            {
              lstEvents.Items.Remove(lvItem);
            }
          }

          // Any earlier row that IsSameEvent matches is newer, so this older event is skipped.
          // Only the newest event per source stays.
          if (ShowOnlyLastEvent && !ShowAllEvents)
          {
            foreach (ListViewItem lvItem in lstEvents.Items)
            {
              if (IsSameEvent((NativeEntityEvent)lvItem.Tag, ne)) { add = false; }
            }
          }

          if (add)
          {
            string ts = string.Empty;
            // Events from the server's current day show only the time. Older events show the date
            // as well.
            if (Helper.IsSameDay(_server.ServerNow, ne.Timestamp))
            {
              ts = _clientSettings.GetTimeString(ne.Timestamp);
            }
            else
            {
              ts = _clientSettings.GetDateTimeString(ne.Timestamp);
            }
            ListViewItem lvi = new ListViewItem(ts);
            lvi.Tag = ne;

            if (ne is NativeDeviceEvent)
            {
              if (ShowDeviceEvents || ShowAllEvents)
              {
                NativeDeviceEvent nd = (NativeDeviceEvent)ne;
                // A device event with no Device is logged through ErrHandler and gets no row.
                if (nd.Device != null)
                {
                  Common.Entities.DeviceType dtype = nd.Device.Type;

                  string s = "";
                  string dsName = GetDeviceEventDataSourceName(nd);
                  s += " | " + Helper.GetFormattedDeviceTypeCategoryString(dtype.Category);
                  if (dsName.Length > 0)
                  {
                    s += " | " + _clientSettings.GetLanguageString("globalDataSource") + ": " + dsName;
                  }
                  if (nd.Device.ID > 0)
                  {
                    s += " | " + _clientSettings.GetLanguageString("globalDevice") + ": " + nd.Device.Name;
                  }

                  lvi.SubItems.Add(_server.GetFormattedDeviceCode(nd.Device) + s);

                  // The third column shows the dim level as a percentage, else the featured event,
                  // else the localized "unknown" text.
                  if (nd.FeaturedDimLevel != null) { lvi.SubItems.Add("Dim " + nd.FeaturedDimLevel.ToString() + "%"); }
                  else if (nd.FeaturedEvent != null) { lvi.SubItems.Add(nd.FeaturedEvent.ToString()); }
                  else { lvi.SubItems.Add(_clientSettings.GetLanguageString("globalUnknown")); }

                  lstEvents.Items.Add(lvi);
                }
                else
                {
                  string msg = "Device cannot be null for NativeDeviceEvent. NativeID: " + nd.NativeID;
                  Exception ex = new Exception(msg);
                  ErrHandler.Instance.LogError(ex, true, true);
                }
              }
            }
            if (ne is NativeSensorEvent)
            {
              if (ShowSensorEvents || ShowAllEvents)
              {
                NativeSensorEvent ns = (NativeSensorEvent)ne;


                string header = String.Empty; 
                // Builds a header like "Protocol, type | model | address" from the sensor's
                // fields. The sensor value goes into the third column.
                header += Helper.ToFirstUpper(ns.Protocol) + ", " + Helper.GetFormattedSensorEventTypeString(ns.Type);
                header += " | " + _clientSettings.GetLanguageString("lblModelCode") + ": " + ns.Model;
                header += " | " + _clientSettings.GetLanguageString("lblAddress") + ": " + ns.NativeID;

                lvi.SubItems.Add(header);
                lvi.SubItems.Add(ns.Value);
                lstEvents.Items.Add(lvi);
              }
            }
            if (ne is NativeRawEvent)
            {
              if (ShowRawEvents || ShowAllEvents)
              {
                NativeRawEvent nr = (NativeRawEvent)ne;
                // Raw data is formatted with ";" and ":" as separators. It has no value to show,
                // so the third column says "unknown".
                lvi.SubItems.Add(Helper.GetFormattedRawEvent(nr.RawData, ";", ":"));
                lvi.SubItems.Add(_clientSettings.GetLanguageString("globalUnknown"));
                lstEvents.Items.Add(lvi);
              }
            }
          }
        }

        // The localized format string gets the listed row count as its first argument and
        // totalEvents as its second.
        lblItemCount.Text = string.Format(_clientSettings.GetLanguageString("lblItemsOfTotal"),lstEvents.Items.Count.ToString(),totalEvents.ToString());
      }
      finally
      {
        Cursor.Current = Cursors.Default;
        lstEvents.ResumeLayout();
      }
    }

    void GetEventsFromServer()
    {
      // Asks the server for events newer than the server's current time minus _maxEventAge.
      _events = _server.ServiceClient.GetInterceptedEventsNewerThan(_server.ServerNow - _maxEventAge).OrderByDescending(e => e.Timestamp);
    }

    /// <summary>
    /// Events of different kinds never match. Same-kind pairs go to the comparer for that kind.
    /// </summary>
    bool IsSameEvent(NativeEntityEvent e1,NativeEntityEvent e2)
    {
      if (e1 is NativeDeviceEvent && e2 is NativeDeviceEvent) { return IsSameDeviceEvent((NativeDeviceEvent)e1,(NativeDeviceEvent)e2);}
      if (e1 is NativeSensorEvent && e2 is NativeSensorEvent) { return IsSameSensorEvent((NativeSensorEvent)e1, (NativeSensorEvent)e2); }
      if (e1 is NativeRawEvent && e2 is NativeRawEvent) { return IsSameRawEvent((NativeRawEvent)e1, (NativeRawEvent)e2); }
      return false;
    }

    /// <summary>
    /// A missing Device on either side means no match. Otherwise protocol, category and device code
    /// must all be equal.
    /// </summary>
    bool IsSameDeviceEvent(NativeDeviceEvent ed1,NativeDeviceEvent ed2)
    {
      bool equal = true;
      if (ed1.Device == null || ed2.Device == null) {equal = false;}
      else
      {
        if (ed1.Device.Type.Protocol != ed2.Device.Type.Protocol) { equal = false; }
        if (ed1.Device.Type.Category != ed2.Device.Type.Category) { equal = false; }
        if (ed1.Device.DeviceCode != ed2.Device.DeviceCode) { equal = false; }
      }
      return equal;
    }

    /// <summary>
    /// Matches only when protocol, model, type and NativeID are all equal.
    /// </summary>
    bool IsSameSensorEvent(NativeSensorEvent es1,NativeSensorEvent es2)
    {
     bool equal = true;
     if (es1.Protocol != es2.Protocol) { equal = false; }
     if (es1.Model != es2.Model) { equal = false; }
     if (es1.Type != es2.Type) { equal = false; }
     if (es1.NativeID != es2.NativeID) { equal = false; }

     return equal; 
    }

    /// <summary>
    /// Matches on RawData alone, compared with the != operator.
    /// </summary>
    bool IsSameRawEvent(NativeRawEvent er1,NativeRawEvent er2)
    {
      bool equal = true;
      if (er1.RawData != er2.RawData) { equal = false; }
      return equal;
    }

    /// <summary>
    /// Looks for a data source with the fixed type name and the device-event source type whose
    /// typed form has the same device code and device type ID. Returns the first match's name, or
    /// an empty string, which leaves the data-source part out of the row header.
    /// </summary>
    string GetDeviceEventDataSourceName(NativeDeviceEvent nde)
    {
      string retval = "";

      foreach (Common.Entities.DataSource ds in _server.DataSourceList)
      {
        if (ds.TypeName == "Telldus" && ds.SourceType == Common.Entities.DataSourceType.TelldusDeviceEvent)
        {
          Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource tds = (Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource)Common.Helpers.ExternalData.DataSourceHelper.GetTypedDataSource(ds);
          if (tds.DeviceCode == nde.Device.DeviceCode)
          {
            if (tds.DeviceTypeId == nde.Device.Type.ID)
            {
              retval = tds.Name;
              break;
            }
          }
        }
      }
      return retval;
    }

    private void chkShowOnlyLastEvent_Click(object sender,EventArgs e) { ShowOnlyLastEvent = chkShowOnlyLastEvent.Checked; }
    private void chkShowEventsForExistingDevices_Click(object sender,EventArgs e) { ShowEventsForExistingDevices = chkShowEventsForExistingDevices.Checked; }
    private void chkShowSuccedingEvents_Click(object sender,EventArgs e) { ShowSucceedingEvents = chkShowSuccedingEvents.Checked; }
    private void chkShowRawEvents_Click(object sender,EventArgs e) { ShowRawEvents = chkShowRawEvents.Checked; }
    private void chkShowSensorEvents_Click(object sender,EventArgs e) { ShowSensorEvents = chkShowSensorEvents.Checked; }
    /// <summary>
    /// The device and all-events checkboxes also change which checkboxes are enabled, so their
    /// handlers call UpdateControls after the property.
    /// </summary>
    private void chkShowDeviceEvents_Click(object sender,EventArgs e)
    {
      ShowDeviceEvents = chkShowDeviceEvents.Checked;
      UpdateControls();
    }
    private void chkShowAllEvents_Click(object sender,EventArgs e)
    {
      ShowAllEvents = chkShowAllEvents.Checked;
      UpdateControls();
    }

    /// <summary>
    /// With "show all" on, every other filter checkbox is disabled, matching the ShowAllEvents
    /// overrides in LoadEventList.
    /// </summary>
    private void UpdateControls()
    {
      if (chkShowAllEvents.Checked)
      {
        chkShowDeviceEvents.Enabled = false;
        chkShowEventsForExistingDevices.Enabled = false;
        chkShowSensorEvents.Enabled = false;
        chkShowRawEvents.Enabled = false;
        chkShowOnlyLastEvent.Enabled = false;
        chkShowSuccedingEvents.Enabled = false;
      }
      else
      {
        chkShowDeviceEvents.Enabled = true;
        chkShowSensorEvents.Enabled = true;
        chkShowRawEvents.Enabled = true;
        chkShowOnlyLastEvent.Enabled = true;
        chkShowSuccedingEvents.Enabled = true;

        // The existing-devices option only matters when device events are shown, so its checkbox
        // is enabled only then.
        chkShowEventsForExistingDevices.Enabled = chkShowDeviceEvents.Checked;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Every checkbox starts checked here. DuoEventList_Load then overwrites them with the saved
    /// settings.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuoEventList));
      lstEvents = new ListView();
      columnHeader1 = new ColumnHeader();
      columnHeader2 = new ColumnHeader();
      columnHeader3 = new ColumnHeader();
      chkShowSuccedingEvents = new CheckBox();
      chkShowEventsForExistingDevices = new CheckBox();
      chkShowOnlyLastEvent = new CheckBox();
      chkShowRawEvents = new CheckBox();
      chkShowSensorEvents = new CheckBox();
      chkShowDeviceEvents = new CheckBox();
      lblItemCount = new Label();
      chkShowAllEvents = new CheckBox();
      this.SuspendLayout();
      // 
      // lstEvents
      // 
      resources.ApplyResources(lstEvents, "lstEvents");
      lstEvents.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
      lstEvents.FullRowSelect = true;
      lstEvents.Name = "lstEvents";
      lstEvents.UseCompatibleStateImageBehavior = false;
      lstEvents.View = View.Details;
      // 
      // columnHeader1
      // 
      resources.ApplyResources(columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(columnHeader2, "columnHeader2");
      // 
      // columnHeader3
      // 
      resources.ApplyResources(columnHeader3, "columnHeader3");
      // 
      // chkShowSuccedingEvents
      // 
      resources.ApplyResources(chkShowSuccedingEvents, "chkShowSuccedingEvents");
      chkShowSuccedingEvents.Checked = true;
      chkShowSuccedingEvents.CheckState = CheckState.Checked;
      chkShowSuccedingEvents.Name = "chkShowSuccedingEvents";
      chkShowSuccedingEvents.UseVisualStyleBackColor = true;
      chkShowSuccedingEvents.Click += new EventHandler(chkShowSuccedingEvents_Click);
      // 
      // chkShowEventsForExistingDevices
      // 
      resources.ApplyResources(chkShowEventsForExistingDevices, "chkShowEventsForExistingDevices");
      chkShowEventsForExistingDevices.Checked = true;
      chkShowEventsForExistingDevices.CheckState = CheckState.Checked;
      chkShowEventsForExistingDevices.Name = "chkShowEventsForExistingDevices";
      chkShowEventsForExistingDevices.UseVisualStyleBackColor = true;
      chkShowEventsForExistingDevices.Click += new EventHandler(chkShowEventsForExistingDevices_Click);
      // 
      // chkShowOnlyLastEvent
      // 
      resources.ApplyResources(chkShowOnlyLastEvent, "chkShowOnlyLastEvent");
      chkShowOnlyLastEvent.Checked = true;
      chkShowOnlyLastEvent.CheckState = CheckState.Checked;
      chkShowOnlyLastEvent.Name = "chkShowOnlyLastEvent";
      chkShowOnlyLastEvent.UseVisualStyleBackColor = true;
      chkShowOnlyLastEvent.Click += new EventHandler(chkShowOnlyLastEvent_Click);
      // 
      // chkShowRawEvents
      // 
      resources.ApplyResources(chkShowRawEvents, "chkShowRawEvents");
      chkShowRawEvents.Checked = true;
      chkShowRawEvents.CheckState = CheckState.Checked;
      chkShowRawEvents.Name = "chkShowRawEvents";
      chkShowRawEvents.UseVisualStyleBackColor = true;
      chkShowRawEvents.Click += new EventHandler(chkShowRawEvents_Click);
      // 
      // chkShowSensorEvents
      // 
      resources.ApplyResources(chkShowSensorEvents, "chkShowSensorEvents");
      chkShowSensorEvents.Checked = true;
      chkShowSensorEvents.CheckState = CheckState.Checked;
      chkShowSensorEvents.Name = "chkShowSensorEvents";
      chkShowSensorEvents.UseVisualStyleBackColor = true;
      chkShowSensorEvents.Click += new EventHandler(chkShowSensorEvents_Click);
      // 
      // chkShowDeviceEvents
      // 
      resources.ApplyResources(chkShowDeviceEvents, "chkShowDeviceEvents");
      chkShowDeviceEvents.Checked = true;
      chkShowDeviceEvents.CheckState = CheckState.Checked;
      chkShowDeviceEvents.Name = "chkShowDeviceEvents";
      chkShowDeviceEvents.UseVisualStyleBackColor = true;
      chkShowDeviceEvents.Click += new EventHandler(chkShowDeviceEvents_Click);
      // 
      // lblItemCount
      // 
      resources.ApplyResources(lblItemCount, "lblItemCount");
      lblItemCount.Name = "lblItemCount";
      // 
      // chkShowAllEvents
      // 
      resources.ApplyResources(chkShowAllEvents, "chkShowAllEvents");
      chkShowAllEvents.Checked = true;
      chkShowAllEvents.CheckState = CheckState.Checked;
      chkShowAllEvents.Name = "chkShowAllEvents";
      chkShowAllEvents.UseVisualStyleBackColor = true;
      chkShowAllEvents.Click += new EventHandler(chkShowAllEvents_Click);
      // 
      // DuoEventList
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(chkShowAllEvents);
      this.Controls.Add(lblItemCount);
      this.Controls.Add(chkShowDeviceEvents);
      this.Controls.Add(chkShowSensorEvents);
      this.Controls.Add(chkShowRawEvents);
      this.Controls.Add(chkShowSuccedingEvents);
      this.Controls.Add(chkShowEventsForExistingDevices);
      this.Controls.Add(chkShowOnlyLastEvent);
      this.Controls.Add(lstEvents);
      this.Name = "DuoEventList";
      this.Load += new EventHandler(DuoEventList_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
