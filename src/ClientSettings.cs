/*
 * Holds the client's user preferences and its list of known servers in one object that
 * XmlSerializer writes and reads under the root element ClientSettings. One shared instance is
 * reached through Instance. After a copy is loaded, ForceThisToBeInstance makes it the shared one,
 * and PerformUpgradeScripts raises an older file version and marks the settings dirty. Several
 * setters clamp or normalise their input (window state, suspend timings, keep-awake times,
 * selected server). The Invoke methods update state and then raise events so open views can react.
 * IsDirty only records a change; nothing here writes the file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using WelreRel.Client.GUI.UserControls;

namespace WelreRel.Client.GUI
{
    [XmlRootAttribute("ClientSettings")]
    public class ClientSettings
    {
        // ***********************************************
        // ** You have to increase this number when adding new properties to the Settings class !!
        // **
        private const int CLIENT_SETTINGS_VERSION = 1;

        /// <summary>
        /// A new object starts at the current version, while a deserialized one takes whatever
        /// version the file stored; PerformUpgradeScripts compares the two.
        /// </summary>
        private int _clientSettingsFileVersion = CLIENT_SETTINGS_VERSION;


        /// <summary>
        /// SaveServer derives new IDs from the last entry of this list, so entry order matters.
        /// </summary>
        private List<AvailableServer> _availableServers = new List<AvailableServer>();

        /// <summary>
        /// ID of the selected server; the ServerID setter accepts only IDs that are present in the
        /// server list.
        /// </summary>
        private int _serverID = 1;
        
        private bool _selectServerDuringStartup = false;

        /// <summary>
        /// Set internally only by PerformUpgradeScripts; the other setters here leave it alone.
        /// </summary>
        private bool _isDirty = false;

        // Application Window Start Position
        private FormWindowState _appWindowState = FormWindowState.Normal;
        private Size _appSize = new Size(800, 600);
        private int _appLeft = 1;
        private int _appTop = 1;
        private bool _minimizeToTray = true;
        private eUserControlSize _deviceSize = eUserControlSize.Large;

        private eTimeLineControlMode _timeLineViewMode = eTimeLineControlMode.Mode03to03;

        private bool _fadeOutBlocksWhereRulesAreNotFulfilled = false;

        private eTimeFormat _appTimeFormat = eTimeFormat.HHmm;

        private bool _showDeviceCodeInDeviceLabel = false;


        // Start-Up Tab
        private bool _showSunriseSunsetWidget = true;
        private bool _showPowerConsumptionWidget = true;
        private eMainWindowTab _startupTab = eMainWindowTab.Devices;

        // Show/Hide Left modules
        private eOverviewModule[] _overviewTabModulesFromLeft = new eOverviewModule[]{
                                                                            eOverviewModule.SystemMode,
                                                                            eOverviewModule.Scenario,
                                                                            eOverviewModule.Devices,
                                                                            eOverviewModule.DataSources,
                                                                            eOverviewModule.None,
                                                                            eOverviewModule.None,
                                                                            eOverviewModule.None,
                                                                            eOverviewModule.None
                                                                            };
        /// <summary>
        /// Raised with no arguments through InvokeOnOverviewTabModulesChanged; changing the module
        /// array does not raise it by itself.
        /// </summary>
        public event ServerGeneralHandler OnOverviewTabModulesChanged;

        // Data Source Overview
        public event ServerGeneralHandler OnDataSourceOverviewClosed;

        // Suspend
        private eSuspensionType _suspensionType;
        /// <summary>
        /// These defaults already satisfy the setter clamps: 60 is more than 2 + 10, and 3 equals
        /// the minimum awake time.
        /// </summary>
        private double _minSuspendTime = 60.0;
        private double _minAwakeTime = 3.0;
        private double _timeBeforeEventToWakeup = 2.0;
        private eSuspensionAllowType _suspensionAllowType;

        /// <summary>
        /// Only the time of day matters here; the date part is fixed at year 1, day 1, as the
        /// KeepAwake setters also enforce.
        /// </summary>
        private DateTime _keepAwakeFrom = new DateTime(1, 1, 1, 18, 0, 0);
        private DateTime _keepAwakeTo = new DateTime(1, 1, 1, 23, 0, 0);
        private bool _keepAwakeBetweenHoursOnlyIfUserTurnedOnComputer = false;

        // Language
        private eLanguage _language;
        /// <summary>
        /// Created lazily by GetLanguageString on its first call and reused afterwards.
        /// </summary>
        private ResourceManager _resMgr;
        private bool _languageHasBeenSelected = false;

        // Getting Started
        private bool _showGettingStartedOnStartup = true;
        private int _currentGettingStartedStep = 0;

        // Data Source
        private int _numDataSourceHistValues = 100;

        ///////////////////////////////////////////////////
        // Duo Options
        private bool _duoShowAllEvents = true;
        private bool _duoShowOnlyLastEvent = true;
        private bool _duoShowEventsForExistingDevices = false;
        private bool _duoShowSucceedingEvents = false;

        private bool _duoShowRawEvents = false;

        private bool _duoShowSensorEvents = true;
        private bool _duoShowDeviceEvents = true;
        int _duoEventHistoryLength = 1;

        // Device Groups
        private List<int> _collapsedDeviceGroups = new List<int>();
        /// <summary>
        /// Both events are raised after the collapsed-group list has been updated by the matching
        /// Invoke methods, with the group ID in the event args.
        /// </summary>
        public event ServerIDHandler OnDeviceGroupExpanded;
        public event ServerIDHandler OnDeviceGroupCollapsed;


        // High DPI
        private double _pixelScalingFactor = 1.0;

        #region Singleton

        private static ClientSettings _instance = null;
        private static readonly object _padlock = new object();

        public ClientSettings()
        {
        }

        /// <summary>
        /// The instance is created on first access inside the lock, so concurrent first reads get
        /// the same object. The constructor stays public, so XmlSerializer and other callers can
        /// still build separate copies.
        /// </summary>
        public static ClientSettings Instance
        {
            get
            {
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new ClientSettings();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Makes this object the shared instance, for example one just read from the settings file,
        /// so later Instance reads return it. Code that already holds the previous instance keeps
        /// that old object.
        /// </summary>
        public void ForceThisToBeInstance()
        {
            lock (_padlock)
            {
                _instance = this;
            }
        }
        #endregion

        public int ClientSettingsFileVersion { get { return _clientSettingsFileVersion; } set { _clientSettingsFileVersion = value; } }
        /// <summary>
        /// If the stored version is below the current one, the version is raised and IsDirty is set
        /// so the caller knows to save. For example, a file at version 0 becomes 1 and dirty; a
        /// file at or above the current version is left unchanged.
        /// </summary>
        public void PerformUpgradeScripts()
        {
            if ( this.ClientSettingsFileVersion < CLIENT_SETTINGS_VERSION ) 
            {
                int currFileVer = this._clientSettingsFileVersion;

                // Conversion from version X to version Y

                this.ClientSettingsFileVersion = CLIENT_SETTINGS_VERSION;
                this.IsDirty = true;
            }
        }

        public eTimeFormat AppTimeFormat
        {
            get { return this._appTimeFormat; }
            set { this._appTimeFormat = value; }
        }

        /// <summary>
        /// Only HHmm drops the seconds; every other format falls back to the culture's long
        /// time pattern, which may show seconds.
        /// </summary>
        public string GetDateTimeString(DateTime date)
        {
            switch (this._appTimeFormat)
            {
                // The date always uses the culture's short date pattern; only the time part
                // depends on the format, e.g. 14:05 in 24-hour form for HHmm.
                case eTimeFormat.HHmm		: return date.ToShortDateString() + " " + date.ToString("HH:mm");
                case eTimeFormat.HHmmss	: return date.ToShortDateString() + " " + date.ToLongTimeString();
                default                         : return date.ToShortDateString() + " " + date.ToLongTimeString();
            }
        }

        public string GetTimeString(DateTime time)
        {
            switch (this._appTimeFormat)
            {
                // Follows the same rule as GetDateTimeString without the date: HHmm gives 24-hour
                // time such as 07:30, and every other format gives the culture's long time.
                case eTimeFormat.HHmm		: return time.ToString("HH:mm");
                case eTimeFormat.HHmmss	: return time.ToLongTimeString();
                default                         : return time.ToLongTimeString();
            }
        }

        /// <summary>
        /// Saved value can never be minimized
        /// </summary>
        public FormWindowState AppWindowState
        {
            get { return this._appWindowState; }
            set { 
                // A Minimized assignment is dropped and the previous Normal or Maximized value
                // stays in place.
                if (value != FormWindowState.Minimized)
                {
                    this._appWindowState = value;
                }
            }
        }

        public int AppLeft
        {
            get { return this._appLeft; }
            set { this._appLeft = value; }
        }

        public int AppTop
        {
            get { return this._appTop; }
            set { this._appTop = value; }
        }

        public Size AppSize
        {
            get { return this._appSize; }
            set { this._appSize = value; }
        }

        public bool MinimizeToTray
        {
            get { return _minimizeToTray; }
            set { _minimizeToTray = value; }
        }

        public eUserControlSize DeviceControlSize
        {
            get { return _deviceSize; }
            set { _deviceSize = value; }
        }
        
        public eTimeLineControlMode TimeLineViewMode
        {
            get { return this._timeLineViewMode; }
            set { this._timeLineViewMode = value; }
        }

        public bool FadeOutBlocksWhereRulesAreNotFulfilled
        {
            get { return this._fadeOutBlocksWhereRulesAreNotFulfilled; }
            set { this._fadeOutBlocksWhereRulesAreNotFulfilled = value; }
        }

        /// <summary>
        /// Show the device code in device label in device overview.
        /// Living room, C05 (Koala) 
        /// </summary>
        public bool ShowDeviceCodeInDeviceLabel
        {
            get { return this._showDeviceCodeInDeviceLabel; }
            set { this._showDeviceCodeInDeviceLabel = value; }
        }        

        public bool ShowSunriseSunsetWidget
        {
            get { return this._showSunriseSunsetWidget; }
            set { this._showSunriseSunsetWidget = value; }
        }

        public bool ShowPowerConsumptionWidget
        {
            get { return this._showPowerConsumptionWidget; }
            set { this._showPowerConsumptionWidget = value; }
        }

        public eMainWindowTab StartupTab
        {
            get { return this._startupTab; }
            set { this._startupTab = value; }
        }

        /// <summary>
        /// The array is handed out by reference, so element edits change the settings directly. The
        /// default has eight slots read from the left: four modules, then None for empty slots.
        /// Neither editing nor replacing it raises an event; callers call
        /// InvokeOnOverviewTabModulesChanged afterwards.
        /// </summary>
        public eOverviewModule[] OverviewTabModulesFromLeft
        {
            get { return this._overviewTabModulesFromLeft; }
            set { this._overviewTabModulesFromLeft = value; }
        }
        
        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        public void InvokeOnOverviewTabModulesChanged()
        {
            if (this.OnOverviewTabModulesChanged != null)
            {
                this.OnOverviewTabModulesChanged();
            }
        }

        public void InvokeOnDataSourceOverviewClosed()
        {
            if (this.OnDataSourceOverviewClosed != null)
            {
                this.OnDataSourceOverviewClosed();
            }
        }

        /// <summary>
        /// A null assignment is ignored, so the list is never null.
        /// </summary>
        public List<AvailableServer> AvailableServers { get { return this._availableServers; } set { if (value != null) { this._availableServers = value; } } }

        /// <summary>
        /// Linear search that returns the first entry with a matching ID, or null when none
        /// matches.
        /// </summary>
        public AvailableServer GetServerById(int id)
        {
            AvailableServer foundServer = null;

            foreach (AvailableServer server in this._availableServers)
            {
                if (server.ID == id)
                {
                    foundServer = server;
                    break;
                }
            }

            return foundServer;
        }

        /// <summary>
        /// An ID below 1 means a new server. It gets the last entry's ID plus one, or 1 for an
        /// empty list (e.g. last ID 4 gives 5), that ID is written into srv, and srv is appended;
        /// the method returns -1 in this case. Otherwise the entry with the same ID is updated and
        /// its ID returned. If no entry matches, it also returns -1.
        /// </summary>
        public int SaveServer(AvailableServer srv)
        {
            int returnID = -1;

            if (srv.ID < 1)
            {
                // Adding new server
                int newServerID;

                if (this._availableServers.Count > 0)
                {
                    newServerID = this._availableServers[this._availableServers.Count - 1].ID;
                    newServerID++;
                }
                else
                {
                    newServerID = 1;
                }
                srv.ID = newServerID;

                this._availableServers.Add(srv);
            }
            else
            {
                // Updating existing
                for (int n = 0; n < this._availableServers.Count; n++)
                {
                    if (this._availableServers[n].ID == srv.ID)
                    {
                        if (!this._availableServers[n].ReadOnly)
                        {
                            // Stores the caller's object itself, so later changes to srv show up
                            // in the list.
                            this._availableServers[n] = srv;
                        }
                        else
                        {
                            // A read-only entry keeps its own object and every field except the
                            // port, which is copied from srv.
                            this._availableServers[n].Port = srv.Port;
                        }

                        returnID = srv.ID;
                        break;
                    }
                }

            }

            return returnID;
        }

        /// <summary>
        /// Looks the server up by ID, so a different object with the same ID still removes the
        /// stored entry. Null or unknown servers change nothing.
        /// </summary>
        public void DeleteServer(AvailableServer srv)
        {
            if (srv != null)
            {
                AvailableServer existingServer = GetServerById(srv.ID);
                if (existingServer != null)
                {
                    this._availableServers.Remove(existingServer);
                }
            }
        }



        public int ServerID
        {
            get { return _serverID; }
            // An ID with no matching server is ignored and the previous selection stays. The
            // server list must therefore contain the server before ServerID is set to it.
            set
            {
                AvailableServer srv = GetServerById(value);
                if (srv != null)
                {
                    _serverID = value;
                }
            }
        }

        public bool SelectServerDuringStartup
        {
            get { return _selectServerDuringStartup; }
            set { _selectServerDuringStartup = value; }
        }

        public eSuspensionType SuspensionType
        {
            get { return this._suspensionType; }
            set { this._suspensionType = value; }
        }

        public double MinSuspendTime
        {
            get { return this._minSuspendTime; }
            set {
                // The stored value is kept at least 10 above TimeBeforeEventToWakeUp. With the
                // default 2, setting 5 stores 12 and setting 60 stores 60. The wake-up time is
                // read only at assignment, so changing it later does not recheck this value.
                if (value < this._timeBeforeEventToWakeup + 10.0)
                {
                    this._minSuspendTime = this._timeBeforeEventToWakeup + 10;
                }
                else if (value < 10.0)
                {
                    this._minSuspendTime = 10.0;
                }
                else
                {
                    this._minSuspendTime = value;
                }
            }
        }

        public double TimeBeforeEventToWakeUp
        {
            get { return this._timeBeforeEventToWakeup; }
            set { 
                // Values under 1 are raised to 1.
                if (value < 1.0)
                {
                    this._timeBeforeEventToWakeup = 1.0;
                }
                else
                {
                    this._timeBeforeEventToWakeup = value;
                }
            }
        }

        public double MinAwakeTime
        {
            get { return this._minAwakeTime; }
            set
            {
                // Values under 3 are raised to 3, which is also the default.
                if (value < 3.0)
                {
                    this._minAwakeTime = 3.0;
                }
                else
                {
                    this._minAwakeTime = value;
                }
            }
        }

        public eSuspensionAllowType SuspensionAllowType
        {
            get { return this._suspensionAllowType; }
            set { this._suspensionAllowType = value; }
        }

        public DateTime KeepAwakeFrom
        {
            get { return this._keepAwakeFrom; }
            // Keeps only hour, minute and second on year 1, day 1, so the two times compare by
            // time of day alone.
            set { this._keepAwakeFrom = new DateTime(1, 1, 1, value.Hour, value.Minute, value.Second); }
        }

        public DateTime KeepAwakeTo
        {
            get { return this._keepAwakeTo; }
            set { this._keepAwakeTo = new DateTime(1, 1, 1, value.Hour, value.Minute, value.Second); }
        }


        public bool KeepAwakeBetweenHoursOnlyIfUserTurnedOnComputer
        {
            get { return this._keepAwakeBetweenHoursOnlyIfUserTurnedOnComputer; }
            set { this._keepAwakeBetweenHoursOnlyIfUserTurnedOnComputer = value; }
        }

        public eLanguage Language
        {
            get { return this._language; }
            set
            {
                // Also switches the current thread's UI culture: Swedish maps to SV and every
                // other language to EN. Only the calling thread's resource lookups are affected.
                this._language = value;

                string culture = "EN";
                switch(this._language)
                {
                    case eLanguage.Swedish	: culture = "SV"; break;
                    default					: culture = "EN"; break;
                }

                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);

            }
        }

        public bool LanguageHasBeenSelected
        {
            get 
            { 
                return this._languageHasBeenSelected; }
                set 
            { 
                this._languageHasBeenSelected = value; 
            }
        }

        /// <summary>
        /// Get language string
        /// </summary>
        /// <param name="identifier"></param>
        public string GetLanguageString(string identifier)
        {
            string str = "";

            // Strings resolve for the current thread's UI culture, which the Language setter
            // changes.
            if (this._resMgr == null)
            {
                this._resMgr = new ResourceManager("WelreRel.Client.GUI.Language.LanguageStrings", Assembly.GetExecutingAssembly());
            }

            str = this._resMgr.GetString(identifier);

            // A missing key returns the identifier itself, so the UI shows the key rather than
            // nothing.
            if (str == null)
            {
                str = identifier;
            }

            // Turns the two-character backslash-n sequence stored in resources into a real line
            // break.
            str = str.Replace("\\n", "\n");

            return str;
        }

        public int NumDataSourceHistValues
        {
            get { return this._numDataSourceHistValues; }
            set { this._numDataSourceHistValues = value; }
        }

        public bool ShowGettingStartedOnStartup
        {
            get { return this._showGettingStartedOnStartup; }
            set { this._showGettingStartedOnStartup = value; }
        }

        public int CurrentGettingStartedStep
        {
            get { return this._currentGettingStartedStep; }
            set { this._currentGettingStartedStep = value; }
        }

        ///////////////////////////////////////////////////
        // Duo Options

        public bool DuoShowAllEvents
        {
            get { return this._duoShowAllEvents; }
            set { this._duoShowAllEvents = value; }
        }

        public bool DuoShowOnlyLastEvent
        {
            get { return this._duoShowOnlyLastEvent; }
            set { this._duoShowOnlyLastEvent = value; }
        }

        public bool DuoShowEventsForExistingDevices
        {
            get { return this._duoShowEventsForExistingDevices; }
            set { this._duoShowEventsForExistingDevices = value; }
        }

        public bool DuoShowSucceedingEvents
        {
            get { return this._duoShowSucceedingEvents; }
            set { this._duoShowSucceedingEvents = value; }
        }

        public bool DuoShowRawEvents
        {
            get { return this._duoShowRawEvents; }
            set { this._duoShowRawEvents = value; }
        }

        public bool DuoShowSensorEvents
        {
            get { return this._duoShowSensorEvents; }
            set { this._duoShowSensorEvents = value; }
        }

        public bool DuoShowDeviceEvents
        {
            get { return this._duoShowDeviceEvents; }
            set { this._duoShowDeviceEvents = value; }
        }

        public int DuoEventHistoryLength
        {
            get { return this._duoEventHistoryLength; }
            set { this._duoEventHistoryLength = value; }
        }

        public List<int> CollapsedDeviceGroups
        {
            get { return this._collapsedDeviceGroups; }
            set { this._collapsedDeviceGroups = value; }
        }

        public void InvokeOnDeviceGroupExpanded(int deviceGroupID)
        {
            // The group is removed before handlers run, so they see the updated list. Expanding a
            // group that is not in the list just raises the event.
            if (this._collapsedDeviceGroups.Contains(deviceGroupID))
            {
                this._collapsedDeviceGroups.Remove(deviceGroupID);
            }

            if (this.OnDeviceGroupExpanded != null)
            {
                this.OnDeviceGroupExpanded(this, new ServerIDEventArgs(deviceGroupID));
            }
        }

        public void InvokeOnDeviceGroupCollapsed(int deviceGroupID)
        {
            // The group is added only once, so repeated collapses do not create duplicate entries.
            if (!this._collapsedDeviceGroups.Contains(deviceGroupID))
            {
                this._collapsedDeviceGroups.Add(deviceGroupID);
            }

            if (this.OnDeviceGroupCollapsed != null)
            {
                this.OnDeviceGroupCollapsed(this, new ServerIDEventArgs(deviceGroupID));
            }

        }

        public void SetPixelScalingFactor(float actualDPI, float referenceDPI)
        {
            
            // Stores the ratio of actual to reference DPI, e.g. 144 / 96 gives 1.5.
            this._pixelScalingFactor = actualDPI / referenceDPI;
        }

        public int ScaledPixels(int pixels)
        {
            // Multiplies and truncates toward zero, e.g. 15 pixels at 1.5 gives 22.5, stored as
            // 22.
            return (int)((double)pixels * this._pixelScalingFactor);

        }

        
        public bool IsDirty
        {
            get { return this._isDirty; }
            set { this._isDirty = value; }
        }

    }
}
