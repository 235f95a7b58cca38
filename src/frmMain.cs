/*
 * Runs the client's main window. The constructor loads the XML client settings, falling back to a
 * .bak copy and then to defaults. frmMain_Load then runs a staged startup behind a splash form:
 * server choice, connect, version and service checks, and a check for devices missing from the
 * registry. After that it fills the device, scenario, schedule-mode, data-source, overview and
 * history views from the shared Server instance. Server and settings events are marshalled to the
 * UI thread through Invoke, and each refreshes only the views it affects. A one-second timer
 * reconnects, follows the current day, and at its own intervals rebuilds the coming-up list,
 * checks the license, trims history and counts down to system suspend. Several DateTime fields
 * record when each periodic job last ran, and setting one to DateTime.MinValue forces that job on
 * the next tick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Threading;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Client.GUI.UserControls;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// The fields below are read and written on the UI thread: event handlers switch to it through
	/// Invoke, and the WinForms timer raises Tick there.
	/// </summary>
	public class frmMain : Form
	{
		#region Fields (75)

		/// <summary>
		/// Set from Server.Instance only once frmMain_Load gets past server selection. It stays
		/// null if startup stops earlier, which is why frmMain_FormClosing checks it before
		/// disconnecting and disposing.
		/// </summary>
		private Server _server;
		/// <summary>
		/// The lowest server version this client accepts. frmMain_Load passes it to
		/// Helper.VersionOK with the server's reported version and abandons startup when the check
		/// fails.
		/// </summary>
		private const string _minServerVersion = "3.2.0.1";
		/// <summary>
		/// Either deserialized from ClientSettings.xml or its .bak, or taken from
		/// ClientSettings.Instance and seeded with defaults. LoadClientSettings makes a loaded copy
		/// the shared instance through ForceThisToBeInstance.
		/// </summary>
		private ClientSettings _clientSettings;
		/// <summary>
		/// Created on first use by OpenOptionsForm and recreated after the previous window has been
		/// disposed, so this form keeps at most one options window.
		/// </summary>
		private frmOptions _frmOptions;

		/// <summary>
		/// Set by the picker's DropDown handler and cleared on CloseUp. While it is true,
		/// dteDeviceShowDate_ValueChanged leaves the shown day alone, so browsing the calendar does
		/// not redraw every device control.
		/// </summary>
		private bool _changingDeviceShowDay;

		/// <summary>
		/// Stamped with local time when ServerStatusChanged sees a failed or lost connection.
		/// tmrMain_Tick waits until 15 seconds past it before calling Connect again. The initial
		/// MinValue lets the first tick try at once.
		/// </summary>
		private DateTime _timeServerDisconnected = DateTime.MinValue;
		private string _pathClientSettings = "";

		/// <summary>
		/// Holds a date with no time part, because the DeviceShowDay setter strips it. Comparing
		/// with the new value therefore only detects a change of day.
		/// </summary>
		private DateTime _deviceShowDay = DateTime.MinValue;
		/// <summary>
		/// While true, each connected tick moves DeviceShowDay to the server's current date, so the
		/// device view rolls over at midnight. It becomes false as soon as another day is shown.
		/// </summary>
		private bool _followCurrentTime = true;

		/// <summary>
		/// Created near the end of frmMain_Load, after the server event handlers are wired. The
		/// timer and the tray handlers read it, and the timer is only enabled after it exists.
		/// </summary>
		private SuspendWakeUp _suspendWakeUp;
		/// <summary>
		/// ManageSuspend only re-evaluates once more than a minute of server time has passed since
		/// this value. It is advanced only when suspension is declined or carried out, so during a
		/// running countdown every tick re-enters the check.
		/// </summary>
		private DateTime _lastSuspendWakeupCheck = DateTime.MinValue;
		/// <summary>
		/// DateTime.MaxValue means no countdown is running. Any other value is the server time
		/// after which ManageSuspend suspends the system.
		/// </summary>
		private DateTime _doSuspendTime = DateTime.MaxValue;
		/// <summary>
		/// Toggled by the Allow suspend checkbox and both Allow suspend menu items through
		/// SetAllowSuspend. A suspend countdown can only start or continue while it is true.
		/// </summary>
		private bool _allowSuspend = true;

		/// <summary>
		/// Server time of the last completed UpdateComingUp. InitUpdateOfComingUp resets it to
		/// MinValue, which makes the five-minute wait in tmrMain_Tick pass immediately.
		/// </summary>
		private DateTime _lastComingUpCheck = DateTime.MinValue;
		/// <summary>
		/// Latest event time passed to InitUpdateOfComingUp. Coming-up is not rebuilt until 10
		/// seconds after it, and ManageSuspend will not start a suspend within 10 seconds of it.
		/// </summary>
		private DateTime _eventTimeForComingUp = DateTime.MinValue;

		/// <summary>
		/// Server time of the last history trim. tmrMain_Tick calls ManageHistoryLogList when more
		/// than 10 minutes have passed since then.
		/// </summary>
		private DateTime _lastHistoryListLengthCheck = DateTime.MinValue;

		/// <summary>
		/// Server time of the last ManageLicense run. Device add, delete and modify handlers reset
		/// it to MinValue so the license warning is re-evaluated on the next connected tick.
		/// </summary>
		private DateTime _lastLicenseCheck = DateTime.MinValue;
		/// <summary>
		/// Records that the license warning is on screen, so ManageLicense hides it once when no
		/// device is disabled by the server any more.
		/// </summary>
		private bool _licenseMessageShown = false;

		/// <summary>
		/// Stays -1 until scenarios are first read. RefreshScenarios replaces any value below 1
		/// with 1, the fixed All Auto scenario.
		/// </summary>
		private int _activeScenarioID = -1;
		/// <summary>
		/// ID of the active schedule mode as last seen in RefreshScheduleModes or a
		/// ScheduleModeActiveChange event. It stays -1 while the server reports none active, and
		/// the status bar then shows the none text.
		/// </summary>
		private int _activeScheduleModeID = -1;

		/// <summary>
		/// ID of the data source shown in the overview, or -1 when none is shown.
		/// DataSourceAddedDeleted removes the overview when an event carries this ID.
		/// </summary>
		private int _selectedDataSourceID = -1;
		/// <summary>
		/// The overview control docked over the data-source tab. It is disposed and set to null
		/// when replaced, when its source is added or deleted, or when the GUI is locked.
		/// </summary>
		private DataSourceOverview _selectedDataSourceOverview;
		/// <summary>
		/// Index of the tab that was selected when the overview was opened.
		/// _clientSettings_OnDataSourceOverviewClosed switches back to it.
		/// </summary>
		private int _selectedTabThatOpenedDataSourceOverview = -1;

		/// <summary>
		/// Created on demand by mnuHelpGettingStarted_Click and replaced once disposed.
		/// </summary>
		private frmGettingStarted _frmGettingStarted;

		public bool frmmainEnable = true;
		// Image Icons
		private enum eImageListIcons
		{
			/// <summary>
			/// Each value is a position in imgListActions. The constructor adds nine images in
			/// exactly this order, so adding or reordering a member needs the same change there.
			/// </summary>
			On,
			Off,
			Dim,
			Scenario,
			PowerManagement,
			StatusOK,
			StatusWarning,
			StatusError,
			ScheduleMode
		}
		#endregion Fields

		#region Contructors (1)

		/// <summary>
		/// Settings are loaded before InitializeComponent because the language dialog and the rest
		/// of startup read _clientSettings. The main file is tried first, then the .bak, and
		/// defaults are built when both files are missing or both loads fail.
		/// </summary>
		public frmMain()
		{
			try
			{
				// Create path for setings
				_pathClientSettings = Helper.GetWelreRelApplicationDataSubfolderPath()
					+ System.IO.Path.DirectorySeparatorChar + "ClientSettings.xml";

				// Check if we need default settings
				bool createDefaultSettings = false;
				// Defaults are used at once only when neither file exists. If only the .bak
				// exists, loading the main path throws and the .bak is read in the catch.
				if (!File.Exists(_pathClientSettings) && !File.Exists(_pathClientSettings + ".bak"))
				{
					createDefaultSettings = true;
				}
				else
				{
					try
					{
						LoadClientSettings(_pathClientSettings);
					}
					catch (Exception ex)
					{
						// The failure is logged and the backup written by SaveClientSettings is
						// tried next. Only if that also throws are defaults created.
						ErrHandler.Instance.LogError(eSeverity.Error, "Failed to load ClientSettings.xml", ex, true, true);
						try
						{
							LoadClientSettings(_pathClientSettings + ".bak");
						}
						catch (Exception exBak)
						{
							ErrHandler.Instance.LogError(eSeverity.Error, "Failed to load ClientSettings.xml.bak", exBak, true, true);
							createDefaultSettings = true;
						}
					}
				}
				if (createDefaultSettings)
				{
					// The singleton is seeded with two server entries, each with ID 0, and saved
					// straight away so the next start finds a file.
					_clientSettings = ClientSettings.Instance;
					_clientSettings.SaveServer(new AvailableServer(0, "Server on this computer", "localhost", true, false));
					_clientSettings.SaveServer(new AvailableServer(0, "Demo server", "demo-server.example", true, false));
					SaveClientSettings();
				}

				// Check if language has been selected
				if (!_clientSettings.LanguageHasBeenSelected)
				{
					// Shown modally before any control exists. The constructor continues whatever
					// the dialog returns.
					frmSelectLanguage frmSelectLanguage = new frmSelectLanguage();
					frmSelectLanguage.ShowDialog();
				}

				// Create GUI
				InitializeComponent();
				this.Icon = WelreRel.Client.GUI.Properties.Resources.AppIconStar;
				this.notifyIconApp.Icon = this.Icon;
				this.notifyIconApp.Text = Application.ProductName;
				picDataSourceListHelp.Image = SystemIcons.Information.ToBitmap();

				// The designer image list is cleared and rebuilt so that the nine images sit at
				// the indexes eImageListIcons names, from On = 0 to ScheduleMode = 8.
				imgListActions.Images.Clear();
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.DeviceOn_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.DeviceOff_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.DeviceDim_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.SystemMode_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.PowerManagement_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.DatasourceOK_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.StatusWarning_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.DatasourceDown_16);
				imgListActions.Images.Add(WelreRel.Client.GUI.Properties.Resources.ScheduleMode_16);
			}
			catch (Exception ex)
			{
				// A constructor failure is logged and shown, then rethrown, so the form is never
				// created.
				ErrHandler.Instance.LogError(ex, true, true);
				MessageBox.Show("An error occured when initializing the WelreRel client. WelreRel will be closed.", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw ex;
			}
		}

		#endregion Contructors

		#region Methods (103)

		// Form Events (3)

		private void frmMain_Load(object sender, EventArgs e)
		{
			// Startup is a chain of stages guarded by initFailure. Each stage runs only if the
			// earlier ones succeeded, and a failure closes the form at the end instead of
			// throwing. The splash form shows a text per stage, and the second argument of
			// SetInitMessage differs between progress and problem texts.
			try
			{
				bool initFailure = false;
				frmSplash frmSplash = new frmSplash();
				frmSplash.Show();

				// The configured server ID may have no entry in the list, in which case the server
				// is not treated as a demo server.
				AvailableServer availServer = _clientSettings.GetServerById(_clientSettings.ServerID);
				bool isDemoServer = false;
				if (availServer != null) { isDemoServer = availServer.IsDemoServer; }
				// Should we select server?
				if (_clientSettings.SelectServerDuringStartup || isDemoServer)
				{
					frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashSelectServerToConnectTo"), false);
					frmSelectServer frmSelectServer = new frmSelectServer(eSelectServerMessageType.None);
					if (frmSelectServer.ShowDialog(this) != DialogResult.OK)
					{
						initFailure = true;
					}
				}
				if (!initFailure)
				{
					// Connect to Server
					frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashConnectingToServer"), true);
					// Connect only starts the connection. The loop below polls ServerStatus every
					// 10 ms and pumps messages with Application.DoEvents so the splash and dialogs
					// stay responsive.
					_server = Server.Instance;
					_server.ConnectionString = _clientSettings.GetServerById(_clientSettings.ServerID).ConnectionString;
					_server.Connect();

					bool serverMessageShown = false;
					// A failed connect shows the server dialog once per failure. OK reconnects
					// with the possibly changed server and Cancel ends the loop with initFailure.
					// serverMessageShown is cleared whenever the status is not ConnectFailed, so a
					// later failure after a retry prompts again.
					while (_server.ServerStatus != eServerStatus.Connected && !initFailure)
					{
						if (_server.ServerStatus == eServerStatus.ConnectFailed && !serverMessageShown)
						{
							serverMessageShown = true;
							frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashCouldNotConnectToServer"), false);
							frmSelectServer frmSelectServer = new frmSelectServer(eSelectServerMessageType.ConnectFailed);
							if (frmSelectServer.ShowDialog(this) == DialogResult.OK)
							{
								frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashConnectingToServer"), true);
								_server.ConnectionString = _clientSettings.GetServerById(_clientSettings.ServerID).ConnectionString;
								_server.Connect();
							}
							else
							{
								initFailure = true;
							}
						}
						else
						{
							serverMessageShown = false;
						}
						Application.DoEvents();
						System.Threading.Thread.Sleep(10);
					}
				}
				if (!initFailure)
				{
					// change app server details in server is demo server
					availServer = _clientSettings.GetServerById(_clientSettings.ServerID);
					if (availServer != null && availServer.IsDemoServer)
					{
						MessageBox.Show(_clientSettings.GetLanguageString("msgConnectingToDemoServer"),
							Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					// Initialize Server
					if (_server.PopulateAllSystemSettings() == 0)
					{
						frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashServerInitFailure"), false);
						MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgServerInitFailure"), _server.MinRequiredTelldusVersion),
							Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						initFailure = true;
					}
				}

				if (!initFailure)
				{
					// Check if this client version works with server version and vice versa
					frmSplash.SetServerVersion(_server.ServerVersion);
					frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashCheckingClientServerCompatibility"), true);
					// Helper.VersionOK compares the server's version with _minServerVersion.
					// Failing it stops startup with a message naming both versions.
					if (!Helper.VersionOK(_server.ServerVersion, _minServerVersion))
					{
						frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashServerIsOld"), false);
						MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgServerIsOld"), _server.ServerVersion, _minServerVersion),
							Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						initFailure = true;
					}
					// Servers at 3.7.0 or later are asked whether the driver, and then a device,
					// is present, and each missing item gives a warning in English or the
					// non-English text. These checks share one if/else chain with the
					// client-version check, so when either warning is shown the client-version
					// check is not made in this pass.
					if (Helper.VersionOK(_server.ServerVersion, "3.7.0") && _server.ServiceClient.CheckForTellstickDriver() == false) {
						string message = "";
						if (_clientSettings.Language == eLanguage.English) {
							message = "The TellStick device driver could not be found. Please run the server installation file to install the driver. ";
						}
						else {
							message = "Drivrutinen för TellStick enheten kunde ej hittas. Var vänlig och kör installationsfilen för server för att installera drivrutinen.";
						}
						System.Windows.Forms.MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						initFailure = false;
					} else if (Helper.VersionOK(_server.ServerVersion, "3.7.0") && _server.ServiceClient.CheckForTellstick() == false) {
						string message = "";
						if (_clientSettings.Language == eLanguage.English)
						{
							message = "Could not find a TellStick device that is connected to the computer. The client will continue but may not work properly.";
						}
						else {
							message = "Kunde ej hitta en TellStick enhet som är ansluten till datorn. Klienten kommer att fortsätta men kanske inte fungera som den ska.";
						}
						System.Windows.Forms.MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else if (!Helper.VersionOK(Application.ProductVersion, _server.MinRequiredClientVersion))
					{
						frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashClientIsOld"), false);
						MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgClientIsOld"), Application.ProductVersion, _server.MinRequiredClientVersion),
							Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						initFailure = true;
					}
					else if (_server.TelldusDriverState != eTelldusDriverState.NotInstalled && _server.TelldusDriverState == eTelldusDriverState.NotSupported)
					{
					}
					if (!initFailure)
					{
						try
						{
							Helper.VersionOK(_server.TelldusVersion, _server.MinRequiredTelldusVersion);
						}
						catch (Exception)
						{ }
					}
					if (!initFailure)
					{
						// Is the Windows service running?
						string serverPlatform = _server.ServerPlatform;
						// Only when the platform string contains "win" is the service state
						// checked. A service that is not running is started once on 3.7.0 and
						// later servers and its status read again, and startup fails if it is
						// still not "running".
						if (serverPlatform != null && serverPlatform.ToLower().Contains("win"))
						{
							string serviceStatus = _server.GetTelldusServiceStatus();
							if (serviceStatus.ToLower() != "running")
							{
								if (Helper.VersionOK(_server.ServerVersion, "3.7.0")) {
									_server.ServiceClient.startTelldusService();
								}
								serviceStatus = _server.GetTelldusServiceStatus();
							}
							if (serviceStatus.ToLower() != "running")
							{
								frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashTelldusCenterServiceNotRunning"), false);
								MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgTelldusCenterServiceNotRunning"), serviceStatus),
									Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								initFailure = true;
							}
						}
					}
				}
				if (!initFailure)
				{
					// Check if any devices in Devices table are not present in Telldus registry
					frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashCheckingMismatchRegDB"), true);
					// Only devices that are not unsupported count. If any remain, the user must
					// confirm in frmDeviceDeleteAsk or startup is abandoned.
					Device[] devicesNotFoundInRegistry = _server.GetDevicesNotFoundInRegistry(false);
					if (devicesNotFoundInRegistry.Length > 0)
					{
						int numberOfDevicesTobeDeleted = 0;
						foreach (Device d in devicesNotFoundInRegistry)
						{
							if (!d.IsUnsupported())
							{
								numberOfDevicesTobeDeleted++;
							}
						}
						if (numberOfDevicesTobeDeleted > 0)
						{
							frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashMismatchRegDBFound"), false);
							frmDeviceDeleteAsk frmDeviceDeleteAsk = new frmDeviceDeleteAsk();
							if (frmDeviceDeleteAsk.ShowDialog(this) != DialogResult.OK)
							{
								initFailure = true;
							}
						}
					}
				}

				// Closing inside Load is the single exit point for every failed stage. The return
				// skips the rest of the setup, which needs a connected server.
				if (initFailure)
				{
					this.Close();
					return;
				}

				// Continue with main form initialization
				_server.OnServerStatusChange += new ServerStatusHandler(_server_OnServerStatusChange);
				infoControl1.HideMsg(true);
				infoControl1.HideMsg();
				infoControl1.OnHeightChanged += new InfoControl.InfoControlResizeHandler(infoControl1_OnHeightChanged);
				infoControl1.OnResizeDone += new InfoControl.InfoControlResizeHandler(infoControl1_OnResizeDone);

				// Check license
				frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashCheckingLicenseKey"), true);
				frmSplash.SetLicenseName(_server.LicenseName);
				// Assigning the property rather than the field also sets the picker and the day
				// label. No device controls exist yet, so none are updated here.
				DeviceShowDay = _server.ServerNow;
				sunriseSunsetControl1.InitAndRefresh();

				// Load stuff stored on server
				frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashLoadingDevicesAndDataSources"), true);
				// The loop polls the completion flag every 50 ms and pumps messages until the
				// server reports the startup data as loaded.
				_server.GetDataFromServerDuringStartup();
				while (!_server.GetDataFromServerDuringStartupCompleted) { Thread.Sleep(50); Application.DoEvents(); }

				frmSplash.SetInitMessage(_clientSettings.GetLanguageString("splashLoadingSchedules"), true);
				// Order matters: the device list is reloaded, the panel is built from it, saved
				// collapsed groups are applied to the controls just built, and then history is
				// filled.
				_server.ReloadDeviceList();
				RefreshDevicePanel();
				CollapseDeviceGroupsOnStartup();
				UpdateHistoryAtStartUp();

				RefreshScenarios();
				RefreshScheduleModes();
				RefreshOverviewTabModules();

				RefreshDataSources();

				// Add event handlers
				_server.OnDeviceAdded += _server_OnDeviceAdded;
				_server.OnDeviceDeleted += _server_OnDeviceDeleted;
				_server.OnDeviceModified += _server_OnDeviceModified;
				_server.OnDeviceStateChange += _server_OnDeviceStateChange;
				_server.OnDeviceModeChange += _server_OnDeviceModeChange;
				_server.OnDeviceGroupChange += _server_OnDeviceGroupChange;
				_server.OnScenarioAdded += _server_OnScenarioAdded;
				_server.OnScenarioDeleted += _server_OnScenarioDeleted;
				_server.OnScenarioModified += _server_OnScenarioModified;
				_server.OnScenarioActiveChange += _server_OnScenarioActiveChange;
				_server.OnScheduleModeAdded += _server_OnScheduleModeAddedDeletedModified;
				_server.OnScheduleModeDeleted += _server_OnScheduleModeAddedDeletedModified;
				_server.OnScheduleModeModified += _server_OnScheduleModeAddedDeletedModified;
				_server.OnScheduleModeActiveChange += _server_OnScheduleModeActiveChange;
				_server.OnDataSourceAdded += _server_OnDataSourceAdded;
				_server.OnDataSourceDeleted += _server_OnDataSourceDeleted;
				_server.OnDataSourceModified += _server_OnDataSourceModified;
				_server.OnConnectionSpeedChange += _server_OnConnectionSpeedChange;
				_server.OnServerException += _server_OnServerException;
				_clientSettings.OnDeviceGroupCollapsed += _clientSettings_OnDeviceGroupCollapsed;
				_clientSettings.OnDeviceGroupExpanded += _clientSettings_OnDeviceGroupExpanded;
				_clientSettings.OnOverviewTabModulesChanged += _clientSettings_OnOverviewTabModulesChanged;
				_clientSettings.OnDataSourceOverviewClosed += _clientSettings_OnDataSourceOverviewClosed;
				// Update stuff
				UpdateStatusBarDevicesOnOff();
				UpdateBottomPanelLayout();
				ConnectionSpeedChanged();
				// Power management
				_suspendWakeUp = new SuspendWakeUp();
				_suspendWakeUp.OnSysWakeUpCompleted += _suspendWakeUp_OnSysWakeUpCompleted;
				UpdatePowerManagementControls();
				SetAllowSuspend(true);

				// Make GUI look like it should
				frmSplash.Close();
				// The saved window state and bounds are restored. SizeChanged is not attached
				// until frmMain_Shown, so this restore does not write back into the settings.
				this.WindowState = _clientSettings.AppWindowState;
				this.Left = _clientSettings.AppLeft;
				this.Top = _clientSettings.AppTop;
				this.Size = _clientSettings.AppSize;
				if (_clientSettings.DeviceControlSize == eUserControlSize.Small)
				{
					mnuViewSmallDevices.Checked = true;
					mnuViewLargeDevices.Checked = false;
				}
				else
				{
					mnuViewSmallDevices.Checked = false;
					mnuViewLargeDevices.Checked = true;
				}
				AvailableServer avServer = _clientSettings.GetServerById(_clientSettings.ServerID);
				lblStatusBarServerName.Text = avServer.Name + " [" + avServer.Address + "]";
				// The timer starts only now, once every view and _suspendWakeUp exist, because
				// each tick uses them.
				tmrMain.Enabled = true;
				notifyIconApp.ContextMenuStrip = mnuSysTray;
				notifyIconApp.DoubleClick += new EventHandler(notifyIconApp_DoubleClick);

				switch (_clientSettings.StartupTab)
				{
					case eMainWindowTab.Overview: tabControl1.SelectedTab = tabOverview; break;
					case eMainWindowTab.Devices: tabControl1.SelectedTab = tabDevices; break;
					case eMainWindowTab.DataSources: tabControl1.SelectedTab = tabDataSourceValues; break;
					case eMainWindowTab.ComingUp: tabControl1.SelectedTab = tabComingUp; break;
					case eMainWindowTab.History: tabControl1.SelectedTab = tabHistory; break;
				}
				tabControl1.Visible = true;
				// Marks the settings as unchanged once startup has applied them. ManageSuspend
				// only saves before suspending when the flag is set again.
				_clientSettings.IsDirty = false;
				// Force layout of GUI components
				Refresh();
				// Called directly, with null event args, to size the data-source widgets once the
				// form has its final layout.
				pnlDataSources_Resize(this, null);

				if (_clientSettings.ShowGettingStartedOnStartup)
				{
					mnuHelpGettingStarted_Click(this, null);
				}
			}
			catch (Exception ex)
			{
				// An exception in the later stages is logged and the form closed. Unlike the
				// constructor, nothing is rethrown.
				ErrHandler.Instance.LogError(ex, false, true);
				MessageBox.Show("An error occured when loading the WelreRel client. WelreRel will be closed.", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// SizeChanged is attached only here, after Load has restored the saved placement. The
		/// direct call first records the current placement and sets the server's polling frequency
		/// once.
		/// </summary>
		private void frmMain_Shown(object sender, EventArgs e)
		{
			try
			{
				// Add this event last
				frmMain_SizeChanged(sender, e);
				this.SizeChanged += new EventHandler(frmMain_SizeChanged);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when showing main window", ex);
			}
		}

		/// <summary>
		/// Placement is stored only while the window is Normal, so maximized bounds never replace
		/// the restore size. Minimizing lowers the server state-check frequency and, when
		/// MinimizeToTray is set, hides the window so only the tray icon remains.
		/// </summary>
		private void frmMain_SizeChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.WindowState != FormWindowState.Minimized)
				{
					_clientSettings.AppWindowState = this.WindowState;
				}
				if (this.WindowState == FormWindowState.Normal)
				{
					_clientSettings.AppLeft = this.Left;
					_clientSettings.AppTop = this.Top;
					_clientSettings.AppSize = this.Size;
				}
				if (this.WindowState == FormWindowState.Minimized)
				{
					_server.ServerCheckStateFrequency = eServerCheckStateFrequency.Low;
					if (_clientSettings.MinimizeToTray) { this.Visible = false; }
				}
				else
				{
					_server.ServerCheckStateFrequency = eServerCheckStateFrequency.High;
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when resizing main window", ex);
			}
		}

		/// <summary>
		/// Saves window placement and settings, then disconnects. The finally block disposes the
		/// power manager and the server even when saving fails. Both _clientSettings and _server
		/// may be null when the constructor or Load stopped early.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Save client settings
				if (_clientSettings != null)
				{
					if (this.WindowState != FormWindowState.Minimized)
					{
						_clientSettings.AppWindowState = this.WindowState;
					}
					if (this.WindowState == FormWindowState.Normal)
					{
						_clientSettings.AppLeft = this.Left;
						_clientSettings.AppTop = this.Top;
						_clientSettings.AppSize = this.Size;
					}
					SaveClientSettings();
				}
				// Disconnect from Server
				if (_server != null) { _server.Disconnect(); }
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error occured when closing " + Application.ProductName + "\n\n" + ex.Message,
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Dispose stuff
				if (_suspendWakeUp != null) { _suspendWakeUp.Dispose(); _suspendWakeUp = null; }
				if (_server != null) { _server.Dispose(); }
			}
		}

		//-----------------------------------------------------------------------------------------

		// Settings (3)

		private void LoadClientSettings(string filePath)
		{
			// Exceptions are not caught here and propagate to the constructor, which chooses
			// between the .bak and defaults. The reader is closed in finally either way.
			TextReader reader = null;
			try
			{
				Helper.CreateWelreRelApplicationDataSubfolder();
				XmlSerializer serializer = new XmlSerializer(typeof(ClientSettings));
				reader = new StreamReader(filePath);
				XmlReaderSettings xmlSettings = new XmlReaderSettings();
				// DTDs are rejected and no resolver is set, so the file is read without processing
				// document type declarations or external references.
				xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
				xmlSettings.XmlResolver = null;
				_clientSettings = (ClientSettings)serializer.Deserialize(XmlReader.Create(reader, xmlSettings));
				// Makes the object just read the shared ClientSettings instance.
				_clientSettings.ForceThisToBeInstance();
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
					reader = null;
				}
				// Runs on whatever object _clientSettings holds after the attempt. IsDirty is
				// cleared before PerformUpgradeScripts is called.
				if (_clientSettings != null)
				{
					_clientSettings.IsDirty = false;
					_clientSettings.PerformUpgradeScripts();
				}
			}
		}

		/// <summary>
		/// Copies the current file to .bak before overwriting it, so the constructor still has the
		/// previous settings if the new file cannot be read. IsDirty is cleared only after a
		/// successful write, and the writer is closed in finally on failure.
		/// </summary>
		private void SaveClientSettings()
		{
			TextWriter writer = null;
			try
			{
				Helper.CreateWelreRelApplicationDataSubfolder();
				if (File.Exists(_pathClientSettings)) { File.Copy(_pathClientSettings, _pathClientSettings + ".bak", true); }
				XmlSerializer serializer = new XmlSerializer(typeof(ClientSettings));
				writer = new StreamWriter(_pathClientSettings);
				serializer.Serialize(writer, _clientSettings);
				writer.Flush();
				writer.Close();
				_clientSettings.IsDirty = false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
					writer.Dispose();
					writer = null;
				}
			}
		}

		//-----------------------------------------------------------------------------------------

		// Server Events (11)

		private void _server_OnServerStatusChange(object sender, ServerStatusEventArgs ea)
		{
			// Every _server_On… and _clientSettings_On… handler below uses the same pattern. When
			// raised off the UI thread it calls Invoke, which blocks the raising thread until the
			// worker method has run on the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerStatusHandler(this.ServerStatusChanged), new object[] { sender, ea });
			}
			else
			{
				ServerStatusChanged(sender, ea);
			}
		}
		/// <summary>
		/// Shows a banner per connection status and enables or disables the editing menus and
		/// controls according to ea.LockGUI. Locking also disposes an open data-source overview.
		/// </summary>
		private void ServerStatusChanged(object sender, ServerStatusEventArgs ea)
		{
			switch (ea.ServerStatus)
			{
				case eServerStatus.Connected:
					infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoConnectSuccess"), "", WelreRel.Client.GUI.Properties.Resources.ServerConnected, 5000);
					break;
				case eServerStatus.ConnectInProgress:
				case eServerStatus.DisconnectInProgress:
					infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoReconnecting"), "", WelreRel.Client.GUI.Properties.Resources.ServerDisconnected, false);
					break;
				case eServerStatus.ConnectFailed:
				case eServerStatus.Disconnected:
				case eServerStatus.DisconnectFailed:
					infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoServerDisconnected"), _clientSettings.GetLanguageString("infoServerDisconnectedBody"), WelreRel.Client.GUI.Properties.Resources.ServerDisconnected, false);
					// Local time is used here, not server time, because tmrMain_Tick compares this
					// value with DateTime.Now.
					_timeServerDisconnected = DateTime.Now;
					break;
			}
			// GUI lock / unlock
			bool enableGUI = !ea.LockGUI;
			mnuFileNew.Enabled = enableGUI;
			mnuFileOpen.Enabled = enableGUI;
			mnuFileDelete.Enabled = enableGUI;
			mnuSystemMode.Enabled = enableGUI;
			mnuScenario.Enabled = enableGUI;
			mnuTools.Enabled = enableGUI;
			mnuHelp.Enabled = enableGUI;
			toolStrip1.Enabled = enableGUI;
			lnkDeviceShowDatePrev.Enabled = enableGUI;
			dteDeviceShowDate.Enabled = enableGUI;
			lnkDeviceShowDateNext.Enabled = enableGUI;
			lstDataSources.Enabled = enableGUI;
			// The overview is removed only when locking, so it can be reopened but not kept open
			// across a lock.
			if (_selectedDataSourceOverview != null && !enableGUI) { _selectedDataSourceOverview.DisposeControl(); _selectedDataSourceOverview = null; }
			EnableOverviewTabModules(enableGUI);
			lnkOverviewCustomize.Enabled = enableGUI;
			// Dont let the user do anything that could mess up communication with server
			if (!_suspendWakeUp.SystemSuspended)
			{
				mnuSysTraySystemModes.Enabled = enableGUI;
				mnuSysTrayScenarios.Enabled = enableGUI;
				mnuSysTraySuspendNow.Enabled = enableGUI;
			}
		}

		private void _server_OnConnectionSpeedChange()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerGeneralHandler(this.ConnectionSpeedChanged));
			}
			else
			{
				ConnectionSpeedChanged();
			}
		}
		/// <summary>
		/// VeryFast and Fast share the fast text. Any status without a case, including one not yet
		/// measured, shows the unknown text.
		/// </summary>
		private void ConnectionSpeedChanged()
		{
			switch (_server.ServerConnectionSpeed)
			{
				case eServerConnectionSpeed.VeryFast:
				case eServerConnectionSpeed.Fast:
					lblStatusBarConnectionSpeed.Text = _clientSettings.GetLanguageString("speedFast");
					break;
				case eServerConnectionSpeed.Average:
					lblStatusBarConnectionSpeed.Text = _clientSettings.GetLanguageString("speedAverage");
					break;
				case eServerConnectionSpeed.Slow:
					lblStatusBarConnectionSpeed.Text = _clientSettings.GetLanguageString("speedSlow");
					break;
				case eServerConnectionSpeed.VerySlow:
					lblStatusBarConnectionSpeed.Text = _clientSettings.GetLanguageString("speedVerySlow");
					break;
				default:
					lblStatusBarConnectionSpeed.Text = _clientSettings.GetLanguageString("globalUnknown");
					break;
			}
		}

		private void _server_OnServerException(object sender, ServerExceptionEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerExceptionHandler(ReportServerException), new object[] { sender, ea });
			}
			else
			{
				ReportServerException(sender, ea);
			}
		}
		/// <summary>
		/// Server exceptions are only logged, with the header supplied by the server wrapper.
		/// </summary>
		private void ReportServerException(object sender, ServerExceptionEventArgs ea)
		{
			ErrHandler.Instance.LogError(ea.Header, ea.ServerException);
		}

		private void _server_OnDeviceAdded(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DeviceAdded), new object[] { sender, ea });
			}
			else
			{
				DeviceAdded(sender, ea);
			}
		}
		/// <summary>
		/// IsDevicePanelRefreshRequired does a dry run of the panel layout, so the full rebuild
		/// only happens when the order of controls differs. Resetting _lastLicenseCheck makes the
		/// next connected tick re-run ManageLicense.
		/// </summary>
		private void DeviceAdded(object sender, ServerIDEventArgs ea)
		{
			if (IsDevicePanelRefreshRequired())
			{
				RefreshDevicePanel();
			}
			UpdateStatusBarDevicesOnOff();
			InitUpdateOfComingUp(_server.ServerNow);
			_lastLicenseCheck = DateTime.MinValue;
		}
		private void _server_OnDeviceDeleted(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DeviceDeleted), new object[] { sender, ea });
			}
			else
			{
				DeviceDeleted(sender, ea);
			}
		}
		/// <summary>
		/// Same follow-up as DeviceAdded, but the panel check runs after the status bar and
		/// coming-up updates.
		/// </summary>
		private void DeviceDeleted(object sender, ServerIDEventArgs ea)
		{
			UpdateStatusBarDevicesOnOff();
			InitUpdateOfComingUp(_server.ServerNow);
			_lastLicenseCheck = DateTime.MinValue;
			if (IsDevicePanelRefreshRequired())
			{
				RefreshDevicePanel();
			}
		}
		private void _server_OnDeviceModified()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerGeneralHandler(DeviceModified), new object[] { });
			}
			else
			{
				DeviceModified();
			}
		}
		/// <summary>
		/// A modification may change name or group, which alters the panel order that
		/// IsDevicePanelRefreshRequired compares.
		/// </summary>
		private void DeviceModified()
		{
			UpdateStatusBarDevicesOnOff();
			InitUpdateOfComingUp(_server.ServerNow);
			_lastLicenseCheck = DateTime.MinValue;
			if (IsDevicePanelRefreshRequired())
			{
				RefreshDevicePanel();
			}
		}
		private void _server_OnDeviceStateChange(object sender, ServerLogEntryEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerLogEntryHandler(DeviceStateChanged), new object[] { sender, ea });
			}
			else
			{
				DeviceStateChanged(sender, ea);
			}
		}
		/// <summary>
		/// The log entry's own date, not ServerNow, is passed on, so the 10-second wait before
		/// rebuilding coming-up counts from when the change happened.
		/// </summary>
		private void DeviceStateChanged(object sender, ServerLogEntryEventArgs ea)
		{
			AddHistoryDeviceEntry(ea.LogEntry);
			UpdateStatusBarDevicesOnOff();
			InitUpdateOfComingUp(ea.LogEntry.Date);
		}
		private void _server_OnDeviceModeChange(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DeviceModeChanged), new object[] { sender, ea });
			}
			else
			{
				DeviceModeChanged(sender, ea);
			}
		}
		/// <summary>
		/// A mode change alters which scheduled events UpdateComingUp lists, so only coming-up is
		/// invalidated.
		/// </summary>
		private void DeviceModeChanged(object sender, ServerIDEventArgs ea)
		{
			InitUpdateOfComingUp(_server.ServerNow);
		}
		/// <summary>
		/// Subscribed per DeviceControl in AddDeviceToDevicePanel and unsubscribed before the
		/// control is disposed in RefreshDevicePanel.
		/// </summary>
		private void devControl_OnSyncDevice(object sender, DeviceIDNameEventArgs ea)
		{
			infoControl1.ShowMsg(string.Format(_clientSettings.GetLanguageString("infoSyncDeviceDone"), ea.Name), "",
					SystemIcons.Information, false, 5000);
		}

		private void _server_OnDeviceGroupChange()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerGeneralHandler(DeviceGroupChanged));
			}
			else
			{
				DeviceGroupChanged();
			}
		}
		/// <summary>
		/// Group membership or names changed, so the panel is rebuilt only when the current control
		/// order no longer matches.
		/// </summary>
		private void DeviceGroupChanged()
		{
			if (IsDevicePanelRefreshRequired())
			{
				RefreshDevicePanel();
			}
		}
		/// <summary>
		/// Raised through ClientSettings, for example by ExpandCollapseAllDeviceGroups via
		/// InvokeOnDeviceGroupExpanded.
		/// </summary>
		private void _clientSettings_OnDeviceGroupExpanded(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DeviceGroupExpanded), new object[] { sender, ea });
			}
			else
			{
				DeviceGroupExpanded(sender, ea);
			}
		}
		private void _clientSettings_OnDeviceGroupCollapsed(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DeviceGroupCollapsed), new object[] { sender, ea });
			}
			else
			{
				DeviceGroupCollapsed(sender, ea);
			}
		}
		/// <summary>
		/// ID -1 addresses the pseudo group that heads ungrouped devices in RefreshDevicePanel.
		/// </summary>
		private void DeviceGroupExpanded(object sender, ServerIDEventArgs ea)
		{
			ExpandCollapseDeviceGroup(true, ea.ID);
		}
		private void DeviceGroupCollapsed(object sender, ServerIDEventArgs ea)
		{
			ExpandCollapseDeviceGroup(false, ea.ID);
		}
		/// <summary>
		/// Subscribed per DeviceGroupControl in AddDeviceGroupToDevicePanel and removed before
		/// disposal.
		/// </summary>
		private void devGroupControl_OnSyncDeviceGroup(object sender, DeviceIDNameEventArgs ea)
		{
			infoControl1.ShowMsg(string.Format(_clientSettings.GetLanguageString("infoSyncDeviceGroupDone"), ea.Name), "",
					SystemIcons.Information, false, 5000);
		}

		private void _server_OnScenarioModified(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(ScenarioModified), new object[] { sender, ea });
			}
			else
			{
				ScenarioModified(sender, ea);
			}
		}
		private void _server_OnScenarioDeleted(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(ScenarioAddedDeleted), new object[] { sender, ea });
			}
			else
			{
				ScenarioAddedDeleted(sender, ea);
			}
		}
		private void _server_OnScenarioAdded(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(ScenarioAddedDeleted), new object[] { sender, ea });
			}
			else
			{
				ScenarioAddedDeleted(sender, ea);
			}
		}
		/// <summary>
		/// A modified scenario may change scheduled events, so coming-up is invalidated as well as
		/// the menus. An addition or deletion only rebuilds the menus.
		/// </summary>
		private void ScenarioModified(object sender, ServerIDEventArgs ea)
		{
			RefreshScenarios();
			InitUpdateOfComingUp(_server.ServerNow);
		}
		private void ScenarioAddedDeleted(object sender, ServerIDEventArgs ea)
		{
			RefreshScenarios();
		}
		private void _server_OnScenarioActiveChange(object sender, ServerLogEntryEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerLogEntryHandler(ScenarioActiveChanged), new object[] { sender, ea });
			}
			else
			{
				ScenarioActiveChanged(sender, ea);
			}
		}
		/// <summary>
		/// The log entry's EntityID becomes the active scenario, and both menus and the status bar
		/// are updated from it.
		/// </summary>
		private void ScenarioActiveChanged(object sender, ServerLogEntryEventArgs ea)
		{
			AddHistoryScenarioEntry(ea.LogEntry);
			_activeScenarioID = ea.LogEntry.EntityID;
			UpdateScenarioControls(_activeScenarioID);
			InitUpdateOfComingUp(ea.LogEntry.Date);
		}

		private void _server_OnScheduleModeAddedDeletedModified(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(ScheduleModeAddedDeletedModified), new object[] { sender, ea });
			}
			else
			{
				ScheduleModeAddedDeletedModified(sender, ea);
			}
		}
		/// <summary>
		/// Additions, deletions and modifications all rebuild both schedule-mode menus in the same
		/// way.
		/// </summary>
		private void ScheduleModeAddedDeletedModified(object sender, ServerIDEventArgs ea)
		{
			RefreshScheduleModes();
		}
		private void _server_OnScheduleModeActiveChange(object sender, ServerLogEntryEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerLogEntryHandler(ScheduleModeActiveChanged), new object[] { sender, ea });
			}
			else
			{
				ScheduleModeActiveChanged(sender, ea);
			}
		}
		/// <summary>
		/// Mirrors ScenarioActiveChanged for schedule modes: history entry, active ID, menu checks
		/// and coming-up trigger.
		/// </summary>
		private void ScheduleModeActiveChanged(object sender, ServerLogEntryEventArgs ea)
		{
			AddHistoryScheduleModeEntry(ea.LogEntry);
			_activeScheduleModeID = ea.LogEntry.EntityID;
			UpdateScheduleModeControls(_activeScheduleModeID);
			InitUpdateOfComingUp(ea.LogEntry.Date);
		}

		private void _server_OnDataSourceDeleted(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DataSourceAddedDeleted), new object[] { sender, ea });
			}
			else
			{
				DataSourceAddedDeleted(sender, ea);
			}
		}
		/// <summary>
		/// Routed through the deletion handler so that both kinds of event rebuild the list and
		/// clear an overview showing the same ID.
		/// </summary>
		private void _server_OnDataSourceAdded(object sender, ServerIDEventArgs ea)
		{
			_server_OnDataSourceDeleted(sender, ea);
		}
		/// <summary>
		/// When the event's ID is the source shown in the overview, the overview is disposed and
		/// the selection reset to -1.
		/// </summary>
		private void DataSourceAddedDeleted(object sender, ServerIDEventArgs ea)
		{
			RefreshDataSources();
			if (ea.ID == _selectedDataSourceID)
			{
				// Remove data source overview
				_selectedDataSourceID = -1;
				if (_selectedDataSourceOverview != null) { _selectedDataSourceOverview.DisposeControl(); _selectedDataSourceOverview = null; }
			}
		}
		private void _server_OnDataSourceModified(object sender, ServerIDEventArgs ea)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DataSourceModified), new object[] { sender, ea });
			}
			else
			{
				DataSourceModified(sender, ea);
			}
		}
		/// <summary>
		/// A modification only redraws the list. An open overview is kept.
		/// </summary>
		private void DataSourceModified(object sender, ServerIDEventArgs ea)
		{
			RefreshDataSourceListView();
		}
		//-----------------------------------------------------------------------------------------

		// Power management (5)

		private void _suspendWakeUp_OnSysWakeUpCompleted()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SuspendWakeUp.SysWakeUpHandler(SystemWakeUp));
			}
			else
			{
				SystemWakeUp();
			}
		}
		/// <summary>
		/// Adds a power-management history row at the server's current time once the power manager
		/// reports wake-up as completed.
		/// </summary>
		private void SystemWakeUp()
		{
			AddHistoryPowerManagementEntry(_server.ServerNow, _clientSettings.GetLanguageString("globalWakeUp"), "");
		}

		/// <summary>
		/// Runs on each connected tick, but evaluates only after a minute of server time has passed
		/// since the last check. When SuspendSystem reports suspension due, suspension is allowed
		/// and no event happened in the last 10 seconds, a 60-second countdown starts. Later ticks
		/// show the remaining seconds and blink the tray icon. After the deadline the window is
		/// hidden, dirty settings are saved, a history row is added and the system is suspended. If
		/// any condition fails, the countdown is cancelled and the tray items restored.
		/// </summary>
		private void ManageSuspend()
		{
			TimeSpan ts = _server.ServerNow - _lastSuspendWakeupCheck;
			if (ts.TotalMinutes > 1)
			{
				TimeSpan tsSinceLastEvent = _server.ServerNow - _eventTimeForComingUp;
				// SuspendSystem() comes first in the condition, so it is called on every check
				// even while suspension is not allowed.
				if (_suspendWakeUp.SuspendSystem() && _allowSuspend && tsSinceLastEvent.TotalSeconds > 10)
				{
					// Example: a check at 22:00:00 sets the deadline to 22:01:00. Ticks until then
					// count down, and the first tick after 22:01:00 suspends.
					if (_doSuspendTime == DateTime.MaxValue)
					{
						// Suspend in 60 seconds, tell the user
						_doSuspendTime = _server.ServerNow.AddSeconds(60);
						string balloonHeader = _clientSettings.GetLanguageString("balloonAboutToSuspend");
						string balloonBody = string.Format(_clientSettings.GetLanguageString("balloonWakeupAt"),
							_suspendWakeUp.WakeUpTime.ToShortDateString(), _suspendWakeUp.WakeUpTime.ToLongTimeString());
						notifyIconApp.ShowBalloonTip(10000, balloonHeader, balloonBody, ToolTipIcon.Warning);
					}
					else if (_server.ServerNow > _doSuspendTime)
					{
						// Time to suspend
						notifyIconApp.Icon = this.Icon;
						// The wake-up menu item displays the planned wake time while suspended and
						// is hidden again when the countdown is cancelled.
						mnuSysTrayWakeUp.Text = string.Format(_clientSettings.GetLanguageString("balloonWakeupAt"),
							_suspendWakeUp.WakeUpTime.ToShortDateString(), _suspendWakeUp.WakeUpTime.ToLongTimeString());
						mnuSysTrayWakeUp.Visible = true;
						mnuSysTrayScenarios.Enabled = false;
						mnuSysTraySuspendNow.Enabled = false;
						this.WindowState = FormWindowState.Minimized;
						this.Visible = false;
						if (_clientSettings.IsDirty)
						{
							SaveClientSettings();
						}
						AddHistoryPowerManagementEntry(_server.ServerNow, _clientSettings.GetLanguageString("globalSuspended"), mnuSysTrayWakeUp.Text);
						// Advancing the check time here keeps the next evaluation at least a
						// minute after the suspend call.
						_lastSuspendWakeupCheck = _server.ServerNow;
						_suspendWakeUp.DoSuspendSystem();
					}
					else
					{
						// Count down
						TimeSpan tsLeft = _doSuspendTime - _server.ServerNow;
						// Remaining seconds are rounded by the "0" format, so 41.6 s shows as 42.
						infoControl1.ShowMsg(string.Format(_clientSettings.GetLanguageString("infoSuspendingIn"), tsLeft.TotalSeconds.ToString("0")),
							string.Format(_clientSettings.GetLanguageString("balloonWakeupAt"),
								_suspendWakeUp.WakeUpTime.ToShortDateString(), _suspendWakeUp.WakeUpTime.ToLongTimeString()),
							Properties.Resources.PowerManagementSuspending, 2000);
						// Blink tray icon
						if (notifyIconApp.Icon == this.Icon)
						{
							notifyIconApp.Icon = Properties.Resources.PowerManagementSuspending;
						}
						else
						{
							notifyIconApp.Icon = this.Icon;
						}
					}
				}
				else
				{
					// Leaving the countdown resets the deadline to MaxValue, restores the app icon
					// and re-enables the tray items only while connected.
					_doSuspendTime = DateTime.MaxValue;
					_lastSuspendWakeupCheck = _server.ServerNow;
					notifyIconApp.Icon = this.Icon;
					mnuSysTrayWakeUp.Visible = false;
					if (_server.ServerStatus == eServerStatus.Connected)
					{
						mnuSysTrayScenarios.Enabled = true;
						mnuSysTraySuspendNow.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// All power-management controls are shown or hidden together, depending on whether a
		/// suspension type is configured. The wake-up item is only forced hidden when power
		/// management is off.
		/// </summary>
		private void UpdatePowerManagementControls()
		{
			bool showPowerMgt = false;
			if (_clientSettings.SuspensionType != eSuspensionType.None)
			{
				showPowerMgt = true;
			}
			chkAllowSuspend.Visible = showPowerMgt;
			mnuToolsPowerMgtSeparator.Visible = showPowerMgt;
			mnuToolsSuspendNow.Visible = showPowerMgt;
			mnuToolsAllowSuspend.Visible = showPowerMgt;
			mnuSysTraySuspendNow.Visible = showPowerMgt;
			mnuSysTrayAllowSuspend.Visible = showPowerMgt;
			mnuSysTrayPowerMgtSeparator.Visible = showPowerMgt;
			if (!showPowerMgt)
			{
				mnuSysTrayWakeUp.Visible = false;
			}
		}

		/// <summary>
		/// Keeps the checkbox and both menu items in step with the field. Allowing suspension
		/// resets _lastSuspendWakeupCheck, so ManageSuspend re-evaluates on the next tick instead
		/// of waiting up to a minute.
		/// </summary>
		private void SetAllowSuspend(bool allowSuspend)
		{
			_allowSuspend = allowSuspend;
			chkAllowSuspend.Checked = _allowSuspend;
			mnuToolsAllowSuspend.Checked = _allowSuspend;
			mnuSysTrayAllowSuspend.Checked = _allowSuspend;
			if (_allowSuspend)
			{
				_lastSuspendWakeupCheck = DateTime.MinValue;
			}
		}
		//-----------------------------------------------------------------------------------------

		// Status bar and bottom panel (2)

		private void UpdateStatusBarDevicesOnOff()
		{
			// Counts every device, but only enabled ones add to the on and off counts and to
			// power. Maximum power sums the on-wattage of enabled devices. Current power adds
			// on-wattage scaled by dim level for devices that are on, and idle wattage for devices
			// that are off. Example: a 60 W lamp on at dim 50 and a 40 W lamp off with 2 W idle
			// give 100 W maximum and 30 + 2 = 32 W current.
			int numDevices = 0;
			int numOn = 0;
			int numOff = 0;
			double currentPower = 0;
			double maxPower = 0;
			foreach (Device d in _server.DeviceList)
			{
				numDevices++;
				if (d.Enabled)
				{
					double powerOn = d.PowerConsumptionOnW.HasValue ? d.PowerConsumptionOnW.Value : 0;
					maxPower += powerOn;
					switch ((eDeviceState)d.CurrentState.ID)
					{
						case eDeviceState.On:
							numOn++;
							// A missing dim level counts as 100, so an on device without one adds
							// its full on-wattage.
							double dimLevel = d.CurrentDimLevel.HasValue ? d.CurrentDimLevel.Value : 100;
							currentPower += Convert.ToDouble(dimLevel / 100 * powerOn);
							break;
						case eDeviceState.Off:
							numOff++;
							currentPower += d.PowerConsumptionIdleW.HasValue ? d.PowerConsumptionIdleW.Value : 0;
							break;
						default:
							// A state other than On or Off throws, which ends this update for
							// every device.
							throw new Exception("Device state not supported");
					}
				}
			}
			string powerTxt = "";
			bool showPowerMeter = false;
			// Without any on-wattage the power text stays empty and the meter hidden, whatever the
			// widget setting.
			if (maxPower > 0)
			{
				powerTxt = " Ʃ " + currentPower.ToString("#,##0") + " W";
				showPowerMeter = _clientSettings.ShowPowerConsumptionWidget;
				powerMeterControl1.MaxPowerWatt = maxPower;
				powerMeterControl1.CurrentPowerWatt = currentPower;
			}
			// The bottom panel is only laid out again when the meter's visibility actually flips.
			if (showPowerMeter != powerMeterControl1.Visible)
			{
				powerMeterControl1.Visible = showPowerMeter;
				UpdateBottomPanelLayout();
			}
			lblStatusBarNumOnOff.Text = string.Format(_clientSettings.GetLanguageString("statusbarDevices"),
				numDevices.ToString(), numOn.ToString(), powerTxt, numOff.ToString());
		}

		/// <summary>
		/// Lays out from the right, starting 3 px inside pnlBottom: first the sunrise widget, then
		/// the power meter, and pnlDataSources gets the rest. Example: width 800, sunrise 150 and
		/// meter 100 place the sunrise widget at 647 and the meter at 547, and pnlDataSources
		/// becomes 547 minus its Left.
		/// </summary>
		private void UpdateBottomPanelLayout()
		{
			// Skipped while the panel has no width, for example before layout has run.
			if (pnlBottom.Width > 0)
			{
				int right = pnlBottom.Width - 3;
				sunriseSunsetControl1.Visible = _clientSettings.ShowSunriseSunsetWidget;
				if (_clientSettings.ShowSunriseSunsetWidget)
				{
					right -= sunriseSunsetControl1.Width;
					sunriseSunsetControl1.Left = right;
				}
				if (powerMeterControl1.Visible)
				{
					right -= powerMeterControl1.Width;
					powerMeterControl1.Left = right;
				}
				pnlDataSources.Width = right - pnlDataSources.Left;
			}
		}
		//-----------------------------------------------------------------------------------------

		// Coming up (2)

		private void InitUpdateOfComingUp(DateTime eventTime)
		{
			// Forces the next eligible tick to rebuild coming-up. The event time only moves
			// forward, so an older time reported later cannot shorten the wait.
			_lastComingUpCheck = DateTime.MinValue;
			if (eventTime > _eventTimeForComingUp)
			{
				_eventTimeForComingUp = eventTime;
			}
		}

		/// <summary>
		/// Collects ListViewEntry rows from three sources: scheduled device events in the next 24
		/// hours, timer devices returning to schedule, and scheduled scenarios. It sorts them by
		/// time, fills lstComingUp and the next-event line in the bottom panel, and hands the
		/// earliest time to the power manager.
		/// </summary>
		private void UpdateComingUp()
		{
			try
			{
				// Without a service client nothing is rebuilt and _lastComingUpCheck stays
				// unchanged, so the next connected tick tries again.
				if (_server.ServiceClient == null)
				{
					return;
				}
				DateTime nextEventTime = DateTime.MaxValue;
				List<ListViewEntry> entries = new List<ListViewEntry>();

				// Scheduled device events for the coming 24 hours
				foreach (DeviceEvent de in _server.ServiceClient.GetScheduledDeviceEventsByPeriod(_server.ServerNow, _server.ServerNow.AddHours(24)))
				{
					foreach (Device d in de.Devices)
					{
						// Manual devices (mode ID 1) are skipped, and of the rest only Auto, SemiAuto
						// and ManualWithTimer devices are listed.
						if (d.Mode.ID != (int)eDeviceMode.Manual)
						{
							if (d.ModeType == DeviceModeType.Auto || d.ModeType == DeviceModeType.SemiAuto || d.ModeType == DeviceModeType.ManualWithTimer)
							{
								int imgIndex = (int)eImageListIcons.On;
								// A missing dim level means 100. A scheduled On below 100 shows
								// the dim icon and the dim text with the percentage, for example
								// 40%.
								int dimLevel = de.DimLevel.HasValue ? de.DimLevel.Value : 100;
								string actionTxt = "";
								switch ((eDeviceState)de.Action.ID)
								{
									case eDeviceState.On:
										if (dimLevel == 100)
										{
											imgIndex = (int)eImageListIcons.On;
											actionTxt = _clientSettings.GetLanguageString("globalOn");
										}
										else
										{
											imgIndex = (int)eImageListIcons.Dim;
											actionTxt = _clientSettings.GetLanguageString("globalDim") + " " + dimLevel.ToString() + "%";
										}
										break;
									case eDeviceState.Off:
										imgIndex = (int)eImageListIcons.Off;
										actionTxt = _clientSettings.GetLanguageString("globalOff");
										break;
									default:
										throw new Exception("Device state not supported");
								}
								string deviceName = string.Format("{0} [{1}]", d.Name, _server.GetFormattedDeviceCode(d));
								// Debug text from the server is appended in brackets to the action
								// text when present.
								if (de.DebugInfo.Length > 0)
								{
									actionTxt = actionTxt + " (" + de.DebugInfo + ")";
								}
								entries.Add(new ListViewEntry(de.Date, imgIndex, eListViewEntryType.Device, deviceName, actionTxt));
							}
						}
					}
				}

				// Devices that will return to schedule
				string returnToScheduleTxt;
				// This text comes from the code for the two languages, not from the language
				// strings used elsewhere.
				if (_clientSettings.Language == eLanguage.English)
				{
					returnToScheduleTxt = "Return to schedule";
				}
				else
				{
					returnToScheduleTxt = "Återgång till schema";
				}
				foreach (Device d in _server.ServiceClient.GetDevices())
				{
					// Timer devices (mode ID 4) with a timer set are listed at the timer time as
					// returning to schedule; DateTime.MinValue means no timer.
					if (d.Mode.ID == (int)eDeviceMode.Timer && _server.ServiceClient.getTimerDate(d.ID) != DateTime.MinValue)
					{
						entries.Add(new ListViewEntry(_server.ServiceClient.getTimerDate(d.ID), (int)eImageListIcons.ScheduleMode,
							eListViewEntryType.Device, d.Name, returnToScheduleTxt));
					}
				}

				// Scheduled scenarios
				ScheduledScenario prevScheduledScenario = null;
				// A row is added only for a scenario that still exists, has not expired, and
				// follows another scheduled scenario whose end is after now and less than a year
				// ahead. The row is placed at that earlier end time and its text shows the
				// scenario's own end, so the first scheduled scenario returned produces no row.
				foreach (ScheduledScenario ss in _server.ServiceClient.GetScheduledScenarios(10))
				{
					Scenario sc = _server.GetScenarioByID(ss.Scenario.ID);
					if (sc != null && !ss.HasExpired && prevScheduledScenario != null && prevScheduledScenario.Ends > _server.ServerNow
						&& prevScheduledScenario.Ends < _server.ServerNow.AddYears(1))
					{
						string scenarioName = sc.Name;
						// IDs 1 and 2 are the fixed scenarios whose names come from language
						// strings, as in RefreshScenarios.
						if (sc.ID == 1)
						{
							scenarioName = _clientSettings.GetLanguageString("scenarioAllAuto");
						}
						else if (sc.ID == 2)
						{
							scenarioName = _clientSettings.GetLanguageString("scenarioAllManual");
						}
						entries.Add(new ListViewEntry(prevScheduledScenario.Ends, (int)eImageListIcons.Scenario, eListViewEntryType.Scenario, scenarioName,
							string.Format("Ends @ {0} {1}", ss.Ends.ToShortDateString(), ss.Ends.ToLongTimeString())));
					}
					prevScheduledScenario = ss;
				}

				// Fill list
				lstComingUp.SuspendLayout();
				lstComingUp.Items.Clear();
				bool nextShown = false;
				// The sort is ascending, so the first row is the next event and is the one shown
				// in the bottom panel.
				foreach (ListViewEntry lve in entries.OrderBy(en => en.Time))
				{
					if (lve.Time < nextEventTime) { nextEventTime = lve.Time; }
					lstComingUp.Items.Add(lve.Entry);
					if (!nextShown)
					{
						picComingUpNext.Image = imgListActions.Images[lve.ImageIndex];
						string timeTxt = "";
						// An event later today shows only its time. Other days show date and time.
						if (Helper.IsSameDay(_server.ServerNow, lve.Time))
						{
							timeTxt = _clientSettings.GetTimeString(lve.Time);
						}
						else
						{
							timeTxt = _clientSettings.GetDateTimeString(lve.Time);
						}
						lblComingUpNext.Text = string.Format("{0}   {1}", timeTxt, lve.Name);
						nextShown = true;
					}
				}
				if (!nextShown)
				{
					picComingUpNext.Image = null;
					lblComingUpNext.Text = "(n/a)";
				}

				// Tell power management when the next event occurs
				if (_suspendWakeUp.GetNextKeepAwakeTime() < nextEventTime)
				{
					nextEventTime = _suspendWakeUp.GetNextKeepAwakeTime();
				}
				if (nextEventTime < DateTime.MaxValue)
				{
					_suspendWakeUp.NextEventTime = nextEventTime;
				}
				else
				{
					_suspendWakeUp.NextEventTime = DateTime.MinValue;
				}
				_lastComingUpCheck = _server.ServerNow;
			}
			finally
			{
				lstComingUp.ResumeLayout();
			}
		}
		//-----------------------------------------------------------------------------------------

		// History (8)

		private void AddHistoryDeviceEntry(EntityLogEntry ele)
		{
			// Entries for devices no longer known are skipped, as are entries whose
			// OperationRelatedID is not an integer, which are logged.
			Device d = _server.GetDeviceByID(ele.EntityID);
			if (d == null)
			{
				return;
			}
			eDeviceState state = eDeviceState.Unknown;
			try
			{
				state = (eDeviceState)int.Parse(ele.OperationRelatedID);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when parsing OperationRelatedID", ex);
				return;
			}
			int imgIndex = (int)eImageListIcons.On;
			string actionTxt = "";
			int dimLevel = 100;
			switch (state)
			{
				case eDeviceState.On:
					if (ele.OperationRelatedValues.Length > 0 && ele.OperationRelatedValues[0] != null)
					{
						// The first related value is the dim level. int.TryParse writes 0 to
						// dimLevel when the text is not a number.
						int.TryParse(ele.OperationRelatedValues[0], out dimLevel);
					}
					if (dimLevel == 100)
					{
						imgIndex = (int)eImageListIcons.On;
						actionTxt = _clientSettings.GetLanguageString("globalOn");
					}
					else
					{
						imgIndex = (int)eImageListIcons.Dim;
						actionTxt = _clientSettings.GetLanguageString("globalDim") + " " + dimLevel.ToString() + "%";
					}
					break;
				case eDeviceState.Off:
					imgIndex = (int)eImageListIcons.Off;
					actionTxt = _clientSettings.GetLanguageString("globalOff");
					break;
				default:
					throw new Exception("Device state not supported");
			}
			string deviceName = string.Format("{0} [{1}]", d.Name, _server.GetFormattedDeviceCode(d));
			AddListViewItemToHistory(ele, imgIndex, eListViewEntryType.Device, deviceName, actionTxt);
		}

		/// <summary>
		/// Like coming-up, fixed scenarios 1 and 2 are shown with their language-string names, and
		/// scenarios no longer known are skipped.
		/// </summary>
		private void AddHistoryScenarioEntry(EntityLogEntry ele)
		{
			Scenario sc = _server.GetScenarioByID(ele.EntityID);
			if (sc == null)
			{
				return;
			}
			string scenarioName = sc.Name;
			if (sc.ID == 1)
			{
				scenarioName = _clientSettings.GetLanguageString("scenarioAllAuto");
			}
			else if (sc.ID == 2)
			{
				scenarioName = _clientSettings.GetLanguageString("scenarioAllManual");
			}
			AddListViewItemToHistory(ele, (int)eImageListIcons.Scenario, eListViewEntryType.Scenario, scenarioName, "");
		}

		private void AddHistoryScheduleModeEntry(EntityLogEntry ele)
		{
			ScheduleMode sm = _server.GetScheduleModeByID(ele.EntityID);
			if (sm == null)
			{
				return;
			}
			// A schedule-mode row takes the mode's name as stored on the server and has no info
			// text.
			AddListViewItemToHistory(ele, (int)eImageListIcons.ScheduleMode, eListViewEntryType.ScheduleMode, sm.Name, "");
		}

		private void AddHistoryPowerManagementEntry(DateTime time, string powerMgtEvent, string info)
		{
			AddListViewItemToHistory(time, (int)eImageListIcons.PowerManagement, eListViewEntryType.System, powerMgtEvent, info);
		}

		private void AddListViewItemToHistory(EntityLogEntry ele, int imageIndex, eListViewEntryType type, string name, string info)
		{
			AddListViewItemToHistory(ele.Date, imageIndex, type, name, info);
		}

		/// <summary>
		/// Rows are inserted at index 0 so the newest is on top. UpdateHistoryAtStartUp therefore
		/// feeds entries oldest first.
		/// </summary>
		private void AddListViewItemToHistory(DateTime time, int imageIndex, eListViewEntryType type, string name, string info)
		{
			try
			{
				lstHistory.SuspendLayout();
				ListViewEntry lve = new ListViewEntry(time, imageIndex, type, name, info, true);
				lstHistory.Items.Insert(0, lve.Entry);
			}
			finally
			{
				lstHistory.ResumeLayout();
			}
		}

		/// <summary>
		/// Loads entries registered in the last 48 hours of server time, sorted ascending so that
		/// insert-at-top leaves the newest first. Only three entity and operation pairs are shown,
		/// matched case-insensitively.
		/// </summary>
		private void UpdateHistoryAtStartUp()
		{
			IOrderedEnumerable<EntityLogEntry> logEntries = _server.ServiceClient.GetEntityLogEntriesRegisteredNewerThan(_server.ServerNow.AddHours(-48))
				.OrderBy(le => le.Date);
			lstHistory.Items.Clear();
			foreach (EntityLogEntry ele in logEntries)
			{
				switch (ele.EntityType.ToLower())
				{
					case "device":
						if (ele.Operation.ToLower() == "statechanged") { AddHistoryDeviceEntry(ele); }
						break;
					case "scenario":
						if (ele.Operation.ToLower() == "activescenariochanged") { AddHistoryScenarioEntry(ele); }
						break;
					case "schedulemode":
						if (ele.Operation.ToLower() == "activeschedulemodechanged") { AddHistoryScheduleModeEntry(ele); }
						break;
				}
			}
		}

		/// <summary>
		/// Trims from the end, where the oldest rows are, down to 1000. It runs every 10 minutes,
		/// so the list can grow past 1000 in between.
		/// </summary>
		private void ManageHistoryLogList()
		{
			try
			{
				_lastHistoryListLengthCheck = _server.ServerNow;
				lstHistory.SuspendLayout();
				while (lstHistory.Items.Count > 1000)
				{
					lstHistory.Items.RemoveAt(lstHistory.Items.Count - 1);
				}
			}
			finally
			{
				lstHistory.ResumeLayout();
			}
		}
		//-----------------------------------------------------------------------------------------

		// License (1)

		private void ManageLicense()
		{
			// Does nothing without a service client. The check time is stamped first, so the next
			// check waits five minutes whatever the outcome.
			if (_server.ServiceClient == null)
			{
				return;
			}
			_lastLicenseCheck = _server.ServerNow;
			// Only a license that is not Valid shows or hides anything. With a valid license an
			// earlier warning is left as it is.
			if (_server.LicStatus != LicenseStatus.Valid)
			{
				bool devicesDisabled = false;
				foreach (Device d in _server.DeviceList)
				{
					if (d.DisabledByServer)
					{
						devicesDisabled = true;
						break;
					}
				}
				if (devicesDisabled)
				{
					// The warning stays for 60000 ms, that is 60 s, and includes the number of
					// free devices the server allows.
					infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoLicenseMissing"),
						string.Format(_clientSettings.GetLanguageString("infoLicenseMissingBody"), _server.LicenseNumberOfFreeDevices.ToString()),
						SystemIcons.Warning, false, 60000);
					_licenseMessageShown = true;
				}
				else if (_licenseMessageShown)
				{
					infoControl1.HideMsg(false);
					_licenseMessageShown = false;
				}
			}
		}
		//-----------------------------------------------------------------------------------------

		// Devices (5)

		private void RefreshDevicePanel()
		{
			// Rebuilds the panel. The out value is not needed when doRefresh is true.
			bool refreshIsRequired = false;
			RefreshDevicePanel(true, out refreshIsRequired);
		}

		/// <summary>
		/// Dry run. Nothing on the panel changes, and the result tells whether the current control
		/// order differs from the wanted one.
		/// </summary>
		private bool IsDevicePanelRefreshRequired()
		{
			bool refreshIsRequired = false;
			RefreshDevicePanel(false, out refreshIsRequired);
			return refreshIsRequired;
		}

		/// <summary>
		/// Walks the wanted order while keeping a running index: groups by name, each followed by
		/// its devices by name, then the ungrouped devices. The ungrouped devices are headed by a
		/// pseudo group with ID -1 only if some device has a group. With doRefresh the panel is
		/// rebuilt in that order, reusing controls by ID. Without it, each position is compared
		/// with the existing control. Example: groups A and B, devices x in A, z in B and y
		/// ungrouped give A, x, B, z, -1, y at indexes 0 to 5.
		/// </summary>
		private void RefreshDevicePanel(bool doRefresh, out bool refreshIsRequired)
		{
			pnlDevices.SuspendLayout();
			int indPnlDevices = -1;
			refreshIsRequired = false;

			// Save existing device and device group controls for reuise
			var deviceControls = new List<DeviceControl>();
			var deviceGroupControls = new List<DeviceGroupControl>();
			// Existing controls are collected for reuse and the panel emptied. Whatever is still
			// in the lists after the rebuild is disposed below.
			if (doRefresh)
			{
				foreach (Control c in pnlDevices.Controls)
				{
					if (c is DeviceGroupControl)
					{
						DeviceGroupControl dgc = (DeviceGroupControl)c;
						deviceGroupControls.Add(dgc);
					}
					if (c is DeviceControl)
					{
						DeviceControl dc = (DeviceControl)c;
						deviceControls.Add(dc);
					}
				}
				pnlDevices.Controls.Clear();
			}

			// Go through all Devices sorted on Name
			IEnumerable<Device> devices = _server.DeviceList.OrderBy(d => d.Name);
			var deviceGroups = _server.DeviceGroupList.OrderBy(dg => dg.Name);
			bool anyDeviceHadDeviceGroup = false;
			bool deviceGroupAdded = false;
			foreach (DeviceGroup dGrp in deviceGroups)
			{
				deviceGroupAdded = false;
				foreach (Device d in devices)
				{
					// A group with no devices gets no header, because the header is only added
					// with its first matching device.
					if (d.Group != null && d.Group.ID == dGrp.ID)
					{
						if (!deviceGroupAdded)
						{
							indPnlDevices++;
							if (doRefresh)
							{
								AddDeviceGroupToDevicePanel(dGrp, deviceGroupControls);
							}
							else if (!IsDeviceGroupAtIndex(dGrp.ID, indPnlDevices))
							{
								refreshIsRequired = true;
							}
							deviceGroupAdded = true;
							anyDeviceHadDeviceGroup = true;
						}
						indPnlDevices++;
						if (doRefresh)
						{
							AddDeviceToDevicePanel(d, deviceControls);
						}
						else if (!IsDeviceAtIndex(d.ID, indPnlDevices))
						{
							refreshIsRequired = true;
						}
					}
					// Messages are pumped for every device checked, so the window keeps repainting
					// during a long rebuild.
					Application.DoEvents();
				}
			}
			deviceGroupAdded = false;
			foreach (Device d in devices)
			{
				if (d.Group == null)
				{
					if (!deviceGroupAdded && anyDeviceHadDeviceGroup)
					{
						// The pseudo group exists only on the panel, with ID -1.
						// ExpandCollapseDeviceGroup and the collapse settings use the same ID for
						// ungrouped devices.
						DeviceGroup dGrp = new DeviceGroup();
						dGrp.ID = -1;
						indPnlDevices++;
						if (doRefresh)
						{
							AddDeviceGroupToDevicePanel(dGrp, deviceGroupControls);
						}
						else if (!IsDeviceGroupAtIndex(dGrp.ID, indPnlDevices))
						{
							refreshIsRequired = true;
						}
						deviceGroupAdded = true;
					}
					indPnlDevices++;
					if (doRefresh)
					{
						AddDeviceToDevicePanel(d, deviceControls);
					}
					else if (!IsDeviceAtIndex(d.ID, indPnlDevices))
					{
						refreshIsRequired = true;
					}
				}
				Application.DoEvents();
			}
			// Controls left over after the last wanted position need a refresh too.
			if (!doRefresh && pnlDevices.Controls.Count > indPnlDevices + 1)
			{
				refreshIsRequired = true;
			}

			if (doRefresh)
			{
				// Clear device and device group controls that is no longer needed
				while (deviceControls.Count > 0)
				{
					DeviceControl dc = deviceControls[0];
					deviceControls.RemoveAt(0);
					dc.OnSyncDevice -= devControl_OnSyncDevice;
					dc.DisposeControl();
				}
				while (deviceGroupControls.Count > 0)
				{
					DeviceGroupControl dgc = deviceGroupControls[0];
					deviceGroupControls.RemoveAt(0);
					dgc.OnSyncDeviceGroup -= devGroupControl_OnSyncDeviceGroup;
					dgc.DisposeControl();
				}
				// Forces a full collection and a finalizer run after the discarded controls have
				// been disposed.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
			// New and reused controls get the current panel width.
			pnlDevices_Resize(this, null);
			pnlDevices.ResumeLayout();
		}

		/// <summary>
		/// Moves a matching control from the reuse list into the panel, so each saved control is
		/// used at most once. The break after Remove ends the foreach before the modified list is
		/// enumerated again. A new control gets the current size, timeline mode, label option, fade
		/// setting and shown day.
		/// </summary>
		private void AddDeviceToDevicePanel(Device d, List<DeviceControl> deviceControls)
		{
			bool controlFound = false;
			foreach (DeviceControl dc in deviceControls)
			{
				if (d.ID == dc.DeviceID)
				{
					controlFound = true;
					pnlDevices.Controls.Add(dc);
					deviceControls.Remove(dc);
					break;
				}
			}
			if (!controlFound)
			{
				DeviceControl dc = new DeviceControl(d.ID, _clientSettings.DeviceControlSize, _clientSettings.TimeLineViewMode, _clientSettings.ShowDeviceCodeInDeviceLabel);
				dc.OnSyncDevice += devControl_OnSyncDevice;
				dc.ShowDate = this.DeviceShowDay;
				dc.FadeOutBlocksWhereRulesAreNotFulfilled = _clientSettings.FadeOutBlocksWhereRulesAreNotFulfilled;
				pnlDevices.Controls.Add(dc);
			}
		}

		/// <summary>
		/// Same reuse rule as for devices. Headers are matched by group ID, including the -1 pseudo
		/// group.
		/// </summary>
		private void AddDeviceGroupToDevicePanel(DeviceGroup dg, List<DeviceGroupControl> deviceGroupControls)
		{
			bool controlFound = false;
			foreach (DeviceGroupControl dgc in deviceGroupControls)
			{
				if (dg.ID == dgc.DeviceGroupID)
				{
					controlFound = true;
					pnlDevices.Controls.Add(dgc);
					deviceGroupControls.Remove(dgc);
					break;
				}
			}
			if (!controlFound)
			{
				DeviceGroupControl dgc = new DeviceGroupControl(dg.ID, _clientSettings.DeviceControlSize);
				dgc.OnSyncDeviceGroup += devGroupControl_OnSyncDeviceGroup;
				pnlDevices.Controls.Add(dgc);
			}
		}

		/// <summary>
		/// False when the index is past the last control, or the control there is not a group
		/// header with this ID.
		/// </summary>
		private bool IsDeviceGroupAtIndex(int deviceGroupID, int indexPnlDevices)
		{
			bool retVal = false;
			if (pnlDevices.Controls.Count > indexPnlDevices)
			{
				Control con = pnlDevices.Controls[indexPnlDevices];
				if (con is DeviceGroupControl)
				{
					DeviceGroupControl devGroup = (DeviceGroupControl)con;
					if (devGroup.DeviceGroupID == deviceGroupID)
					{
						retVal = true;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// False when the index is past the last control, or the control there is not a device
		/// control for this ID.
		/// </summary>
		private bool IsDeviceAtIndex(int deviceID, int indexPnlDevices)
		{
			bool retVal = false;
			if (pnlDevices.Controls.Count > indexPnlDevices)
			{
				Control con = pnlDevices.Controls[indexPnlDevices];
				if (con is DeviceControl)
				{
					DeviceControl dc = (DeviceControl)con;
					if (dc.DeviceID == deviceID)
					{
						retVal = true;
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Shows or hides the device controls of one group, with -1 for ungrouped devices. Group
		/// headers stay visible, so a collapsed group still shows its header.
		/// </summary>
		private void ExpandCollapseDeviceGroup(bool expand, int deviceGroupID)
		{
			pnlDevices.SuspendLayout();
			foreach (Control c in pnlDevices.Controls)
			{
				if (c is DeviceControl)
				{
					bool deviceOk = false;
					DeviceControl devControl = (DeviceControl)c;
					Device d = _server.GetDeviceByID(devControl.DeviceID);
					if (d.Group != null)
					{
						if (d.Group.ID == deviceGroupID) { deviceOk = true; }
					}
					else if (deviceGroupID == -1)
					{
						deviceOk = true;
					}
					if (deviceOk)
					{
						devControl.Visible = expand;
					}
				}
			}
			pnlDevices.ResumeLayout();
		}

		/// <summary>
		/// Applies the saved collapsed IDs once the panel is built. IDs without a header control on
		/// the panel are ignored.
		/// </summary>
		private void CollapseDeviceGroupsOnStartup()
		{
			foreach (int devGrpId in _clientSettings.CollapsedDeviceGroups)
			{
				foreach (Control c in pnlDevices.Controls)
				{
					if (c is DeviceGroupControl)
					{
						DeviceGroupControl devGrpControl = (DeviceGroupControl)c;
						if (devGrpControl.DeviceGroupID == devGrpId)
						{
							devGrpControl.Expanded = false;
							ExpandCollapseDeviceGroup(false, devGrpId);
							break;
						}
					}
				}
			}
		}
		//-----------------------------------------------------------------------------------------

		// Scenarios (2)

		private void RefreshScenarios()
		{
			// Menu order is the two fixed scenarios, IDs 1 and 2, first, then enabled,
			// non-read-only server scenarios by name. The main menu and the tray menu each get
			// their own item, because a ToolStripItem added to a second collection is removed from
			// the first.
			var mns = new List<ItemObject>();
			// Fixed Scenarios AllAuto & AllManual
			mns.Add(new ItemObject(1, _clientSettings.GetLanguageString("scenarioAllAuto")));
			mns.Add(new ItemObject(2, _clientSettings.GetLanguageString("scenarioAllManual")));
			// Get Scenarios from server
			foreach (Scenario s in _server.ScenarioList.OrderBy(s => s.Name))
			{
				if (!s.ReadOnly && s.Enabled) { mns.Add(new ItemObject(s.ID, s.Name)); }
				// The active scenario is tracked even when it is read-only or disabled and so has
				// no menu item.
				if (s.Active) { _activeScenarioID = s.ID; }
			}
			if (_activeScenarioID < 1) { _activeScenarioID = 1; }
			mnuScenarioScenarios.DropDownItems.Clear();
			mnuSysTrayScenarios.DropDownItems.Clear();
			foreach (ItemObject mn in mns)
			{
				ToolStripMenuItem mnuItem = new ToolStripMenuItem(mn.Name);
				mnuItem.Tag = mn;
				mnuItem.Click += scenarioMenuItem_Click;
				mnuScenarioScenarios.DropDownItems.Add(mnuItem);
				mnuItem = new ToolStripMenuItem(mn.Name);
				mnuItem.Tag = mn;
				mnuItem.Click += scenarioMenuItem_Click;
				mnuSysTrayScenarios.DropDownItems.Add(mnuItem);
			}
			UpdateScenarioControls(_activeScenarioID);
		}

		private void scenarioMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				ItemObject io = (ItemObject)((ToolStripMenuItem)sender).Tag;
				// Menu clicks never force the change, so picking the scenario that is already
				// active sends nothing but still updates the check marks.
				SetActiveScenario(io.Id, false);
				UpdateScenarioControls(io.Id);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when selecting scenario", ex);
			}
		}

		/// <summary>
		/// Sends the change only when the ID differs or forceScenario is set, which the All
		/// Automatic and All Manual commands do. The server is suspended around the call, and
		/// ResumeServer in finally runs on every path.
		/// </summary>
		private void SetActiveScenario(int scenarioID, bool forceScenario)
		{
			try
			{
				if (scenarioID != _activeScenarioID || forceScenario)
				{
					Cursor.Current = Cursors.WaitCursor;
					_activeScenarioID = scenarioID;
					// Save server status
					_server.SuspendServer();
					_server.ServiceClient.SetScenarioActive(_activeScenarioID);
				}
			}
			finally
			{
				// Restore server status
				_server.ResumeServer();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Checks the item with the matching ID in both menus. The status bar falls back to the All
		/// Auto text when the server does not know the ID.
		/// </summary>
		private void UpdateScenarioControls(int scenarioID)
		{
			foreach (ToolStripMenuItem mnuItem in mnuScenarioScenarios.DropDownItems)
			{
				if (((ItemObject)mnuItem.Tag).Id == scenarioID) { mnuItem.Checked = true; }
				else { mnuItem.Checked = false; }
			}
			foreach (ToolStripMenuItem mnuItem in mnuSysTrayScenarios.DropDownItems)
			{
				if (((ItemObject)mnuItem.Tag).Id == scenarioID) { mnuItem.Checked = true; }
				else { mnuItem.Checked = false; }
			}
			Scenario sc = _server.GetScenarioByID(scenarioID);
			if (sc != null)
			{
				lblStatusBarScenario.Text = Helper.GetTranslatedScenarioName(sc);
			}
			else
			{
				lblStatusBarScenario.Text = _clientSettings.GetLanguageString("scenarioAllAuto");
			}
		}
		//-----------------------------------------------------------------------------------------

		// Schedule modes (2)

		private void RefreshScheduleModes()
		{
			// Only enabled modes get menu items, in both menus, sorted by name. The active mode is
			// tracked whatever its enabled state. Unlike scenarios there are no fixed entries.
			IOrderedEnumerable<ScheduleMode> modes = _server.ScheduleModeList.OrderBy(sm => sm.Name);
			mnuSystemMode.DropDownItems.Clear();
			mnuSysTraySystemModes.DropDownItems.Clear();
			foreach (ScheduleMode sm in modes)
			{
				if (sm.Enabled)
				{
					ItemObject io = new ItemObject(sm.ID, sm.Name);
					ToolStripMenuItem mnuItem = new ToolStripMenuItem(io.Name);
					mnuItem.Tag = io;
					mnuItem.Click += systemModeMenuItem_Click;
					mnuSystemMode.DropDownItems.Add(mnuItem);
					mnuItem = new ToolStripMenuItem(io.Name);
					mnuItem.Tag = io;
					mnuItem.Click += systemModeMenuItem_Click;
					mnuSysTraySystemModes.DropDownItems.Add(mnuItem);
				}
				if (sm.Active)
				{
					_activeScheduleModeID = sm.ID;
				}
			}
			UpdateScheduleModeControls(_activeScheduleModeID);
		}

		private void systemModeMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The server is suspended only when the mode changes, but ResumeServer in finally
				// runs after every click.
				ItemObject io = (ItemObject)((ToolStripMenuItem)sender).Tag;
				if (io.Id != _activeScheduleModeID)
				{
					Cursor.Current = Cursors.WaitCursor;
					_activeScheduleModeID = io.Id;
					// Save server status
					_server.SuspendServer();
					_server.ServiceClient.SetScheduleModeActive(_activeScheduleModeID);
				}
				UpdateScheduleModeControls(io.Id);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when selecting system mode", ex);
			}
			finally
			{
				// Restore server status
				_server.ResumeServer();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The status bar shows the mode's name, or the none text when the ID is unknown, including
		/// the initial -1.
		/// </summary>
		private void UpdateScheduleModeControls(int activeScheduleModeID)
		{
			foreach (ToolStripMenuItem mnuItem in mnuSystemMode.DropDownItems)
			{
				if (((ItemObject)mnuItem.Tag).Id == activeScheduleModeID) { mnuItem.Checked = true; }
				else { mnuItem.Checked = false; }
			}
			foreach (ToolStripMenuItem mnuItem in mnuSysTraySystemModes.DropDownItems)
			{
				if (((ItemObject)mnuItem.Tag).Id == activeScheduleModeID) { mnuItem.Checked = true; }
				else { mnuItem.Checked = false; }
			}
			ScheduleMode sm = _server.GetScheduleModeByID(activeScheduleModeID);
			if (sm != null)
			{
				lblStatusBarSystemMode.Text = sm.Name;
			}
			else
			{
				lblStatusBarSystemMode.Text = _clientSettings.GetLanguageString("lblNone");
			}
		}
		//-----------------------------------------------------------------------------------------

		// Data Sources (1)

		private void RefreshDataSources()
		{
			RefreshDataSourceListView();
		}

		/// <summary>
		/// Builds one row per data source, sorted by name: a status icon, then name, formatted
		/// value, time of the used value, and a status column. The status column joins its parts
		/// with " | ", for example the warning text, the short error, the long error, the
		/// next-update time and the raw data.
		/// </summary>
		private void RefreshDataSourceListView()
		{
			try
			{
				string statusTxt = "";
				DateTime dt = DateTime.MinValue;
				lstDataSources.SuspendLayout();
				IOrderedEnumerable<DataSource> lstDataSourcesSorted = _server.DataSourceList.OrderBy(d => d.Name);
				lstDataSources.Items.Clear();
				foreach (DataSource ds in lstDataSourcesSorted)
				{
					int imgIndex = (int)eImageListIcons.StatusOK;
					string shortError = "";
					string longError = "";
					DataSourceValue dsv = ds.UsedValue;
					eDataSourceValueType dsvType = eDataSourceValueType.Bad;
					dsvType = Helper.GetDataSourceStatus(ds, out shortError, out longError);
					if (longError.Length > 0) { shortError = shortError + " | " + longError; }
					switch (dsvType)
					{
						case eDataSourceValueType.Good:
							imgIndex = (int)eImageListIcons.StatusOK;
							// A Good status, like an unknown one, replaces the whole error text
							// with a single status word.
							shortError = _clientSettings.GetLanguageString("lblDataSourceStatusGood");
							break;
						case eDataSourceValueType.Degraded:
							imgIndex = (int)eImageListIcons.StatusWarning;
							shortError = _clientSettings.GetLanguageString("lblDataSourceStatusWarning") + " | " + shortError;
							break;
						case eDataSourceValueType.Bad:
							imgIndex = (int)eImageListIcons.StatusError;
							shortError = _clientSettings.GetLanguageString("lblDataSourceStatusBad") + " | " + shortError;
							break;
						case eDataSourceValueType.Disabled:
							imgIndex = (int)eImageListIcons.StatusWarning;
							shortError = _clientSettings.GetLanguageString("lblDataSourceStatusDisabled") + " | " + shortError;
							break;
						default:
							imgIndex = (int)eImageListIcons.StatusWarning;
							shortError = _clientSettings.GetLanguageString("lblDataSourceStatusUnknown");
							break;
					}

					// The row's Tag holds the data source ID, which lstDataSources_Click reads to
					// open the overview.
					ListViewItem lstVI = new ListViewItem("", imgIndex);
					lstVI.Tag = ds.ID;
					lstVI.SubItems.Add(ds.Name);
					lstVI.SubItems.Add(Helper.GetFormattedValueAndUnit(ds, dsv));
					statusTxt = "(n/a)";
					if (dsv != null)
					{
						dt = dsv.Timestamp;
						if (Helper.IsSameDay(_server.ServerNow, dt))
						{
							statusTxt = _clientSettings.GetTimeString(dt);
						}
						else
						{
							statusTxt = _clientSettings.GetDateTimeString(dt);
						}
					}
					lstVI.SubItems.Add(statusTxt);
					statusTxt = shortError;
					dt = ds.NextRun.HasValue ? ds.NextRun.Value : DateTime.MinValue;
					// The next update is omitted when no run is planned, when the source is polled
					// on demand, or when it is disabled.
					if (dt != DateTime.MinValue && ds.Polling.Type != DataSourcePollScheduleType.OnDemand && dsvType != eDataSourceValueType.Disabled)
					{
						statusTxt = statusTxt + " | " + _clientSettings.GetLanguageString("lblNextUpdate") + " ";
						if (Helper.IsSameDay(_server.ServerNow, dt))
						{
							statusTxt = statusTxt + _clientSettings.GetTimeString(dt);
						}
						else
						{
							statusTxt = statusTxt + _clientSettings.GetDateTimeString(dt);
						}
					}
					if (dsv != null && dsv.RawValue != null && dsv.RawValue.Length > 0)
					{
						statusTxt = statusTxt + " | " + _clientSettings.GetLanguageString("lblRawData") + ": " + dsv.RawValue;
					}
					lstVI.SubItems.Add(statusTxt);
					lstDataSources.Items.Add(lstVI);
				}
			}
			finally
			{
				lstDataSources.ResumeLayout();
			}
		}
		//-----------------------------------------------------------------------------------------

		// "Data source Overview" control (3)

		private void _clientSettings_OnDataSourceOverviewClosed()
		{
			// Acts only on the UI thread and only when a tab was recorded, and then switches back
			// to the tab that opened the overview.
			if (!InvokeRequired && _selectedTabThatOpenedDataSourceOverview > -1)
			{
				tabControl1.SelectedIndex = _selectedTabThatOpenedDataSourceOverview;
			}
		}

		/// <summary>
		/// Replaces any open overview with a new one docked over the data-source tab and records
		/// the tab to return to when it closes.
		/// </summary>
		private void OpenDataSourceHistory(int dataSourceID, int tabIndexResponsibleForOpening)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				_selectedDataSourceID = dataSourceID;
				_selectedTabThatOpenedDataSourceOverview = tabIndexResponsibleForOpening;
				pnlDataSourceHeader.Visible = false;
				if (_selectedDataSourceOverview != null) { _selectedDataSourceOverview.DisposeControl(); _selectedDataSourceOverview = null; }
				_selectedDataSourceOverview = new DataSourceOverview(_selectedDataSourceID);
				tabDataSourceValues.Controls.Add(_selectedDataSourceOverview);
				_selectedDataSourceOverview.BringToFront();
				_selectedDataSourceOverview.Dock = DockStyle.Fill;
			}
			finally
			{
				// Restore cursor type
				Cursor.Current = Cursors.Default;
			}
		}

		private void lstDataSources_Click(object sender, EventArgs e)
		{
			try
			{
				// Acts only when exactly one row is selected and it carries a data source ID.
				if (lstDataSources.SelectedItems.Count == 1)
				{
					ListViewItem lvi = lstDataSources.SelectedItems[0];
					if (lvi != null && lvi.Tag != null)
					{
						OpenDataSourceHistory((int)lvi.Tag, tabControl1.SelectedIndex);
					}
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when retrieving Data Source history values", ex);
			}
		}

		//-----------------------------------------------------------------------------------------

		// Overview Modules (2)

		private void _clientSettings_OnOverviewTabModulesChanged()
		{
			if (InvokeRequired)
			{
				this.Invoke(new ServerGeneralHandler(this.RefreshOverviewTabModules));
			}
			else
			{
				RefreshOverviewTabModules();
			}
		}

		private void dataSourceListControl_OnDataSourceClicked(object sender, ServerIDEventArgs ea)
		{
			if (InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(DSLC_DataSourceClicked), new object[] { sender, ea });
			}
			else
			{
				DSLC_DataSourceClicked(sender, ea);
			}
		}
		/// <summary>
		/// Opens the overview with the current tab as the one to return to, then switches to the
		/// data-source tab.
		/// </summary>
		private void DSLC_DataSourceClicked(object sender, ServerIDEventArgs ea)
		{
			try
			{
				OpenDataSourceHistory(ea.ID, tabControl1.SelectedIndex);
				tabControl1.SelectedTab = tabDataSourceValues;
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Data Source History", ex);
			}
		}

		/// <summary>
		/// Disposes the current modules and adds new ones. They are added from the last configured
		/// to the first because WinForms docks controls starting from the end of the collection,
		/// which leaves element 0 leftmost.
		/// </summary>
		private void RefreshOverviewTabModules()
		{
			try
			{
				pnlOverviewBody.SuspendLayout();
				// Clear modules
				while (pnlOverviewBody.Controls.Count > 0)
				{
					// The loop always reads index 0 and relies on each DisposeControl call
					// removing the control from pnlOverviewBody.
					Control c = pnlOverviewBody.Controls[0];
					if (c is ActiveScheduleModeControl)
					{
						((ActiveScheduleModeControl)c).DisposeControl();
					}
					else if (c is ActiveScenarioControl)
					{
						((ActiveScenarioControl)c).DisposeControl();
					}
					else if (c is DeviceListControl)
					{
						((DeviceListControl)c).DisposeControl();
					}
					else if (c is DataSourceListControl)
					{
						DataSourceListControl dlc = (DataSourceListControl)c;
						// Only the data-source module has a handler on this form, so it is
						// unsubscribed before disposal.
						dlc.OnDataSourceClicked -= dataSourceListControl_OnDataSourceClicked;
						dlc.DisposeControl();
					}
				}
				// Create new modules
				for (int i = _clientSettings.OverviewTabModulesFromLeft.Length - 1; i >= 0; i--)
				{
					eOverviewModule ovwModule = _clientSettings.OverviewTabModulesFromLeft[i];
					switch (ovwModule)
					{
						case eOverviewModule.SystemMode:
							ActiveScheduleModeControl asmc = new ActiveScheduleModeControl();
							// The width of 250 is only a start value. pnlOverviewBody_Resize below
							// sets the shared width.
							asmc.Width = 250; asmc.Dock = DockStyle.Left;
							pnlOverviewBody.Controls.Add(asmc);
							break;
						case eOverviewModule.Scenario:
							ActiveScenarioControl asc = new ActiveScenarioControl();
							asc.Width = 250; asc.Dock = DockStyle.Left;
							pnlOverviewBody.Controls.Add(asc);
							break;
						case eOverviewModule.Devices:
							DeviceListControl dlc = new DeviceListControl();
							dlc.Width = 250; dlc.Dock = DockStyle.Left;
							pnlOverviewBody.Controls.Add(dlc);
							break;
						case eOverviewModule.DataSources:
							DataSourceListControl dslc = new DataSourceListControl();
							dslc.OnDataSourceClicked += dataSourceListControl_OnDataSourceClicked;
							dslc.Width = 250; dslc.Dock = DockStyle.Left;
							pnlOverviewBody.Controls.Add(dslc);
							break;
					}
				}
				pnlOverviewBody_Resize(this, null);
			}
			finally
			{
				pnlOverviewBody.ResumeLayout();
			}
		}

		/// <summary>
		/// Called from ServerStatusChanged, so the modules are disabled or enabled together with
		/// the menus.
		/// </summary>
		private void EnableOverviewTabModules(bool enable)
		{
			foreach (Control c in pnlOverviewBody.Controls)
			{
				c.Enabled = enable;
			}
		}
		//-----------------------------------------------------------------------------------------

		// Misc (14)

		private void tmrMain_Tick(object sender, EventArgs e)
		{
			// The timer is disabled during the tick and re-enabled in finally, so a long tick, for
			// example one showing a dialog or pumping messages in a rebuild, is not entered again
			// by the next Tick.
			tmrMain.Enabled = false;
			try
			{
				// The clock in the status bar shows server time, not local time.
				lblStatusBarSystemTime.Text = _server.ServerNow.ToShortDateString() + " " + _server.ServerNow.ToShortTimeString();
				if (!_suspendWakeUp.SystemSuspended)
				{
					// only if server has been unavailable for a while to avoid initial connection delays
					if (DateTime.Now > _timeServerDisconnected.AddSeconds(15))
					{
						// Connect to Server if disconnected
						switch (_server.ServerStatus)
						{
							// Statuses without a case, such as connect or disconnect in progress,
							// leave the connection alone.
							case eServerStatus.Connected: break;
							case eServerStatus.ConnectFailed:
							case eServerStatus.Disconnected:
							case eServerStatus.DisconnectFailed:
								_server.Connect();
								break;
						}
					}
					if (_server.ServerStatus == eServerStatus.Connected)
					{
						UpdateDeviceShowDay();
						ManageSuspend();
						// Coming-up is rebuilt at most every 5 minutes, and only once 10 s have
						// passed since the latest event. Example: a state change at 12:00:00
						// resets the check time, and the first tick after 12:00:10 rebuilds.
						TimeSpan ts = _server.ServerNow - _lastComingUpCheck;
						if (ts.TotalMinutes > 5)
						{
							ts = _server.ServerNow - _eventTimeForComingUp;
							if (ts.TotalMilliseconds > 10000) { UpdateComingUp(); }
						}
						// The license is checked every 5 minutes of server time and history
						// trimmed every 10 minutes.
						ts = _server.ServerNow - _lastLicenseCheck;
						if (ts.TotalMinutes > 5) { ManageLicense(); }
						ts = _server.ServerNow - _lastHistoryListLengthCheck;
						if (ts.TotalMinutes > 10) { ManageHistoryLogList(); }
					}
				}
				else
				{
					// While suspended, the tick only signals the power manager that the client is
					// running and does no other work.
					_suspendWakeUp.SignalSystemAwake();
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and the timer keeps running, because finally re-enables it.
				ErrHandler.Instance.LogError(ex, true, true);
			}
			finally
			{
				tmrMain.Enabled = true;
			}
		}

		private void tbtnOpenEntity_Click(object sender, EventArgs e)
		{
			// The chosen item's AuxObject holds the entity kind and its Id the entity. The dialog
			// is closed before the matching editor opens non-modally.
			try
			{
				frmOpenEntity frmOpenEntity = new frmOpenEntity();
				DialogResult diaRes = frmOpenEntity.ShowDialog(this);
				if (frmOpenEntity != null && diaRes == DialogResult.OK && frmOpenEntity.SelectedItem != null)
				{
					eOpenEntityType type = (eOpenEntityType)frmOpenEntity.SelectedItem.AuxObject;
					int selectedEntityId = frmOpenEntity.SelectedItem.Id;
					frmOpenEntity.Close();
					switch (type)
					{
						case eOpenEntityType.Device:
							OpenDeviceOptions(selectedEntityId);
							break;
						case eOpenEntityType.GroupSchedule:
							frmSchedule frmSchedule = new frmSchedule(selectedEntityId, true);
							frmSchedule.Show(this);
							break;
						case eOpenEntityType.Scenario:
							frmScenario frmScenario = new frmScenario(selectedEntityId);
							frmScenario.Show(this);
							break;
						case eOpenEntityType.DataSource:
							frmDataSource frmDataSource = new frmDataSource(selectedEntityId);
							frmDataSource.Show(this);
							break;
						case eOpenEntityType.ScheduleMode:
							frmScheduleMode frmScheduleMode = new frmScheduleMode(selectedEntityId);
							frmScheduleMode.Show(this);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Open Item window", ex);
			}
		}

		private void mnuFileNewDevice_Click(object sender, EventArgs e)
		{
			try
			{
				// Each New command seeds its editor with a default object from the server. The
				// editors open non-modally, owned by this form.
				frmDeviceAdd frmDeviceAdd = new frmDeviceAdd(_server.GetDefaultDevice());
				frmDeviceAdd.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening New Device window", ex);
			}
		}

		private void mnuFileDeleteDevice_Click(object sender, EventArgs e)
		{
			try
			{
				frmDeviceDelete frmDeviceDelete = new frmDeviceDelete();
				frmDeviceDelete.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Delete Device window", ex);
			}
		}

		private void mnuFileOpenDevice_Click(object sender, EventArgs e)
		{
			try
			{
				// Once the modal dialog returns, a SelectedItemID above 0 means an item was
				// picked. The dialog is then closed in every case.
				frmDeviceSelect frmDeviceSelect = new frmDeviceSelect();
				frmDeviceSelect.ShowDialog(this);
				if (frmDeviceSelect != null)
				{
					if (frmDeviceSelect.SelectedItemID > 0)
					{
						OpenDeviceOptions(frmDeviceSelect.SelectedItemID);
					}
					frmDeviceSelect.Close();
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Select Device window", ex);
			}
		}

		/// <summary>
		/// Unknown IDs are ignored. Unsupported devices show a warning and get no options window.
		/// </summary>
		private void OpenDeviceOptions(int deviceID)
		{
			Device d = _server.GetDeviceByID(deviceID);
			if (d != null)
			{
				if (d.IsUnsupported())
				{
					MessageBox.Show(_clientSettings.GetLanguageString("msgDeviceIsUnsupported"),
						Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				frmDeviceOptions frmDeviceOptions = new frmDeviceOptions(deviceID);
				frmDeviceOptions.Show(this);
			}
		}

		private void mnuFileNewGroupSchedule_Click(object sender, EventArgs e)
		{
			try
			{
				frmSchedule frmSchedule = new frmSchedule(_server.GetDefaultGroupSchedule());
				frmSchedule.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening New Group Schedule window", ex);
			}
		}

		private void mnuFileDeleteGroupSchedule_Click(object sender, EventArgs e)
		{
			try
			{
				frmScheduleDelete frmScheduleDelete = new frmScheduleDelete();
				frmScheduleDelete.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Delete Schedule window", ex);
			}
		}

		private void mnuFileOpenGroupSchedule_Click(object sender, EventArgs e)
		{
			try
			{
				frmScheduleSelect frmScheduleSelect = new frmScheduleSelect();
				frmScheduleSelect.ShowDialog(this);
				if (frmScheduleSelect != null)
				{
					if (frmScheduleSelect.SelectedItemID > 0)
					{
						// Opened with the same arguments as an existing group schedule from
						// tbtnOpenEntity_Click.
						frmSchedule frmSchedule = new frmSchedule(frmScheduleSelect.SelectedItemID, true);
						frmSchedule.Show(this);
					}
					frmScheduleSelect.Close();
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Select Group Schedule window", ex);
			}
		}

		private void mnuFileNewScenario_Click(object sender, EventArgs e)
		{
			try
			{
				frmScenario frmScenario = new frmScenario(_server.GetDefaultScenario());
				frmScenario.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening New Scenario window", ex);
			}
		}

		private void mnuFileDeleteScenario_Click(object sender, EventArgs e)
		{
			try
			{
				frmScenarioDelete frmScenarioDelete = new frmScenarioDelete();
				frmScenarioDelete.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Delete Scenario window", ex);
			}
		}

		private void mnuFileOpenScenario_Click(object sender, EventArgs e)
		{
			try
			{
				frmScenarioSelect2 frmScenarioSelect = new frmScenarioSelect2();
				frmScenarioSelect.ShowDialog(this);
				if (frmScenarioSelect != null)
				{
					if (frmScenarioSelect.SelectedItemID > 0)
					{
						frmScenario frmScenario = new frmScenario(frmScenarioSelect.SelectedItemID);
						frmScenario.Show(this);
					}
					frmScenarioSelect.Close();
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Select Scenario window", ex);
			}
		}

		private void mnuFileNewDataSource_Click(object sender, EventArgs e)
		{
			try
			{
				frmDataSource frmDataSource = new frmDataSource();
				frmDataSource.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening New Data Source window", ex);
			}
		}

		private void mnuFileDeleteDataSource_Click(object sender, EventArgs e)
		{
			try
			{
				frmDataSourceDelete frmDataSourceDelete = new frmDataSourceDelete();
				frmDataSourceDelete.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Delete Data Source window", ex);
			}
		}

		private void mnuFileOpenDataSource_Click(object sender, EventArgs e)
		{
			try
			{
				frmDataSourceSelect frmDataSourceSelect = new frmDataSourceSelect();
				frmDataSourceSelect.ShowDialog(this);
				if (frmDataSourceSelect != null)
				{
					if (frmDataSourceSelect.SelectedItemID > 0)
					{
						frmDataSource frmDataSource = new frmDataSource(frmDataSourceSelect.SelectedItemID);
						frmDataSource.Show(this);
					}
					frmDataSourceSelect.Close();
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Data Source Options window", ex);
			}
		}

		private void mnuFileNewScheduleMode_Click(object sender, EventArgs e)
		{
			try
			{
				frmScheduleMode frmScheduleMode = new frmScheduleMode(_server.GetDefaultScheduleMode());
				frmScheduleMode.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening New System Mode window", ex);
			}
		}

		private void mnuFileDeleteScheduleMode_Click(object sender, EventArgs e)
		{
			try
			{
				frmScheduleModeDelete frmScheduleModeDelete = new frmScheduleModeDelete();
				frmScheduleModeDelete.Show(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Delete System Mode window", ex);
			}
		}

		private void mnuFileExit_Click(object sender, EventArgs e)
		{
			try
			{
				// Closing goes through frmMain_FormClosing, which saves the settings and
				// disconnects.
				this.Close();
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when closing WelreRel", ex);
			}
		}

		/// <summary>
		/// Stores the new size in settings and marks them dirty, so closing or a suspend saves it,
		/// then applies the size to the existing device and group controls.
		/// </summary>
		private void SetSmallLargeDeviceSize(eUserControlSize newSize)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				pnlDevices.SuspendLayout();
				if (newSize == eUserControlSize.Small)
				{
					mnuViewSmallDevices.Checked = true;
					mnuViewLargeDevices.Checked = false;
				}
				else
				{
					mnuViewSmallDevices.Checked = false;
					mnuViewLargeDevices.Checked = true;
				}
				_clientSettings.DeviceControlSize = newSize;
				_clientSettings.IsDirty = true;
				foreach (Control c in pnlDevices.Controls)
				{
					if (c is DeviceControl)
					{
						DeviceControl dc = (DeviceControl)c;
						if (dc.ControlSize != newSize)
						{
							dc.ControlSize = newSize;
						}
						else
						{
							break;
						}
					}
					else if (c is DeviceGroupControl)
					{
						DeviceGroupControl dgc = (DeviceGroupControl)c;
						if (dgc.ControlSize != newSize)
						{
							dgc.ControlSize = newSize;
						}
						else
						{
							break;
						}
					}
				}
			}
			finally
			{
				pnlDevices.ResumeLayout();
				Cursor.Current = Cursors.Default;
			}
		}

		private void mnuViewSmallDevices_Click(object sender, EventArgs e)
		{
			SetSmallLargeDeviceSize(eUserControlSize.Small);
		}

		private void mnuViewLargeDevices_Click(object sender, EventArgs e)
		{
			SetSmallLargeDeviceSize(eUserControlSize.Large);
		}

		/// <summary>
		/// Raises the settings event for every server group, which comes back through
		/// DeviceGroupExpanded or DeviceGroupCollapsed. The ungrouped pseudo group, -1, is included
		/// only when its header exists on the panel.
		/// </summary>
		private void ExpandCollapseAllDeviceGroups(bool expand)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				pnlDevices.SuspendLayout();
				foreach (DeviceGroup dg in _server.DeviceGroupList)
				{
					if (expand)
					{
						_clientSettings.InvokeOnDeviceGroupExpanded(dg.ID);
					}
					else
					{
						_clientSettings.InvokeOnDeviceGroupCollapsed(dg.ID);
					}
				}
				foreach (Control c in pnlDevices.Controls)
				{
					if (c is DeviceGroupControl && ((DeviceGroupControl)c).DeviceGroupID == -1)
					{
						if (expand)
						{
							_clientSettings.InvokeOnDeviceGroupExpanded(-1);
							break;
						}
						else
						{
							_clientSettings.InvokeOnDeviceGroupCollapsed(-1);
							break;
						}
					}

				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when expanding/collapsing device groups", ex);
			}
			finally
			{
				pnlDevices.ResumeLayout();
				Cursor.Current = Cursors.Default;
			}
		}

		private void mnuViewDeviceGroupsExpand_Click(object sender, EventArgs e)
		{
			ExpandCollapseAllDeviceGroups(true);
		}

		private void mnuViewDeviceGroupsCollapse_Click(object sender, EventArgs e)
		{
			ExpandCollapseAllDeviceGroups(false);
		}

		private void mnuToolsSynchronizeDevicesNow_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The sync call runs on the UI thread with a wait cursor, and a short confirmation
				// is shown afterwards.
				_server.ServiceClient.SyncAllDevicesNow();
				infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSyncAllDevicesDone"), "",
					SystemIcons.Information, 3000);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when synchronizing devices", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void mnuToolsReloadDevices_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Check for devices not found in registry
				Device[] devicesNotFoundInRegistry = _server.GetDevicesNotFoundInRegistry(true);
				// Same confirmation as at startup, but cancelling only stops this reload.
				if (devicesNotFoundInRegistry.Length > 0)
				{
					int numberOfDevicesTobeDeleted = 0;
					foreach (Device d in devicesNotFoundInRegistry)
					{
						if (!d.IsUnsupported())
						{
							numberOfDevicesTobeDeleted++;
						}
					}
					if (numberOfDevicesTobeDeleted > 0)
					{
						// The cursor is reset before the dialog so the user does not see a wait
						// cursor while answering.
						Cursor.Current = Cursors.Default;
						frmDeviceDeleteAsk frmDeviceDeleteAsk = new frmDeviceDeleteAsk();
						if (frmDeviceDeleteAsk.ShowDialog(this) != DialogResult.OK)
						{
							return;
						}
					}
				}

				_server.ReloadDeviceList();
				infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoReloadDevicesDone"), "",
					SystemIcons.Information, 3000);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when reloading devices", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		//-----------------------------------------------------------------------------------------
		// SUSPEND NOW
		private void mnuToolsSuspendNow_Click(object sender, EventArgs e)
		{
			try
			{
				infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoSuspendNow"),
					_clientSettings.GetLanguageString("infoSuspendNowBody"),
					Properties.Resources.PowerManagementSuspending, 5000);
				// SetAllowSuspend(true) also resets the one-minute throttle, so ManageSuspend
				// reacts on the next connected tick.
				_suspendWakeUp.UseForcedSuspend();
				SetAllowSuspend(true);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when invoking Suspend Now function", ex);
			}
		}
		//-----------------------------------------------------------------------------------------

		private void mnuToolsDuoEvents_Click(object sender, EventArgs e)
		{
			try
			{
				var frmDuoEvents = new frmDuoEvents();
				frmDuoEvents.Show(this.FindForm());
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening TellStick Duo Events window", ex);
			}
		}

		private void mnuToolsDeviceCodeList_Click(object sender, EventArgs e)
		{
			try
			{
				var deviceCodesForm = new frmDeviceCodes();
				deviceCodesForm.Show(this.FindForm());
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Device Codes window", ex);
			}
		}

		private void mnuToolsPowerConsumption_Click(object sender, EventArgs e)
		{
			try
			{
				var frmPower = new frmPowerConsumption();
				frmPower.Show(this.FindForm());
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Power Consumption window", ex);
			}
		}

		private void mnuToolsOptions_Click(object sender, EventArgs e)
		{
			OpenOptionsForm("");
		}

		/// <summary>
		/// Creates the window on first use or after it has been disposed, and subscribes to save
		/// completion each time. An open window is not shown again, and tabPageName only applies
		/// when a new window is created.
		/// </summary>
		private void OpenOptionsForm(string tabPageName)
		{
			try
			{
				if (_frmOptions == null)
				{
					_frmOptions = new frmOptions(tabPageName);
					_frmOptions.OnSaveOptionsCompleted += _frmOptions_OnSaveOptionsCompleted;
				}
				if (_frmOptions.IsDisposed)
				{
					_frmOptions = null;
					_frmOptions = new frmOptions(tabPageName);
					_frmOptions.OnSaveOptionsCompleted += _frmOptions_OnSaveOptionsCompleted;
				}
				if (!_frmOptions.Visible) { _frmOptions.Show(this.FindForm()); }
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Options window", ex);
			}
		}

		/// <summary>
		/// Pushes changed display options to the existing device controls. It then refreshes
		/// power-management visibility, the day label, the status bar and the bottom layout, and
		/// forces a coming-up rebuild.
		/// </summary>
		private void _frmOptions_OnSaveOptionsCompleted()
		{
			try
			{
				pnlDevices.SuspendLayout();
				foreach (Control c in pnlDevices.Controls)
				{
					if (c is DeviceControl)
					{
						DeviceControl dc = (DeviceControl)c;
						if (dc.TimeLineViewMode != _clientSettings.TimeLineViewMode)
						{
							dc.TimeLineViewMode = _clientSettings.TimeLineViewMode;
						}
						if (dc.FadeOutBlocksWhereRulesAreNotFulfilled != _clientSettings.FadeOutBlocksWhereRulesAreNotFulfilled)
						{
							dc.FadeOutBlocksWhereRulesAreNotFulfilled = _clientSettings.FadeOutBlocksWhereRulesAreNotFulfilled;
						}
					}
				}
				foreach (Control c in pnlDevices.Controls)
				{
					if (c is DeviceControl)
					{
						((DeviceControl)c).ShowDeviceCodeInDeviceLabel = _clientSettings.ShowDeviceCodeInDeviceLabel;
					}
				}
				UpdatePowerManagementControls();
				UpdateDeviceShowDayLabel();
				InitUpdateOfComingUp(_server.ServerNow);
				UpdateStatusBarDevicesOnOff();
				UpdateBottomPanelLayout();
			}
			finally
			{
				pnlDevices.ResumeLayout();
			}
		}

		private void mnuHelpGettingStarted_Click(object sender, EventArgs e)
		{
			try
			{
				// Same on-demand and recreate-when-disposed rule as OpenOptionsForm, without any
				// event subscription.
				if (_frmGettingStarted == null)
				{
					_frmGettingStarted = new frmGettingStarted();
				}
				if (_frmGettingStarted.IsDisposed)
				{
					_frmGettingStarted = null;
					_frmGettingStarted = new frmGettingStarted();
				}
				if (!_frmGettingStarted.Visible) { _frmGettingStarted.Show(this); }
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening Getting Started window", ex);
			}
		}

		private void mnuHelpAbout_Click(object sender, EventArgs e)
		{
			try
			{
				frmAbout frmAbout = new frmAbout();
				frmAbout.ShowDialog(this);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when opening About window", ex);
			}
		}

		private void mnuModeAllAutomatic_Click(object sender, EventArgs e)
		{
			try
			{
				// With forceScenario set, fixed scenario 1 is sent again even when it is already
				// active.
				SetActiveScenario(1, true);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when setting all devices to Automatic mode", ex);
			}
		}

		private void mnuModeAllManual_Click(object sender, EventArgs e)
		{
			try
			{
				// With forceScenario set, fixed scenario 2 is sent again even when it is already
				// active.
				SetActiveScenario(2, true);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when setting all devices to Manual mode", ex);
			}
		}
		//-----------------------------------------------------------------------------------------
		// POWER MGT (2)
		private void chkAllowSuspend_Click(object sender, EventArgs e)
		{
			try
			{
				// Shared by the checkbox and both Allow suspend menu items. It toggles the field
				// rather than reading Checked, so all three stay in step.
				SetAllowSuspend(!_allowSuspend);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when selecting/clearing Allow suspend", ex);
			}
		}

		/// <summary>
		/// Also the handler of the tray's open item. While suspended, it asks whether to wake. Yes
		/// cancels the suspension and turns Allow suspend off, so no new countdown starts until the
		/// user re-enables it. No or Cancel keeps the window hidden.
		/// </summary>
		private void notifyIconApp_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				bool showApp = true;
				if (_suspendWakeUp.SystemSuspended)
				{
					if (MessageBox.Show(string.Format(_clientSettings.GetLanguageString("msgAskToWakeUp"),
						_suspendWakeUp.WakeUpTime.ToShortDateString(),
						_suspendWakeUp.WakeUpTime.ToLongTimeString()),
						Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						_suspendWakeUp.CancelSuspend();
						SetAllowSuspend(false);
						if (_server.ServerStatus == eServerStatus.Connected)
						{
							mnuSysTrayScenarios.Enabled = true;
							mnuSysTraySuspendNow.Enabled = true;
						}
					}
					else
					{
						showApp = false;
					}
				}
				if (showApp)
				{
					this.Visible = true;
					// Resize form if it is minimized
					if (this.WindowState == FormWindowState.Minimized)
					{
						// Restores the saved state and bounds unless the saved state is itself
						// Minimized, in which case the window becomes Normal.
						if (_clientSettings.AppWindowState != FormWindowState.Minimized)
						{
							this.WindowState = _clientSettings.AppWindowState;
							this.Left = _clientSettings.AppLeft;
							this.Top = _clientSettings.AppTop;
							this.Size = _clientSettings.AppSize;
						}
						else
						{
							this.WindowState = FormWindowState.Normal;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when trying to open the WelreRel user interface.", ex);
			}
		}
		//-----------------------------------------------------------------------------------------
		// CLOCK (3)
		private DateTime DeviceShowDay
		{
			get
			{
				return _deviceShowDay;
			}
			set
			{
				// Strips the time part, so setting ServerNow at 14:30 stores midnight of that day.
				// Controls and the picker change only when the date differs, but the label is
				// refreshed on every set, which also recomputes _followCurrentTime.
				DateTime newDate = new DateTime(value.Year, value.Month, value.Day);
				if (newDate != _deviceShowDay)
				{
					_deviceShowDay = newDate;
					try
					{
						pnlDevices.SuspendLayout();
						foreach (Control c in pnlDevices.Controls)
						{
							if (c is DeviceControl) { ((DeviceControl)c).ShowDate = _deviceShowDay; }
						}
					}
					finally
					{
						pnlDevices.ResumeLayout();
					}
					// Setting the picker raises ValueChanged, but the handler finds the same day
					// already stored and does nothing.
					dteDeviceShowDate.Value = _deviceShowDay;
				}
				UpdateDeviceShowDayLabel();
			}
		}

		/// <summary>
		/// Today is shown bold, with the today text appended. A new Font object is created on every
		/// call.
		/// </summary>
		private void UpdateDeviceShowDayLabel()
		{
			string append = "";
			if (Helper.IsSameDay(_deviceShowDay, _server.ServerNow))
			{
				append = " " + _clientSettings.GetLanguageString("lblToday");
				lblDeviceShowDay.Font = new Font(lblDeviceShowDay.Font, FontStyle.Bold);
				_followCurrentTime = true;
			}
			else
			{
				lblDeviceShowDay.Font = new Font(lblDeviceShowDay.Font, FontStyle.Regular);
				_followCurrentTime = false;
			}
			lblDeviceShowDay.Text = _deviceShowDay.ToShortDateString() + ", " + _server.DayDescription(_deviceShowDay) + append;
		}

		/// <summary>
		/// Follows the server date while following is on, then re-derives the flag from whether the
		/// shown day is today.
		/// </summary>
		private void UpdateDeviceShowDay()
		{
			if (_followCurrentTime)
			{
				DeviceShowDay = _server.ServerNow;
			}
			if (Helper.IsSameDay(_deviceShowDay, _server.ServerNow))
			{
				_followCurrentTime = true;
			}
			else
			{
				_followCurrentTime = false;
			}
		}

		private void dteDeviceShowDate_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Acts only when the picker's day differs from the shown day and the drop-down is
				// not open.
				if (!Helper.IsSameDay(dteDeviceShowDate.Value, DeviceShowDay) && !_changingDeviceShowDay)
				{
					Cursor.Current = Cursors.WaitCursor;
					DeviceShowDay = dteDeviceShowDate.Value;
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when changing day to show", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void dteDeviceShowDate_DropDown(object sender, EventArgs e)
		{
			// Mono's DateTimePicker never raises CloseUp, so there each chosen day is applied at once.
			_changingDeviceShowDay = Type.GetType("Mono.Runtime") == null;
		}

		/// <summary>
		/// Clears the flag and runs ValueChanged once, so the day picked while the drop-down was
		/// open is applied.
		/// </summary>
		private void dteDeviceShowDate_CloseUp(object sender, EventArgs e)
		{
			_changingDeviceShowDay = false;
			dteDeviceShowDate_ValueChanged(this, null);
		}

		private void lnkDeviceShowDatePrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Steps from the stored midnight. Leaving today turns following off through the
				// label update.
				DeviceShowDay = DeviceShowDay.AddDays(-1);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when changing day to show", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void lnkDeviceShowDateNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DeviceShowDay = DeviceShowDay.AddDays(1);
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when changing day to show", ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void lnkOverviewCustomize_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the options window, asking for its main-window page, when a new window has to
			// be created.
			OpenOptionsForm("tabMainWindow");
		}
		//-----------------------------------------------------------------------------------------
		// GUI LAYOUT (3)
		private void pnlDevices_Resize(object sender, EventArgs e)
		{
			// Every control is set to the panel width minus 25 px.
			try
			{
				pnlDevices.SuspendLayout();
				foreach (Control c in pnlDevices.Controls)
				{
					c.Width = pnlDevices.Width - 25;
				}
			}
			finally
			{
				pnlDevices.ResumeLayout();
			}
		}

		/// <summary>
		/// Draws a 2 px gradient line along the bottom of the header, from 2 px in across 75% of
		/// its width. For example, a 400 px header gets a 300 px line. It is skipped at width 0,
		/// because a gradient brush cannot be built on an empty rectangle.
		/// </summary>
		private void pnlDevicesHeader_Paint(object sender, PaintEventArgs e)
		{
			int borderY = pnlDevicesHeader.Height - 1;
			int borderWidth = (int)(pnlDevicesHeader.Width * 0.75);
			if (borderWidth > 0)
			{
				Rectangle rect = new Rectangle(2, borderY, borderWidth, 2);
				LinearGradientMode lgMode = LinearGradientMode.Horizontal;
				LinearGradientBrush LGBrush = new LinearGradientBrush(rect, SystemColors.ControlDarkDark, SystemColors.Window, lgMode);
				e.Graphics.FillRectangle(LGBrush, rect);
			}
		}

		/// <summary>
		/// Docks the tab control back to Fill once the info banner has finished resizing.
		/// </summary>
		private void infoControl1_OnResizeDone()
		{
			try
			{
				// Set as dock style
				tabControl1.Dock = DockStyle.Fill;
				tabControl1.Refresh();
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when resizing was done for InfoControl", ex);
			}
		}

		/// <summary>
		/// While the banner changes height, the tab control is switched from Fill to Top and keeps
		/// its current size, until OnResizeDone docks it back to Fill.
		/// </summary>
		private void infoControl1_OnHeightChanged()
		{
			try
			{
				if (tabControl1.Dock == DockStyle.Fill)
				{
					Size size = tabControl1.Size;
					tabControl1.SuspendLayout();
					tabControl1.Dock = DockStyle.Top;
					tabControl1.Size = size;
					tabControl1.ResumeLayout();
				}
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when height changed for InfoControl", ex);
			}
		}

		/// <summary>
		/// Divides the client width, minus padding and twice the left margin per control, evenly
		/// among the widgets and clamps each to 24–200 px. Example: 500 px wide, no padding, margin
		/// 3 and 4 controls give (500 − 24) / 4 = 119 px each.
		/// </summary>
		private void pnlDataSources_Resize(object sender, EventArgs e)
		{
			try
			{
				pnlDataSources.SuspendLayout();
				int numControls = pnlDataSources.Controls.Count;
				if (numControls > 0)
				{
					int calcWidth = pnlDataSources.ClientSize.Width - pnlDataSources.Padding.Horizontal - (numControls * 2 * pnlDataSources.Margin.Left);
					int controlWidth = 0;
					if (calcWidth > 0)
					{
						controlWidth = calcWidth / numControls;
					}
					if (controlWidth < 24) { controlWidth = 24; }
					if (controlWidth > 200) { controlWidth = 200; }

					foreach (Control c in pnlDataSources.Controls)
					{
						c.SuspendLayout();
						c.Width = controlWidth;
						c.Refresh();
						c.ResumeLayout();
					}
				}
			}
			finally
			{
				pnlDataSources.ResumeLayout();
			}
		}

		/// <summary>
		/// Gives each module an equal share clamped to 200–500 px. For example, 900 px with 4
		/// modules gives 225 px each, while 600 px with 4 gives 150 px, which is raised to 200.
		/// </summary>
		private void pnlOverviewBody_Resize(object sender, EventArgs e)
		{
			int numControls = pnlOverviewBody.Controls.Count;
			if (numControls == 0)
			{
				return;
			}
			try
			{
				pnlOverviewBody.SuspendLayout();
				int controlWidth = pnlOverviewBody.Width / numControls;
				if (controlWidth < 200) { controlWidth = 200; }
				if (controlWidth > 500) { controlWidth = 500; }
				foreach (Control c in pnlOverviewBody.Controls)
				{
					c.Width = controlWidth;
				}
			}
			finally
			{
				pnlOverviewBody.ResumeLayout();
			}
		}


		#endregion Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Holds the image list, timer, tray icon and tray menu created with it in
		/// InitializeComponent, so Dispose below releases them with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuTools;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsSynchronizeDevicesNow;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsReloadDevices;
		private System.Windows.Forms.ToolStripSeparator mnuToolsPowerMgtSeparator;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsTestSuspend;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsPowerConsumption;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsOptions;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBarNumOnOff;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tbtnAllAutomatic;
		private System.Windows.Forms.ToolStripButton tbtnAllManual;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbtnOptions;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabDevices;
		private System.Windows.Forms.TabPage tabHistory;
		private System.Windows.Forms.ToolStripMenuItem mnuScenario;
		private System.Windows.Forms.ToolStripMenuItem mnuScenarioAllAutomatic;
		private System.Windows.Forms.ToolStripMenuItem mnuScenarioAllManual;
		private System.Windows.Forms.ToolStripMenuItem mnuScenarioScenarios;
		private System.Windows.Forms.ToolStripMenuItem allAutomaticToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem partyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private WelreRel.Client.GUI.UserControls.InfoControl infoControl1;
		/// <summary>
		/// Ticks every 1000 ms, as set in InitializeComponent. frmMain_Load enables it only after
		/// startup has finished.
		/// </summary>
		private System.Windows.Forms.Timer tmrMain;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBarSystemTime;
		private WelreRel.Client.GUI.UserControls.SunriseSunsetControl sunriseSunsetControl1;
		/// <summary>
		/// Holds group headers and device controls in display order. RefreshDevicePanel compares by
		/// index, so the control order carries meaning.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel pnlDevices;
		private System.Windows.Forms.Panel pnlDevicesHeader;
		private System.Windows.Forms.LinkLabel lnkDeviceShowDateNext;
		private System.Windows.Forms.LinkLabel lnkDeviceShowDatePrev;
		private System.Windows.Forms.Label lblDeviceShowDay;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSmallDevices;
		private System.Windows.Forms.ToolStripMenuItem mnuViewLargeDevices;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewDevice;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewGroupSchedule;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewScenario;
		private System.Windows.Forms.ToolStripMenuItem mnuFileDelete;
		private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteDevice;
		private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteGroupSchedule;
		private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteScenario;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton tbtnDeviceAdd;
		private System.Windows.Forms.ToolStripButton tbtnGroupScheduleAdd;
		private System.Windows.Forms.ToolStripButton tbtnScenarioAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.TabPage tabComingUp;
		/// <summary>
		/// Cleared and refilled by UpdateComingUp, sorted by time with the next event first.
		/// </summary>
		private System.Windows.Forms.ListView lstComingUp;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		/// <summary>
		/// Shared by the three list views. The constructor replaces its designer images so that
		/// eImageListIcons values index it.
		/// </summary>
		private System.Windows.Forms.ImageList imgListActions;
		/// <summary>
		/// The tray icon also blinks during the suspend countdown and restores the window on
		/// double-click.
		/// </summary>
		private System.Windows.Forms.NotifyIcon notifyIconApp;
		private System.Windows.Forms.ContextMenuStrip mnuSysTray;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTrayOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTrayScenarios;
		private System.Windows.Forms.ToolStripMenuItem allAutomaticToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem partyToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTrayWakeUp;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTrayAllowSuspend;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTrayExit;
		private System.Windows.Forms.ToolStripSeparator mnuSysTrayPowerMgtSeparator;
		private System.Windows.Forms.CheckBox chkAllowSuspend;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		/// <summary>
		/// Newest row at index 0 and at most 1000 rows after each trim.
		/// </summary>
		private System.Windows.Forms.ListView lstHistory;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBarConnectionSpeed;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblComingUpNext;
		private System.Windows.Forms.PictureBox picComingUpNext;
		/// <summary>
		/// Its designer value is overwritten when DeviceShowDay is first set during Load.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dteDeviceShowDate;
		/// <summary>
		/// Its width is set by UpdateBottomPanelLayout, and its child widgets are sized by
		/// pnlDataSources_Resize.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel pnlDataSources;
		private System.Windows.Forms.TabPage tabDataSourceValues;
		private System.Windows.Forms.ListView lstDataSources;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewDataSource;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenDevice;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenGroupSchedule;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenScenario;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenDataSource;
		private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteDataSource;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripButton tbtnDataSourceAdd;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsSuspendNow;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTraySuspendNow;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsAllowSuspend;
		private System.Windows.Forms.Label lblDataSourceHistory;
		private System.Windows.Forms.Panel pnlDataSourceHeader;
		private WelreRel.Client.GUI.UserControls.PowerMeterControl powerMeterControl1;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBarServerName;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem mnuViewDeviceGroupsExpand;
		private System.Windows.Forms.ToolStripMenuItem mnuViewDeviceGroupsCollapse;
		private System.Windows.Forms.ToolStripButton tbtnOpenEntity;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpGettingStarted;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsDuoEvents;
		private System.Windows.Forms.ToolStripMenuItem mnuToolsDeviceCodeList;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.PictureBox picDataSourceListHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripMenuItem mnuFileNewScheduleMode;
		private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteScheduleMode;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpen2;
		private System.Windows.Forms.TabPage tabOverview;
		private System.Windows.Forms.ToolStripButton tbtnScheduleModeAdd;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBarSystemMode;
		private System.Windows.Forms.ToolStripStatusLabel lblStatusBarScenario;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripMenuItem mnuSystemMode;
		private System.Windows.Forms.ToolStripMenuItem mnuSysTraySystemModes;
		/// <summary>
		/// Rebuilt by RefreshOverviewTabModules and enabled or disabled as one by
		/// EnableOverviewTabModules.
		/// </summary>
		private System.Windows.Forms.Panel pnlOverviewBody;
		private System.Windows.Forms.Panel pnlOverviewHeader;
		private System.Windows.Forms.LinkLabel lnkOverviewCustomize;

		/// <summary>
		/// Releases the designer components. _server and _suspendWakeUp are disposed in
		/// frmMain_FormClosing, not here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and binds the handlers above, applying localized texts from the form's
		/// resources. Several controls share a handler: the Allow suspend checkbox and both Allow
		/// suspend menu items, the toolbar add buttons and the New menu items, and the tray open
		/// item and the icon's double-click. The placeholder items in the scenario drop-downs and
		/// the list views are cleared at runtime by RefreshScenarios and the list refresh methods.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.imgListActions = new System.Windows.Forms.ImageList(this.components);
			this.lstDataSources = new System.Windows.Forms.ListView();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.pnlDataSourceHeader = new System.Windows.Forms.Panel();
			this.picDataSourceListHelp = new System.Windows.Forms.PictureBox();
			this.lblDataSourceHistory = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNewDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNewGroupSchedule = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNewDataSource = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileNewScheduleMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileNewScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpen2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenGroupSchedule = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenDataSource = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileDeleteDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileDeleteGroupSchedule = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileDeleteDataSource = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileDeleteScheduleMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileDeleteScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewSmallDevices = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewLargeDevices = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewDeviceGroupsExpand = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewDeviceGroupsCollapse = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuScenarioAllAutomatic = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuScenarioAllManual = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuScenarioScenarios = new System.Windows.Forms.ToolStripMenuItem();
			this.allAutomaticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.partyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsSynchronizeDevicesNow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsReloadDevices = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsPowerMgtSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsTestSuspend = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsSuspendNow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsAllowSuspend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsDuoEvents = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsDeviceCodeList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuToolsPowerConsumption = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpGettingStarted = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatusBarNumOnOff = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusBarSystemMode = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusBarScenario = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusBarServerName = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusBarSystemTime = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblStatusBarConnectionSpeed = new System.Windows.Forms.ToolStripStatusLabel();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.powerMeterControl1 = new WelreRel.Client.GUI.UserControls.PowerMeterControl();
			this.pnlDataSources = new System.Windows.Forms.FlowLayoutPanel();
			this.picComingUpNext = new System.Windows.Forms.PictureBox();
			this.lblComingUpNext = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkAllowSuspend = new System.Windows.Forms.CheckBox();
			this.sunriseSunsetControl1 = new WelreRel.Client.GUI.UserControls.SunriseSunsetControl();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tbtnOpenEntity = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnDeviceAdd = new System.Windows.Forms.ToolStripButton();
			this.tbtnGroupScheduleAdd = new System.Windows.Forms.ToolStripButton();
			this.tbtnDataSourceAdd = new System.Windows.Forms.ToolStripButton();
			this.tbtnScheduleModeAdd = new System.Windows.Forms.ToolStripButton();
			this.tbtnScenarioAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnAllAutomatic = new System.Windows.Forms.ToolStripButton();
			this.tbtnAllManual = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnOptions = new System.Windows.Forms.ToolStripButton();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabOverview = new System.Windows.Forms.TabPage();
			this.pnlOverviewBody = new System.Windows.Forms.Panel();
			this.pnlOverviewHeader = new System.Windows.Forms.Panel();
			this.lnkOverviewCustomize = new System.Windows.Forms.LinkLabel();
			this.tabDevices = new System.Windows.Forms.TabPage();
			this.pnlDevices = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlDevicesHeader = new System.Windows.Forms.Panel();
			this.dteDeviceShowDate = new System.Windows.Forms.DateTimePicker();
			this.lblDeviceShowDay = new System.Windows.Forms.Label();
			this.lnkDeviceShowDateNext = new System.Windows.Forms.LinkLabel();
			this.lnkDeviceShowDatePrev = new System.Windows.Forms.LinkLabel();
			this.tabDataSourceValues = new System.Windows.Forms.TabPage();
			this.tabComingUp = new System.Windows.Forms.TabPage();
			this.lstComingUp = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.tabHistory = new System.Windows.Forms.TabPage();
			this.lstHistory = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.tmrMain = new System.Windows.Forms.Timer(this.components);
			this.notifyIconApp = new System.Windows.Forms.NotifyIcon(this.components);
			this.mnuSysTray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuSysTrayOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSysTraySystemModes = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSysTrayScenarios = new System.Windows.Forms.ToolStripMenuItem();
			this.allAutomaticToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.partyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSysTrayWakeUp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSysTraySuspendNow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSysTrayAllowSuspend = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSysTrayPowerMgtSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSysTrayExit = new System.Windows.Forms.ToolStripMenuItem();
			this.infoControl1 = new WelreRel.Client.GUI.UserControls.InfoControl();
			this.pnlDataSourceHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDataSourceListHelp)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picComingUpNext)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabOverview.SuspendLayout();
			this.pnlOverviewHeader.SuspendLayout();
			this.tabDevices.SuspendLayout();
			this.pnlDevicesHeader.SuspendLayout();
			this.tabDataSourceValues.SuspendLayout();
			this.tabComingUp.SuspendLayout();
			this.tabHistory.SuspendLayout();
			this.mnuSysTray.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgListActions
			// 
			this.imgListActions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListActions.ImageStream")));
			this.imgListActions.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListActions.Images.SetKeyName(0, "DeviceOn.ico");
			this.imgListActions.Images.SetKeyName(1, "DeviceOff.ico");
			this.imgListActions.Images.SetKeyName(2, "SystemMode2 (2).ico");
			// 
			// lstDataSources
			// 
			this.lstDataSources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader11,
			this.columnHeader12,
			this.columnHeader13,
			this.columnHeader14,
			this.columnHeader15});
			resources.ApplyResources(this.lstDataSources, "lstDataSources");
			this.lstDataSources.FullRowSelect = true;
			this.lstDataSources.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			((System.Windows.Forms.ListViewItem)(resources.GetObject("lstDataSources.Items"))),
			((System.Windows.Forms.ListViewItem)(resources.GetObject("lstDataSources.Items1"))),
			((System.Windows.Forms.ListViewItem)(resources.GetObject("lstDataSources.Items2")))});
			this.lstDataSources.Name = "lstDataSources";
			this.lstDataSources.SmallImageList = this.imgListActions;
			this.lstDataSources.UseCompatibleStateImageBehavior = false;
			this.lstDataSources.View = System.Windows.Forms.View.Details;
			this.lstDataSources.Click += new System.EventHandler(this.lstDataSources_Click);
			// 
			// columnHeader11
			// 
			resources.ApplyResources(this.columnHeader11, "columnHeader11");
			// 
			// columnHeader12
			// 
			resources.ApplyResources(this.columnHeader12, "columnHeader12");
			// 
			// columnHeader13
			// 
			resources.ApplyResources(this.columnHeader13, "columnHeader13");
			// 
			// columnHeader14
			// 
			resources.ApplyResources(this.columnHeader14, "columnHeader14");
			// 
			// columnHeader15
			// 
			resources.ApplyResources(this.columnHeader15, "columnHeader15");
			// 
			// pnlDataSourceHeader
			// 
			this.pnlDataSourceHeader.Controls.Add(this.picDataSourceListHelp);
			this.pnlDataSourceHeader.Controls.Add(this.lblDataSourceHistory);
			resources.ApplyResources(this.pnlDataSourceHeader, "pnlDataSourceHeader");
			this.pnlDataSourceHeader.Name = "pnlDataSourceHeader";
			// 
			// picDataSourceListHelp
			// 
			resources.ApplyResources(this.picDataSourceListHelp, "picDataSourceListHelp");
			this.picDataSourceListHelp.Name = "picDataSourceListHelp";
			this.picDataSourceListHelp.TabStop = false;
			// 
			// lblDataSourceHistory
			// 
			resources.ApplyResources(this.lblDataSourceHistory, "lblDataSourceHistory");
			this.lblDataSourceHistory.Name = "lblDataSourceHistory";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuView,
			this.mnuSystemMode,
			this.mnuScenario,
			this.mnuTools,
			this.mnuHelp});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileNew,
			this.mnuFileOpen2,
			this.mnuFileOpen,
			this.toolStripSeparator13,
			this.mnuFileDelete,
			this.toolStripSeparator8,
			this.mnuFileExit});
			this.mnuFile.Name = "mnuFile";
			resources.ApplyResources(this.mnuFile, "mnuFile");
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileNewDevice,
			this.mnuFileNewGroupSchedule,
			this.mnuFileNewDataSource,
			this.toolStripSeparator17,
			this.mnuFileNewScheduleMode,
			this.mnuFileNewScenario});
			this.mnuFileNew.Name = "mnuFileNew";
			resources.ApplyResources(this.mnuFileNew, "mnuFileNew");
			// 
			// mnuFileNewDevice
			// 
			this.mnuFileNewDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceAdd_16;
			this.mnuFileNewDevice.Name = "mnuFileNewDevice";
			resources.ApplyResources(this.mnuFileNewDevice, "mnuFileNewDevice");
			this.mnuFileNewDevice.Click += new System.EventHandler(this.mnuFileNewDevice_Click);
			// 
			// mnuFileNewGroupSchedule
			// 
			this.mnuFileNewGroupSchedule.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleAdd_16;
			this.mnuFileNewGroupSchedule.Name = "mnuFileNewGroupSchedule";
			resources.ApplyResources(this.mnuFileNewGroupSchedule, "mnuFileNewGroupSchedule");
			this.mnuFileNewGroupSchedule.Click += new System.EventHandler(this.mnuFileNewGroupSchedule_Click);
			// 
			// mnuFileNewDataSource
			// 
			this.mnuFileNewDataSource.Image = global::WelreRel.Client.GUI.Properties.Resources.DataSourceAdd_16;
			this.mnuFileNewDataSource.Name = "mnuFileNewDataSource";
			resources.ApplyResources(this.mnuFileNewDataSource, "mnuFileNewDataSource");
			this.mnuFileNewDataSource.Click += new System.EventHandler(this.mnuFileNewDataSource_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
			// 
			// mnuFileNewScheduleMode
			// 
			this.mnuFileNewScheduleMode.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleModeAdd_16;
			this.mnuFileNewScheduleMode.Name = "mnuFileNewScheduleMode";
			resources.ApplyResources(this.mnuFileNewScheduleMode, "mnuFileNewScheduleMode");
			this.mnuFileNewScheduleMode.Click += new System.EventHandler(this.mnuFileNewScheduleMode_Click);
			// 
			// mnuFileNewScenario
			// 
			this.mnuFileNewScenario.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemModeAdd_16;
			this.mnuFileNewScenario.Name = "mnuFileNewScenario";
			resources.ApplyResources(this.mnuFileNewScenario, "mnuFileNewScenario");
			this.mnuFileNewScenario.Click += new System.EventHandler(this.mnuFileNewScenario_Click);
			// 
			// mnuFileOpen2
			// 
			this.mnuFileOpen2.Name = "mnuFileOpen2";
			resources.ApplyResources(this.mnuFileOpen2, "mnuFileOpen2");
			this.mnuFileOpen2.Click += new System.EventHandler(this.tbtnOpenEntity_Click);
			// 
			// mnuFileOpen
			// 
			this.mnuFileOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileOpenDevice,
			this.mnuFileOpenGroupSchedule,
			this.mnuFileOpenScenario,
			this.mnuFileOpenDataSource});
			this.mnuFileOpen.Name = "mnuFileOpen";
			resources.ApplyResources(this.mnuFileOpen, "mnuFileOpen");
			// 
			// mnuFileOpenDevice
			// 
			this.mnuFileOpenDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_16;
			this.mnuFileOpenDevice.Name = "mnuFileOpenDevice";
			resources.ApplyResources(this.mnuFileOpenDevice, "mnuFileOpenDevice");
			this.mnuFileOpenDevice.Click += new System.EventHandler(this.mnuFileOpenDevice_Click);
			// 
			// mnuFileOpenGroupSchedule
			// 
			this.mnuFileOpenGroupSchedule.Image = global::WelreRel.Client.GUI.Properties.Resources.Schedule_16;
			this.mnuFileOpenGroupSchedule.Name = "mnuFileOpenGroupSchedule";
			resources.ApplyResources(this.mnuFileOpenGroupSchedule, "mnuFileOpenGroupSchedule");
			this.mnuFileOpenGroupSchedule.Click += new System.EventHandler(this.mnuFileOpenGroupSchedule_Click);
			// 
			// mnuFileOpenScenario
			// 
			this.mnuFileOpenScenario.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemMode_16;
			this.mnuFileOpenScenario.Name = "mnuFileOpenScenario";
			resources.ApplyResources(this.mnuFileOpenScenario, "mnuFileOpenScenario");
			this.mnuFileOpenScenario.Click += new System.EventHandler(this.mnuFileOpenScenario_Click);
			// 
			// mnuFileOpenDataSource
			// 
			this.mnuFileOpenDataSource.Image = global::WelreRel.Client.GUI.Properties.Resources.DataSource_16;
			this.mnuFileOpenDataSource.Name = "mnuFileOpenDataSource";
			resources.ApplyResources(this.mnuFileOpenDataSource, "mnuFileOpenDataSource");
			this.mnuFileOpenDataSource.Click += new System.EventHandler(this.mnuFileOpenDataSource_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			// 
			// mnuFileDelete
			// 
			this.mnuFileDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileDeleteDevice,
			this.mnuFileDeleteGroupSchedule,
			this.mnuFileDeleteDataSource,
			this.toolStripSeparator18,
			this.mnuFileDeleteScheduleMode,
			this.mnuFileDeleteScenario});
			this.mnuFileDelete.Name = "mnuFileDelete";
			resources.ApplyResources(this.mnuFileDelete, "mnuFileDelete");
			// 
			// mnuFileDeleteDevice
			// 
			this.mnuFileDeleteDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceDelete_16;
			this.mnuFileDeleteDevice.Name = "mnuFileDeleteDevice";
			resources.ApplyResources(this.mnuFileDeleteDevice, "mnuFileDeleteDevice");
			this.mnuFileDeleteDevice.Click += new System.EventHandler(this.mnuFileDeleteDevice_Click);
			// 
			// mnuFileDeleteGroupSchedule
			// 
			this.mnuFileDeleteGroupSchedule.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleDelete_16;
			this.mnuFileDeleteGroupSchedule.Name = "mnuFileDeleteGroupSchedule";
			resources.ApplyResources(this.mnuFileDeleteGroupSchedule, "mnuFileDeleteGroupSchedule");
			this.mnuFileDeleteGroupSchedule.Click += new System.EventHandler(this.mnuFileDeleteGroupSchedule_Click);
			// 
			// mnuFileDeleteDataSource
			// 
			this.mnuFileDeleteDataSource.Image = global::WelreRel.Client.GUI.Properties.Resources.DataSourceDelete_16;
			this.mnuFileDeleteDataSource.Name = "mnuFileDeleteDataSource";
			resources.ApplyResources(this.mnuFileDeleteDataSource, "mnuFileDeleteDataSource");
			this.mnuFileDeleteDataSource.Click += new System.EventHandler(this.mnuFileDeleteDataSource_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
			// 
			// mnuFileDeleteScheduleMode
			// 
			this.mnuFileDeleteScheduleMode.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleModeDelete_16;
			this.mnuFileDeleteScheduleMode.Name = "mnuFileDeleteScheduleMode";
			resources.ApplyResources(this.mnuFileDeleteScheduleMode, "mnuFileDeleteScheduleMode");
			this.mnuFileDeleteScheduleMode.Click += new System.EventHandler(this.mnuFileDeleteScheduleMode_Click);
			// 
			// mnuFileDeleteScenario
			// 
			this.mnuFileDeleteScenario.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemModeDelete_16;
			this.mnuFileDeleteScenario.Name = "mnuFileDeleteScenario";
			resources.ApplyResources(this.mnuFileDeleteScenario, "mnuFileDeleteScenario");
			this.mnuFileDeleteScenario.Click += new System.EventHandler(this.mnuFileDeleteScenario_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Name = "mnuFileExit";
			resources.ApplyResources(this.mnuFileExit, "mnuFileExit");
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuView
			// 
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuViewSmallDevices,
			this.mnuViewLargeDevices,
			this.toolStripSeparator6,
			this.mnuViewDeviceGroupsExpand,
			this.mnuViewDeviceGroupsCollapse});
			this.mnuView.Name = "mnuView";
			resources.ApplyResources(this.mnuView, "mnuView");
			// 
			// mnuViewSmallDevices
			// 
			this.mnuViewSmallDevices.Name = "mnuViewSmallDevices";
			resources.ApplyResources(this.mnuViewSmallDevices, "mnuViewSmallDevices");
			this.mnuViewSmallDevices.Click += new System.EventHandler(this.mnuViewSmallDevices_Click);
			// 
			// mnuViewLargeDevices
			// 
			this.mnuViewLargeDevices.Checked = true;
			this.mnuViewLargeDevices.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuViewLargeDevices.Name = "mnuViewLargeDevices";
			resources.ApplyResources(this.mnuViewLargeDevices, "mnuViewLargeDevices");
			this.mnuViewLargeDevices.Click += new System.EventHandler(this.mnuViewLargeDevices_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// mnuViewDeviceGroupsExpand
			// 
			this.mnuViewDeviceGroupsExpand.Name = "mnuViewDeviceGroupsExpand";
			resources.ApplyResources(this.mnuViewDeviceGroupsExpand, "mnuViewDeviceGroupsExpand");
			this.mnuViewDeviceGroupsExpand.Click += new System.EventHandler(this.mnuViewDeviceGroupsExpand_Click);
			// 
			// mnuViewDeviceGroupsCollapse
			// 
			this.mnuViewDeviceGroupsCollapse.Name = "mnuViewDeviceGroupsCollapse";
			resources.ApplyResources(this.mnuViewDeviceGroupsCollapse, "mnuViewDeviceGroupsCollapse");
			this.mnuViewDeviceGroupsCollapse.Click += new System.EventHandler(this.mnuViewDeviceGroupsCollapse_Click);
			// 
			// mnuSystemMode
			// 
			this.mnuSystemMode.Name = "mnuSystemMode";
			resources.ApplyResources(this.mnuSystemMode, "mnuSystemMode");
			// 
			// mnuScenario
			// 
			this.mnuScenario.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuScenarioAllAutomatic,
			this.mnuScenarioAllManual,
			this.mnuScenarioScenarios});
			this.mnuScenario.Name = "mnuScenario";
			resources.ApplyResources(this.mnuScenario, "mnuScenario");
			// 
			// mnuScenarioAllAutomatic
			// 
			this.mnuScenarioAllAutomatic.Image = global::WelreRel.Client.GUI.Properties.Resources.AutoButton_16;
			this.mnuScenarioAllAutomatic.Name = "mnuScenarioAllAutomatic";
			resources.ApplyResources(this.mnuScenarioAllAutomatic, "mnuScenarioAllAutomatic");
			this.mnuScenarioAllAutomatic.Click += new System.EventHandler(this.mnuModeAllAutomatic_Click);
			// 
			// mnuScenarioAllManual
			// 
			this.mnuScenarioAllManual.Image = global::WelreRel.Client.GUI.Properties.Resources.ManualButton_16;
			this.mnuScenarioAllManual.Name = "mnuScenarioAllManual";
			resources.ApplyResources(this.mnuScenarioAllManual, "mnuScenarioAllManual");
			this.mnuScenarioAllManual.Click += new System.EventHandler(this.mnuModeAllManual_Click);
			// 
			// mnuScenarioScenarios
			// 
			this.mnuScenarioScenarios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.allAutomaticToolStripMenuItem,
			this.toolStripSeparator7,
			this.partyToolStripMenuItem});
			this.mnuScenarioScenarios.Name = "mnuScenarioScenarios";
			resources.ApplyResources(this.mnuScenarioScenarios, "mnuScenarioScenarios");
			// 
			// allAutomaticToolStripMenuItem
			// 
			this.allAutomaticToolStripMenuItem.Checked = true;
			this.allAutomaticToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.allAutomaticToolStripMenuItem.Name = "allAutomaticToolStripMenuItem";
			resources.ApplyResources(this.allAutomaticToolStripMenuItem, "allAutomaticToolStripMenuItem");
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// partyToolStripMenuItem
			// 
			this.partyToolStripMenuItem.Name = "partyToolStripMenuItem";
			resources.ApplyResources(this.partyToolStripMenuItem, "partyToolStripMenuItem");
			// 
			// mnuTools
			// 
			this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuToolsSynchronizeDevicesNow,
			this.toolStripSeparator1,
			this.mnuToolsReloadDevices,
			this.mnuToolsPowerMgtSeparator,
			this.mnuToolsTestSuspend,
			this.mnuToolsSuspendNow,
			this.mnuToolsAllowSuspend,
			this.toolStripSeparator4,
			this.mnuToolsDuoEvents,
			this.mnuToolsDeviceCodeList,
			this.mnuToolsPowerConsumption,
			this.toolStripSeparator16,
			this.mnuToolsOptions});
			this.mnuTools.Name = "mnuTools";
			resources.ApplyResources(this.mnuTools, "mnuTools");
			// 
			// mnuToolsSynchronizeDevicesNow
			// 
			this.mnuToolsSynchronizeDevicesNow.Image = global::WelreRel.Client.GUI.Properties.Resources.Synchronize_16;
			this.mnuToolsSynchronizeDevicesNow.Name = "mnuToolsSynchronizeDevicesNow";
			resources.ApplyResources(this.mnuToolsSynchronizeDevicesNow, "mnuToolsSynchronizeDevicesNow");
			this.mnuToolsSynchronizeDevicesNow.Click += new System.EventHandler(this.mnuToolsSynchronizeDevicesNow_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// mnuToolsReloadDevices
			// 
			this.mnuToolsReloadDevices.Name = "mnuToolsReloadDevices";
			resources.ApplyResources(this.mnuToolsReloadDevices, "mnuToolsReloadDevices");
			this.mnuToolsReloadDevices.Click += new System.EventHandler(this.mnuToolsReloadDevices_Click);
			// 
			// mnuToolsPowerMgtSeparator
			// 
			this.mnuToolsPowerMgtSeparator.Name = "mnuToolsPowerMgtSeparator";
			resources.ApplyResources(this.mnuToolsPowerMgtSeparator, "mnuToolsPowerMgtSeparator");
			// 
			// mnuToolsTestSuspend
			// 
			this.mnuToolsTestSuspend.Name = "mnuToolsTestSuspend";
			resources.ApplyResources(this.mnuToolsTestSuspend, "mnuToolsTestSuspend");
			// 
			// mnuToolsSuspendNow
			// 
			this.mnuToolsSuspendNow.Image = global::WelreRel.Client.GUI.Properties.Resources.PowerManagement_16;
			this.mnuToolsSuspendNow.Name = "mnuToolsSuspendNow";
			resources.ApplyResources(this.mnuToolsSuspendNow, "mnuToolsSuspendNow");
			this.mnuToolsSuspendNow.Click += new System.EventHandler(this.mnuToolsSuspendNow_Click);
			// 
			// mnuToolsAllowSuspend
			// 
			this.mnuToolsAllowSuspend.Checked = true;
			this.mnuToolsAllowSuspend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuToolsAllowSuspend.Name = "mnuToolsAllowSuspend";
			resources.ApplyResources(this.mnuToolsAllowSuspend, "mnuToolsAllowSuspend");
			this.mnuToolsAllowSuspend.Click += new System.EventHandler(this.chkAllowSuspend_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// mnuToolsDuoEvents
			// 
			this.mnuToolsDuoEvents.Name = "mnuToolsDuoEvents";
			resources.ApplyResources(this.mnuToolsDuoEvents, "mnuToolsDuoEvents");
			this.mnuToolsDuoEvents.Click += new System.EventHandler(this.mnuToolsDuoEvents_Click);
			// 
			// mnuToolsDeviceCodeList
			// 
			this.mnuToolsDeviceCodeList.Name = "mnuToolsDeviceCodeList";
			resources.ApplyResources(this.mnuToolsDeviceCodeList, "mnuToolsDeviceCodeList");
			this.mnuToolsDeviceCodeList.Click += new System.EventHandler(this.mnuToolsDeviceCodeList_Click);
			// 
			// mnuToolsPowerConsumption
			// 
			this.mnuToolsPowerConsumption.Name = "mnuToolsPowerConsumption";
			resources.ApplyResources(this.mnuToolsPowerConsumption, "mnuToolsPowerConsumption");
			this.mnuToolsPowerConsumption.Click += new System.EventHandler(this.mnuToolsPowerConsumption_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
			// 
			// mnuToolsOptions
			// 
			this.mnuToolsOptions.Image = global::WelreRel.Client.GUI.Properties.Resources.ConfigButton_16;
			this.mnuToolsOptions.Name = "mnuToolsOptions";
			resources.ApplyResources(this.mnuToolsOptions, "mnuToolsOptions");
			this.mnuToolsOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuHelpGettingStarted,
			this.toolStripSeparator15,
			this.mnuHelpAbout});
			this.mnuHelp.Name = "mnuHelp";
			resources.ApplyResources(this.mnuHelp, "mnuHelp");
			// 
			// mnuHelpGettingStarted
			// 
			this.mnuHelpGettingStarted.Name = "mnuHelpGettingStarted";
			resources.ApplyResources(this.mnuHelpGettingStarted, "mnuHelpGettingStarted");
			this.mnuHelpGettingStarted.Click += new System.EventHandler(this.mnuHelpGettingStarted_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			resources.ApplyResources(this.mnuHelpAbout, "mnuHelpAbout");
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblStatusBarNumOnOff,
			this.toolStripStatusLabel3,
			this.lblStatusBarSystemMode,
			this.lblStatusBarScenario,
			this.toolStripStatusLabel4,
			this.lblStatusBarServerName,
			this.toolStripStatusLabel1,
			this.lblStatusBarSystemTime,
			this.toolStripStatusLabel2,
			this.lblStatusBarConnectionSpeed});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// lblStatusBarNumOnOff
			// 
			this.lblStatusBarNumOnOff.Image = global::WelreRel.Client.GUI.Properties.Resources.Device_16;
			this.lblStatusBarNumOnOff.Name = "lblStatusBarNumOnOff";
			resources.ApplyResources(this.lblStatusBarNumOnOff, "lblStatusBarNumOnOff");
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
			// 
			// lblStatusBarSystemMode
			// 
			resources.ApplyResources(this.lblStatusBarSystemMode, "lblStatusBarSystemMode");
			this.lblStatusBarSystemMode.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleMode_16;
			this.lblStatusBarSystemMode.Name = "lblStatusBarSystemMode";
			// 
			// lblStatusBarScenario
			// 
			resources.ApplyResources(this.lblStatusBarScenario, "lblStatusBarScenario");
			this.lblStatusBarScenario.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemMode_16;
			this.lblStatusBarScenario.Name = "lblStatusBarScenario";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
			// 
			// lblStatusBarServerName
			// 
			this.lblStatusBarServerName.Image = global::WelreRel.Client.GUI.Properties.Resources.Server_16;
			this.lblStatusBarServerName.Name = "lblStatusBarServerName";
			resources.ApplyResources(this.lblStatusBarServerName, "lblStatusBarServerName");
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// lblStatusBarSystemTime
			// 
			this.lblStatusBarSystemTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.lblStatusBarSystemTime.Name = "lblStatusBarSystemTime";
			resources.ApplyResources(this.lblStatusBarSystemTime, "lblStatusBarSystemTime");
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			// 
			// lblStatusBarConnectionSpeed
			// 
			this.lblStatusBarConnectionSpeed.Name = "lblStatusBarConnectionSpeed";
			resources.ApplyResources(this.lblStatusBarConnectionSpeed, "lblStatusBarConnectionSpeed");
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.powerMeterControl1);
			this.pnlBottom.Controls.Add(this.pnlDataSources);
			this.pnlBottom.Controls.Add(this.picComingUpNext);
			this.pnlBottom.Controls.Add(this.lblComingUpNext);
			this.pnlBottom.Controls.Add(this.label1);
			this.pnlBottom.Controls.Add(this.chkAllowSuspend);
			this.pnlBottom.Controls.Add(this.sunriseSunsetControl1);
			resources.ApplyResources(this.pnlBottom, "pnlBottom");
			this.pnlBottom.Name = "pnlBottom";
			// 
			// powerMeterControl1
			// 
			resources.ApplyResources(this.powerMeterControl1, "powerMeterControl1");
			this.powerMeterControl1.CurrentPowerWatt = 38D;
			this.powerMeterControl1.MaxPowerWatt = 100D;
			this.powerMeterControl1.Name = "powerMeterControl1";
			// 
			// pnlDataSources
			// 
			resources.ApplyResources(this.pnlDataSources, "pnlDataSources");
			this.pnlDataSources.Name = "pnlDataSources";
			this.pnlDataSources.Resize += new System.EventHandler(this.pnlDataSources_Resize);
			// 
			// picComingUpNext
			// 
			resources.ApplyResources(this.picComingUpNext, "picComingUpNext");
			this.picComingUpNext.Name = "picComingUpNext";
			this.picComingUpNext.TabStop = false;
			// 
			// lblComingUpNext
			// 
			resources.ApplyResources(this.lblComingUpNext, "lblComingUpNext");
			this.lblComingUpNext.Name = "lblComingUpNext";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// chkAllowSuspend
			// 
			resources.ApplyResources(this.chkAllowSuspend, "chkAllowSuspend");
			this.chkAllowSuspend.Checked = true;
			this.chkAllowSuspend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllowSuspend.Name = "chkAllowSuspend";
			this.chkAllowSuspend.UseVisualStyleBackColor = true;
			this.chkAllowSuspend.Click += new System.EventHandler(this.chkAllowSuspend_Click);
			// 
			// sunriseSunsetControl1
			// 
			resources.ApplyResources(this.sunriseSunsetControl1, "sunriseSunsetControl1");
			this.sunriseSunsetControl1.Name = "sunriseSunsetControl1";
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tbtnOpenEntity,
			this.toolStripSeparator14,
			this.tbtnDeviceAdd,
			this.tbtnGroupScheduleAdd,
			this.tbtnDataSourceAdd,
			this.tbtnScheduleModeAdd,
			this.tbtnScenarioAdd,
			this.toolStripSeparator9,
			this.tbtnAllAutomatic,
			this.tbtnAllManual,
			this.toolStripSeparator3,
			this.tbtnOptions});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tbtnOpenEntity
			// 
			this.tbtnOpenEntity.Image = global::WelreRel.Client.GUI.Properties.Resources.Open_16;
			resources.ApplyResources(this.tbtnOpenEntity, "tbtnOpenEntity");
			this.tbtnOpenEntity.Name = "tbtnOpenEntity";
			this.tbtnOpenEntity.Click += new System.EventHandler(this.tbtnOpenEntity_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
			// 
			// tbtnDeviceAdd
			// 
			this.tbtnDeviceAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtnDeviceAdd.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceAdd_16;
			resources.ApplyResources(this.tbtnDeviceAdd, "tbtnDeviceAdd");
			this.tbtnDeviceAdd.Name = "tbtnDeviceAdd";
			this.tbtnDeviceAdd.Click += new System.EventHandler(this.mnuFileNewDevice_Click);
			// 
			// tbtnGroupScheduleAdd
			// 
			this.tbtnGroupScheduleAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtnGroupScheduleAdd.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleAdd_16;
			resources.ApplyResources(this.tbtnGroupScheduleAdd, "tbtnGroupScheduleAdd");
			this.tbtnGroupScheduleAdd.Name = "tbtnGroupScheduleAdd";
			this.tbtnGroupScheduleAdd.Click += new System.EventHandler(this.mnuFileNewGroupSchedule_Click);
			// 
			// tbtnDataSourceAdd
			// 
			this.tbtnDataSourceAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtnDataSourceAdd.Image = global::WelreRel.Client.GUI.Properties.Resources.DataSourceAdd_16;
			resources.ApplyResources(this.tbtnDataSourceAdd, "tbtnDataSourceAdd");
			this.tbtnDataSourceAdd.Name = "tbtnDataSourceAdd";
			this.tbtnDataSourceAdd.Click += new System.EventHandler(this.mnuFileNewDataSource_Click);
			// 
			// tbtnScheduleModeAdd
			// 
			this.tbtnScheduleModeAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtnScheduleModeAdd.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleModeAdd_16;
			resources.ApplyResources(this.tbtnScheduleModeAdd, "tbtnScheduleModeAdd");
			this.tbtnScheduleModeAdd.Name = "tbtnScheduleModeAdd";
			this.tbtnScheduleModeAdd.Click += new System.EventHandler(this.mnuFileNewScheduleMode_Click);
			// 
			// tbtnScenarioAdd
			// 
			this.tbtnScenarioAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtnScenarioAdd.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemModeAdd_16;
			resources.ApplyResources(this.tbtnScenarioAdd, "tbtnScenarioAdd");
			this.tbtnScenarioAdd.Name = "tbtnScenarioAdd";
			this.tbtnScenarioAdd.Click += new System.EventHandler(this.mnuFileNewScenario_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// tbtnAllAutomatic
			// 
			this.tbtnAllAutomatic.Image = global::WelreRel.Client.GUI.Properties.Resources.AutoButton_16;
			resources.ApplyResources(this.tbtnAllAutomatic, "tbtnAllAutomatic");
			this.tbtnAllAutomatic.Name = "tbtnAllAutomatic";
			this.tbtnAllAutomatic.Click += new System.EventHandler(this.mnuModeAllAutomatic_Click);
			// 
			// tbtnAllManual
			// 
			this.tbtnAllManual.AutoToolTip = false;
			this.tbtnAllManual.Image = global::WelreRel.Client.GUI.Properties.Resources.ManualButton_16;
			resources.ApplyResources(this.tbtnAllManual, "tbtnAllManual");
			this.tbtnAllManual.Name = "tbtnAllManual";
			this.tbtnAllManual.Click += new System.EventHandler(this.mnuModeAllManual_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tbtnOptions
			// 
			this.tbtnOptions.Image = global::WelreRel.Client.GUI.Properties.Resources.ConfigButton_16;
			resources.ApplyResources(this.tbtnOptions, "tbtnOptions");
			this.tbtnOptions.Name = "tbtnOptions";
			this.tbtnOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabOverview);
			this.tabControl1.Controls.Add(this.tabDevices);
			this.tabControl1.Controls.Add(this.tabDataSourceValues);
			this.tabControl1.Controls.Add(this.tabComingUp);
			this.tabControl1.Controls.Add(this.tabHistory);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabOverview
			// 
			this.tabOverview.Controls.Add(this.pnlOverviewBody);
			this.tabOverview.Controls.Add(this.pnlOverviewHeader);
			resources.ApplyResources(this.tabOverview, "tabOverview");
			this.tabOverview.Name = "tabOverview";
			this.tabOverview.UseVisualStyleBackColor = true;
			// 
			// pnlOverviewBody
			// 
			resources.ApplyResources(this.pnlOverviewBody, "pnlOverviewBody");
			this.pnlOverviewBody.Name = "pnlOverviewBody";
			this.pnlOverviewBody.Resize += new System.EventHandler(this.pnlOverviewBody_Resize);
			// 
			// pnlOverviewHeader
			// 
			this.pnlOverviewHeader.Controls.Add(this.lnkOverviewCustomize);
			resources.ApplyResources(this.pnlOverviewHeader, "pnlOverviewHeader");
			this.pnlOverviewHeader.Name = "pnlOverviewHeader";
			// 
			// lnkOverviewCustomize
			// 
			this.lnkOverviewCustomize.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this.lnkOverviewCustomize, "lnkOverviewCustomize");
			this.lnkOverviewCustomize.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkOverviewCustomize.LinkColor = System.Drawing.SystemColors.Highlight;
			this.lnkOverviewCustomize.Name = "lnkOverviewCustomize";
			this.lnkOverviewCustomize.TabStop = true;
			this.lnkOverviewCustomize.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOverviewCustomize_LinkClicked);
			// 
			// tabDevices
			// 
			this.tabDevices.Controls.Add(this.pnlDevices);
			this.tabDevices.Controls.Add(this.pnlDevicesHeader);
			resources.ApplyResources(this.tabDevices, "tabDevices");
			this.tabDevices.Name = "tabDevices";
			this.tabDevices.UseVisualStyleBackColor = true;
			// 
			// pnlDevices
			// 
			resources.ApplyResources(this.pnlDevices, "pnlDevices");
			this.pnlDevices.Name = "pnlDevices";
			this.pnlDevices.Resize += new System.EventHandler(this.pnlDevices_Resize);
			// 
			// pnlDevicesHeader
			// 
			this.pnlDevicesHeader.Controls.Add(this.dteDeviceShowDate);
			this.pnlDevicesHeader.Controls.Add(this.lblDeviceShowDay);
			this.pnlDevicesHeader.Controls.Add(this.lnkDeviceShowDateNext);
			this.pnlDevicesHeader.Controls.Add(this.lnkDeviceShowDatePrev);
			resources.ApplyResources(this.pnlDevicesHeader, "pnlDevicesHeader");
			this.pnlDevicesHeader.Name = "pnlDevicesHeader";
			this.pnlDevicesHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDevicesHeader_Paint);
			// 
			// dteDeviceShowDate
			// 
			resources.ApplyResources(this.dteDeviceShowDate, "dteDeviceShowDate");
			this.dteDeviceShowDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dteDeviceShowDate.Name = "dteDeviceShowDate";
			this.dteDeviceShowDate.Value = new System.DateTime(2009, 1, 1, 0, 0, 0, 0);
			this.dteDeviceShowDate.CloseUp += new System.EventHandler(this.dteDeviceShowDate_CloseUp);
			this.dteDeviceShowDate.ValueChanged += new System.EventHandler(this.dteDeviceShowDate_ValueChanged);
			this.dteDeviceShowDate.DropDown += new System.EventHandler(this.dteDeviceShowDate_DropDown);
			// 
			// lblDeviceShowDay
			// 
			resources.ApplyResources(this.lblDeviceShowDay, "lblDeviceShowDay");
			this.lblDeviceShowDay.Name = "lblDeviceShowDay";
			// 
			// lnkDeviceShowDateNext
			// 
			this.lnkDeviceShowDateNext.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this.lnkDeviceShowDateNext, "lnkDeviceShowDateNext");
			this.lnkDeviceShowDateNext.LinkColor = System.Drawing.SystemColors.Highlight;
			this.lnkDeviceShowDateNext.Name = "lnkDeviceShowDateNext";
			this.lnkDeviceShowDateNext.TabStop = true;
			this.lnkDeviceShowDateNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeviceShowDateNext_LinkClicked);
			// 
			// lnkDeviceShowDatePrev
			// 
			this.lnkDeviceShowDatePrev.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this.lnkDeviceShowDatePrev, "lnkDeviceShowDatePrev");
			this.lnkDeviceShowDatePrev.LinkColor = System.Drawing.SystemColors.Highlight;
			this.lnkDeviceShowDatePrev.Name = "lnkDeviceShowDatePrev";
			this.lnkDeviceShowDatePrev.TabStop = true;
			this.lnkDeviceShowDatePrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeviceShowDatePrev_LinkClicked);
			// 
			// tabDataSourceValues
			// 
			this.tabDataSourceValues.Controls.Add(this.lstDataSources);
			this.tabDataSourceValues.Controls.Add(this.pnlDataSourceHeader);
			resources.ApplyResources(this.tabDataSourceValues, "tabDataSourceValues");
			this.tabDataSourceValues.Name = "tabDataSourceValues";
			this.tabDataSourceValues.UseVisualStyleBackColor = true;
			// 
			// tabComingUp
			// 
			this.tabComingUp.Controls.Add(this.lstComingUp);
			resources.ApplyResources(this.tabComingUp, "tabComingUp");
			this.tabComingUp.Name = "tabComingUp";
			this.tabComingUp.UseVisualStyleBackColor = true;
			// 
			// lstComingUp
			// 
			this.lstComingUp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader5,
			this.columnHeader4});
			resources.ApplyResources(this.lstComingUp, "lstComingUp");
			this.lstComingUp.FullRowSelect = true;
			this.lstComingUp.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			((System.Windows.Forms.ListViewItem)(resources.GetObject("lstComingUp.Items")))});
			this.lstComingUp.MultiSelect = false;
			this.lstComingUp.Name = "lstComingUp";
			this.lstComingUp.SmallImageList = this.imgListActions;
			this.lstComingUp.UseCompatibleStateImageBehavior = false;
			this.lstComingUp.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// tabHistory
			// 
			this.tabHistory.Controls.Add(this.lstHistory);
			resources.ApplyResources(this.tabHistory, "tabHistory");
			this.tabHistory.Name = "tabHistory";
			this.tabHistory.UseVisualStyleBackColor = true;
			// 
			// lstHistory
			// 
			this.lstHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader6,
			this.columnHeader7,
			this.columnHeader8,
			this.columnHeader9,
			this.columnHeader10});
			resources.ApplyResources(this.lstHistory, "lstHistory");
			this.lstHistory.FullRowSelect = true;
			this.lstHistory.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			((System.Windows.Forms.ListViewItem)(resources.GetObject("lstHistory.Items")))});
			this.lstHistory.MultiSelect = false;
			this.lstHistory.Name = "lstHistory";
			this.lstHistory.SmallImageList = this.imgListActions;
			this.lstHistory.UseCompatibleStateImageBehavior = false;
			this.lstHistory.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader7
			// 
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// columnHeader8
			// 
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			// 
			// columnHeader9
			// 
			resources.ApplyResources(this.columnHeader9, "columnHeader9");
			// 
			// columnHeader10
			// 
			resources.ApplyResources(this.columnHeader10, "columnHeader10");
			// 
			// tmrMain
			// 
			this.tmrMain.Interval = 1000;
			this.tmrMain.Tick += new System.EventHandler(this.tmrMain_Tick);
			// 
			// notifyIconApp
			// 
			resources.ApplyResources(this.notifyIconApp, "notifyIconApp");
			// 
			// mnuSysTray
			// 
			this.mnuSysTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSysTrayOpen,
			this.toolStripSeparator10,
			this.mnuSysTraySystemModes,
			this.mnuSysTrayScenarios,
			this.toolStripSeparator12,
			this.mnuSysTrayWakeUp,
			this.mnuSysTraySuspendNow,
			this.mnuSysTrayAllowSuspend,
			this.mnuSysTrayPowerMgtSeparator,
			this.mnuSysTrayExit});
			this.mnuSysTray.Name = "mnuSysTray";
			resources.ApplyResources(this.mnuSysTray, "mnuSysTray");
			// 
			// mnuSysTrayOpen
			// 
			this.mnuSysTrayOpen.Name = "mnuSysTrayOpen";
			resources.ApplyResources(this.mnuSysTrayOpen, "mnuSysTrayOpen");
			this.mnuSysTrayOpen.Click += new System.EventHandler(this.notifyIconApp_DoubleClick);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// mnuSysTraySystemModes
			// 
			this.mnuSysTraySystemModes.Name = "mnuSysTraySystemModes";
			resources.ApplyResources(this.mnuSysTraySystemModes, "mnuSysTraySystemModes");
			// 
			// mnuSysTrayScenarios
			// 
			this.mnuSysTrayScenarios.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.allAutomaticToolStripMenuItem1,
			this.toolStripSeparator11,
			this.partyToolStripMenuItem1});
			this.mnuSysTrayScenarios.Name = "mnuSysTrayScenarios";
			resources.ApplyResources(this.mnuSysTrayScenarios, "mnuSysTrayScenarios");
			// 
			// allAutomaticToolStripMenuItem1
			// 
			this.allAutomaticToolStripMenuItem1.Name = "allAutomaticToolStripMenuItem1";
			resources.ApplyResources(this.allAutomaticToolStripMenuItem1, "allAutomaticToolStripMenuItem1");
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// partyToolStripMenuItem1
			// 
			this.partyToolStripMenuItem1.Name = "partyToolStripMenuItem1";
			resources.ApplyResources(this.partyToolStripMenuItem1, "partyToolStripMenuItem1");
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// mnuSysTrayWakeUp
			// 
			resources.ApplyResources(this.mnuSysTrayWakeUp, "mnuSysTrayWakeUp");
			this.mnuSysTrayWakeUp.Name = "mnuSysTrayWakeUp";
			// 
			// mnuSysTraySuspendNow
			// 
			this.mnuSysTraySuspendNow.Image = global::WelreRel.Client.GUI.Properties.Resources.PowerManagement_16;
			this.mnuSysTraySuspendNow.Name = "mnuSysTraySuspendNow";
			resources.ApplyResources(this.mnuSysTraySuspendNow, "mnuSysTraySuspendNow");
			this.mnuSysTraySuspendNow.Click += new System.EventHandler(this.mnuToolsSuspendNow_Click);
			// 
			// mnuSysTrayAllowSuspend
			// 
			this.mnuSysTrayAllowSuspend.Checked = true;
			this.mnuSysTrayAllowSuspend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mnuSysTrayAllowSuspend.Name = "mnuSysTrayAllowSuspend";
			resources.ApplyResources(this.mnuSysTrayAllowSuspend, "mnuSysTrayAllowSuspend");
			this.mnuSysTrayAllowSuspend.Click += new System.EventHandler(this.chkAllowSuspend_Click);
			// 
			// mnuSysTrayPowerMgtSeparator
			// 
			this.mnuSysTrayPowerMgtSeparator.Name = "mnuSysTrayPowerMgtSeparator";
			resources.ApplyResources(this.mnuSysTrayPowerMgtSeparator, "mnuSysTrayPowerMgtSeparator");
			// 
			// mnuSysTrayExit
			// 
			this.mnuSysTrayExit.Name = "mnuSysTrayExit";
			resources.ApplyResources(this.mnuSysTrayExit, "mnuSysTrayExit");
			this.mnuSysTrayExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// infoControl1
			// 
			resources.ApplyResources(this.infoControl1, "infoControl1");
			this.infoControl1.IconToShow = ((System.Drawing.Icon)(resources.GetObject("infoControl1.IconToShow")));
			this.infoControl1.Name = "infoControl1";
			this.infoControl1.TextBody = "Body";
			this.infoControl1.TextHeader = "Header";
			// 
			// frmMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.infoControl1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.Name = "frmMain";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Shown += new System.EventHandler(this.frmMain_Shown);
			this.pnlDataSourceHeader.ResumeLayout(false);
			this.pnlDataSourceHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDataSourceListHelp)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picComingUpNext)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabOverview.ResumeLayout(false);
			this.pnlOverviewHeader.ResumeLayout(false);
			this.tabDevices.ResumeLayout(false);
			this.pnlDevicesHeader.ResumeLayout(false);
			this.pnlDevicesHeader.PerformLayout();
			this.tabDataSourceValues.ResumeLayout(false);
			this.tabComingUp.ResumeLayout(false);
			this.tabHistory.ResumeLayout(false);
			this.mnuSysTray.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
