// The stand-in server for tests and local runs: data sources and their values, rule sets, calendar
// dates and system settings. Nothing is collected from outside: a source's values are what is
// saved to it with SaveDataSourceValue. Not the real server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        private readonly Table<DataSource> _dataSources = new Table<DataSource>();
        private readonly Table<DataSourceValue> _dataSourceValues = new Table<DataSourceValue>();
        private readonly Table<EntityRuleSet> _ruleSets = new Table<EntityRuleSet>();
        private readonly Table<CalendarDateDefinition> _calendarDates = new Table<CalendarDateDefinition>();

        // ================== DATA SOURCES ==================

        /// <summary>The source's saved values, oldest first.</summary>
        private List<DataSourceValue> ValuesOf(int dataSourceId)
        {
            return this._dataSourceValues.All.Where(v => v.DataSourceID == dataSourceId).OrderBy(v => v.Timestamp).ToList();
        }

        /// <summary>A copy for the client; with value data, the last saved value is both the last and the used value.</summary>
        private DataSource DataSourceForClient(DataSource stored, bool includeLastValueData)
        {
            DataSource ds = Copy(stored);
            ds.LastValue = null;
            ds.UsedValue = null;
            if (includeLastValueData)
            {
                DataSourceValue last = ValuesOf(stored.ID).LastOrDefault();
                if (last != null)
                {
                    ds.LastValue = Copy(last);
                    ds.LastValueStatus = DataSourceValueStatus.Good;
                    ds.UsedValue = Copy(last);
                    ds.UsedValueStatus = DataSourceValueStatus.Good;
                }
                else
                {
                    ds.LastValueStatus = DataSourceValueStatus.NoValueStored;
                    ds.UsedValueStatus = DataSourceValueStatus.NoValueStored;
                }
            }
            return ds;
        }

        public DataSource[] GetDataSources(bool includeLastValueData)
        {
            lock (this._lock)
                return this._dataSources.All.Select(d => DataSourceForClient(d, includeLastValueData)).ToArray();
        }

        public DataSource GetDataSourceById(int id, bool includeLastValueData)
        {
            lock (this._lock)
            {
                DataSource d = this._dataSources.Get(id);
                return d == null ? null : DataSourceForClient(d, includeLastValueData);
            }
        }

        public int SaveDataSource(DataSource d)
        {
            lock (this._lock)
            {
                d.LastValue = null;
                d.UsedValue = null;
                return Store(this._dataSources, d);
            }
        }

        public bool DeleteDataSourceById(int id)
        {
            lock (this._lock)
            {
                DataSource d = this._dataSources.Get(id);
                if (d == null)
                    return false;
                this._dataSources.Remove(id);
                foreach (DataSourceValue v in ValuesOf(id))
                    this._dataSourceValues.Remove(v.ID);
                Log(d, id, OpDelete);
                return true;
            }
        }

        /// <summary>The newest values, at most maxNumberOfValues, oldest first.</summary>
        public DataSourceValue[] GetDataSourceValuesByDataSourceId(int id, int maxNumberOfValues)
        {
            lock (this._lock)
            {
                List<DataSourceValue> values = ValuesOf(id);
                return CopyAll(values.Skip(Math.Max(0, values.Count - maxNumberOfValues)));
            }
        }

        public DataSourceValue[] GetDataSourceValuesByDataSourceIdAndPeriod(int dataSourceId, DateTime fromDate, DateTime toDate)
        {
            lock (this._lock)
                return CopyAll(ValuesOf(dataSourceId).Where(v => v.Timestamp >= fromDate && v.Timestamp <= toDate));
        }

        /// <summary>The only way values come in: stores a value of an existing source and logs it for the client's poll.</summary>
        public int SaveDataSourceValue(DataSourceValue d)
        {
            lock (this._lock)
            {
                if (!this._dataSources.Contains(d.DataSourceID))
                    throw new ArgumentException("No data source with ID " + d.DataSourceID);
                bool isNew = this._dataSourceValues.Put(d);
                Log(d.GetType().Name, d.ID, isNew ? OpAdd : OpUpdate, d.DataSourceID.ToString());
                return d.ID;
            }
        }

        // temperatur.nu is on the internet, which the stand-in does not reach: its stations are the
        // invented ones of WeatherStations.txt beside the stand-in's assembly (where it was loaded from,
        // not a test runner's shadow copy), and none is polled.

        /// <summary>The stations' fields, as the file's first lines tell them, without inactive stations when asked.</summary>
        private static IEnumerable<string[]> Stations(bool skipInactiveStations)
        {
            string path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandInService).Assembly.CodeBase).LocalPath), "WeatherStations.txt");
            return File.ReadAllLines(path).Where(l => !l.StartsWith("#")).Select(l => l.Split(';'))
                .Where(f => !skipInactiveStations || f[4] == "1");
        }

        /// <summary>The station nearest the saved location on the globe: the one with the smallest angle between the two at the earth's centre.</summary>
        private string[] StationClosestToMyLocation(bool skipInactiveStations)
        {
            CoordinateSet here;
            lock (this._lock)
                here = Location;
            Func<double, double> rad = d => d * Math.PI / 180;
            Func<string, double> radOf = s => rad(double.Parse(s, CultureInfo.InvariantCulture));
            double lat = rad(here.Latitude.ToDecimalDegrees());
            double lon = rad(here.Longitude.ToDecimalDegrees());
            // The cosine of that angle, which is greatest for the smallest angle.
            return Stations(skipInactiveStations).OrderByDescending(f => Math.Sin(lat) * Math.Sin(radOf(f[2]))
                + Math.Cos(lat) * Math.Cos(radOf(f[2])) * Math.Cos(lon - radOf(f[3]))).First();
        }

        public string[] QueryDataSource_TemperaturNu_GetDataForAllStations(bool skipInactiveStations, string splitter)
        {
            return Stations(skipInactiveStations).Select(f => string.Join(splitter, f)).ToArray();
        }

        public int QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocation(bool skipInactiveStations)
        {
            return int.Parse(StationClosestToMyLocation(skipInactiveStations)[0]);
        }

        public Uri QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocation(bool skipInactiveStations)
        {
            return new Uri(StationClosestToMyLocation(skipInactiveStations)[10]);
        }

        /// <summary>Loopback, private and link-local addresses and single-label host names count as LAN.</summary>
        public bool IsLanAddress(string hostNameOrIpAddress)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(hostNameOrIpAddress, out ip))
                return hostNameOrIpAddress == "localhost" || !hostNameOrIpAddress.Contains(".");
            if (IPAddress.IsLoopback(ip))
                return true;
            if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                return ip.IsIPv6LinkLocal || ip.IsIPv6SiteLocal || (ip.GetAddressBytes()[0] & 0xFE) == 0xFC;
            byte[] b = ip.GetAddressBytes();
            return b[0] == 10 || (b[0] == 172 && b[1] >= 16 && b[1] <= 31) || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254);
        }

        // ================== RULE SETS ==================

        public EntityRuleSet[] GetEntityRuleSets()
        {
            lock (this._lock)
                return CopyAll(this._ruleSets.All);
        }

        public int SaveEntityRuleSet(EntityRuleSet ers)
        {
            lock (this._lock)
            {
                return Store(this._ruleSets, ers);
            }
        }

        public bool DeleteEntityRuleSetById(int id)
        {
            lock (this._lock)
                return Delete(this._ruleSets, id);
        }

        // ================== CALENDAR ==================

        public CalendarDateDefinition[] GetCalendarDateDefinitions()
        {
            lock (this._lock)
                return CopyAll(this._calendarDates.All);
        }

        public int SaveCalendarDateDefinition(CalendarDateDefinition c)
        {
            lock (this._lock)
            {
                return Store(this._calendarDates, c);
            }
        }

        public bool DeleteCalendarDateDefinitionById(int id)
        {
            lock (this._lock)
                return Delete(this._calendarDates, id);
        }

        // ================== SYSTEM SETTINGS ==================

        public SystemSetting[] GetSystemSettings()
        {
            lock (this._lock)
                return CopyAll(this._settings.All);
        }

        public SystemSetting GetSystemSettingByName(string name)
        {
            lock (this._lock)
                return Copy(this._settings.All.FirstOrDefault(s => s.Name == name));
        }

        /// <summary>Stores a setting from its text; a setting that holds a number or a flag keeps that type.</summary>
        public int SaveSystemSettingByNameAndStringValue(string name, string value)
        {
            lock (this._lock)
            {
                SystemSetting s = this._settings.All.FirstOrDefault(x => x.Name == name);
                if (s == null)
                {
                    s = new SystemSetting();
                    s.Name = name;
                }
                if (s.Value is int)
                    s.Value = int.Parse(value);
                else if (s.Value is bool)
                    s.Value = bool.Parse(value);
                else
                    s.Value = value;
                return Store(this._settings, s);
            }
        }
    }
}
