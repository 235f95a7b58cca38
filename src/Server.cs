/*
 * Wraps the server's WCF service client in a singleton that connects on a background thread, keeps
 * lazily loaded caches of devices, data sources, scenarios, rule sets, device groups and schedule
 * modes, and exposes server settings, license data, holidays and sun times. Once connected, a
 * timer polls the server's entity log, turns the entries into cache refreshes or in-place updates,
 * then raises events for the GUI. Device, data source, scenario and schedule mode deletions lock
 * their list, bracket their server calls with SuspendServer and ResumeServer, patch the cache and
 * raise their own event. The add methods also patch the cache and raise events, and the poll skips
 * add and delete entries that the cache already reflects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Timers;
using System.Threading;
using System.Reflection;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Factories;
using WelreRel.Common.SunCalc.Engines;
using WelreRel.Common.CentralHub.Entities;
using DeviceTypes = WelreRel.Common.Entities.DeviceTypes;
using WelreRel.Client.GUI.SKSrv;

namespace WelreRel.Client.GUI
{
 /// <summary>
 /// Wrapper class for the Server Service (without client caching)
 ///</summary>
 ///
 internal class Server : IDisposable
 {
  // =================================== Singleton pattern ========================================

  private static Server _instance = null;
  /// <summary>
  /// Guards the lazy creation in Instance so that concurrent first callers all receive the same
  /// object.
  /// </summary>
  private static readonly object _padlock = new object();
  /// <summary>
  /// Singleton pattern
  /// </summary>
  public static Server Instance
  {
   get
   {
    // The lock is taken on every read, not only the first, so creation happens at most once even
    // under contention.
    lock (_padlock)
    {
     if (_instance == null)
      _instance = new Server();
     return _instance;
    }
   }
  }
  #region Variables

  /// <summary>
  /// An empty string means DoConnect keeps the endpoint address from the client configuration; the
  /// setter below refuses empty values, so once set it can only be replaced.
  /// </summary>
  private string _connectionString = "";
  /// <summary>
  /// Null while not connected; DoConnect assigns it only after a probe call succeeds, and
  /// Disconnect and Dispose set it back to null.
  /// </summary>
  private FrameworkServiceClient _serviceClient;

  /// <summary>
  /// Changed only through SetServerStatus, which raises OnServerStatusChange on each real change.
  /// </summary>
  private eServerStatus _serverStatus = eServerStatus.Disconnected;
  /// <summary>
  /// Drives polling; CheckServerState runs on each Elapsed and the timer is restarted only while
  /// the status is Connected.
  /// </summary>
  private System.Timers.Timer _serverStateTimer;
  /// <summary>
  /// Watermark in server time: the date of the newest log entry processed so far. MinValue means
  /// polling has not started; the first poll sets it to ServerNow so older log history is never
  /// replayed.
  /// </summary>
  private DateTime _lastLogEntriesCheck = DateTime.MinValue;
  /// <summary>
  /// High keeps a 2 s poll; Low stretches it to 60 s once no log entry has arrived for over 10 s
  /// (see CalcAndSetServerStateTimerInterval).
  /// </summary>
  private eServerCheckStateFrequency _serverCheckStateFrequency = eServerCheckStateFrequency.High;
  /// <summary>
  /// Empty strings mean the setting has not been read yet; the matching getters fetch it from the
  /// server on first access.
  /// </summary>
  private string _serverVersion = "";
  private string _serverDatabaseVersion = "";
  private string _minRequiredClientVersion = "";
  private string _telldusVersion = "";
  private string _minRequiredTelldusVersion = "";
  private string _maxAllowedTelldusVersion = "";
  private CoordinateSet _locationCoord;
  private string _locationName;
  /// <summary>
  /// Sentinel: values below 1 mean not loaded, so the SendCount getter reads the server setting.
  /// </summary>
  private int _sendCount = -1;
  /// <summary>
  /// MaxValue means not loaded; the StateLockPeriod getter treats it as the cue to fetch.
  /// </summary>
  private TimeSpan _stateLockPeriod = TimeSpan.MaxValue;
  /// <summary>
  /// These two hold a tri-state: -1 not loaded, 0 false, 1 true; the Boolean properties compare
  /// against 1.
  /// </summary>
  private int _autoSyncIntervalEnabled = -1;
  private int _autoSyncIntervalMinutes = -1;
  private int _autoSyncAtServerStartup = -1;
  /// <summary>
  /// MinValue means not loaded; ServerBuildDateTime fetches it once.
  /// </summary>
  private DateTime _serverBuildDateTime = DateTime.MinValue;
  private string _RESTUserName;
  private string _RESTPassword;
  /// <summary>
  /// -1 means not loaded; RESTPort fetches or writes a default on first read.
  /// </summary>
  private int _RESTPort = -1;
  private int _minMonitorQueueProcessingDelay = -1;
  private int _postTransmissionDelay = -1;
  private string _serverPlatform;
  /// <summary>
  /// Null means not loaded; filled by PopulateAllSystemSettings or the first read of the matching
  /// property.
  /// </summary>
  private bool? _WelreRelLiveEnabled;
  
  // Holidays ========
  private CalendarDateDefinition[] _holidays;

  // Devices =========
  private static readonly object _deviceListLock = new object();
  /// <summary>
  /// Null until the first read of DeviceList or a refresh; refreshes replace the whole array, while
  /// add and delete methods patch it in place under _deviceListLock.
  /// </summary>
  private Device[] _deviceList;
  private static readonly object _devicesNotFoundInRegistryListLock = new object();
  /// <summary>
  /// Cached result of the platform store comparison; refreshed only on request (forceRefresh) or
  /// replaced by SetDevicesNotFoundInRegistry.
  /// </summary>
  private Device[] _devicesNotFoundInRegistryList;

  // DeviceGroups =========
  private static readonly object _deviceGroupListLock = new object();
  /// <summary>
  /// Null until first read or RefreshDeviceGroupList; always replaced as a whole.
  /// </summary>
  private DeviceGroup[] _deviceGroupList;

  // DeviceTypes ===========
  private DeviceType[] _deviceTypeList;

  // Licensing =============
  private string _licenseKey = "";
  private string _licenseName = "";
  /// <summary>
  /// Valid only after InitLicenseData has run, or after SaveLicenseData stored a new status.
  /// </summary>
  private LicenseStatus _licenseStatus;
  /// <summary>
  /// Set once by InitLicenseData; nothing here resets it, so license data is read from the server
  /// at most once per instance.
  /// </summary>
  private bool _licenseInitialized = false;
  /// <summary>
  /// -1 means not loaded; LicenseNumberOfFreeDevices fetches it once.
  /// </summary>
  private int _licenseNumberOfFreeDevices = -1;

  // Scenarios ============
  private static readonly object _scenarioListLock = new object();
  private Scenario[] _scenarioList;

  // ScheduleModes ========
  private static readonly object _scheduleModeListLock = new object();
  private ScheduleMode[] _scheduleModeList;

  // DataSources ==========
  private static readonly object _dataSourceListLock = new object();
  private DataSource[] _dataSourceList;

  private static readonly object _dataSourceValueHistListLock = new object();
  /// <summary>
  /// One LocalDataSourceHistory per data source ID, created on the first history request for that
  /// ID and kept for the life of the instance.
  /// </summary>
  private List<LocalDataSourceHistory> _dataSourceValueHistList = new List<LocalDataSourceHistory>();

  // Rules ================
  private static readonly object _ruleSetListLock = new object();
  /// <summary>
  /// Null until first read or RefreshRuleSetList; AddUpdateRuleSet and the bulk rule updates read
  /// this field directly and expect it to be loaded.
  /// </summary>
  private EntityRuleSet[] _ruleSetList;
  /// <summary>
  /// Starts as an empty array rather than null so GetNewRuleID and AddUpdateRule can iterate before
  /// any rule set has been loaded.
  /// </summary>
  private LocalEntityRule[] _ruleList = new LocalEntityRule[0];
  /// <summary>
  /// Code that needs both rule locks takes _ruleSetListLock before _ruleListLock (RuleList,
  /// RefreshRuleSetList); keeping that order avoids a lock-order deadlock.
  /// </summary>
  private static readonly object _ruleListLock = new object();

  // Server Now ================
  private bool _serverNowInitialized = false;
  /// <summary>
  /// Server clock minus local clock, measured once by the first ServerNow read and then applied to
  /// every later read.
  /// </summary>
  private TimeSpan _serverNowDiff;
  private static readonly object _serverNowLock = new object();
  /// <summary>
  /// Smoothed query time in milliseconds; -1 until the first poll supplies a sample.
  /// </summary>
  private double _serverResponseTime = -1; // ms
  /// <summary>
  /// Reset to Unknown on each status change by SetServerStatus, without raising
  /// OnConnectionSpeedChange.
  /// </summary>
  private eServerConnectionSpeed _serverConnectionSpeed = eServerConnectionSpeed.Unknown;

  // Misc =================
  private bool _serverSuspended = false;
  /// <summary>
  /// When true, CheckServerState returns before contacting the server, leaving status and caches
  /// untouched; toggled through SystemSuspended.
  /// </summary>
  private bool _systemSuspended = false;
  private ClientSettings _clientSettings;
  #endregion

  // ============================ EVENT HANDLERS ================================
  #region Events

  public event ServerStatusHandler OnServerStatusChange;
  /// <summary>
  /// Raised by the poll for errors other than endpoint-not-found and timeouts, which are only
  /// logged; in all three cases the status drops to Disconnected.
  /// </summary>
  public event ServerExceptionHandler OnServerException;
  public event ServerGeneralHandler OnHolidaysChange;
  public event ServerGeneralHandler OnLocationChange;
  public event ServerGeneralHandler OnConnectionSpeedChange;
  /// <summary>
  /// The ID events carry the affected entity ID; the poll raises them only after the matching cache
  /// has been refreshed, and the local add and delete methods raise them after patching the cache.
  /// </summary>
  public event ServerIDHandler OnDeviceDeleted;
  public event ServerIDHandler OnDeviceAdded;
  public event ServerIDHandler OnDeviceModeChange;
  /// <summary>
  /// State and active-change events pass the whole log entry so handlers can read the operation
  /// values, not just the ID.
  /// </summary>
  public event ServerLogEntryHandler OnDeviceStateChange;
  /// <summary>
  /// Raised once per poll when any device update arrived, and after a group schedule deletion
  /// removed device links; it carries no ID.
  /// </summary>
  public event ServerGeneralHandler OnDeviceModified;
  public event ServerIDHandler OnScenarioDeleted;
  public event ServerIDHandler OnScenarioAdded;
  public event ServerIDHandler OnScenarioModified;
  public event ServerLogEntryHandler OnScenarioActiveChange;
  public event ServerIDHandler OnGroupScheduleDeleted;
  public event ServerIDHandler OnGroupScheduleAdded;
  public event ServerIDHandler OnGroupScheduleModified;
  public event ServerIDHandler OnDataSourceDeleted;
  public event ServerIDHandler OnDataSourceAdded;
  public event ServerIDHandler OnDataSourceModified;
  /// <summary>
  /// Raised for each changed data source ID just before OnDataSourceModified, so subscribers that
  /// must update first can attach here.
  /// </summary>
  public event ServerIDHandler OnDataSourceModifiedFirst;
  public event ServerGeneralHandler OnDeviceGroupChange;
  public event ServerIDHandler OnScheduleModeDeleted;
  public event ServerIDHandler OnScheduleModeAdded;
  public event ServerIDHandler OnScheduleModeModified;
  public event ServerLogEntryHandler OnScheduleModeActiveChange;
  #endregion

  // ================== CONSTRUCTOR ==========================
  #region Constructor
  public Server()
  {
   // Interval starts at the High-frequency value of 2000 ms. With no SynchronizingObject set,
   // System.Timers.Timer raises Elapsed on a thread-pool thread, so every poll-driven event below
   // fires off the UI thread.
   this._serverStateTimer = new System.Timers.Timer(2000); // 2 second timer
   // Kept stopped until DoConnect succeeds; polling without a client would only mark the server
   // disconnected.
   this._serverStateTimer.Stop();
   this._serverStateTimer.Elapsed += _serverStateTimer_Elapsed;
   // Settings singleton used for localized strings in uptime, day and license texts.
   this._clientSettings = ClientSettings.Instance;
  }
  #endregion

  // ================== PROPERTIES ================================
  #region Properties

  public FrameworkServiceClient ServiceClient
  {
   // Throws ServerUnavailableException instead of returning null, so callers never receive a
   // missing client.
   get
   {
    if (this._serviceClient == null)
     throw new ServerUnavailableException();
    return this._serviceClient;
   }
  }

  /// <summary>
  /// Read-only to callers; only SetServerStatus changes the underlying value.
  /// </summary>
  public eServerStatus ServerStatus
  {
   get
   {
    return this._serverStatus;
   }
  }
  /// <summary>
  /// Must be set before Connect for a remote server; DoConnect also scans it for "localhost" to
  /// decide whether to start the local services.
  /// </summary>
  public string ConnectionString
  {
   get { return this._connectionString; }
   set
   {
    if (value.Length > 0)
     this._connectionString = value;
   }
  }
  /// <summary>
  /// Estimates the server's current time by applying a clock offset measured once, avoiding a round
  /// trip per read. It reads _serviceClient directly, so the first read needs a connected client.
  /// </summary>
  public DateTime ServerNow
  {
   get
   {
    lock (_serverNowLock)
    {
     if (!this._serverNowInitialized)
     {
      // The offset is taken against t2, the local time after the reply; for example a local t2 of
      // 10:00:00 and a server reply of 10:00:05 gives +5 s, so a later local 10:01:00 is reported
      // as 10:01:05.
      DateTime t1 = DateTime.Now;
      DateTime svrNow = this._serviceClient.GetSystemTime();
      DateTime t2 = DateTime.Now;
      TimeSpan elapsedTimeNowCalls = t2 - t1;

      this._serverNowDiff = svrNow - t2;

      this._serverNowInitialized = true;
     }

     // After initialization every call is purely local: current local time plus the stored offset.
     DateTime now = DateTime.Now;
     now = now.AddMilliseconds(this._serverNowDiff.TotalMilliseconds);
     return now;
    }
   }
  }
  /// <summary>
  /// Fetched from the server on every read, with no caching, and formatted with localized unit
  /// names.
  /// </summary>
  public string ServerUpTime
  {
   get
   {
    if (this._serviceClient == null)
     throw new ServerUnavailableException();
    string s = "";
    TimeSpan ts = this._serviceClient.GetSystemUptime();
    // Above 48 hours the value is shown in days with one decimal, e.g. 50 h gives "2.1"; above 90
    // minutes in hours, e.g. 100 min gives "1.7"; otherwise whole minutes, e.g. "30".
    if (ts.TotalHours > 48) // show days
     s = String.Format("{0:0.0} " + this._clientSettings.GetLanguageString("globalDays"), ts.TotalDays);
    else
     if (ts.TotalMinutes > 90) // show hours
      s = String.Format("{0:0.0} " + this._clientSettings.GetLanguageString("globalHours"), ts.TotalHours);
     else // show minutes
      s = String.Format("{0:0} " + this._clientSettings.GetLanguageString("globalMinutes"), ts.TotalMinutes);
    return s;
   }
  }
  /// <summary>
  /// Setting a new value recomputes the timer interval at once rather than waiting for the next
  /// poll.
  /// </summary>
  public eServerCheckStateFrequency ServerCheckStateFrequency
  {
   get { return this._serverCheckStateFrequency; }
   set
   {
    if (this._serverCheckStateFrequency != value)
    {
     this._serverCheckStateFrequency = value;
     CalcAndSetServerStateTimerInterval();
    }
   }
  }
  public eServerConnectionSpeed ServerConnectionSpeed
  {
   get { return _serverConnectionSpeed; }
  }

  #endregion

  // ================== METHODS ================================
  #region Methods
  /// <summary>
  /// Sets the connection speed based on an estimation based on query execution time.
  /// </summary>
  /// <param name="serverResponseTime"></param>
  private void SetConnectionSpeed(TimeSpan serverResponseTime)
  {
   // Called from every poll with that poll's query time; the first sample seeds the average and
   // later ones move it by a fifth of the difference.
   eServerConnectionSpeed newConnectionSpeed = eServerConnectionSpeed.Unknown;
   // an euqation to calculate connection speed based on responsetime in ms
   // AverageResponse is used to get a smoother change of connection messsage on forms
   if (this._serverResponseTime < 0)
    this._serverResponseTime = serverResponseTime.TotalMilliseconds;
   else
    this._serverResponseTime = this._serverResponseTime + ((serverResponseTime.TotalMilliseconds - this._serverResponseTime) * .2); // calc moving average
   
   // Bands on the smoothed value: under 100 VeryFast, under 200 Fast, under 500 Average, under
   // 1000 Slow, otherwise VerySlow.
   if (this._serverResponseTime < 100)
    newConnectionSpeed = eServerConnectionSpeed.VeryFast;
   else
    if (this._serverResponseTime < 200)
     newConnectionSpeed = eServerConnectionSpeed.Fast;
    else
     if (this._serverResponseTime < 500)
      newConnectionSpeed = eServerConnectionSpeed.Average;
     else
      if (this._serverResponseTime < 1000)
       newConnectionSpeed = eServerConnectionSpeed.Slow;
      else
       newConnectionSpeed = eServerConnectionSpeed.VerySlow;

   // The event fires only when the band changes, not on each sample; the timer interval is
   // recomputed at the same moment.
   if (newConnectionSpeed != this._serverConnectionSpeed)
   {
    this._serverConnectionSpeed = newConnectionSpeed;
    CalcAndSetServerStateTimerInterval();
    if (OnConnectionSpeedChange != null)
    {
     OnConnectionSpeedChange();
    }
   }
  }

  /// <summary>
  /// Connect by starting a thread
  /// </summary>
  public void Connect()
  {
   // Only these three states start a connect; Connected and the two in-progress states are
   // ignored, so repeated calls cannot start parallel connects.
   if (
    (this._serverStatus == eServerStatus.Disconnected) ||
    (this._serverStatus == eServerStatus.ConnectFailed) ||
    (this._serverStatus == eServerStatus.DisconnectFailed)
    )
   {
    // The status is set on the caller's thread before the worker starts, so a second Connect
    // issued before the thread runs is already rejected.
    SetServerStatus(eServerStatus.ConnectInProgress);
    Thread t = new Thread(new ThreadStart(this.DoConnect));
    t.Start();
   }
  }
  /// <summary>
  /// Runs on its own thread: tears down any old client, optionally starts local services, then
  /// probes the endpoint before publishing the new client and starting the poll timer.
  /// </summary>
  private void DoConnect()
  {
   // Disconnect moves the status to Disconnected or DisconnectFailed, which is why the in-progress
   // status is set again right after.
   if (this._serviceClient != null)
    Disconnect();
   SetServerStatus(eServerStatus.ConnectInProgress);

   try
   {
    // A local server gets its five services started first; each start waits up to 10 s, so a local
    // connect can take up to about 50 s before the probe.
    if (_connectionString.ToLower().Contains("localhost"))
    {
     StartService("WelreRelFrameworkService");
     StartService("WelreRelInvocationService");
     StartService("WelreRelDataCollectorService");
     StartService("WelreRelRESTService");
     StartService("WelreRelHubCommunicatorService");
    }

    FrameworkServiceClient client = new FrameworkServiceClient();

    // With an empty connection string the configured endpoint address is used unchanged.
    if (_connectionString.Length > 0)
     client.Endpoint.Address = new EndpointAddress(_connectionString);

    // Probe call: if the endpoint is unreachable this throws, the client is never stored and the
    // status becomes ConnectFailed.
    client.GetSystemTime();

    // Publishing the client only after the probe keeps _serviceClient null for every failed
    // attempt.
    this._serviceClient = client;

    // Polling starts only now; the first Elapsed comes one interval later.
    this._serverStateTimer.Start();

    SetServerStatus(eServerStatus.Connected);
   }
   catch (Exception ex)
   {
    // Failures are logged rather than thrown because this runs on a background thread with no
    // caller to catch them.
    SetServerStatus(eServerStatus.ConnectFailed);
    ErrHandler.Instance.LogError(eSeverity.Error, "Error when connecting to server", ex, true, true);
   }
  }
  /// <summary>
  /// Starts a Windows service only if it is Stopped; services in other states are left alone.
  /// Errors are logged and swallowed so one missing service does not stop the connect.
  /// </summary>
  private void StartService(string serviceName)
  {
   try
   {
    ServiceController serviceController = new ServiceController();
    serviceController.ServiceName = serviceName;
    if (serviceController.Status == ServiceControllerStatus.Stopped)
    {
     serviceController.Start();
     // WaitForStatus throws a timeout after 10 s; the catch below logs it and the connect
     // continues.
     serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
    }
    serviceController.Dispose();
    serviceController = null;
   }
   catch (Exception ex)
   {
    ErrHandler.Instance.LogError(eSeverity.Error, "Error when starting service: " + serviceName, ex, true, true);
   }
  }

  /// <summary>
  /// Returns at once; the caches are filled on a new thread and the completion flag reports when
  /// that work has ended.
  /// </summary>
  public void GetDataFromServerDuringStartup()
  {
   // Callers can poll this flag to know when the background load has ended. It is set to true
   // also when a refresh throws; the error is logged and the start goes on.
   this.GetDataFromServerDuringStartupCompleted = false;
   Thread t = new Thread(new ThreadStart(this.DoGetDataFromServerDuringStartup));
   t.Start();
  }
  /// <summary>
  /// Loads the caches in a fixed order; the first refresh that throws, for example with
  /// ServerUnavailableException when not connected, skips all later ones.
  /// </summary>
  private void DoGetDataFromServerDuringStartup()
  {
   try
   {
    RefreshDeviceList();
    RefreshDataSourceList();
    RefreshScenarioList();
    RefreshRuleSetList();
    RefreshDeviceGroupList();
    RefreshScheduleModeList();
   }
   catch (Exception ex)
   {
    ErrHandler.Instance.LogError(eSeverity.Error, "Error when getting data from server during startup", ex, true, true);
   }
   this.GetDataFromServerDuringStartupCompleted = true;
  }
  /// <summary>
  /// Auto-property with a public setter; only the two startup methods above write it.
  /// </summary>
  public bool GetDataFromServerDuringStartupCompleted
  {
   get;
   set;
  }
  /// <summary>
  /// Does nothing when no client exists. The client reference is cleared in finally, so even a
  /// failed Close leaves the instance ready for a new Connect.
  /// </summary>
  public void Disconnect()
  {
   if (this._serviceClient != null)
   {
    try
    {
     this.SetServerStatus(eServerStatus.DisconnectInProgress);
     this._serviceClient.Close();
     this.SetServerStatus(eServerStatus.Disconnected);
    }
    catch (Exception e)
    {
     this.SetServerStatus(eServerStatus.DisconnectFailed);
     ErrHandler.Instance.LogError(eSeverity.Error, "Error when disconnecting from server", e, true, true);
    }
    finally
    {
     this._serviceClient = null;
    }
   }
  }
  /// <summary>
  /// Raises OnServerStatusChange only on a real change; each change also resets the connection
  /// speed so the first poll after it reports a fresh band.
  /// </summary>
  private void SetServerStatus(eServerStatus newStatus)
  {
   if (this._serverStatus != newStatus)
   {
    this._serverStatus = newStatus;
    this._serverConnectionSpeed = eServerConnectionSpeed.Unknown; // reset the connection speed
    if (OnServerStatusChange != null)
     OnServerStatusChange(this, new ServerStatusEventArgs(this._serverStatus));
   }
  }
  /// <summary>
  /// High always yields 2000 ms. Low yields 60000 ms only when the watermark is more than 10 s
  /// behind ServerNow; e.g. last entry 30 s ago gives 60000, 4 s ago gives 2000, and an unset
  /// watermark gives 2000.
  /// </summary>
  private void CalcAndSetServerStateTimerInterval()
  {
   int interval = 2000;

   switch (this._serverCheckStateFrequency)
   {
    case eServerCheckStateFrequency.Low:

     if (this._lastLogEntriesCheck > DateTime.MinValue)
      if ((this.ServerNow - this._lastLogEntriesCheck).TotalSeconds > 10)
       interval = 60000;
      else
       interval = 2000;
     else
      interval = 2000;
     break;

    case eServerCheckStateFrequency.High:
    default:
     interval = 2000;
     break;
   }

   this._serverStateTimer.Interval = interval;
  }
  /// <summary>
  /// Chains polls instead of running them on a free-running timer: stop, poll, then restart only
  /// while still Connected.
  /// </summary>
  private void _serverStateTimer_Elapsed(object sender, ElapsedEventArgs e)
  {
   // Stopping first means a poll slower than the interval cannot overlap with the next one.
   this._serverStateTimer.Stop();
   CheckServerState();
   // After a poll that ends Disconnected the timer stays stopped until a later Connect starts it
   // again.
   if (this._serverStatus == eServerStatus.Connected)
   {
    this._serverStateTimer.Start();
   }
  }
  /// <summary>
  /// One polling round: fetches log entries newer than the watermark, sorts them into per-entity
  /// lists and flags, reloads the flagged caches with server invocation postponed, then raises
  /// events. Any exception marks the server disconnected, and the finally block publishes the
  /// status and resumes the server.
  /// </summary>
  private void CheckServerState()
  {
   // initialize local variables
   eServerStatus serverStatus = this._serverStatus; // is set to disconnected afterwards if errors are encountered
   bool serverIsProcessing = false;
   try
   {
    // Returning here still runs the finally block, which republishes the unchanged status.
    if (this._systemSuspended)
     return;
    else
     if (this._serviceClient != null)
     {
      // ********* create a list of logentries and related identifiable EntityIDs ************
      List<int> deviceAddList = new List<int>();
      List<int> deviceDeleteList = new List<int>();
      List<int> deviceUpdateList = new List<int>();
      List<int> deviceModeList = new List<int>();
      List<EntityLogEntry> deviceStateList = new List<EntityLogEntry>();
      bool deviceChanged = false;

      List<int> scenarioAddList = new List<int>();
      List<int> scenarioDelList = new List<int>();
      List<int> scenarioUpdateList = new List<int>();
      List<EntityLogEntry> scenarioActiveList = new List<EntityLogEntry>(); // scenario active change
      bool scenarioChanged = false;

      List<int> groupScheduleAddList = new List<int>();
      List<int> groupScheduleDelList = new List<int>();
      List<int> groupScheduleUpdateList = new List<int>();

      List<int> scheduleModeAddList = new List<int>();
      List<int> scheduleModeDelList = new List<int>();
      List<int> scheduleModeUpdateList = new List<int>();
      List<EntityLogEntry> scheduleModeActiveList = new List<EntityLogEntry>(); // schedule mode active change
      bool scheduleModeChanged = false;

      List<int> dataSourceAddList = new List<int>();
      List<int> dataSourceDelList = new List<int>();
      List<int> dataSourceUpdateList = new List<int>();
      List<int> dataSourceValuesUpdateList = new List<int>();
      bool dataSourceChanged = false;

      bool ruleSetListChanged = false;

      bool deviceGroupChanged = false;

      // First round only: starting from the server's current time means log history from before
      // the connect is never processed.
      if (this._lastLogEntriesCheck == DateTime.MinValue)
       this._lastLogEntriesCheck = this.ServerNow;

      // time the query, we each query time to estimate connection speed
      DateTime qStart = DateTime.Now;
      // The elapsed time of this call is the only sample fed to the connection speed estimate.
      EntityLogEntry[] entityLogEntries = this._serviceClient.GetEntityLogEntriesRegisteredNewerThan(this._lastLogEntriesCheck);
      TimeSpan queryTime = DateTime.Now - qStart;
      SetConnectionSpeed(queryTime);

      // Any entry at all triggers SuspendServer and the matching ResumeServer in finally.
      if (entityLogEntries.Length > 0)
       serverIsProcessing = true;

      // Entity type names in the log are resolved against the assembly that defines DataSource.
      Assembly asm = Assembly.GetAssembly(typeof(DataSource));
      foreach (EntityLogEntry ele in entityLogEntries)
      {
       // First throws InvalidOperationException when no type in that assembly has the logged name;
       // the catch below then treats the round as a disconnect.
       Type scTyp = asm.GetTypes().First(type => type.Name.Equals(ele.EntityType));

       // Substituse properties are not accessable on server. Substitute is logged instead, check for inheritance
       if (typeof(DataSource).IsAssignableFrom(scTyp))
        ele.EntityType = "DataSource";

       // Entity type and operation are compared case-insensitively by lower-casing both sides.
       switch (ele.EntityType.ToLower())
       {
        #region Device
        case "device":
         switch (ele.Operation.ToLower())
         {
          // Only adds the cache does not hold yet are kept; a device added by
          // AddDeviceAndDeviceSchedule is already cached, so its own log entry raises no second
          // OnDeviceAdded.
          case "add":
           if (GetDeviceByID(ele.EntityID) == null)
           {
            deviceAddList.Add(ele.EntityID);
            deviceChanged = true;
           }
           break;
          // Likewise deletes are kept only while the device is still cached; DeleteDeviceByID has
          // already removed it locally.
          case "delete":
           if (GetDeviceByID(ele.EntityID) != null)
           {
            deviceDeleteList.Add(ele.EntityID);
            deviceChanged = true;
           }
           break;
          case "update":
           deviceUpdateList.Add(ele.EntityID);
           deviceChanged = true;
           break;
          // A state change for a cached device is applied to that object in place, with no list
          // reload; only an unknown device forces a full refresh.
          case "statechanged":
           deviceStateList.Add(ele);
           Device changedSate = GetDeviceByID(ele.EntityID);
           if (changedSate != null)
           {
            // The related ID must be numeric; int.Parse throws otherwise and the round ends as a
            // disconnect.
            changedSate.CurrentState.ID = int.Parse(ele.OperationRelatedID);
            // 100 is kept only when no value is supplied; an unparsable value ends as 0, because
            // int.TryParse sets its out argument to 0 on failure.
            int newDim = 100;
            if ((ele.OperationRelatedValues.Length != 0) && (ele.OperationRelatedValues[0] != null))
             int.TryParse(ele.OperationRelatedValues[0], out newDim);
            changedSate.CurrentDimLevel = newDim;
           }
           else
            deviceChanged = true;
           break;
          case "modechanged":
           deviceModeList.Add(ele.EntityID);
           deviceChanged = true;
           break;
         }
         break;
        #endregion
        #region Scenario
        case "scenario":
         switch (ele.Operation.ToLower())
         {
          case "add":
           if (GetScenarioByID(ele.EntityID) == null)
           {
            scenarioAddList.Add(ele.EntityID);
            scenarioChanged = true;
           }
           break;
          case "delete":
           if (GetScenarioByID(ele.EntityID) != null)
           {
            scenarioDelList.Add(ele.EntityID);
            scenarioChanged = true;
           }
           break;
          // Scenario updates and active changes also reload devices, since their state can follow
          // the scenario.
          case "update":
           scenarioUpdateList.Add(ele.EntityID);
           scenarioChanged = true;
           deviceChanged = true;
           break;
          case "activescenariochanged":
           scenarioActiveList.Add(ele);
           scenarioChanged = true;
           deviceChanged = true;
           break;
         }
         break;
        #endregion
        #region GroupSchedule
        // Group schedules have no cache here; their IDs only drive events after the refresh step.
        case "groupschedule":
         switch (ele.Operation.ToLower())
         {
          case "add":
           groupScheduleAddList.Add(ele.EntityID);
           break;
          case "delete":
           groupScheduleDelList.Add(ele.EntityID);
           break;
          case "update":
           groupScheduleUpdateList.Add(ele.EntityID);
           break;
         }
         break;
        #endregion
        #region DataSource
        case "datasource":
         switch (ele.Operation.ToLower())
         {
          case "add":
           if (GetDataSourceByID(ele.EntityID) == null)
           {
            dataSourceAddList.Add(ele.EntityID);
            dataSourceChanged = true;
           }
           break;
          case "delete":
           if (GetDataSourceByID(ele.EntityID) != null)
           {
            dataSourceDelList.Add(ele.EntityID);
            dataSourceChanged = true;
           }
           break;
          // These four operations all mean the value changed; each data source ID is queued once
          // per round.
          case "update":
          case "collectioncomplete":
          case "collectionfailed":
          case "latestdatasourcevalueexpired":
           if (!dataSourceValuesUpdateList.Contains(ele.EntityID))
            dataSourceValuesUpdateList.Add(ele.EntityID);
           break;
         }
         break;
        #endregion
        #region DataSourceValue
        // A new value is logged against the value entity; its related ID is parsed as the owning
        // data source ID and queued the same way. Unparsable IDs are skipped.
        case "datasourcevalue":
         switch (ele.Operation.ToLower())
         {
          case "add":
           if (ele.OperationRelatedID != null)
           {
            int dsID = -1;
            if (int.TryParse(ele.OperationRelatedID, out dsID))
             if (!dataSourceValuesUpdateList.Contains(dsID))
              dataSourceValuesUpdateList.Add(dsID);
           }
           break;
         }
         break;
        #endregion
        #region RuleSet
        // Any rule set change reloads the whole rule set and rule cache, but an add for a set
        // already cached is ignored.
        case "entityruleset":
         switch (ele.Operation.ToLower())
         {
          case "add":
           if (GetRuleSetByID(ele.EntityID) == null)
           {
            ruleSetListChanged = true;
           }
           break;
          case "delete":
           ruleSetListChanged = true;
           break;
          case "update":
           ruleSetListChanged = true;
           break;
         }
         break;
        #endregion
        #region DeviceGroup
        // Device groups have no per-ID events; any change reloads the list and raises one
        // OnDeviceGroupChange.
        case "devicegroup":
         switch (ele.Operation.ToLower())
         {
          case "add":
          case "delete":
          case "update":
           deviceGroupChanged = true;
           break;
         }
         break;
        #endregion
        #region ScheduleMode - active mode change
        case "schedulemode":
         switch (ele.Operation.ToLower())
         {
          // Same filtering as devices: AddScheduleMode and DeleteScheduleModeByID patch the cache
          // first, so their own log entries are skipped.
          case "add":
           // only add if mode cannot be found in list of modes
           if (GetScheduleModeByID(ele.EntityID) == null)
           {
            scheduleModeAddList.Add(ele.EntityID);
            scheduleModeChanged = true;
           }
           break;
          case "delete":
           if (GetScheduleModeByID(ele.EntityID) != null)
           {
            scheduleModeDelList.Add(ele.EntityID);
            scheduleModeChanged = true;
           }
           break;
          case "update":
           scheduleModeUpdateList.Add(ele.EntityID);
           scheduleModeChanged = true;
           break;
          case "activeschedulemodechanged":
           scheduleModeActiveList.Add(ele);
           scheduleModeChanged = true;
           break;
         }
         break;
        #endregion
       }
       // update log entry date ---------------------------
       if (ele.Date > this._lastLogEntriesCheck)
        this._lastLogEntriesCheck = ele.Date;
      }


      // Suspend server while processing
      if (serverIsProcessing)
       SuspendServer();

      // Update held data
      if (deviceChanged)
       RefreshDeviceList();
      // Each flagged cache is reloaded in full while the server is postponed; the events below are
      // raised only after every reload, so handlers see refreshed data.
      if (scenarioChanged)
       RefreshScenarioList();
      if (dataSourceChanged)
       RefreshDataSourceList();
      if (ruleSetListChanged)
       RefreshRuleSetList();
      if (deviceGroupChanged)
       RefreshDeviceGroupList();
      if (scheduleModeChanged)
       RefreshScheduleModeList();


      // ********* call the proper event handlers when held data has been updated using the stored entityIDs ************

      foreach (int id in scenarioDelList)
      {
       // Events go out in a fixed order: scenarios, schedule modes, device groups, devices, group
       // schedules, then data sources; within an entity, deletes come before updates and adds,
       // except for devices and data sources.
       if (OnScenarioDeleted != null)
       {
        OnScenarioDeleted(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in scenarioUpdateList)
      {
       if (OnScenarioModified != null)
       {
        OnScenarioModified(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in scenarioAddList)
      {
       if (OnScenarioAdded != null)
       {
        OnScenarioAdded(this, new ServerIDEventArgs(id));
       }
      }
      foreach (EntityLogEntry ele in scenarioActiveList)
      {
       if (OnScenarioActiveChange != null)
       {
        OnScenarioActiveChange(this, new ServerLogEntryEventArgs(ele));
       }
      }
      foreach (int id in scheduleModeDelList)
      {
       if (OnScheduleModeDeleted != null)
       {
        OnScheduleModeDeleted(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in scheduleModeUpdateList)
      {
       if (OnScheduleModeModified != null)
       {
        OnScheduleModeModified(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in scheduleModeAddList)
      {
       if (OnScheduleModeAdded != null)
       {
        OnScheduleModeAdded(this, new ServerIDEventArgs(id));
       }
      }
      foreach (EntityLogEntry ele in scheduleModeActiveList)
      {
       if (OnScheduleModeActiveChange != null)
       {
        OnScheduleModeActiveChange(this, new ServerLogEntryEventArgs(ele));
       }
      }

      if (deviceGroupChanged)
      {
       if (OnDeviceGroupChange != null)
       {
        OnDeviceGroupChange();
       }
      }
      foreach (int id in deviceDeleteList)
      {
       if (OnDeviceDeleted != null)
       {
        OnDeviceDeleted(this, new ServerIDEventArgs(id));
       }
      }

      // Device updates raise a single OnDeviceModified per round regardless of how many devices
      // changed.
      if (deviceUpdateList.Count > 0)
      {
       if (OnDeviceModified != null)
       {
        OnDeviceModified();
       }
      }
      foreach (EntityLogEntry ele in deviceStateList)
      {
       if (OnDeviceStateChange != null)
       {
        OnDeviceStateChange(this, new ServerLogEntryEventArgs(ele));
       }
      }
      foreach (int id in deviceModeList)
      {
       if (OnDeviceModeChange != null)
       {
        OnDeviceModeChange(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in deviceAddList)
      {
       if (OnDeviceAdded != null)
       {
        OnDeviceAdded(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in groupScheduleDelList)
      {
       if (OnGroupScheduleDeleted != null)
       {
        OnGroupScheduleDeleted(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in groupScheduleUpdateList)
      {
       if (OnGroupScheduleModified != null)
       {
        OnGroupScheduleModified(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in groupScheduleAddList)
      {
       if (OnGroupScheduleAdded != null)
       {
        OnGroupScheduleAdded(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in dataSourceDelList)
      {
       if (OnDataSourceDeleted != null)
       {
        OnDataSourceDeleted(this, new ServerIDEventArgs(id));
       }
      }
      // Value changes are raised per data source ID; when the data source list was not reloaded
      // this round, the single data source is fetched with current values and written into the
      // cache first.
      foreach (int id in dataSourceValuesUpdateList)
      {
       // make sure we update the local data source list when the list itself was not refreshed
       if (!dataSourceChanged)
       {
        // Uses the ServiceClient property, which throws if the client vanished mid-round;
        // AddUpdateDataSource then replaces the cached entry with the same ID.
        DataSource ds = ServiceClient.GetDataSourceById(id, true); // get with currentvalues for calculated DSes
        AddUpdateDataSource(ds);
       }

       // The "First" event is raised before the general one for each ID.
       if (OnDataSourceModifiedFirst != null)
       {
        OnDataSourceModifiedFirst(this, new ServerIDEventArgs(id));
       }
       if (OnDataSourceModified != null)
       {
        OnDataSourceModified(this, new ServerIDEventArgs(id));
       }
      }
      foreach (int id in dataSourceAddList)
      {
       if (OnDataSourceAdded != null)
       {
        OnDataSourceAdded(this, new ServerIDEventArgs(id));
       }
      }
      // Recomputed every successful round because the Low-frequency choice depends on how old the
      // watermark is.
      CalcAndSetServerStateTimerInterval();
     }
     else
      serverStatus = eServerStatus.Disconnected;
    // Normal exit; the finally block still publishes the status and resumes the server.
    return;
   }
   catch (Exception ex)
   {
    // Any failure, including a missing type name or an unparsable ID, drops the status to
    // Disconnected, which stops the timer chain.
    serverStatus = eServerStatus.Disconnected;
    // Unreachable endpoints and timeouts are only logged; every other exception is also passed to
    // OnServerException subscribers.
    if (ex is EndpointNotFoundException)
     ErrHandler.Instance.LogError(eSeverity.Error, "Error in CheckServerState, disconnected", ex, true, true);
    else
     if (ex is System.TimeoutException)
      ErrHandler.Instance.LogError(eSeverity.Error, "Error in CheckServerState, Timeout, disconnected", ex, true, true);
     else
      if( OnServerException != null)
       OnServerException(this, new ServerExceptionEventArgs("An error occured when polling data from server. WelreRel client is temporarily disconnecting from the server.", ex));

    return;
   }
   finally
   {
    // Runs on every exit path, including the early return for a suspended system.
    SetServerStatus(serverStatus);
    // Resumes only when this round asked for a postpone; ResumeServer itself also ignores the call
    // when no client is left.
    if (serverIsProcessing)
     ResumeServer();
   }
  }

  /// <summary>
  /// Plain flag with no side effects; CheckServerState reads it at the start of each round.
  /// </summary>
  public bool SystemSuspended
  {
   get { return this._systemSuspended; }
   set { this._systemSuspended = value; }
  }
  /// <summary>
  /// Asks the server to postpone invocations for 10 s and records that a resume is owed. Throws
  /// when not connected, unlike ResumeServer.
  /// </summary>
  public void SuspendServer()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();
   this._serverSuspended = true;
   this._serviceClient.PostponeInvocationForMs(10000);
  }
  /// <summary>
  /// Calls the server only when a suspend is outstanding, so repeated calls are harmless; any
  /// exception from the resume call is swallowed.
  /// </summary>
  public void ResumeServer()
  {
   if (this._serviceClient == null)
    return;
   try
   {
    if (this._serverSuspended)
    {
     this._serverSuspended = false;
     this._serviceClient.ResumeInvocation();
    }
   }
   catch
   {
    // do nothing
   }
  }

  /// <summary>
  /// Loads the list on first read; the result is the cached array itself, so callers see later
  /// in-place patches only if they read the property again.
  /// </summary>
  public Device[] DeviceList
  {
   get
   {
    lock (_deviceListLock)
    {
     if (this._deviceList == null)
     {
      RefreshDeviceList();
     }
     return this._deviceList;
    }
   }
  }
  /// <summary>
  /// Returns the cached comparison unless forceRefresh is true or nothing was cached yet; only a
  /// reload needs a connection.
  /// </summary>
  public Device[] GetDevicesNotFoundInRegistry(bool forceRefresh)
  {
   lock (_devicesNotFoundInRegistryListLock)
   {
    if (forceRefresh || this._devicesNotFoundInRegistryList == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._devicesNotFoundInRegistryList = this._serviceClient.GetDevicesNotFoundInPlatformStore(PlatformStoreProvider.TelldusLive, null);
    }
    return this._devicesNotFoundInRegistryList;
   }
  }
  /// <summary>
  /// Replaces the cached comparison result without contacting the server.
  /// </summary>
  public void SetDevicesNotFoundInRegistry(Device[] deviceList)
  {
   lock (_devicesNotFoundInRegistryListLock)
   {
    this._devicesNotFoundInRegistryList = deviceList;
   }
  }
  /// <summary>
  /// Linear scan of DeviceList, which may load the list first; the nested lock on the same object
  /// is allowed because Monitor locks are re-entrant. Returns null when no ID matches.
  /// </summary>
  public Device GetDeviceByID(int ID)
  {
   Device dev = null;
   lock (_deviceListLock)
   {
    foreach (Device d in this.DeviceList)
    {
     if (d.ID == ID)
     {
      dev = d;
      break;
     }
    }
    return dev;
   }
  }
  /// <summary>
  /// Builds an unsaved device with ID 0: automatic mode, off state, sunrise and sunset switching
  /// on, zero offsets and consumption, a default code and both dim features.
  /// </summary>
  public Device GetDefaultDevice()
  {
   Device d = new Device();
   d.CurrentState = new DeviceState();
   d.CurrentState.ID = (int)eDeviceState.Off;
   d.DayRule = DayRule.AllDaysIncludingWeekendAndHolidays;
   d.Description = "";
   d.Enabled = true;
   d.ExistsInRegistry = true;
   d.ID = 0;
   d.ManualTargetState = new DeviceState();
   d.ManualTargetState.ID = (int)eDeviceState.Off;
   d.Mode = new DeviceMode();
   d.Mode.ID = (int)eDeviceMode.Auto;
   d.Name = "";
   d.TurnOffAtSunrise = true;
   d.TurnOnAtSunset = true;
   d.SendCount = 0;
   d.SunriseOffset = 0;
   d.SunsetOffset = 0;
   d.PowerConsumptionIdleW = 0;
   d.PowerConsumptionOnW = 0;
   d.ShowInOtherClients = true;
   d.AutoSynchronizeAllowed = true;
   d.UseRawCode = false;
   d.RawCodeOn = "";
   d.RawCodeOff = "";
   d.Group = null;
   d.Type = new DeviceType();
   d.Type.ID = 1; // Arctech CodeSwitch
   d.Type.IsLightweight = true; // this allows client to look at Device.Type, only
   // The default code is built through the defined type wrapper for type ID 1 with parts "A" and
   // "1"; GetDeviceTypeByID loads the device type list from the server on first use.
   DeviceTypes.ArctechCodeSwitch dt = DeviceTypes.ArctechCodeSwitch.FromDeviceType(GetDeviceTypeByID(1));
   d.DeviceCode = dt.GetDeviceCode("A", "1");
   d.Features = new DeviceFeature[] { DeviceFeature.Absolute, DeviceFeature.Relative }; // Absolute & Relative dim
   return d;
  }
  /// <summary>
  /// Returns the other devices linked to the first schedule the device owns. Expects at least one
  /// owned schedule: with none, schedules[0] throws IndexOutOfRangeException, and it reads
  /// _serviceClient without a null check.
  /// </summary>
  public Device[] GetOtherConnectedDevs(int deviceId)
  {
   Schedule[] schedules = _serviceClient.GetSchedulesByOwnerDeviceId(deviceId);
   Device[] devices = _serviceClient.GetDevicesByScheduleId(schedules[0].ID);
   List<Device> deviceList = devices.ToList();
   for (int i = 0; i < devices.Length; i++)
   {
    if (devices[i].ID == deviceId)
    {
     Device devToRemove = devices[i];
     deviceList.Remove(devToRemove);
    }
   }
   devices = deviceList.ToArray();
   return devices;
  }
  /// <summary>
  /// Removes every server link of the device in a fixed order: owner schedule, schedule links,
  /// group schedule links and scenario links, then the device itself, the cached copy, and finally
  /// raises OnDeviceDeleted. Each failed step throws with a message naming that step.
  /// </summary>
  public void DeleteDeviceByID(int deviceId)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_deviceListLock)
   {
    // Postponed before the first server change and resumed only after the cache is patched.
    SuspendServer();

    Device dev = GetDeviceByID(deviceId);
    if (dev == null)
     throw new Exception("Device does not exist and can therefore not be deleted");

    // remove from device schedule
    // ===========================
    Schedule[] schedules = this._serviceClient.GetSchedulesByOwnerDeviceId(deviceId);
    // Only the first owned schedule is handled; its devices decide whether it is converted or
    // deleted.
    if (schedules.Length > 0)
    {
     // Check if device to be deleted is part of schedule
     // -------------------------------------------------
     Device[] devices = this._serviceClient.GetDevicesByScheduleId(schedules[0].ID);
     int nrOfDevsInSched = 0;
     // The deleted device's own link is removed here; every other device on the schedule is
     // counted.
     foreach (Device d in devices)
     {
      if (d.ID == deviceId)
      {
       // remove device/schedule association
       if (!this._serviceClient.DeleteDeviceScheduleConnection(deviceId, schedules[0].ID))
        throw new Exception("Failed to remove owner device schedule association");
      }
      else
      {
       nrOfDevsInSched++;
      }
     }
     // Example: a schedule shared by the deleted device and two others gives a count of 2, so it
     // survives as a group schedule named after the deleted device; a count of 0 deletes its
     // entries and then the schedule.
     if (nrOfDevsInSched > 0)
     {
      // convert this schedule to a group schedule
      // -----------------------------------------
      schedules[0].Name = dev.Name;

      this._serviceClient.ConvertToGroupSchedule(schedules[0]);
     }
     else
     {
      // Delete schedule and schedule entries
      // ------------------------------------
      foreach (ScheduleEntry se in this._serviceClient.GetScheduleEntriesByScheduleId(schedules[0].ID))
       if (!this._serviceClient.DeleteScheduleEntryById(se.ID))
        throw new Exception("Failed to delete schedule entry for schedule");

      if (!this._serviceClient.DeleteScheduleById(schedules[0].ID))
        throw new Exception("Failed to delete device schedule");
     }
    }


    // remove device/schedule connections
    // ==================================
    foreach (Schedule sc in this._serviceClient.GetSchedulesByDeviceId(deviceId))
    {
     if (!this._serviceClient.DeleteDeviceScheduleConnection(deviceId, sc.ID))
      throw new Exception("Failed to remove device schedule association");
    }

    // remove device/group schedule connections
    // ========================================
    foreach (GroupSchedule gs in this._serviceClient.GetGroupSchedulesByDeviceId(deviceId))
    {
     if (!this._serviceClient.DeleteDeviceGroupScheduleConnection(deviceId, gs.ID))
      throw new Exception("Failed to remove group schedule association");
    }

    // remove device/scenario connections
    // ==================================
    if (!this._serviceClient.DeleteDeviceScenarioConnectionsByDeviceId(deviceId))
     throw new Exception("Failed to remove scenario association");


    // remove the device
    // =================
    if (!this._serviceClient.DeleteDeviceById(deviceId, true))
     throw new ServerException("Failed to delete device in server database and/or registry");

    // update cached device list
    // =========================
    if (this._deviceList != null)
    {
     // Removal is by reference, using the object found in the cache before the server calls.
     List<Device> l = this._deviceList.ToList();
     l.Remove(dev);
     this._deviceList = l.ToArray();
    }
    ResumeServer();

    // call event handler
    // ==================
    if (OnDeviceDeleted != null)
     OnDeviceDeleted(this, new ServerIDEventArgs(deviceId));
   }
  }
  /// <summary>
  /// Saves the device as new, reloads it from the server, creates and links a default owner
  /// schedule, appends the reloaded device to a loaded cache, then raises OnDeviceAdded.
  /// addToRegistry is passed to the server unchanged.
  /// </summary>
  public void AddDeviceAndDeviceSchedule(Device d, bool addToRegistry)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_deviceListLock)
   {
    SuspendServer();

    // save the device
    // ---------------
    d.ID = 0;
    // The ID is zeroed before saving so the server always inserts, and the returned ID is kept.
    d.ID = this._serviceClient.SaveDevice(d, addToRegistry);
    // Reloading replaces the caller's object, so the cache and the event use the server's version.
    d = this._serviceClient.GetDeviceById(d.ID);

    // create a schedule for the device
    // --------------------------------
    Schedule s = GetDefaultDeviceSchedule();
    // The schedule's owner is the reloaded device, whose ID is now set.
    s.OwnerDevice = d;
    s.ID = this._serviceClient.SaveSchedule(s);

    // associate the device/schedule
    // -----------------------------
    if (!this._serviceClient.SaveDeviceScheduleConnection(d.ID, s.ID))
     throw new Exception("Failed to add device schedule association");

    // update cached device list
    // =========================
    if (this._deviceList != null)
    {
     // An unloaded cache is left null; the next DeviceList read fetches the new device with the
     // rest.
     Array.Resize(ref this._deviceList, this._deviceList.Length + 1);
     this._deviceList[this._deviceList.Length - 1] = d;
    }
    ResumeServer();

    // call event handler
    // ==================
    if (OnDeviceAdded != null)
     OnDeviceAdded(this, new ServerIDEventArgs(d.ID));
   }
  }
  /// <summary>
  /// Synchronizes device properties with the platform store, reloads the list, then imports store
  /// devices not known locally, all under the device list lock.
  /// </summary>
  public void ReloadDeviceList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_deviceListLock)
   {
    _serviceClient.SynchronizeDevicePropertiesWithPlatformStore(PlatformStoreProvider.TelldusLive, null);
    _deviceList = _serviceClient.GetDevices();
    AddNewDevicesFromRegistry();
   }
  }
  /// <summary>
  /// Replaces the cached list with a fresh copy from the server; throws when not connected.
  /// </summary>
  public void RefreshDeviceList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_deviceListLock)
    _deviceList = _serviceClient.GetDevices();
  }
  /// <summary>
  /// Imports each platform store device the server does not know yet; AddDeviceAndDeviceSchedule
  /// takes the same device lock again, which Monitor allows.
  /// </summary>
  public void AddNewDevicesFromRegistry()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_deviceListLock)
   {
    Device[] deviceListFromRegistry = this._serviceClient.GetDevicesFromPlatformStore(PlatformStoreProvider.TelldusLive, null);
    foreach (Device d in deviceListFromRegistry)
    {
     // An ID below 1 marks a store device with no local record.
     if (d.ID < 1) // the device does not already exist locally
     {
      d.ID = 0; // reset the device
      d.Description = "";
      d.CurrentState = new DeviceState();
      d.CurrentState.ID = (int)eDeviceState.Off;
      d.ManualTargetState = new DeviceState();
      d.ManualTargetState.ID = (int)eDeviceState.Off;
      d.DayRule = DayRule.AllDaysIncludingWeekendAndHolidays;
      d.Enabled = true;
      d.ExistsInRegistry = true;
      // Features come from the category of the device's type; GetDeviceTypeByID returns null for
      // an unknown type ID, and the Category read would then throw.
      d.Features = GetDeviceTypeByID(d.Type.ID).Category.GetFeatures();
      d.Mode = new DeviceMode();
      d.Mode.ID = (int)eDeviceMode.Auto;
      d.TurnOffAtSunrise = true;
      d.TurnOnAtSunset = true;
      d.SendCount = 0;
      d.SunriseOffset = 0;
      d.SunsetOffset = 0;
      d.PowerConsumptionIdleW = 0;
      d.PowerConsumptionOnW = 0;
      d.ShowInOtherClients = true;
      d.AutoSynchronizeAllowed = true;
      // false keeps the device from being added to the store again, since it came from there.
      AddDeviceAndDeviceSchedule(d, false);
     }
    }
   }
  }
  /// <summary>
  /// Turns a raw device code into display text using the device's defined type: code-switch types
  /// join the two code parts, self-learning types show "R" plus the first part and "U" plus the
  /// second, the bell type shows the first part, and binary types list the set switches. Null input
  /// gives null; unsupported or unmatched types give the localized unknown text.
  /// </summary>
  public string GetFormattedDeviceCode(Device d)
  {
   // check that device exists in server
   if (d == null)
    return null;

   if (d.IsUnsupported())
    return this._clientSettings.GetLanguageString("globalUnknown");

   DeviceTypes.DeviceTypeDefined devType = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(GetDeviceTypeByID(d.Type.ID));
   // Upper-cased before splitting, so code parts are returned in upper case.
   string code = d.DeviceCode.ToUpper();
   if (devType is DeviceTypes.ArctechBell)
   {
    return ((DeviceTypes.ArctechBell)devType).GetDeviceCodeParts(code)[0];
   }
   else
   {
    if (devType is DeviceTypes.ArctechCodeSwitch)
    {
     string[] parts = ((DeviceTypes.ArctechCodeSwitch)devType).GetDeviceCodeParts(code); // unit+group
     return parts[0] + parts[1];
    }
    else
    {
     if (devType is DeviceTypes.ArctechSelfLearning)
     {
      string[] parts = ((DeviceTypes.ArctechSelfLearning)devType).GetDeviceCodeParts(code);  // house+unit
      return "R" + parts[0] + "U" + parts[1];
     }
     else
     {
      if (devType is DeviceTypes.RisingSunCodeSwitch)
      {
       string[] parts = ((DeviceTypes.RisingSunCodeSwitch)devType).GetDeviceCodeParts(code); // systemcode+devicecode
       return parts[0] + parts[1];
      }
      else
      {
       if (devType is DeviceTypes.RisingSunSelfLearning)
       {
        string[] parts = ((DeviceTypes.RisingSunSelfLearning)devType).GetDeviceCodeParts(code);  // systemcode+devicecode
        return "R" + parts[0] + "U" + parts[1];
       }
       else
       {
        if ((devType is DeviceTypes.SartanoBinarySpecified) || (devType is DeviceTypes.FuhaoteBinarySpecified))
        {
         string[] parts = null;

         if (devType is DeviceTypes.SartanoBinarySpecified)
          parts = ((DeviceTypes.SartanoBinarySpecified)devType).GetDeviceCodeParts(code);  // systemcode+devicecode
         else
          if (devType is DeviceTypes.FuhaoteBinarySpecified)
           parts = ((DeviceTypes.FuhaoteBinarySpecified)devType).GetDeviceCodeParts(code);  // systemcode+devicecode

         // The first ten characters of the first part are switch flags: positions 0 to 4 map to
         // digits 1 to 5, and positions 5 to 9 map to letters A to E. Example: "1010001000" gives
         // "13" and "B", returned as "13:B"; a part shorter than ten characters makes Substring
         // throw.
         string dc = "";
         if (parts[0].Substring(0, 1) == "1")
          dc += "1";
         if (parts[0].Substring(1, 1) == "1")
          dc += "2";
         if (parts[0].Substring(2, 1) == "1")
          dc += "3";
         if (parts[0].Substring(3, 1) == "1")
          dc += "4";
         if (parts[0].Substring(4, 1) == "1")
          dc += "5";
         // A "-" stands in for a group with no switch set, so the result always has text on both
         // sides of the colon.
         if (dc.Length == 0)
          dc = "-";

         string bs = "";
         if (parts[0].Substring(5, 1) == "1")
          bs += "A";
         if (parts[0].Substring(6, 1) == "1")
          bs += "B";
         if (parts[0].Substring(7, 1) == "1")
          bs += "C";
         if (parts[0].Substring(8, 1) == "1")
          bs += "D";
         if (parts[0].Substring(9, 1) == "1")
          bs += "E";
         if (bs.Length == 0)
          bs = "-";

         return dc + ":" + bs;
        }
        else
        {
         if (devType is DeviceTypes.UPMSelfLearning)
         {
          string[] parts = ((DeviceTypes.UPMSelfLearning)devType).GetDeviceCodeParts(code);  // systemcode+devicecode
          return "R" + parts[0] + "U" + parts[1];
         }
         else
         {
          if (devType is DeviceTypes.WavemanCodeSwitch)
          {
           string[] parts = ((DeviceTypes.WavemanCodeSwitch)devType).GetDeviceCodeParts(code); // channel+switch 
           return parts[0] + parts[1];
          }
          else
          {
           if (devType is DeviceTypes.EverflourishCodeSwitch)
           {
            string[] parts = ((DeviceTypes.EverflourishCodeSwitch)devType).GetDeviceCodeParts(code); // systemcode+devicecode
            return parts[0] + parts[1];
           }
           else
           {
            if (devType is DeviceTypes.EverflourishSelfLearning)
            {
             string[] parts = ((DeviceTypes.EverflourishSelfLearning)devType).GetDeviceCodeParts(code);  // systemcode+devicecode
             return "R" + parts[0] + "U" + parts[1];
            }
            else
            {
             if (devType is DeviceTypes.X10CodeSwitch)
             {
              string[] parts = ((DeviceTypes.X10CodeSwitch)devType).GetDeviceCodeParts(code); // channel+switch 
              return parts[0] + parts[1];
             }
             else
             {
              return this._clientSettings.GetLanguageString("globalUnknown");
             }
            }
           }
          }
         }
        }
       }
      }
     }
    }
   }
  }

  /// <summary>
  /// Looks the device up by ID and delegates; an unknown ID passes null on, and the overload below
  /// then throws on d.Type.
  /// </summary>
  public bool DeviceSupportsAbsoluteDim(int deviceID)
  {
   Device device = GetDeviceByID(deviceID);
   return DeviceSupportsAbsoluteDim(device);
  }
  /// <summary>
  /// True only when the device's type is in the absolute-dimmer category; a type ID missing from
  /// the type list gives false.
  /// </summary>
  public bool DeviceSupportsAbsoluteDim(Device d)
  {
   DeviceType dt = GetDeviceTypeByID(d.Type.ID);
   if (dt == null)
    return false;
   if (dt.Category == DeviceTypeCategory.AbsoluteDimmer)
    return true;
   return false;
  }
  /// <summary>
  /// Scans the cached devices and stops at the first absolute dimmer; an empty list gives false.
  /// </summary>
  public bool AnyDeviceSupportsAbsoluteDim()
  {
   bool anyAbsoluteDim = false;
   foreach (Device d in this.DeviceList)
   {
    if(DeviceSupportsAbsoluteDim(d))
    {
     anyAbsoluteDim = true;
     break;
    }
   }
   return anyAbsoluteDim;
  }
  /// <summary>
  /// Loads on first read; the nested lock taken by RefreshDeviceGroupList is the same object and
  /// re-enters.
  /// </summary>
  public DeviceGroup[] DeviceGroupList
  {
   get
   {
    lock (_deviceGroupListLock)
    {
     if (this._deviceGroupList == null)
     {
      RefreshDeviceGroupList();
     }
     return this._deviceGroupList;
    }
   }
  }
  /// <summary>
  /// Linear scan of DeviceGroupList; returns null when no ID matches.
  /// </summary>
  public DeviceGroup GetDeviceGroupByID(int ID)
  {
   DeviceGroup dg = null;
   lock (_deviceGroupListLock)
   {
    foreach (DeviceGroup d in this.DeviceGroupList)
    {
     if (d.ID == ID)
     {
      dg = d;
      break;
     }
    }
    return dg;
   }
  }

  /// <summary>
  /// Replaces the cached group list; throws when not connected.
  /// </summary>
  public void RefreshDeviceGroupList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_deviceGroupListLock)
    _deviceGroupList = _serviceClient.GetDeviceGroups();
  }

  /// <summary>
  /// Loads on first read, with current values included for calculated data sources.
  /// </summary>
  public DataSource[] DataSourceList
  {
   get
   {
    lock (_dataSourceListLock)
    {
     if (this._dataSourceList == null)
      RefreshDataSourceList();

     return this._dataSourceList;
    }
   }
  }
  /// <summary>
  /// Linear scan of DataSourceList; returns null when no ID matches.
  /// </summary>
  public DataSource GetDataSourceByID(int ID)
  {
   DataSource ds = null;
   lock (_dataSourceListLock)
   {
    foreach (DataSource d in this.DataSourceList)
    {
     if (d.ID == ID)
     {
      ds = d;
      break;
     }
    }
    return ds;
   }
  }
  /// <summary>
  /// Reloads every data source with current values; throws when not connected.
  /// </summary>
  public void RefreshDataSourceList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_dataSourceListLock)
    this._dataSourceList = _serviceClient.GetDataSources(true); // get with currentvalues for calculated DSes
  }
  /// <summary>
  /// An ID already cached only replaces the cached entry, with no server call. Otherwise the data
  /// source is saved as new, appended to the cache and OnDataSourceAdded is raised. Returns the
  /// resulting ID.
  /// </summary>
  public int AddUpdateDataSource(DataSource ds)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_dataSourceListLock)
   {
    // update existing or insert new
    Boolean foundDs = false;
    // Reading DataSourceList loads the cache if needed, so the direct _dataSourceList accesses in
    // the loop see a loaded array; the loop does not break, so every entry with the ID is
    // replaced.
    for (int i = 0; i < this.DataSourceList.Length; i++)
    {
     if (this._dataSourceList[i].ID == ds.ID)
     {
      foundDs = true;
      this._dataSourceList[i] = ds;
     }
    }
    // Insert new DS
    if (!foundDs)
    {
     // Zeroing the ID makes the server insert, whatever ID the caller supplied.
     ds.ID = 0;
     ds.ID = this._serviceClient.SaveDataSource(ds);

     // update cached DS list
     if (this._dataSourceList != null)
     {
      Array.Resize(ref this._dataSourceList, this._dataSourceList.Length + 1);
      this._dataSourceList[this._dataSourceList.Length - 1] = ds;
     }
     if (OnDataSourceAdded != null)
     {
      OnDataSourceAdded(this, new ServerIDEventArgs(ds.ID));
     }
    }
   }
   return ds.ID;
  }
  /// <summary>
  /// Deletes a data source after stripping every rule that refers to it from all rule sets, so no
  /// rule set is left pointing at it. Throws when the data source is not cached.
  /// </summary>
  public void DeleteDataSourceByID(int dataSourceID)
  {
   // if any rules are about this DS, we must change these Rulesets - or delete the ruleset if the matching rule is the only one in it
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_dataSourceListLock)
   {
    DataSource ds = GetDataSourceByID(dataSourceID);
    if (ds == null)
     throw new Exception("Data Source does not exist and can therefore not be deleted");

    SuspendServer();

    // Rules match when their entity type is the data source type's full name and their entity ID
    // parses to this ID; int.Parse throws for a non-numeric ID on a matching type, such as the
    // empty one in GetDefaultRule.
    List<EntityRule> deletableRules = new List<EntityRule>();
    foreach (LocalEntityRule l in this.RuleList)
    {
     if (l.Rule.EntityTypeName == typeof(DataSource).FullName && int.Parse(l.Rule.EntityId) == dataSourceID)
     {
      deletableRules.Add(l.Rule);
     }
    }
    // Runs before the data source is deleted; rule sets left with no rules are deleted on the
    // server.
    DeleteRulesInAllRuleSets(deletableRules.ToArray());

    // delete from DB
    if (!this._serviceClient.DeleteDataSourceById(dataSourceID))
     throw new Exception("Failed to delete data source");

    // update cached data source list
    if (this._dataSourceList != null)
    {
     // Removal is by reference, using the object fetched before the server calls.
     List<DataSource> newDsLst = this._dataSourceList.ToList();
     newDsLst.Remove(ds);
     this._dataSourceList = newDsLst.ToArray();
    }
    ResumeServer();

    // call event handler
    // ==================
    if (OnDataSourceDeleted != null)
     OnDataSourceDeleted(this, new ServerIDEventArgs(dataSourceID));
   }
  }

  /// <summary>
  /// Returns up to the requested number of history values from the local history object for this
  /// data source; the first request for an ID creates that object and then recurses once to read
  /// from it. An ID with no data source returns null.
  /// </summary>
  public DataSourceValue[] GetDataSourceValueHistory(int dataSourceID, int numRequestedHistValues)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   Boolean found = false;
   DataSourceValue[] list = null;
   lock (_dataSourceValueHistListLock)
   {
    // find the corresponding dsId
    for (int i = 0; i < this._dataSourceValueHistList.Count; i++)
    {
     if (this._dataSourceValueHistList[i].DataSourceID == dataSourceID)
     {
      // Each data source has at most one history object; the first match answers the request.
      found = true;
      // check if we already have sufficient history values for this request
      list = this._dataSourceValueHistList[i].GetHistValues(numRequestedHistValues);
      break;
     }
    }
    
    // if not found - load values now
    if (!found)
    {
     if(GetDataSourceByID(dataSourceID) != null) // make sure a datasource with the specified ID exists
     {
      this._dataSourceValueHistList.Add(new LocalDataSourceHistory(dataSourceID, numRequestedHistValues));
      // The recursive call re-enters the same lock, finds the new entry and reads from it.
      list = GetDataSourceValueHistory(dataSourceID, numRequestedHistValues);
     }
    }
   }
   return list;
  }
  /// <summary>
  /// Same flow as the count-based overload, but by time span; a history object created here is
  /// built with the time span instead of a count.
  /// </summary>
  public DataSourceValue[] GetDataSourceValueHistory(int dataSourceID, TimeSpan requestedTimeSpan)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   Boolean found = false;
   DataSourceValue[] list = null;
   lock (_dataSourceValueHistListLock)
   {
    // find the corresponding dsId
    for (int i = 0; i < this._dataSourceValueHistList.Count; i++)
    {
     if (this._dataSourceValueHistList[i].DataSourceID == dataSourceID)
     {
      found = true;
      // check if we already have sufficient history values for this request
      list = this._dataSourceValueHistList[i].GetHistValues(requestedTimeSpan);
      break;
     }
    }

    // if not found - load values now
    if (!found)
    {
     if (GetDataSourceByID(dataSourceID) != null) // make sure a datasource with the specified ID exists
     {
      this._dataSourceValueHistList.Add(new LocalDataSourceHistory(dataSourceID, requestedTimeSpan));
      list = GetDataSourceValueHistory(dataSourceID, requestedTimeSpan);
     }
    }
   }
   return list;
  }
  /// <summary>
  /// Reads the statistics of an existing history object only; null when no history has been
  /// requested for the ID yet.
  /// </summary>
  public DataSourceHistoryStat GetDataSourceHistoryStat(int dataSourceID)
  {
   DataSourceHistoryStat output = null;
   lock (_dataSourceValueHistListLock)
   {
    foreach(LocalDataSourceHistory d in this._dataSourceValueHistList)
    {
     if (d.DataSourceID == dataSourceID)
     {
      output = d.HistStat;
      break;
     }
    }
   }
   return output;
  }
  /// <summary>
  /// Loads rule sets, and with them the flattened rule list, on first read.
  /// </summary>
  public EntityRuleSet[] RuleSetList
  {
   get
   {
    lock (_ruleSetListLock)
    {
     if (this._ruleSetList == null)
      RefreshRuleSetList();

     return this._ruleSetList;
    }
   }
  }
  /// <summary>
  /// Linear scan of RuleSetList; returns null when no ID matches.
  /// </summary>
  public EntityRuleSet GetRuleSetByID(int ID)
  {
   EntityRuleSet ruleSet = null;
   lock (_ruleSetListLock)
   {
    foreach (EntityRuleSet e in this.RuleSetList)
    {
     if (e.ID == ID)
     {
      ruleSet = e;
      break;
     }
    }
    return ruleSet;
   }
  }
  /// <summary>
  /// Finds the rule set attached to a group schedule: the type name must equal the group schedule
  /// type's full name and the entity ID must match; a rule set with no entity ID never matches a
  /// non-negative ID.
  /// </summary>
  public EntityRuleSet GetRuleSetByGroupScheduleID(int scheduleID)
  {
   EntityRuleSet ruleSet = null;
   lock (_ruleSetListLock)
   {
    foreach (EntityRuleSet e in this.RuleSetList)
    {
     int entId = (e.EntityId.HasValue) ? e.EntityId.Value : -1;
     if (e.EntityTypeName == typeof(GroupSchedule).FullName && entId == scheduleID)
     {
      ruleSet = e;
      break;
     }
    }
    return ruleSet;
   }
  }
  /// <summary>
  /// Same lookup as above for rule sets attached to a scenario.
  /// </summary>
  public EntityRuleSet GetRuleSetByScenarioID(int scenarioID)
  {
   EntityRuleSet ruleSet = null;
   lock (_ruleSetListLock)
   {
    foreach (EntityRuleSet e in this.RuleSetList)
    {
     int entId = (e.EntityId.HasValue) ? e.EntityId.Value : -1;
     if (e.EntityTypeName == typeof(Scenario).FullName && entId == scenarioID)
     {
      ruleSet = e;
      break;
     }
    }
    return ruleSet;
   }
  }

  /// <summary>
  /// Returns the flattened rule list; both locks are taken in the documented order, and a missing
  /// rule set cache is loaded first, which also rebuilds the rules.
  /// </summary>
  public LocalEntityRule[] RuleList
  {
   get
   {
    lock (_ruleSetListLock)
    lock (_ruleListLock)
    {
     if (this._ruleSetList == null)
      RefreshRuleSetList();

     return this._ruleList;
    }
   }
  }
  /// <summary>
  /// Replaces the rule set cache, turning a null reply into an empty array, then rebuilds the
  /// flattened rule list from scratch.
  /// </summary>
  public void RefreshRuleSetList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_ruleSetListLock)
   {
    this._ruleSetList = _serviceClient.GetEntityRuleSets();
    if (this._ruleSetList == null)
     this._ruleSetList = new EntityRuleSet[] { };

    lock (_ruleListLock)
    {
     // Rebuilt rather than merged so rules removed on the server disappear locally.
     this._ruleList = new LocalEntityRule[] { };

     foreach (EntityRuleSet ruleSet in this._ruleSetList)
     {
      for (int i = 0; i < ruleSet.Rules.Count; i++)
      {
       // AddUpdateRule de-duplicates by rule ID, so a rule shared by several sets appears once,
       // taken from the last set that contains it.
       AddUpdateRule(new LocalEntityRule(ruleSet.Rules[i]));
      }
     }
    }
   }
  }
  /// <summary>
  /// Replaces the cached set with the same ID or appends it; null is ignored. The flattened rule
  /// list is not touched here.
  /// </summary>
  public void AddUpdateRuleSet(EntityRuleSet ruleSet)
  {
   if (ruleSet == null)
    return;

   lock (_ruleSetListLock)
   {
    Boolean foundRuleSet = false;
    for (int i = 0; i < this._ruleSetList.Length; i++)
    {
     if (this._ruleSetList[i].ID == ruleSet.ID)
     {
      foundRuleSet = true;
      this._ruleSetList[i] = ruleSet;
      break;
     }
    }
    if (!foundRuleSet)
    {
     Array.Resize(ref this._ruleSetList, this._ruleSetList.Length + 1);
     this._ruleSetList[this._ruleSetList.Length - 1] = ruleSet;
    }
   }
  }
  /// <summary>
  /// Replaces the cached rule with the same rule ID or appends it; a null wrapper or a wrapper
  /// without a rule is ignored.
  /// </summary>
  public void AddUpdateRule(LocalEntityRule rule)
  {
   if ((rule == null) || (rule.Rule == null))
    return;

   lock (_ruleListLock)
   {
    Boolean foundRule = false;
    for (int i = 0; i < this._ruleList.Length; i++)
    {
     if (this._ruleList[i].Rule.ID == rule.Rule.ID)
     {
      foundRule = true;
      this._ruleList[i] = rule;
      break;
     }
    }
    if (!foundRule)
    {
     Array.Resize(ref this._ruleList, this._ruleList.Length + 1);
     this._ruleList[this._ruleList.Length - 1] = rule;
    }
   }
  }

  /// <summary>
  /// Copies each modified rule into every other rule set that holds a rule with the same ID, then
  /// saves and re-caches each set that changed. The excluded set is skipped; an empty list returns
  /// without touching the server.
  /// </summary>
  public void UpdateModifiedRulesInAllRuleSets(List<EntityRule> modifiedRules, int excludedRuleSetID)
  {
   if (modifiedRules.Count == 0)
    return; // no modified rules, no need to update anything

   lock (_ruleSetListLock)
   {
    //update all rulesets not this one
    foreach (EntityRuleSet eruleSet in this._ruleSetList)
    {
     // Booleans to keep track if we should update
     if (eruleSet.ID != excludedRuleSetID)
     {
      Boolean foundRule = false;

      // Each slot takes the first modified rule with a matching ID.
      for (int i = 0; i < eruleSet.Rules.Count; i++)
      {
       foreach (EntityRule rule in modifiedRules)
       {
        if (rule.ID == eruleSet.Rules[i].ID)
        {
         eruleSet.Rules[i] = rule;
         foundRule = true;
         break;
        }
       }
      }
      if (foundRule) // ruleset had at least one of the modified rules
      {
       // The ID returned by the save is stored before the set is written back into the cache.
       eruleSet.ID = this._serviceClient.SaveEntityRuleSet(eruleSet);
       AddUpdateRuleSet(eruleSet);
      }
     }
    }
   }
  }

  /// <summary>
  /// Removes the given rule IDs from every cached rule set: a set that keeps other rules is saved
  /// with the shorter list and re-cached, and a set left empty is deleted on the server.
  /// </summary>
  public void DeleteRulesInAllRuleSets(EntityRule[] deleteRules)
  {
   if (deleteRules.Length == 0)
    return; // no deleted rules, no need to update anything
   
   lock (_ruleSetListLock)
   {
    //update all rulesets
    foreach (EntityRuleSet eruleSet in this._ruleSetList)
    {
     // Booleans to keep track if we should still update
     Boolean foundRule = false;

     // we build a new list containing all rules except those we want to delete
     List<EntityRule> ruleList = new List<EntityRule>();

     // Builds the kept-rules list by filtering, leaving the set's own list untouched until a save
     // is needed.
     for (int i = 0; i < eruleSet.Rules.Count; i++)
     {
      Boolean addRule = true; // if not found in the delete array, we add this rule to the array
      foreach(EntityRule rule in deleteRules)
      {
       if (rule.ID == eruleSet.Rules[i].ID)
       {
        foundRule = true;
        addRule = false;
        break;
       }
      }
      if (addRule)
       ruleList.Add(eruleSet.Rules[i]);
     }
     if (foundRule) // ruleset had at least one of the deleted rules
     {
      // Example: a set holding rules 1, 2 and 3 with rule 2 deleted is saved with 1 and 3; a set
      // holding only rule 2 is deleted.
      if (ruleList.Count > 0) // this ruleset also contains rules other than those to be deleted
      {
       // update the ruleset
       eruleSet.Rules = ruleList;                  // update the rule list for this ruleset
       eruleSet.ID = this._serviceClient.SaveEntityRuleSet(eruleSet); // update db for this ruleset
       AddUpdateRuleSet(eruleSet);                 // update local ruleset cache
      }
      else // no remaining rules
      {
       // delete the ruleset
       if (!this._serviceClient.DeleteEntityRuleSetById(eruleSet.ID))
        throw new Exception("Failed to delete rule set associated with data source");
      }
     }
    }
   }
  }
  /// <summary>
  /// Proposes an ID one above the highest cached rule ID, with 1 as the minimum. Example: cached
  /// IDs 3, 7 and 5 give 8; an empty list gives 1. Only the local cache is consulted.
  /// </summary>
  public int GetNewRuleID()
  {
   int id = 1;

   lock (_ruleListLock)
   {
    for (int i = 0; i < this._ruleList.Length; i++)
    {
     if (this._ruleList[i].Rule.ID >= id)
      id = this._ruleList[i].Rule.ID + 1;
    }
   }
   return id;
  }
  /// <summary>
  /// Template for a new data source rule: greater than 0 with hysteresis "0.1", no minimum
  /// duration, ID 0 and an empty entity ID to be filled in by the caller.
  /// </summary>
  public EntityRule GetDefaultRule()
  {
   EntityRule r = new EntityRule();
   r.ID = 0;
   r.EntityId = "";
   r.EntityTypeName = typeof(DataSource).FullName;
   r.Hysteresis = "0.1";
   r.Values = new List<string>() { "0" };
   r.Operator = EntityRuleOperator.GreaterThan;
   r.MinFulfilledDuration = new TimeSpan(0);
   return r;
  }
  /// <summary>
  /// Unsaved, enabled group schedule with ID 0 and an empty entry list.
  /// </summary>
  public GroupSchedule GetDefaultGroupSchedule()
  {
   GroupSchedule s = new GroupSchedule();
   s.ID = 0;
   s.Enabled = true;
   s.Name = "";
   s.Entries = new List<ScheduleEntry>();

   return s;
  }
  /// <summary>
  /// Unsaved, enabled device schedule with ID 0 and an empty entry list; AddDeviceAndDeviceSchedule
  /// sets its owner before saving.
  /// </summary>
  public Schedule GetDefaultDeviceSchedule()
  {
   Schedule s = new Schedule();
   s.ID = 0;
   s.Enabled = true;
   s.Name = "";
   s.Entries = new List<ScheduleEntry>();

   return s;
  }
  /// <summary>
  /// Deletes a group schedule after its rule set, device links, entries and mode links, in that
  /// order. Unlike the other deletions it holds no list lock and patches no cache; OnDeviceModified
  /// is raised only if devices were unlinked.
  /// </summary>
  public void DeleteGroupScheduleByID(int scheduleId)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   // Postponed for the whole removal; any step that throws leaves the resume to a later poll.
   SuspendServer();

   // delete any ruleset asociated with this schedule
   // ------------------------------------------------
   EntityRuleSet scheduleRuleSet = GetRuleSetByGroupScheduleID(scheduleId);

   // if a rule exists, delete it
   if (scheduleRuleSet != null)
    if (!this._serviceClient.DeleteEntityRuleSetById(scheduleRuleSet.ID))
     throw new Exception("Failed to delete rule set associated with group schedule");

   // remove from group schedules
   // ===========================
   Device[] deviceList = this._serviceClient.GetDevicesByGroupScheduleId(scheduleId);
   // Set when at least one device link was removed, which decides whether device handlers are
   // told.
   Boolean anyDeviceChange = false;
   foreach (Device d in deviceList)
   {
    if (!this._serviceClient.DeleteDeviceGroupScheduleConnection(d.ID, scheduleId))
     throw new Exception("Failed to remove group schedule association");
    anyDeviceChange = true;
   }

   // Delete schedule entries
   // =======================
   foreach (ScheduleEntry se in this._serviceClient.GetScheduleEntriesByScheduleId(scheduleId))
   {
    if (!this._serviceClient.DeleteScheduleEntryById(se.ID))
     throw new Exception("Failed to delete schedule entry for schedule");
   }

   // Remove schedule associations for system modes
   // =============================================
   if (!this._serviceClient.DeleteScheduleModeScheduleConnectionsByScheduleId(scheduleId))
    throw new Exception("Failed to remove system mode associations for ScheduleID="+scheduleId);

   // The group schedule row itself goes last, after everything that refers to it.
   if (!this._serviceClient.DeleteGroupScheduleById(scheduleId))
    throw new Exception("Failed to delete group schedule");

   ResumeServer();

   // now call event handlers
   // =======================
   if (anyDeviceChange)
   {
    if (OnDeviceModified != null)
     OnDeviceModified();
   }
  }

  /// <summary>
  /// Loads the scenario list on first read.
  /// </summary>
  public Scenario[] ScenarioList
  {
   get
   {
    lock (_scenarioListLock)
    {
     if (this._scenarioList == null)
     {
      RefreshScenarioList();
     }
     return this._scenarioList;
    }
   }
  }
  /// <summary>
  /// Linear scan of ScenarioList; returns null when no ID matches.
  /// </summary>
  public Scenario GetScenarioByID(int ID)
  {
   Scenario scenario = null;
   lock (_scenarioListLock)
   {
    foreach (Scenario s in this.ScenarioList)
    {
     if (s.ID == ID)
     {
      scenario = s;
      break;
     }
    }
    return scenario;
   }
  }
  /// <summary>
  /// Saves the scenario as a new record, appends it to a loaded cache, raises OnScenarioAdded and
  /// returns the new ID. The passed object's ID is overwritten.
  /// </summary>
  public int AddScenario(Scenario s)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_scenarioListLock)
   {
    // always save as a new scenario (even if the names are the same)
    s.ID = 0;
    s.ID = this._serviceClient.SaveScenario(s);

    if (this._scenarioList != null)
    {
     Array.Resize(ref this._scenarioList, this._scenarioList.Length + 1);
     this._scenarioList[this._scenarioList.Length - 1] = s;
    }
    if (OnScenarioAdded != null)
    {
     OnScenarioAdded(this, new ServerIDEventArgs(s.ID));
    }
   }
   return s.ID;
  }
  /// <summary>
  /// Clears successor links to this scenario in other scenarios, removes device links, deletes the
  /// scenario, drops it from the cache and raises OnScenarioDeleted.
  /// </summary>
  public void DeleteScenarioByID(int scenarioID)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_scenarioListLock)
   {
    Scenario s = GetScenarioByID(scenarioID);
    if (s == null)
     throw new Exception("Scenario does not exist and can therefore not be deleted");

    SuspendServer();

    // nullify references to this scenario
    foreach (Scenario sc in this.ScenarioList)
    {
     // Each scenario that names this one as its next scenario is switched to no successor and
     // saved at once.
     if ((sc.NextScenarioType == ScenarioSuccessor.Scenario) && (sc.NextScenario.ID == scenarioID))
     {
      sc.NextScenarioType = ScenarioSuccessor.None;
      this._serviceClient.SaveScenario(sc);
     }
    }

    // delete device/scenario associations
    if (!this._serviceClient.DeleteDeviceScenarioConnectionsByScenarioId(scenarioID))
     throw new Exception("Failed to remove device/scenario connections");

    // delete scenario
    if (!this._serviceClient.DeleteScenarioById(scenarioID))
     throw new Exception("Failed to delete scenario");

    // remove scenario from local copy of list
    if (this._scenarioList != null)
    {
     // Removal is by reference, using the object found before the server calls.
     List<Scenario> l = this._scenarioList.ToList();
     l.Remove(s);
     this._scenarioList = l.ToArray();
    }
    ResumeServer();

    // call event handler
    // ==================
    if (OnScenarioDeleted != null)
    {
     OnScenarioDeleted(this, new ServerIDEventArgs(scenarioID));
    }
   }
  }

  /// <summary>
  /// Unsaved, enabled, inactive scenario with infinite duration, no successor and priority 5.
  /// </summary>
  public Scenario GetDefaultScenario()
  {
   Scenario s = new Scenario();
   s.ID = 0;
   s.Active = false;
   s.DurationType = ScenarioDuration.Infinite;
   s.Enabled = true;
   s.Name = "";
   s.NextScenarioType = ScenarioSuccessor.None;
   s.CanBeDeleted = true;
   s.Abbreviation = "";
   s.Priority = 5;
   s.ShowInOtherClients = true;

   return s;
  }
  /// <summary>
  /// Replaces the cached scenario list; throws when not connected.
  /// </summary>
  public void RefreshScenarioList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_scenarioListLock)
    this._scenarioList = _serviceClient.GetScenarios();
  }
  /// <summary>
  /// Loads the schedule mode list on first read.
  /// </summary>
  public ScheduleMode[] ScheduleModeList
  {
   get
   {
    lock (_scheduleModeListLock)
    {
     if (this._scheduleModeList == null)
     {
      RefreshScheduleModeList();
     }
     return this._scheduleModeList;
    }
   }
  }
  /// <summary>
  /// Linear scan of ScheduleModeList; returns null when no ID matches.
  /// </summary>
  public ScheduleMode GetScheduleModeByID(int ID)
  {
   ScheduleMode ScheduleMode = null;
   lock (_scheduleModeListLock)
   {
    foreach (ScheduleMode s in this.ScheduleModeList)
    {
     if (s.ID == ID)
     {
      ScheduleMode = s;
      break;
     }
    }
    return ScheduleMode;
   }
  }
  /// <summary>
  /// Saves the mode as a new record, appends it to a loaded cache, raises OnScheduleModeAdded and
  /// returns the new ID.
  /// </summary>
  public int AddScheduleMode(ScheduleMode s)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_scheduleModeListLock)
   {
    // always save as a new ScheduleMode (even if the names are the same)
    s.ID = 0;
    s.ID = this._serviceClient.SaveScheduleMode(s);

    if (this._scheduleModeList != null)
    {
     Array.Resize(ref this._scheduleModeList, this._scheduleModeList.Length + 1);
     this._scheduleModeList[this._scheduleModeList.Length - 1] = s;
    }
    if (OnScheduleModeAdded != null)
    {
     OnScheduleModeAdded(this, new ServerIDEventArgs(s.ID));
    }
   }
   return s.ID;
  }
  /// <summary>
  /// Deletes a schedule mode on the server with the delete-all option, drops it from the cache and
  /// raises OnScheduleModeDeleted; throws when the mode is not cached.
  /// </summary>
  public void DeleteScheduleModeByID(int scheduleModeID)
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_scheduleModeListLock)
   {
    ScheduleMode s = GetScheduleModeByID(scheduleModeID);
    if (s == null)
     throw new Exception("Schedule Mode does not exist and can therefore not be deleted");

    SuspendServer();
    
    if(!this._serviceClient.DeleteScheduleModeByIdWithOptions(scheduleModeID, DeletionOption.DeleteAll))
     throw new Exception("Failed to delete system mode with ID=" + scheduleModeID);
    
    // remove ScheduleMode from local copy of list
    if (this._scheduleModeList != null)
    {
     List<ScheduleMode> l = this._scheduleModeList.ToList();
     l.Remove(s);
     this._scheduleModeList = l.ToArray();
    }
    ResumeServer();

    // call event handler
    // ==================
    if (OnScheduleModeDeleted != null)
    {
     OnScheduleModeDeleted(this, new ServerIDEventArgs(scheduleModeID));
    }
   }
  }

  /// <summary>
  /// Unsaved, enabled, writable, inactive mode with priority 5.
  /// </summary>
  public ScheduleMode GetDefaultScheduleMode()
  {
   ScheduleMode s = new ScheduleMode();
   s.ID = 0;
   s.Active = false;
   s.Enabled = true;
   s.ReadOnly = false;
   s.Name = "";
   s.CanBeDeleted = true;
   s.Abbreviation = "";
   s.Priority = 5;
   s.ShowInOtherClients = true;
  
   return s;
  }
  /// <summary>
  /// Replaces the cached schedule mode list; throws when not connected.
  /// </summary>
  public void RefreshScheduleModeList()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   lock (_scheduleModeListLock)
    this._scheduleModeList = _serviceClient.GetScheduleModes();
  }

  /// <summary>
  /// Loaded once and never refreshed; this cache has no lock.
  /// </summary>
  public DeviceType[] DeviceTypeList
  {
   get
   {
    if (this._deviceTypeList == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._deviceTypeList = this._serviceClient.GetDeviceTypes();
    }
    return this._deviceTypeList;
   }
  }
  /// <summary>
  /// Linear scan of DeviceTypeList; returns null when no ID matches.
  /// </summary>
  public DeviceType GetDeviceTypeByID(int ID)
  {
   DeviceType dt = null;
   foreach (DeviceType d in this.DeviceTypeList)
   {
    if (d.ID == ID)
    {
     dt = d;
     break;
    }
   }
   return dt;
  }

  // SYSTEM SETTINGS =====================
  public int PopulateAllSystemSettings()
  {
   // Reads all system settings in one call and fills the matching cached fields, so later property
   // reads need no round trip. Unknown names and null entries are skipped; a value that fails to
   // parse throws and leaves later settings unread. Returns the number of entries received, nulls
   // included.
   if (this._serviceClient == null)
    throw new ServerUnavailableException();

   SystemSetting[] systemSettings = this._serviceClient.GetSystemSettings();
   foreach (SystemSetting s in systemSettings)
   {
    if (s != null)
    {
     switch (s.Name)
     {
      case "CurrentLocationCoord":
       this._locationCoord = new CoordinateSet((String)s.Value);
       break;
      case "CurrentLocationName":
       this._locationName = (String)s.Value;
       break;
      case "ServerVersion":
       this._serverVersion = s.Value.ToString().Trim();
       break;
      case "CurDbVersion":
       this._serverDatabaseVersion = s.Value.ToString().Trim();
       break;
      case "MinReqClientVersion":
       this._minRequiredClientVersion = s.Value.ToString().Trim();
       if (this._minRequiredClientVersion == "*")
        this._minRequiredClientVersion = "0.0.0.0";
       break;
      case "MinReqTelldusDriverVersion":
       this._minRequiredTelldusVersion = s.Value.ToString().Trim();
       if (this._minRequiredTelldusVersion == "*")
        this._minRequiredTelldusVersion = "0.0.0.0";
       break;
      case "MaxAllowedTelldusDriverVersion":
       this._maxAllowedTelldusVersion = s.Value.ToString().Trim();
       if (this._maxAllowedTelldusVersion == "*")
        this._maxAllowedTelldusVersion = "999.0.0.0";
       break;
      case "GenericSendCount":
       this._sendCount = int.Parse(s.Value.ToString());
       break;
      case "GenericStateLockPeriod":
       this._stateLockPeriod = TimeSpan.Parse(s.Value.ToString());
       break;
      case "AutoSyncEnabled":
       // bool.Parse accepts "True" or "False" in any case; other text throws.
       if (bool.Parse(s.Value.ToString()))
        this._autoSyncIntervalEnabled = 1;
       else
        this._autoSyncIntervalEnabled = 0;
       break;
      case "AutoSyncIntervalMinutes":
       this._autoSyncIntervalMinutes = int.Parse(s.Value.ToString());
       break;
      case "AutoSyncAtServerStartup":
       if (bool.Parse(s.Value.ToString()))
        this._autoSyncAtServerStartup = 1;
       else
        this._autoSyncAtServerStartup = 0;
       break;
      case "RESTUser":
       this._RESTUserName = (String)s.Value;
       break;
      case "RESTPass":
       this._RESTPassword = (String)s.Value;
       break;
      case "RESTServicePort":
       // A direct unboxing cast: the setting value must arrive as a boxed int, not as text, or an
       // InvalidCastException is thrown.
       this._RESTPort = (Int32)s.Value;
       break;
      case "MinMonitorQueueProcessingDelay":
       this._minMonitorQueueProcessingDelay = int.Parse(s.Value.ToString());
       break;
      case "PostTransmissionDelay":
       this._postTransmissionDelay = int.Parse(s.Value.ToString());
       break;
      case "CentralHubCommunicationAllowed":
       bool tmpBool = false;
       // An unparsable value leaves the flag unset, so WelreRelLiveEnabled will ask the server on
       // its next read.
       if (bool.TryParse(s.Value.ToString(), out tmpBool))
       {
        this._WelreRelLiveEnabled = tmpBool;
       }
       break;
     }
    }
   }

   return systemSettings.Count();
  }

  /// <summary>
  /// Returns the cached coordinates, reading the server setting on first use. When the server has
  /// none, a default is picked from the local time zone's base UTC offset and written back through
  /// both setters, which save to the server and raise OnLocationChange.
  /// </summary>
  public CoordinateSet LocationCoordinates
  {
   get
   {
    if (this._locationCoord == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting locationCoord = this._serviceClient.GetSystemSettingByName("CurrentLocationCoord");
     if (locationCoord == null)
     {
      // BaseUtcOffset ignores daylight saving, and Hours truncates: +5:30 gives 5, -3:30 gives -3.
      // Offsets from -11 to 11 have fixed entries; any other value, e.g. +12, +13 or -12, takes
      // the default branch.
      switch (TimeZoneInfo.Local.BaseUtcOffset.Hours)
      {
       case -11:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(34, 3, 0, LatitudeDirection.North), new LongitudeCoords(118, 15, 0, LongitudeDirection.West));
        this.LocationName = "Los Angeles";
        break;
       case -10:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(34, 3, 0, LatitudeDirection.North), new LongitudeCoords(118, 15, 0, LongitudeDirection.West));
        this.LocationName = "Los Angeles";
        break;
       case -9:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(34, 3, 0, LatitudeDirection.North), new LongitudeCoords(118, 15, 0, LongitudeDirection.West));
        this.LocationName = "Los Angeles";
        break;
       case -8:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(34, 3, 0, LatitudeDirection.North), new LongitudeCoords(118, 15, 0, LongitudeDirection.West));
        this.LocationName = "Los Angeles";
        break;
       case -7:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(39, 44, 0, LatitudeDirection.North), new LongitudeCoords(104, 59, 0, LongitudeDirection.West));
        this.LocationName = "Denver";
        break;
       case -6:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(29, 45, 0, LatitudeDirection.North), new LongitudeCoords(95, 22, 0, LongitudeDirection.West));
        this.LocationName = "Houston";
        break;
       case -5:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(40, 43, 0, LatitudeDirection.North), new LongitudeCoords(74, 0, 0, LongitudeDirection.West));
        this.LocationName = "New York City";
        break;
       case -4:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(40, 43, 0, LatitudeDirection.North), new LongitudeCoords(74, 0, 0, LongitudeDirection.West));
        this.LocationName = "New York City";
        break;
       case -3:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(23, 33, 0, LatitudeDirection.South), new LongitudeCoords(46, 38, 0, LongitudeDirection.West));
        this.LocationName = "Sao Paulo";
        break;
       case -2:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(51, 30, 0, LatitudeDirection.North), new LongitudeCoords(0, 7, 0, LongitudeDirection.West));
        this.LocationName = "London";
        break;
       case -1:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(51, 30, 0, LatitudeDirection.North), new LongitudeCoords(0, 7, 0, LongitudeDirection.West));
        this.LocationName = "London";
        break;
       case 0:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(51, 30, 0, LatitudeDirection.North), new LongitudeCoords(0, 7, 0, LongitudeDirection.West));
        this.LocationName = "London";
        break;
       case 1:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(59, 21, 0, LatitudeDirection.North), new LongitudeCoords(18, 4, 0, LongitudeDirection.East));
        this.LocationName = "Stockholm";
        break;
       case 2:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(60, 10, 0, LatitudeDirection.North), new LongitudeCoords(24, 56, 0, LongitudeDirection.East));
        this.LocationName = "Helsinki";
        break;
       case 3:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(55, 45, 0, LatitudeDirection.North), new LongitudeCoords(37, 37, 0, LongitudeDirection.East));
        this.LocationName = "Moscow";
        break;
       case 4:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(55, 45, 0, LatitudeDirection.North), new LongitudeCoords(37, 37, 0, LongitudeDirection.East));
        this.LocationName = "Moscow";
        break;
       case 5:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(55, 45, 0, LatitudeDirection.North), new LongitudeCoords(37, 37, 0, LongitudeDirection.East));
        this.LocationName = "Moscow";
        break;
       case 6:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(55, 45, 0, LatitudeDirection.North), new LongitudeCoords(37, 37, 0, LongitudeDirection.East));
        this.LocationName = "Moscow";
        break;
       case 7:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(55, 45, 0, LatitudeDirection.North), new LongitudeCoords(37, 37, 0, LongitudeDirection.East));
        this.LocationName = "Moscow";
        break;
       case 8:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(39, 54, 0, LatitudeDirection.North), new LongitudeCoords(116, 23, 0, LongitudeDirection.East));
        this.LocationName = "Beijing";
        break;
       case 9:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(35, 42, 0, LatitudeDirection.North), new LongitudeCoords(139, 42, 0, LongitudeDirection.East));
        this.LocationName = "Tokyo";
        break;
       case 10:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(35, 42, 0, LatitudeDirection.North), new LongitudeCoords(139, 42, 0, LongitudeDirection.East));
        this.LocationName = "Tokyo";
        break;
       case 11:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(35, 42, 0, LatitudeDirection.North), new LongitudeCoords(139, 42, 0, LongitudeDirection.East));
        this.LocationName = "Tokyo";
        break;
       default:
        this.LocationCoordinates = new CoordinateSet(new LatitudeCoords(57, 43, 0, LatitudeDirection.North), new LongitudeCoords(11, 58, 0, LongitudeDirection.East));
        this.LocationName = "Göteborg";
        break;
      }
     }
     else
      this._locationCoord = new CoordinateSet((String)locationCoord.Value);
    }
    // May still be null if the server setting could not be parsed into coordinates; null is never
    // cached by the setter.
    return this._locationCoord;
   }
   // Ignores null. Saves and raises OnLocationChange only when one of the eight degree, minute,
   // second or direction parts differs, so assigning an equal copy costs no server call.
   set
   {
    if (value != null)
    {
     // A reference check first skips assigning the cached object to itself.
     if (value != this._locationCoord)
     {
      bool hasNewValue = false;
      if (this._locationCoord == null)
       hasNewValue = true;
      else
      {
       if (value.Latitude.Degrees != this._locationCoord.Latitude.Degrees)
        hasNewValue = true;
       if (value.Latitude.Minutes != this._locationCoord.Latitude.Minutes)
        hasNewValue = true;
       if (value.Latitude.Seconds != this._locationCoord.Latitude.Seconds)
        hasNewValue = true;
       if (value.Latitude.Direction != this._locationCoord.Latitude.Direction)
        hasNewValue = true;
       if (value.Longitude.Degrees != this._locationCoord.Longitude.Degrees)
        hasNewValue = true;
       if (value.Longitude.Minutes != this._locationCoord.Longitude.Minutes)
        hasNewValue = true;
       if (value.Longitude.Seconds != this._locationCoord.Longitude.Seconds)
        hasNewValue = true;
       if (value.Longitude.Direction != this._locationCoord.Longitude.Direction)
        hasNewValue = true;
      }

      if (hasNewValue)
      {
       if (this._serviceClient == null)
        throw new ServerUnavailableException();
       // The value is saved on the server before the cache changes, so a failed save leaves the
       // old coordinates in place.
       this._serviceClient.SaveSystemSettingByNameAndStringValue("CurrentLocationCoord", value.ToString());
       this._locationCoord = value;
       if (OnLocationChange != null)
        OnLocationChange();
      }
     }
    }
   }
  }

  /// <summary>
  /// Returns the cached name, reading the server setting on first use; a missing setting saves
  /// "(unknown)" through the setter.
  /// </summary>
  public string LocationName
  {
   get
   {
    if (this._locationName == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting locationName = this._serviceClient.GetSystemSettingByName("CurrentLocationName");
     if (locationName == null)
     {
      this.LocationName = "(unknown)";
     }
     else
     {
      this._locationName = (String)locationName.Value;
     }
    }
    return this._locationName;
   }
   // Ignores null and unchanged values; otherwise saves first, then caches and raises
   // OnLocationChange.
   set
   {
    
    if (value != null)
    {
     if (value != this._locationName)
     {
      if (this._serviceClient == null)
       throw new ServerUnavailableException();
      this._serviceClient.SaveSystemSettingByNameAndStringValue("CurrentLocationName", value);
      this._locationName = value;
      if (OnLocationChange != null)
       OnLocationChange();
     }
    }
   }
  }

  /// <summary>
  /// Cached after the first read; PopulateAllSystemSettings may already have filled it.
  /// </summary>
  public string ServerVersion
  {
   get
   {
    if (this._serverVersion.Length == 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting serverVersion = this._serviceClient.GetSystemSettingByName("ServerVersion");
     if (serverVersion == null)
     {
      // A missing version setting is treated as an error rather than defaulted.
      throw new Exception("Server version not identified");
     }
     else
     {
      this._serverVersion = serverVersion.Value.ToString().Trim();
     }
    }
    return this._serverVersion;
   }
  }

  /// <summary>
  /// Filled only by PopulateAllSystemSettings; empty until then.
  /// </summary>
  public string ServerDatabaseVersion
  {
   get
   {
    return this._serverDatabaseVersion;
   }
  }

  public string MinRequiredClientVersion
  {
   get
   {
    if (this._minRequiredClientVersion.Length == 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._minRequiredClientVersion = this._serviceClient.GetMinRequiredClientVersion();
     if (this._minRequiredClientVersion == "*")
      this._minRequiredClientVersion = "0.0.0.0";
    }
    return this._minRequiredClientVersion;
   }
  }

  /// <summary>
  /// Derived from the cached driver version text: empty or "pre 2.0" means not installed, "error"
  /// means the check failed, anything else means installed.
  /// </summary>
  [Obsolete()]
  public eTelldusDriverState TelldusDriverState
  {
   get
   {
    string v = TelldusVersion.ToLower().Trim();
    eTelldusDriverState ret = eTelldusDriverState.Installed;
    if ((v.Length == 0) || (v == "pre 2.0"))
     ret = eTelldusDriverState.NotInstalled;
    if (v == "error")
     ret = eTelldusDriverState.ErrorCheckingIfInstalled;

    return ret; 
   }
  }
  /// <summary>
  /// Read once through a dedicated service call and cached.
  /// </summary>
  [Obsolete()]
  public string TelldusVersion
  {
   get
   {
    if (this._telldusVersion.Length == 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._telldusVersion = this._serviceClient.GetTelldusVersion();
    }
    return this._telldusVersion;
   }
  }

  [Obsolete()]
  public string MinRequiredTelldusVersion
  {
   get
   {
    if (this._minRequiredTelldusVersion.Length == 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._minRequiredTelldusVersion = this._serviceClient.GetTelldusVersionMinRequired();
     if (this._minRequiredTelldusVersion == "*")
      this._minRequiredTelldusVersion = "0.0.0.0";
    }
    return this._minRequiredTelldusVersion;
   }
  }

  [Obsolete()]
  public string MaxAllowedTelldusVersion
  {
   get
   {
    if (this._maxAllowedTelldusVersion.Length == 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._maxAllowedTelldusVersion = this._serviceClient.GetTelldusVersionMaxAllowed();
     if (this._maxAllowedTelldusVersion == "*")
      this._maxAllowedTelldusVersion = "999.0.0.0";
    }
    return this._maxAllowedTelldusVersion;
   }
  }
  
  /// <summary>
  /// Values below 1 count as not loaded; a missing server setting writes 2 through the setter,
  /// which saves it.
  /// </summary>
  [Obsolete()]
  public int SendCount
  {
   get
   {
    if (this._sendCount < 1)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("GenericSendCount");
     if (ss != null)
     {
      this._sendCount = int.Parse(ss.Value.ToString());
     }
     else
     {
      this.SendCount = 2;
     }
    }
    return this._sendCount;
   }

   // Unchanged values are ignored before any check; new values must lie between 1 and 5 and are
   // saved as text.
   set
   {
    if (value != this._sendCount)
    {
     if (value < 1)
      throw new Exception("Invalid SendCount. Value too small (min 1)");
     if (value > 5)
      throw new Exception("Invalid SendCount. Value too big (max 5)");
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._sendCount = value;
     this._serviceClient.SaveSystemSettingByNameAndStringValue("GenericSendCount", this._sendCount.ToString());
    }
   }
  }

  /// <summary>
  /// MaxValue counts as not loaded; a missing server setting writes a zero period through the
  /// setter, which saves it.
  /// </summary>
  [Obsolete()]
  public TimeSpan StateLockPeriod
  {
   get
   {
    if (this._stateLockPeriod == TimeSpan.MaxValue)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("GenericStateLockPeriod");
     if (ss != null)
     {
      this._stateLockPeriod = TimeSpan.Parse(ss.Value.ToString());
     }
     else
     {
      this.StateLockPeriod = new TimeSpan(0, 0, 0);
     }
    }
    return this._stateLockPeriod;
   }

   // Saves the TimeSpan's default text form, which TimeSpan.Parse in the getter reads back.
   set
   {
    if (value != this._stateLockPeriod)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._stateLockPeriod = value;
     this._serviceClient.SaveSystemSettingByNameAndStringValue("GenericStateLockPeriod", this._stateLockPeriod.ToString());
    }
   }
  }
  /// <summary>
  /// Tri-state cache: a missing setting reads as false and is cached as 0 without being written
  /// back.
  /// </summary>
  public Boolean AutoSyncIntervalEnabled
  {
   get
   {
    if (this._autoSyncIntervalEnabled < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("AutoSyncEnabled");
     bool enabled = false;
     if (ss != null)
     {
      enabled = bool.Parse(ss.Value.ToString());
     }
     else
     {
      enabled = false;
     }
     if (enabled)
      this._autoSyncIntervalEnabled = 1;
     else
      this._autoSyncIntervalEnabled = 0;
    }
    return this._autoSyncIntervalEnabled == 1;
   }

   // Saves bool.ToString text ("True" or "False"), which bool.Parse in the getter accepts.
   set
   {
    int val = 0;
    if (value)
     val = 1;
    if (val != this._autoSyncIntervalEnabled)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._autoSyncIntervalEnabled = val;
     this._serviceClient.SaveSystemSettingByNameAndStringValue("AutoSyncEnabled", value.ToString());
    }
   }
  }
  /// <summary>
  /// A missing setting yields 60 in the cache only; nothing is written to the server.
  /// </summary>
  public int AutoSyncIntervalMinutes
  {
   get
   {
    if (this._autoSyncIntervalMinutes < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("AutoSyncIntervalMinutes");
     if (ss != null)
     {
      this._autoSyncIntervalMinutes = int.Parse(ss.Value.ToString());
     }
     else
     {
      this._autoSyncIntervalMinutes = 60; // every hour
     }
    }
    return this._autoSyncIntervalMinutes;
   }

   // Unchanged values are ignored; new values must lie between 5 and 43200 minutes, the upper
   // bound being 30 days (43200 / 60 / 24).
   set
   {
    if (value != this._autoSyncIntervalMinutes)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     if (value < 5)
      throw new Exception("Invalid AutoSyncIntervalMinutes. Value too small (min 5)");
     if (value > 43200)
      throw new Exception("Invalid AutoSyncIntervalMinutes. Value too big (max 43200)");
     this._autoSyncIntervalMinutes = value;
     this._serviceClient.SaveSystemSettingByNameAndStringValue("AutoSyncIntervalMinutes", value.ToString());
    }
   }
  }
  /// <summary>
  /// Same tri-state scheme as AutoSyncIntervalEnabled, stored under its own setting name.
  /// </summary>
  public Boolean AutoSyncAtServerStartup
  {
   get
   {
    if (this._autoSyncAtServerStartup < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("AutoSyncAtServerStartup");
     bool enabled = false;
     if (ss != null)
     {
      enabled = bool.Parse(ss.Value.ToString());
     }
     else
     {
      enabled = false;
     }
     if (enabled)
      this._autoSyncAtServerStartup = 1;
     else
      this._autoSyncAtServerStartup = 0;
    }
    return this._autoSyncAtServerStartup == 1;
   }

   set
   {
    int val = 0;
    if (value)
     val = 1;
    if (val != this._autoSyncAtServerStartup)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._autoSyncAtServerStartup = val;
     this._serviceClient.SaveSystemSettingByNameAndStringValue("AutoSyncAtServerStartup", value.ToString());
    }
   }
  }

  /// <summary>
  /// Fetched once; MinValue in the cache means not loaded.
  /// </summary>
  [Obsolete()]
  public DateTime ServerBuildDateTime
  {
   get
   {
    if (this._serverBuildDateTime == DateTime.MinValue)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._serverBuildDateTime = this._serviceClient.GetServerBuildDateTime();
    }
    return this._serverBuildDateTime;
   }
  }

  /// <summary>
  /// Cached after the first read; a missing setting saves an empty name through the setter.
  /// </summary>
  [Obsolete()]
  public string RESTUserName
  {
   get
   {
    if (this._RESTUserName == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting locationName = this._serviceClient.GetSystemSettingByName("RESTUser");
     if (locationName == null)
     {
      this.RESTUserName = "";
     }
     else
     {
      this._RESTUserName = (String)locationName.Value;
     }
    }
    return this._RESTUserName;
   }
   // Ignores null and unchanged values; the name is trimmed both when saved and when cached.
   set
   {
    if (value != null)
    {
     if (value != this._RESTUserName)
     {
      if (this._serviceClient == null)
       throw new ServerUnavailableException();
      this._serviceClient.SaveSystemSettingByNameAndStringValue("RESTUser", value.Trim());
      this._RESTUserName = value.Trim();
     }
    }
   }
  }

  /// <summary>
  /// Same scheme as RESTUserName under its own setting name; values are trimmed before saving.
  /// </summary>
  [Obsolete()]
  public string RESTPassword
  {
   get
   {
    if (this._RESTPassword == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting locationName = this._serviceClient.GetSystemSettingByName("RESTPass");
     if (locationName == null)
     {
      this.RESTPassword = "";
     }
     else
     {
      this._RESTPassword = (String)locationName.Value;
     }
    }
    return this._RESTPassword;
   }
   set
   {
    if (value != null)
    {
     if (value != this._RESTPassword)
     {
      if (this._serviceClient == null)
       throw new ServerUnavailableException();
      this._serviceClient.SaveSystemSettingByNameAndStringValue("RESTPass", value.Trim());
      this._RESTPassword = value.Trim();
     }
    }
   }
  }

  /// <summary>
  /// Cached after the first read; a missing setting saves 8800 through the setter, and the stored
  /// value must be a boxed int.
  /// </summary>
  [Obsolete()]
  public Int32 RESTPort
  {
   get
   {
    if (this._RESTPort < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("RESTServicePort");
     if (ss == null)
     {
      this.RESTPort = 8800;
     }
     else
     {
      this._RESTPort = (Int32)ss.Value;
     }
    }
    return this._RESTPort;
   }
   set
   {
    if (value != this._RESTPort)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._serviceClient.SaveSystemSettingByNameAndStringValue("RESTServicePort", value.ToString());
     this._RESTPort = value;
    }
   }
  }

  /// <summary>
  /// Returns the status text of the first service whose name contains the searched text, compared
  /// in lower case, or a not-found message when none matches.
  /// </summary>
  [Obsolete()]
  public string GetTelldusServiceStatus()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();
   string telldusServiceStatus = "Telldus service not found";
   foreach(KeyValuePair kvp in this._serviceClient.GetServicesStatus())
   {
    if (kvp.Key.ToLower().Contains("telldusservice"))
    {
     telldusServiceStatus = kvp.Value;
     break;
    }
   }
   return telldusServiceStatus;
  }

  [Obsolete()]
  public PeripheralDevice[] GetConnectedHardware()
  {
   if (this._serviceClient == null)
    throw new ServerUnavailableException();
   return this._serviceClient.GetPeripheralDevices();
  }

  /// <summary>
  /// Case-insensitive exact name match; each call fetches the peripheral list from the server
  /// again.
  /// </summary>
  [Obsolete()]
  private bool IsHardwareConnected(string name)
  {
   bool found = false;
   foreach (PeripheralDevice p in GetConnectedHardware())
   {
    if (p.Name.ToLower() == name.ToLower())
    {
     found = true;
     break;
    }
   }
   return found;
  }

  [Obsolete()]
  public bool TelldusTellStickConnected
  {
   get
   {
    return IsHardwareConnected("Telldus TellStick");
   }
  }

  [Obsolete()]
  public bool TelldusTellStickDuoConnected
  {
   get
   {
    return IsHardwareConnected("Telldus TellStick Duo");
   }
  }
  /// <summary>
  /// Cached after the first read; a missing setting saves 250 through the setter.
  /// </summary>
  [Obsolete()]
  public Int32 MinMonitorQueueProcessingDelay
  {
   get
   {
    if (this._minMonitorQueueProcessingDelay < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("MinMonitorQueueProcessingDelay");
     if (ss == null)
     {
      this.MinMonitorQueueProcessingDelay = 250;
     }
     else
     {
      this._minMonitorQueueProcessingDelay = int.Parse(ss.Value.ToString());
     }
    }
    return this._minMonitorQueueProcessingDelay;
   }
   set
   {
    if (value != this._minMonitorQueueProcessingDelay)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._serviceClient.SaveSystemSettingByNameAndStringValue("MinMonitorQueueProcessingDelay", value.ToString());
     this._minMonitorQueueProcessingDelay = value;
    }
   }
  }

  /// <summary>
  /// Cached after the first read; a missing setting saves 100 through the setter.
  /// </summary>
  [Obsolete()]
  public Int32 PostTransmissionDelay
  {
   get
   {
    if (this._postTransmissionDelay < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("PostTransmissionDelay");
     if (ss == null)
     {
      this.PostTransmissionDelay = 100;
     }
     else
     {
      this._postTransmissionDelay = int.Parse(ss.Value.ToString());
     }
    }
    return this._postTransmissionDelay;
   }
   set
   {
    if (value != this._postTransmissionDelay)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._serviceClient.SaveSystemSettingByNameAndStringValue("PostTransmissionDelay", value.ToString());
     this._postTransmissionDelay = value;
    }
   }
  }

  // Server Platform ===========
  [Obsolete()]
  public string ServerPlatform
  {
   // Read once and cached; null counts as not loaded.
   get
   {
    if (this._serverPlatform == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._serverPlatform = this._serviceClient.GetPlatform();
    }
    return this._serverPlatform;
   }
  }


  // WelreRel Live ======
  public string WelreRelLiveID
  {
   // Not cached: each read asks the server and returns an empty string when the identity setting
   // is missing.
   get
   {
    string id = "";
    if (this._serviceClient == null)
     throw new ServerUnavailableException();
    SystemSetting ss = this._serviceClient.GetSystemSettingByName("ServerIdentity");
    if (ss != null)
    {
     id = (String)ss.Value;
    }
    return id;
   }
  }
  /// <summary>
  /// Nullable cache, seeded before the server is asked, so a missing, null or unparsable setting
  /// reads as false.
  /// </summary>
  public Boolean WelreRelLiveEnabled
  {
   get
   {
    if (this._WelreRelLiveEnabled == null)
    {
     this._WelreRelLiveEnabled = false;
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     SystemSetting ss = this._serviceClient.GetSystemSettingByName("CentralHubCommunicationAllowed");
     if (ss != null)
     {
      if (ss.Value != null)
      {
       if (ss.Value.ToString() != null)
       {
        bool tmpBool = false;
        if (bool.TryParse(ss.Value.ToString(), out tmpBool))
        {
         this._WelreRelLiveEnabled = tmpBool;
        }
       }
      }
     }
    }
    return (bool)this._WelreRelLiveEnabled;
   }

   // The comparison reads the getter, which may fetch from the server; the cache changes only
   // after the server confirms the change.
   set
   {
    if (value != this.WelreRelLiveEnabled)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     if (!this._serviceClient.SetCentralHubCommunicationAllowed(value))
      throw new Exception("Failed to enable/disable WelreRel Live");
     this._WelreRelLiveEnabled = value;
    }
   }
  }
  /// <summary>
  /// Live value from the server on every read, with no caching.
  /// </summary>
  public ChannelCommunicationState WelreRelLiveStatus
  {
   get
   {
    if (this._serviceClient == null)
     throw new ServerUnavailableException();
    return this._serviceClient.GetCentralHubCommunicationState();
   }
  }
  /// <summary>
  /// Live value from the server on every read, with no caching.
  /// </summary>
  public RegistrationStatus WelreRelLiveRegistrationStatus
  {
   get
   {
    if (this._serviceClient == null)
     throw new ServerUnavailableException();
    return this._serviceClient.GetCentralHubRegistrationStatus();
   }
  }

  // HOLIDAYS ============
  public CalendarDateDefinition[] Holidays
  {
   // Loaded once; HolidaysChanged clears the cache so the next read fetches again.
   get
   {
    if (this._holidays == null)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._holidays = this._serviceClient.GetCalendarDateDefinitions();
    }
    return this._holidays;
   }
  }
  /// <summary>
  /// Clears the cache before raising OnHolidaysChange so handlers that read Holidays get fresh
  /// data.
  /// </summary>
  public void HolidaysChanged()
  {
   this._holidays = null;
   if (OnHolidaysChange != null)
   {
    OnHolidaysChange();
   }
  }
  /// <summary>
  /// A holiday on the date itself wins; otherwise a holiday on the next day gives the localized
  /// "day before" label plus its name; otherwise the localized weekday name. A same-day match stops
  /// the scan, while a next-day match keeps scanning and the last one found is used.
  /// </summary>
  public string DayDescription(DateTime date)
  {
   DateTime dayAfter = date.AddDays(1);
   string dayDescription = "";
   string dayBeforeDescription = "";
   foreach (CalendarDateDefinition cdd in this.Holidays)
   {
    if (IsSameDate(cdd, date))
    {
     dayDescription = cdd.Name;
     break;
    }

    if (IsSameDate(cdd, dayAfter))
    {
     dayBeforeDescription = this._clientSettings.GetLanguageString("lblDayBefore")+" "+cdd.Name;
    }
   }

   if (dayDescription.Length > 0)
    return dayDescription;

   if (dayBeforeDescription.Length > 0)
    return dayBeforeDescription;

   string dayNm = "Unknown";
   switch (date.DayOfWeek)
   {
    case DayOfWeek.Monday:
     dayNm = this._clientSettings.GetLanguageString("globalMonday");
     break;
    case DayOfWeek.Tuesday:
     dayNm = this._clientSettings.GetLanguageString("globalTuesday");
     break;
    case DayOfWeek.Wednesday:
     dayNm = this._clientSettings.GetLanguageString("globalWednesday");
     break;
    case DayOfWeek.Thursday:
     dayNm = this._clientSettings.GetLanguageString("globalThursday");
     break;
    case DayOfWeek.Friday:
     dayNm = this._clientSettings.GetLanguageString("globalFriday");
     break;
    case DayOfWeek.Saturday:
     dayNm = this._clientSettings.GetLanguageString("globalSaturday");
     break;
    case DayOfWeek.Sunday:
     dayNm = this._clientSettings.GetLanguageString("globalSunday");
     break;
   }
   return dayNm;
  }
  /// <summary>
  /// Static definitions must match year, month and day; others match month and day only, so they
  /// recur every year.
  /// </summary>
  private bool IsSameDate(CalendarDateDefinition cdd, DateTime date)
  {
   int yyyy = date.Year;
   int mm = date.Month;
   int dd = date.Day;

   bool sameDate = true;

   if (cdd.IsStaticDate)
   {
    if (cdd.Year != yyyy)
     sameDate = false;
   }

   if (cdd.Month != mm)
    sameDate = false;

   if (cdd.Day != dd)
    sameDate = false;

   return sameDate;
  }

  // LICENSE DATA ==============
  private void InitLicenseData()
  {
   // Loads key, name and status once; for free or expired licenses the name becomes the localized
   // free-version text and the key "(n/a)". No lock guards the initialization.
   if (!this._licenseInitialized)
   {
    if (this._serviceClient == null)
     throw new ServerUnavailableException();

    this._licenseKey = this._serviceClient.GetLicenseKey();
    this._licenseName = this._serviceClient.GetLicenseName();

    LicenseStatus licStatus = this._serviceClient.GetLicenseStatus();
    this._licenseStatus = licStatus;
    switch (licStatus)
    {
     case LicenseStatus.Archived:
     case LicenseStatus.OK:
     case LicenseStatus.PreFeb2010:
      break;

     case LicenseStatus.Free:
     case LicenseStatus.TimePeriodExpired:
      this._licenseName = this._clientSettings.GetLanguageString("licenseFreeVersion");
      this._licenseKey = "(n/a)";
      break;
    }
    this._licenseInitialized = true;
   }
  }
  /// <summary>
  /// Each license getter runs the one-time initialization first, so any of them can trigger the
  /// server calls.
  /// </summary>
  public string LicenseKey
  {
   get
   {
    InitLicenseData();
    return this._licenseKey;
   }
  }
  public string LicenseName
  {
   get
   {
    InitLicenseData();
    return this._licenseName;
   }
  }

  public LicenseStatus LicStatus
  {
   get
   {
    InitLicenseData();
    return this._licenseStatus;
   }
  }

  /// <summary>
  /// -1 means not loaded; fetched once.
  /// </summary>
  public int LicenseNumberOfFreeDevices
  {
   get
   {
    if (this._licenseNumberOfFreeDevices < 0)
    {
     if (this._serviceClient == null)
      throw new ServerUnavailableException();
     this._licenseNumberOfFreeDevices = this._serviceClient.GetMaxFreeDevices();
    }
    return this._licenseNumberOfFreeDevices;
   }
  }

  /// <summary>
  /// The returned status is always cached; name and key are cached only when the status is OK. It
  /// reads _serviceClient without a null check.
  /// </summary>
  public void SaveLicenseData(string licenseName, string licenseKey)
  {
   this._licenseStatus = this._serviceClient.SaveLicenseData(licenseName, licenseKey);

   if (this._licenseStatus == LicenseStatus.OK)
   {
    this._licenseName = licenseName;
    this._licenseKey = licenseKey;
   }
  }


  /// <summary>
  /// Derives display text from the license key. For valid statuses the first two digits select a
  /// scheme: 1 gives a fixed localized text, 2 to 7 read a two-digit year offset from 2000 at
  /// position 6 and a month at position 16, then step back one month. Any parsing or date error
  /// gives the localized unknown text.
  /// </summary>
  public string LicenseIssued
  {
   get
   {
    string issuedText = this._clientSettings.GetLanguageString("globalUnknown");
    string licKey = this.LicenseKey;
    try
    {
     LicenseStatus ls = this.LicStatus;
     if ((ls == LicenseStatus.OK) || (ls == LicenseStatus.Archived) || (ls == LicenseStatus.PreFeb2010))
     {
      int ver = -1;
      if (int.TryParse(licKey.Substring(0, 2), out ver))
      {
       switch (ver)
       {
        case 1:
         issuedText = this._clientSettings.GetLanguageString("msgBeforeFeb2010");
         break;
        case 2:
        case 3:
        case 4:
        case 5:
        case 6:
        case 7:
         int year = -1;
         int month = -1;
         year = int.Parse(licKey.Substring(6, 2));
         month = int.Parse(licKey.Substring(16, 2));
         DateTime licIssuedAssumed = new DateTime(2000 + year, month, 1);
         // Stepping back one month rolls month 01 over into December of the previous year.
         licIssuedAssumed = licIssuedAssumed.AddMonths(-1); // Keys are issued one month before their expiration date
         issuedText = licIssuedAssumed.ToString("MMMM yyyy");
         break;
        default:
         issuedText = this._clientSettings.GetLanguageString("globalUnknown");
         break;
       }
      }
     }
    }
    catch
    {
     issuedText = this._clientSettings.GetLanguageString("globalUnknown");
    }

    return issuedText;
   }
  }

  // SunCalc =========================
  public DateTime GetSunrise(DateTime date, int offsetMinutes)
  {
   // Returns the sunrise for the configured location, shifted by offsetMinutes. A day without
   // sunrise in polar night moves to the previous day, and under midnight sun to the next,
   // recursing until a day with a sunrise is found. A failed calculation returns MinValue.
   DateTime sunRiseTime = DateTime.MinValue;
   DateTime sunSetTime = DateTime.MinValue;
   bool hasSunRiseTime = false;
   bool hasSunSetTime = false;
   bool isSun24Hours = false;
   bool isNight24Hours = false;
   if (SunTimes.Instance.CalculateSunRiseSetTimes(this.LocationCoordinates.Latitude, this.LocationCoordinates.Longitude, date,
    out sunRiseTime, out sunSetTime, out hasSunRiseTime, out hasSunSetTime, out isSun24Hours, out isNight24Hours))
   {
    if (hasSunRiseTime)
    {
     return sunRiseTime.AddMinutes(offsetMinutes);
    }
    else
    {
     if (isNight24Hours)
     {
      DateTime prevDay = date.AddDays(-1);
      return GetSunrise(prevDay, offsetMinutes);
     }
     else
      if (isSun24Hours)
      {
       DateTime nextDay = date.AddDays(1);
       return GetSunrise(nextDay, offsetMinutes);
      }
    }
   }
   // Reached when the calculation fails, or when neither a sunrise nor a 24-hour flag was
   // reported.
   return sunRiseTime;
  }

  /// <summary>
  /// Mirror of GetSunrise with the directions swapped: a day without sunset in polar night moves to
  /// the next day, and under midnight sun to the previous one.
  /// </summary>
  public DateTime GetSunset(DateTime date, int offsetMinutes)
  {
   DateTime sunRiseTime = DateTime.MinValue;
   DateTime sunSetTime = DateTime.MinValue;
   bool hasSunRiseTime = false;
   bool hasSunSetTime = false;
   bool isSun24Hours = false;
   bool isNight24Hours = false;
   if (SunTimes.Instance.CalculateSunRiseSetTimes(this.LocationCoordinates.Latitude, this.LocationCoordinates.Longitude, date,
    out sunRiseTime, out sunSetTime, out hasSunRiseTime, out hasSunSetTime, out isSun24Hours, out isNight24Hours))
   {
    if (hasSunSetTime)
    {
     // add a sunset offset
     return sunSetTime.AddMinutes(offsetMinutes);
    }
    else
    {
     if (isNight24Hours)
     {
      DateTime nextDay = date.AddDays(1);
      return GetSunset(nextDay, offsetMinutes);
     }
     else
      if (isSun24Hours)
      {
       DateTime prevDay = date.AddDays(-1);
       return GetSunset(prevDay, offsetMinutes);
      }
    }
   }
   // Reached when the calculation fails, or when neither a sunset nor a 24-hour flag was reported.
   return sunSetTime;
  }

  #endregion

  #region IDisposable Members

  /// <summary>
  /// Closes and releases the client without changing the status or raising events.
  /// </summary>
  public void Dispose()
  {
   if (this._serviceClient != null)
   {
    this._serviceClient.Close();
    this._serviceClient = null;
   }
  }
  #endregion
 }
}
