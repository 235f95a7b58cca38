/*
 * Shows one data source in three parts: a header with its name, description, current value, status
 * and icon; a graph over a selectable time window; and a newest-first history list with summary
 * statistics. The constructor fills only the header. The graph, history and server subscription
 * wait for the first tick of tmrInit. After that, each server modification event for this data
 * source refreshes the header, adds the newest value to the list and redraws the graph. The cached
 * _dataSource and its first graph configuration drive the header, list and graph. _oldestValue
 * carries the age of the history from the list loader to LoadGraph, so the list must load before
 * the graph. DisposeControl must be used to close the control, so the server subscription is
 * removed before disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Control for presenting a Data Source Overview
    /// </summary>
    public partial class DataSourceOverview : UserControl
    {
        /// <summary>
        /// A negative ID means there is no data source; LoadDataSourceGeneralAndValue then returns
        /// at once and leaves the designer defaults in place.
        /// </summary>
        private int _dataSourceID = -1;
        /// <summary>
        /// Set only after the server subscription succeeds, so DisposeControl unsubscribes only a
        /// handler that was actually added.
        /// </summary>
        private bool _eventHandlersWired = false;
        /// <summary>
        /// Shared settings instance, used here for localized strings and for formatting dates and
        /// times.
        /// </summary>
        private ClientSettings _clientSettings = ClientSettings.Instance;
        /// <summary>
        /// Cached copy of the data source. It is re-fetched on each header reload and in
        /// AddLatestValueToDataSourceHistory, and it is null if the ID no longer resolves.
        /// </summary>
        private DataSource _dataSource = null;
        /// <summary>
        /// Fetched lazily on the first header load; every later step uses this same instance.
        /// </summary>
        private Server _server = null;
        /// <summary>
        /// Earliest timestamp in the loaded history. It stays DateTime.MaxValue when the history is
        /// empty.
        /// </summary>
        private DateTime _oldestValue = DateTime.MaxValue;
        /// <summary>
        /// Starts true, so SelectedIndexChanged events raised before the first LoadGraph completes
        /// do not touch the graph.
        /// </summary>
        private bool _lockCmbTimeSpan = true;

        /// <param name="dataSourceID">Specifies DataSource ID for which to show overview</param>
        public DataSourceOverview(int dataSourceID)
        {
            // Must run first, because the header loader writes into the designer-created labels.
            InitializeComponent();
            _dataSourceID = dataSourceID;
            // Only the cheap header data loads here. The history query and graph are left to the
            // timer, so the constructor returns without waiting for them.
            LoadDataSourceGeneralAndValue();
            tmrInit.Enabled = true; //initialize secondary data
        }

        #region Init members

        /// <summary>
        /// One-shot deferred initialization: the timer is switched off at the start, so this body
        /// runs at most once per control.
        /// </summary>
        private void tmrInit_Tick(object sender, EventArgs e)
        {
            try
            {
                // Disabled before any work, so a slow load or an exception cannot let the timer
                // fire again.
                tmrInit.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;

                // Must come before LoadGraph, because it sets _oldestValue, which LoadGraph uses
                // to choose the initial time window.
                LoadDataSourceHistoryListView();
                graphControl1.DataSourceID = _dataSourceID;
                LoadGraph();

                // Subscribed last, so change notifications cannot reach a control whose list and
                // graph are not loaded yet.
                _server.OnDataSourceModified += new ServerIDHandler(_server_OnDataSourceModified);
                _eventHandlersWired = true;

            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading data source", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The server may raise this event off the UI thread. Invoke runs DataSourceModified
        /// synchronously on the control's thread, so the labels, list and graph are only touched
        /// from that thread.
        /// </summary>
        private void _server_OnDataSourceModified(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DataSourceModified), new object[] { sender, ea });
                return;
            }
            DataSourceModified(sender,ea);
        }

        /// <summary>
        /// Events for other IDs are ignored. For this ID the steps run header, then history, then
        /// graph.
        /// </summary>
        private void DataSourceModified(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == _dataSourceID)
            {
                LoadDataSourceGeneralAndValue();
                AddLatestValueToDataSourceHistory();
                // Reuses the combo handler with null arguments to redraw the graph over the
                // selected window, ending at the current server time. The handler does nothing
                // while _lockCmbTimeSpan is set.
                cmbTimeSpan_SelectedIndexChanged(this, null);
            }
        }

        #endregion

        #region Gui Loaders

        /// <summary>
        /// Fills the header from the server's current copy of the data source. It also repairs the
        /// graph configuration list so that index 0 always exists and has a name, because the other
        /// loaders read GraphConfigurations[0] without checking.
        /// </summary>
        private void LoadDataSourceGeneralAndValue()
        {
            if (_dataSourceID < 0)
            {
                return; //nothing to do
            }

            //retreive once if not retreived yet
            if (_server == null)
            {
                _server = Server.Instance;
            }

            // Re-fetched on every call, so later reloads pick up changed names, values and status.
            _dataSource = _server.GetDataSourceByID(_dataSourceID);

            if (_dataSource == null) //data source was deleted
            {
                // Leaves the previously shown header unchanged when the data source is gone.
                return; //nothing to do
            }

            //set general widgets
            lnkDataSourceName.Text = _dataSource.Name;
            lblDescription.Text = _dataSource.Description;

            // A non-empty description takes a line, so the value row moves down 12 pixels, from
            // 30/32 to 42/44. An empty one moves it back, so repeated reloads stay consistent.
            if (lblDescription.Text.Length > 0)
            {
                //add vertical offset
                lblValue.Top = 42;
                lblTimestamp.Top = 44;
                lblStatus.Top = 44;
            }
            else
            {
                //reset vertical offset
                lblValue.Top = 30;
                lblTimestamp.Top = 32;
                lblStatus.Top = 32;
            }

            // A missing or empty configuration list gets a default entry. The entry is saved
            // straight away so the server holds the same configuration the control uses.
            if ((_dataSource.GraphConfigurations == null)
                || (_dataSource.GraphConfigurations.Count == 0))
            {
                if (_dataSource.GraphConfigurations == null)
                {
                    _dataSource.GraphConfigurations = new List<GraphConfiguration>();
                }
                _dataSource.GraphConfigurations.Add(GetNewDataSourceGraphConfiguration());
                _server.ServiceClient.SaveDataSource(_dataSource);
            }

            // An unnamed first entry is replaced outright. The default always has a name, so this
            // branch cannot trigger again on the replacement.
            if (_dataSource.GraphConfigurations[0].Name == null)
            {
                _dataSource.GraphConfigurations[0] = GetNewDataSourceGraphConfiguration();
                _server.ServiceClient.SaveDataSource(_dataSource);
            }

            //set value range
            DataLimitation dl = _dataSource.GraphConfigurations[0].Limitation;

            // Describes the history window under the graph. For example, a ByCount limitation of
            // 1500 shows as "1,500" with the localized word for values, and a ByTime limitation is
            // shown as a localized time span.
            switch (dl.LimitationType)
            {
                case DataLimitationType.ByCount:
                    lblValueRangeDesc.Text = ((int)dl.LimitationData).ToString("#,###") + " "
                        + _clientSettings.GetLanguageString("lblValues");
                    break;

                case DataLimitationType.ByTime:
                    lblValueRangeDesc.Text = Helper.GetTimeSpanAsLocalizedString(
                        (TimeSpan)dl.LimitationData);
                    break;

                // Any other limitation type falls back to its enum name so the label is never left
                // blank.
                default: //in case new Limitation was added and not handled here 
                    lblValueRangeDesc.Text = dl.LimitationType.ToString();
                    break;
            }

            //set values, status, icon
            string prefix = "";
            string errorMessage = "";
            eDataSourceValueType vType = eDataSourceValueType.Bad;
            DataSourceValue currVal = _dataSource.UsedValue;
            // The helper returns the status type and fills prefix and errorMessage as out values.
            // The initial Bad value is always overwritten here.
            vType = Helper.GetDataSourceStatus(_dataSource, out prefix, out errorMessage);

            // A non-empty error message is joined onto the prefix, giving text like "P | E".
            if (errorMessage.Length > 0)
            {
                prefix = prefix + " | " + errorMessage;
            }

            // Good replaces the text with the localized "good" label, dropping any prefix or
            // error. Degraded, Bad and Disabled put their label in front, for example "Bad | P |
            // E". Unknown types get the "unknown" label alone.
            switch (vType)
            {
                case eDataSourceValueType.Good:
                    prefix = _clientSettings.GetLanguageString("lblDataSourceStatusGood");
                    break;

                case eDataSourceValueType.Degraded:
                    prefix = _clientSettings.GetLanguageString("lblDataSourceStatusWarning")
                        + " | " + prefix + "";
                    break;

                case eDataSourceValueType.Bad:
                    prefix = _clientSettings.GetLanguageString("lblDataSourceStatusBad")
                        + " | " + prefix + "";
                    break;

                case eDataSourceValueType.Disabled:
                    prefix = _clientSettings.GetLanguageString("lblDataSourceStatusDisabled")
                        + " | " + prefix + "";
                    break;

                default:
                    prefix = _clientSettings.GetLanguageString("lblDataSourceStatusUnknown");
                    break;
            }

            // Only Good and Bad have their own icons. Degraded, Disabled and any other type share
            // the warning icon.
            switch (vType)
            {
                case eDataSourceValueType.Good:
                    picDataSourceValueStatus.Image = Properties.Resources.DatasourceOK_48;
                    break;

                case eDataSourceValueType.Bad:
                    picDataSourceValueStatus.Image = Properties.Resources.DatasourceDown_48;
                    break;

                case eDataSourceValueType.Degraded:
                case eDataSourceValueType.Disabled:
                default:
                    picDataSourceValueStatus.Image = Properties.Resources.StatusWarning_48;
                    break;
            }

            lblValue.Text = Helper.GetFormattedValueAndUnit(_dataSource, currVal);

            //set timestamp and next update
            string timestamp = "(n/a)";

            // With no current value the timestamp stays "(n/a)". A value from today, judged by the
            // server clock, shows only the time, and older values show date and time.
            if (currVal != null)
            {
                if (Helper.IsSameDay(_server.ServerNow, currVal.Timestamp))
                {
                    timestamp = _clientSettings.GetTimeString(currVal.Timestamp);
                }
                else
                {
                    timestamp = _clientSettings.GetDateTimeString(currVal.Timestamp);
                }
            }

            lblTimestamp.Text = "@ " + timestamp;
            lblStatus.Text = prefix;

            DateTime nextReadingTime = DateTime.MinValue;
            // A missing NextRun becomes DateTime.MinValue, which the next check treats as "no next
            // update".
            nextReadingTime = _dataSource.NextRun.HasValue ? _dataSource.NextRun.Value : DateTime.MinValue;

            // The next update time is appended only when it is known, the data source is not
            // polled by dependency and it is not disabled. As with the timestamp, it is time-only
            // when it falls on today.
            if ((nextReadingTime != DateTime.MinValue) //happens when value is waiting to be calculated
                    && (_dataSource.Polling.Type != DataSourcePollScheduleType.ByDependancy)
                    && (vType != eDataSourceValueType.Disabled))
            {
                lblStatus.Text = lblStatus.Text + " | " + _clientSettings.GetLanguageString("lblNextUpdate") + " ";

                if (Helper.IsSameDay(_server.ServerNow, nextReadingTime))
                {
                    lblStatus.Text += _clientSettings.GetTimeString(nextReadingTime);
                }
                else
                {
                    lblStatus.Text += _clientSettings.GetDateTimeString(nextReadingTime);
                }
            }

            // Raw data is appended only when the current value carries a non-empty raw string.
            if (currVal != null && currVal.RawValue != null && currVal.RawValue.Length > 0)
            {
                lblStatus.Text += " | " + _clientSettings.GetLanguageString("lblRawData") + ": " + currVal.RawValue;
            }

            // Flows the row left to right with 10-pixel gaps. For example, lblValue at Left 60 and
            // Width 120 gives offset 190, so a timestamp at Left 150 moves to 190. Labels are only
            // pushed right, never pulled back left, and the status label is stretched to 3 pixels
            // short of the panel's right edge.
            int offset = lblValue.Left + lblValue.Width + 10;
            if (lblTimestamp.Left < offset) lblTimestamp.Left = offset;
            offset = lblTimestamp.Left + lblTimestamp.Width + 10;
            if (lblStatus.Left < offset)
            {
                lblStatus.Left = offset;
                lblStatus.Width = pnlTop.Width - lblStatus.Left - 3;
            }
        }

        /// <summary>
        /// Builds the default configuration: named "(default)", auto-scaled, limited to the last 24
        /// hours, with a range of 0 to 100. Reads _dataSource, so it must be called after that
        /// field is set.
        /// </summary>
        private GraphConfiguration GetNewDataSourceGraphConfiguration()
        {
            //create a data source graph configuration that matches to DataSources min & max values
            double minDS = double.MinValue, maxDS = double.MaxValue;
            double minDef = 0d, maxDef = 100d;
            bool useDataSourceVals = false;

            GraphConfiguration gc = new GraphConfiguration();
            gc.ID = 0;
            gc.Name = "(default)";
            gc.AutoScale = true;

            DataLimitation dl = new DataLimitation();
            dl.LimitationType = DataLimitationType.ByTime;
            dl.LimitationData = new TimeSpan(24, 0, 0);
            gc.Limitation = dl;

            //default 0..100 limit
            gc.MinValue = minDef;
            gc.MaxValue = maxDef;

            // The data source's own limits are considered only when both strings are present and
            // EvaluateMinMaxValues is on.
            if (_dataSource.MinValue == null || _dataSource.MaxValue == null || !_dataSource.EvaluateMinMaxValues)
            {
                useDataSourceVals = false;
            }
            else
            {
                useDataSourceVals = false;

                // Parsed with double.TryParse using the current culture. A string that does not
                // parse keeps the 0 to 100 default.
                bool minOk = double.TryParse(_dataSource.MinValue, out minDS);
                bool maxOk = double.TryParse(_dataSource.MaxValue, out maxDS);

                // double.MinValue and double.MaxValue are treated as "no limit". One unbounded
                // side is enough to keep the 0 to 100 default, so both sides must be finite and
                // parse for the data source limits to be used.
                if (minOk && minDS == double.MinValue) minOk = false; //same as infinity
                if (maxOk && maxDS == double.MaxValue) maxOk = false; //same as infinity

                if (minOk && maxOk) useDataSourceVals = true;
            }
            
            if (useDataSourceVals)
            {
                gc.MinValue = minDS;
                gc.MaxValue = maxDS;
            }

            return gc;
        }

        /// <summary>
        /// Rebuilds the history list from a server query shaped by the first configuration's
        /// limitation. It then resets and recomputes _oldestValue and refreshes the statistics
        /// panel.
        /// </summary>
        private void LoadDataSourceHistoryListView()
        {
            try
            {
                if (_dataSource == null) return; //nothing to do

                lstDataSourceHistory.SuspendLayout();
                lstDataSourceHistory.Items.Clear();

                //query by value limit
                DataLimitation dl = _dataSource.GraphConfigurations[0].Limitation;
                DataSourceValue[] dsValueArray = null;

                switch (dl.LimitationType)
                {
                    case DataLimitationType.ByCount:
                        // ByCount fetches the stored count of values, and ByTime fetches values
                        // within that span back from now.
                        dsValueArray = _server.GetDataSourceValueHistory(_dataSourceID, (int)dl.LimitationData);
                        break;
                    case DataLimitationType.ByTime:
                        dsValueArray = _server.GetDataSourceValueHistory(_dataSourceID, (TimeSpan)dl.LimitationData);
                        break;

                    default: //in case new Limitation was added and not handled here
                        // Unknown limitation types fall back to a fixed query of 100 values.
                        dsValueArray = _server.GetDataSourceValueHistory(_dataSourceID, 100);
                        break;
                }

                //orderby
                IOrderedEnumerable<DataSourceValue> queryHistoryValues =
                    from dsv in dsValueArray
                    orderby dsv.Timestamp descending
                    select dsv;

                // Reset before the scan. If no values come back it stays DateTime.MaxValue, which
                // makes the span in LoadGraph negative, so the one-hour window is chosen.
                _oldestValue = DateTime.MaxValue;

                foreach (DataSourceValue value in queryHistoryValues)
                {
                    lstDataSourceHistory.Items.Add(GetDataSourceHistoryListViewItem(_dataSource, value));
                    if (value.Timestamp < _oldestValue) _oldestValue = value.Timestamp;
                }

                // Statistics come from a separate server call and are not computed from the rows
                // just added.
                UpdateDataSourceHistoryStats();
            }
            finally
            {
                lstDataSourceHistory.ResumeLayout();
            }
        }

        /// <summary>
        /// Adds UsedValue to history if needed, so list is kept up to date
        /// </summary>
        private void AddLatestValueToDataSourceHistory()
        {
            // Errors are signalled by throwing and are swallowed by the empty catch, so a missing
            // data source or value leaves the list unchanged.
            try
            {
                _dataSource = _server.GetDataSourceByID(_dataSourceID);
                if (_dataSource == null)
                {
                    throw new Exception("Data source not found");
                }

                if (_dataSource.LastValue == null)
                {
                    throw new Exception("No last data source value");
                }
                if (_dataSource.UsedValue == null)
                {
                    throw new Exception("No used data source value");
                }

                DataSourceValue dsValue = _dataSource.LastValue;
                // Uses whichever of LastValue and UsedValue is more recent. When their timestamps
                // are equal, LastValue is used.
                if (_dataSource.UsedValue.Timestamp > _dataSource.LastValue.Timestamp) dsValue = _dataSource.UsedValue;
                ListViewItem lvItem = GetDataSourceHistoryListViewItem(_dataSource, dsValue);

                //don't add dupes
                bool addValue = true;
                // Only the top row is compared, using the DateTime timestamps stored in the Tag of
                // each item. A new item with the same timestamp as the current newest row is not
                // added again.
                if (lstDataSourceHistory.Items.Count > 0)
                {
                    ListViewItem firstLvItem = lstDataSourceHistory.Items[0];
                    if (lvItem.Tag != null && firstLvItem.Tag != null)
                    {
                        DateTime tos, firstIn;
                        tos = (DateTime)lvItem.Tag;
                        firstIn = (DateTime)firstLvItem.Tag;
                        if (tos.CompareTo(firstIn) == 0) addValue = false;
                    }
                }

                if (addValue)
                {
                    lstDataSourceHistory.SuspendLayout();
                    // Inserted at index 0 to keep the list's newest-first order.
                    lstDataSourceHistory.Items.Insert(0, lvItem);

                    //refresh stats
                    UpdateDataSourceHistoryStats();
                }
            }
            catch
            {
                //do nothing, error is ignored since its not critical
            }
            finally
            {
                // Runs on every path, including the early throws that happen before SuspendLayout
                // is called.
                lstDataSourceHistory.ResumeLayout();
            }
        }

        /// <summary>
        /// Picks the initial graph window from how far back the history reaches, selects the
        /// matching combo entry and draws once. The combo handler is locked meanwhile, so setting
        /// SelectedIndex does not trigger a second redraw.
        /// </summary>
        private void LoadGraph()
        {
            _lockCmbTimeSpan = true;
            try
            {
                // Depends on _oldestValue from LoadDataSourceHistoryListView. For example, an
                // oldest value 10 days old gives TotalDays 10, which falls in the over-5-days
                // band: a 7-day window with index 6.
                TimeSpan allDataSpan = _server.ServerNow - _oldestValue;
                graphControl1.EndTime = _server.ServerNow;

                //set initial values
                if (allDataSpan.TotalDays > 200)
                {
                    graphControl1.StartTime = _server.ServerNow.AddYears(-1);
                    // These indices must match the order of the combo items and the cases in
                    // cmbTimeSpan_SelectedIndexChanged. Index 0 is 1 hour and index 8 is 12
                    // months.
                    cmbTimeSpan.SelectedIndex = 8;
                }
                else if (allDataSpan.TotalDays > 20)
                {
                    graphControl1.StartTime = _server.ServerNow.AddDays(-30);
                    cmbTimeSpan.SelectedIndex = 7;
                }
                else if (allDataSpan.TotalDays > 5)
                {
                    graphControl1.StartTime = _server.ServerNow.AddDays(-7);
                    cmbTimeSpan.SelectedIndex = 6;
                }
                else if (allDataSpan.TotalDays > 1.5)
                {
                    graphControl1.StartTime = _server.ServerNow.AddDays(-2);
                    cmbTimeSpan.SelectedIndex = 5;
                }
                else if (allDataSpan.TotalHours > 16)
                {
                    graphControl1.StartTime = _server.ServerNow.AddHours(-24);
                    cmbTimeSpan.SelectedIndex = 4;
                }
                else if (allDataSpan.TotalHours > 8)
                {
                    graphControl1.StartTime = _server.ServerNow.AddHours(-12);
                    cmbTimeSpan.SelectedIndex = 3;
                }
                else if (allDataSpan.TotalHours > 4)
                {
                    graphControl1.StartTime = _server.ServerNow.AddHours(-6);
                    cmbTimeSpan.SelectedIndex = 2;
                }
                else if (allDataSpan.TotalHours > 2)
                {
                    graphControl1.StartTime = _server.ServerNow.AddHours(-3);
                    cmbTimeSpan.SelectedIndex = 1;
                }
                else
                {
                    graphControl1.StartTime = _server.ServerNow.AddHours(-1);
                    cmbTimeSpan.SelectedIndex = 0;
                }

                UpdateGraph();
            }
            finally
            {
                // Released in finally, so an exception while drawing does not leave the combo box
                // permanently ignored.
                _lockCmbTimeSpan = false;
            }
        }

        /// <summary>
        /// Draws the graph for the StartTime and EndTime already set by the caller. With AutoScale
        /// off, the stored min and max set fixed axis limits; with it on, the graph control gets
        /// true and the limits are left as they are.
        /// </summary>
        private void UpdateGraph()
        {
            GraphConfiguration gc = _dataSource.GraphConfigurations[0];

            if (!gc.AutoScale)
            {
                graphControl1.MinValue = (double)gc.MinValue;
                graphControl1.MaxValue = (double)gc.MaxValue;
            }

            graphControl1.FilterValues = true;
            graphControl1.UpdateControl(gc.AutoScale);
        }

        /// <summary>
        /// Builds one list row. The first column is time-only for values from today by the server
        /// clock, otherwise date and time. The second column is the formatted value and unit, with
        /// a localized error mark for failure values.
        /// </summary>
        private ListViewItem GetDataSourceHistoryListViewItem(DataSource ds, DataSourceValue dsv)
        {
            string dateTime = "";
            string status = "";

            if (Helper.IsSameDay(_server.ServerNow, dsv.Timestamp))
            {
                dateTime = _clientSettings.GetTimeString(dsv.Timestamp);
            }
            else
            {
                dateTime = _clientSettings.GetDateTimeString(dsv.Timestamp);
            }

            ListViewItem lvItem = new ListViewItem(dateTime);
            // The raw timestamp is kept in Tag, so the duplicate check compares exact DateTimes
            // instead of formatted text.
            lvItem.Tag = dsv.Timestamp;

            status = Helper.GetFormattedValueAndUnit(ds, dsv);
            if (dsv.IsFailureValue)
            {
                status = status + " (" + _clientSettings.GetLanguageString("lblError") + ")";
            }

            lvItem.SubItems.Add(status);

            return lvItem;
        }

        /// <summary>
        /// Without statistics from the server, the value labels show "n/a" and the count and time
        /// labels are cleared.
        /// </summary>
        private void UpdateDataSourceHistoryStats()
        {
            if (_dataSource == null) return; //nothinig to do

            DataSourceHistoryStat dsHistStat = _server.GetDataSourceHistoryStat(_dataSourceID);

            if (dsHistStat != null)
            {
                lblStatAvgVal.Text = dsHistStat.AvgValueString;
                lblStatMaxVal.Text = dsHistStat.MaxValueString;
                lblStatMinVal.Text = dsHistStat.MinValueString;
                lblStatNumValues.Text = dsHistStat.CountString + " " + _clientSettings.GetLanguageString("lblValues");
                lblStatFromTime.Text = dsHistStat.FromTimeString;
                lblStatToTime.Text = dsHistStat.ToTimeString;
            }
            else
            {
                lblStatAvgVal.Text = "n/a";
                lblStatMaxVal.Text = "n/a";
                lblStatMinVal.Text = "n/a";
                lblStatNumValues.Text = "";
                lblStatFromTime.Text = "";
                lblStatToTime.Text = "";
            }
        }

        #endregion

        #region User Events

        /// <summary>
        /// Notifies listeners through the settings object before tearing the control down, then
        /// unsubscribes and disposes through DisposeControl.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                _clientSettings.InvokeOnDataSourceOverviewClosed();
                DisposeControl();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when closing the Data Source", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Redraws the graph for the chosen window, always ending at the current server time. It is
        /// also called from DataSourceModified to slide the window forward after a new value
        /// arrives.
        /// </summary>
        private void cmbTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set while LoadGraph changes SelectedIndex itself, and during construction,
                // before the first LoadGraph has run.
                if (_lockCmbTimeSpan) return; //prevent reaload when updating graph

                graphControl1.EndTime = _server.ServerNow;

                switch (cmbTimeSpan.SelectedIndex)
                {
                    case 8: //12 months
                        graphControl1.StartTime = _server.ServerNow.AddYears(-1);
                        break;
                    case 7: //30 days
                        graphControl1.StartTime = _server.ServerNow.AddDays(-30);
                        break;
                    case 6: //7 days
                        graphControl1.StartTime = _server.ServerNow.AddDays(-7);
                        break;
                    case 5: //2 days
                        graphControl1.StartTime = _server.ServerNow.AddDays(-2);
                        break;
                    case 4: //24 hours
                        graphControl1.StartTime = _server.ServerNow.AddHours(-24);
                        break;
                    case 3: //12 hours
                        graphControl1.StartTime = _server.ServerNow.AddHours(-12);
                        break;
                    case 2: //6 hours
                        graphControl1.StartTime = _server.ServerNow.AddHours(-6);
                        break;
                    case 1: //3 hours
                        graphControl1.StartTime = _server.ServerNow.AddHours(-3);
                        break;
                    case 0: //1 hour
                    // Index 0, and any index without its own case (such as -1 when nothing is
                    // selected), shows the last hour.
                    default:
                        graphControl1.StartTime = _server.ServerNow.AddHours(-1);
                        break;
                }

                UpdateGraph();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when changing time span", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Custom Events

        private void lnkDataSourceName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmDataSource dsOptions = new frmDataSource(_dataSourceID);
                // Shown modeless, owned by the parent form, so the overview stays usable while the
                // options window is open.
                dsOptions.Show(this.ParentForm);
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening Data Source Options window", ex);
            }
        }

        /// <summary>
        /// startTab chooses which tab the options dialog opens on. The scaling link passes 0 and
        /// the value range link passes 1.
        /// </summary>
        private void OpenDataSourceOverviewOptions(int startTab)
        {
            try
            {
                frmDataSourceOverviewOptions cso = new frmDataSourceOverviewOptions(_dataSourceID, startTab);
                if (cso.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // A changed value range alters which history is queried, so the list reloads
                    // first (it sets _oldestValue) and then LoadGraph chooses a new window. The
                    // UpdateGraph that follows runs after every OK, picking up any scaling change.
                    if (cso.ValueRangeChanged)
                    {
                        LoadDataSourceHistoryListView();
                        LoadGraph();
                    }
                    cso.Close();
                    UpdateGraph();
                }
                cso = null;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening Data Source Overview Options window", ex);
            }
        }

        private void lnkChangeScaling_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenDataSourceOverviewOptions(0);
        }

        private void lnkChangeValueRange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenDataSourceOverviewOptions(1);
        }

        /// <summary>
        /// Opens the export dialog modally without an owner window.
        /// </summary>
        private void lnkExport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmDataSourceExport cso = new frmDataSourceExport(_dataSourceID);
                cso.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when opening Data Source Export window", ex);
            }
        }

        #endregion

        /// <summary>
        /// Removes the server subscription before disposing, so the server event no longer calls
        /// into a disposed control. A new delegate with the same target and method matches the one
        /// added, so the removal works.
        /// </summary>
        public void DisposeControl()
        {
            try
            {
                if (_eventHandlersWired)
                {
                    _server.OnDataSourceModified -= new ServerIDHandler(_server_OnDataSourceModified);
                    _eventHandlersWired = false;
                }
            }
            finally
            {
                // In finally, so the control is disposed even if unsubscribing throws.
                this.Dispose();
            }
        }
    }
}
