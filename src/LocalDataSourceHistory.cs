/*
 * Keeps a local copy of one data source's value history, either the last N values or the values
 * from a time span ending at the server's current time, together with a statistics object built
 * from them. Each constructor loads the history from the server's service client and then
 * subscribes to server events. Later data source changes append newer values to both the array and
 * the statistics, and a deletion event clears the stored ID. GetHistValues reloads from the server
 * only when the kind or size of the request changes; otherwise it returns the cached array.
 */
using System;
using System.Windows.Forms;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    public class LocalDataSourceHistory
    {
        private enum eDataSourceHistoryType
        {
            NumberOfValues,
            TimeSpan
        }

        /// <summary>
        /// Callers receive this array itself. Array.Resize in the change handler creates a new
        /// array, so an array handed out earlier does not show values appended later.
        /// </summary>
        private DataSourceValue[] _dsvList;
        
        private int _dataSourceID = -1;
        private Server _server;
        private eDataSourceHistoryType _histType = eDataSourceHistoryType.NumberOfValues;

        private DateTime _latestValueTime = DateTime.MinValue;
        /// <summary>
        /// Sentinel meaning no count has been requested yet; the time-span constructor leaves it at
        /// this value.
        /// </summary>
        private int _numRequestedHistValues = int.MinValue;
        private TimeSpan _requestedTimeSpan = new TimeSpan(0);

        private DataSourceHistoryStat _stat;


        /// <summary>
        /// Static, so one lock is shared by every instance of this class.
        /// </summary>
        private static readonly object _dsvListLock = new object(); 


        public LocalDataSourceHistory(int dataSourceID, int numRequestedHistValues)
        {
            this._dataSourceID = dataSourceID;
            this._server = Server.Instance;
            this._histType = eDataSourceHistoryType.NumberOfValues;
            this._numRequestedHistValues = numRequestedHistValues;
            LocalDataSourceHistoryInit();
        }

        public LocalDataSourceHistory(int dataSourceID, TimeSpan requestedTimeSpan)
        {
            this._dataSourceID = dataSourceID;
            this._server = Server.Instance;
            this._histType = eDataSourceHistoryType.TimeSpan;
            this._requestedTimeSpan = requestedTimeSpan;
            LocalDataSourceHistoryInit();
        }

        /// <summary>
        /// Values are loaded before subscribing, so the change handler never runs before _stat and
        /// the latest timestamp have been set.
        /// </summary>
        private void LocalDataSourceHistoryInit()
        {
            ReadValuesFromServer();

            this._server.OnDataSourceModifiedFirst += new ServerIDHandler(_server_OnDataSourceModifiedFirst);
            this._server.OnDataSourceDeleted += new ServerIDHandler(_server_OnDataSourceDeleted);
        }

        public int DataSourceID { get { return this._dataSourceID; } }

        /// <summary>
        /// To request number of values
        /// </summary>
        /// <param name="numRequestedHistValues"></param>
        /// <returns></returns>
        public DataSourceValue[] GetHistValues(int numRequestedHistValues)
        {
            // Switching from time-span mode forces a reload even when the count equals the one
            // stored earlier.
            bool typeChanged = this._histType != eDataSourceHistoryType.NumberOfValues;
            this._histType = eDataSourceHistoryType.NumberOfValues;

            if (typeChanged || (numRequestedHistValues != this._numRequestedHistValues))
            {
                this._numRequestedHistValues = numRequestedHistValues;

                ReadValuesFromServer();
            }

            return this._dsvList;
        }

        /// <summary>
        /// To request a certain time span
        /// </summary>
        /// <param name="requestedTimeSpan"></param>
        /// <returns></returns>
        public DataSourceValue[] GetHistValues(TimeSpan requestedTimeSpan)
        {
            bool typeChanged = this._histType != eDataSourceHistoryType.TimeSpan;
            this._histType = eDataSourceHistoryType.TimeSpan;

            // Spans are compared by total hours. An equal span in the same mode reuses the cached
            // values without asking the server again.
            if (typeChanged || (requestedTimeSpan.TotalHours != this._requestedTimeSpan.TotalHours))
            {
                this._requestedTimeSpan = requestedTimeSpan;

                ReadValuesFromServer();
            }

            return this._dsvList;
        }

        public DataSourceHistoryStat HistStat { get { return this._stat; } }

        /// <summary>
        /// Fires for a change to any data source but acts only on this one. It refreshes the unit
        /// and decimal places, then appends LastValue and then UsedValue if each is newer than the
        /// latest stored timestamp. For example, with the latest at 10:00 and both values at 10:05,
        /// only LastValue is appended, because UsedValue is then no longer newer.
        /// </summary>
        void _server_OnDataSourceModifiedFirst(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == this._dataSourceID)
            {
                DataSource ds = this._server.GetDataSourceByID(this._dataSourceID);
                // determine decimal places
                int decimalPlaces = 1;
                decimalPlaces = ds.InternalParamStore.GetIntParamValue("DecimalPlaces", 1);

                lock (_dsvListLock)
                {
                    this._stat.DecimalPlaces = decimalPlaces;
                    this._stat.EngineeringUnit = ds.EngineeringUnit;
                    if ((ds.LastValue != null) && (ds.LastValue.Timestamp > this._latestValueTime))
                    {
                        // Grows the array by one slot; a null array becomes an array of length
                        // one.
                        Array.Resize(ref this._dsvList, (this._dsvList == null ? 0 : this._dsvList.Length) + 1);
                        this._dsvList[this._dsvList.Length - 1] = ds.LastValue;
                        this._latestValueTime = ds.LastValue.Timestamp;

                        this._stat.AddValue(ds.LastValue);
                    }

                    if ((ds.UsedValue != null) && (ds.UsedValue.Timestamp > this._latestValueTime))
                    {
                        Array.Resize(ref this._dsvList, (this._dsvList == null ? 0 : this._dsvList.Length) + 1);
                        this._dsvList[this._dsvList.Length - 1] = ds.UsedValue;
                        this._latestValueTime = ds.UsedValue.Timestamp;

                        this._stat.AddValue(ds.UsedValue);
                    }

                }
            }
        }


        /// <summary>
        /// Only clears the stored ID; the cached values and statistics stay, and no reload happens.
        /// </summary>
        void _server_OnDataSourceDeleted(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == this._dataSourceID)
            {
                this._dataSourceID = -1;
            }
        }

        /// <summary>
        /// Rebuilds everything under the lock. It creates a fresh statistics object with the data
        /// source's unit and decimal places (default 1), fetches the values for the current mode,
        /// and feeds each into the statistics. The latest timestamp comes from the last array
        /// element; a null or empty result leaves it unchanged.
        /// </summary>
        private void ReadValuesFromServer()
        {
            DataSource ds = this._server.GetDataSourceByID(this._dataSourceID);
            // determine decimal places
            int decimalPlaces = 1;
            decimalPlaces = ds.InternalParamStore.GetIntParamValue("DecimalPlaces", 1);

            lock (_dsvListLock)
            {
                this._stat = null;
                this._stat = new DataSourceHistoryStat(ds.EngineeringUnit, decimalPlaces);
                this._dsvList = null;


                if (this._histType == eDataSourceHistoryType.NumberOfValues)
                {
                    this._dsvList = this._server.ServiceClient.GetDataSourceValuesByDataSourceId(this._dataSourceID, this._numRequestedHistValues);
                }
                else if (this._histType == eDataSourceHistoryType.TimeSpan)
                {
                    DateTime serverNow = this._server.ServerNow;
                    // The start is the server's current time minus the span in hours, e.g. a
                    // 24-hour span from a server time of 12:00 starts at 12:00 the day before.
                    // Using server time keeps the window on the server's clock.
                    DateTime from = serverNow.AddHours(-this._requestedTimeSpan.TotalHours);
                    DateTime to = serverNow;
                    this._dsvList = this._server.ServiceClient.GetDataSourceValuesByDataSourceIdAndPeriod(this._dataSourceID, from, to);
                }
                else
                {
                    throw new Exception("Hist type not supported");
                }

                if ((this._dsvList != null) && (this._dsvList.Length > 0))
                {
                    this._latestValueTime = this._dsvList[this._dsvList.Length-1].Timestamp;
                    foreach (DataSourceValue dsv in this._dsvList)
                    {
                        this._stat.AddValue(dsv);
                    }
                }
            }   // end of lock
        }
      

    }
}
