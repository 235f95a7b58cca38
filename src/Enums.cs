/*
 * Declares the enumerations shared across this namespace for languages, server state, devices,
 * scenarios, tabs, guide steps and severity. Most members take implicit sequential values from
 * zero, so inserting a member shifts the numbers of those after it.
 */
namespace WelreRel.Client.GUI
{
	public enum eLanguage
	{
		English = 0,
		Swedish,
	}

	public enum eServerConnectionSpeed
	{
		Unknown = 0,
		VeryFast,
		Fast,
		Average,
		Slow,
		VerySlow,
	}

	/// <summary>
	/// No member is set explicitly, so Connected is 0 and is the default value.
	/// </summary>
	public enum eServerStatus
	{
		Connected,
		ConnectInProgress,
		ConnectFailed,
		Disconnected,
		DisconnectInProgress,
		DisconnectFailed,
	}

	public enum eDataSourceValueType
	{
		Good,
		Degraded,
		Bad,
		Unknown,
		Disabled,
	}

	public enum eTimeFormat
	{
		HHmm,
		HHmmss,
	}

	public enum eOverviewModule
	{
		None = 0,
		SystemMode,
		Scenario,
		Devices,
		DataSources,
	}

	public enum eDeviceState
	{
		/// <summary>
		/// Set to -1 so that it is distinct from the zero default Unknown.
		/// </summary>
		NotDefined = -1,
		Unknown = 0,
		Off,
		On,
	}

	public enum eDeviceMode
	{
		Unknown = 0,
		Manual,
		Auto,
		SemiManual,
		Timer,
	}

	public enum eDeviceGroup
	{
		/// <summary>
		/// The only named member is -1; any zero or positive value has no name here.
		/// </summary>
		None = -1,
	}

	public enum eDeviceAutoModeType
	{
		None = -1,
		Unknown = 0,
		Schedule,
		Scenario,
		ScheduleAndRule,
		SemiManual,
	}

	public enum eSystemScenarioID
	{
		/// <summary>
		/// Numbering starts at 1, so the default value 0 matches no member.
		/// </summary>
		AllAuto = 1,
		AllManual = 2,
	}

	public enum eListViewEntryType
	{
		Unknown = 0,
		Device,
		Scenario,
		System,
		ScheduleMode,
	}

	public enum eSuspensionType
	{
		None = 0,
		Standby,
		Hibernate,
	}

	public enum eUserControlSize
	{
		Smallest = 0,
		Small,
		Normal,
		Large,
		Largest,
	}

	public enum eSuspensionAllowType
	{
		Always = 0,
		KeepAwakeBetweenHours,
	}

	public enum eOpenEntityType
	{
		Device = 0,
		GroupSchedule,
		Scenario,
		DataSource,
		ScheduleMode,
	}

	public enum eServerCheckStateFrequency
	{
		Low = 0,
		High,
	}

	public enum eMainWindowTab
	{
		Overview = 0,
		Devices,
		DataSources,
		ComingUp,
		History
	}

	public enum eSelectServerMessageType
	{
		None = 0,
		ConnectFailed,
	}

	public enum eTelldusDriverState
	{
		Installed = 0,
		NotInstalled,
		ErrorCheckingIfInstalled,
		NotSupported,
	}

	public enum eGettingStartedStep
	{
		S000_Start = 0,
		S010_Coordinates,
		S020_CreateDevice,
		S030_OpenDeviceOptions,
		S040_CreateDeviceSchedule,
		S050_ControlBySun,
		S060_ManualControl,
		S065_CreateSystemMode,
		S070_CreateGroupSchedule,
		S080_CreateScenario,
		S090_UseDeviceGroups,
		S100_DataSource,
		S110_OtherClients,
		S900_Finish,
		/// <summary>
		/// With contiguous values from zero, SMAX is 14, which equals the number of steps above it.
		/// </summary>
		SMAX, // add new steps above this one!
	}

	public enum eSeverity
	{
		Info = 0,
		Warning,
		Error,
	}
}
