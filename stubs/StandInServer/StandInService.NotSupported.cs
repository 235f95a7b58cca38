// The stand-in server for tests and local runs: the operations of the contract the client never
// calls. Not the real server.
using System;

namespace WelreRel.StandInServer
{
    public partial class StandInService
    {
        public WelreRel.Common.Entities.CalendarDate[] GetCalendarDatesByTimePeriod(DateTime from, DateTime to)
        {
            throw new NotSupportedException();
        }

        public string[] GetSystemDefinedSystemSettingNames()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.SystemSetting GetSystemSettingById(int id)
        {
            throw new NotSupportedException();
        }

        public int SaveSystemSetting(WelreRel.Common.Entities.SystemSetting setting)
        {
            throw new NotSupportedException();
        }

        public bool DeleteSystemSettingById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.SystemState[] GetSystemStates()
        {
            throw new NotSupportedException();
        }

        public string[] GetSystemDefinedSystemStateNames()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.SystemState GetSystemStateById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.SystemState GetSystemStateByName(string name)
        {
            throw new NotSupportedException();
        }

        public int SaveSystemState(WelreRel.Common.Entities.SystemState s)
        {
            throw new NotSupportedException();
        }

        public bool DeleteSystemStateById(int id)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDeviceByIdWithOptions(int deviceId, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDevicesByIdWithOptions(int[] deviceIds, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool SetDeviceStateAndDimLevelByDeviceId(int deviceId, int stateId, Nullable<int> dimLvl)
        {
            throw new NotSupportedException();
        }

        public bool SetDeviceManualTargetStateAndDimLevelByDeviceId(int deviceId, int stateId, Nullable<int> dimLvl)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceConsumptionSummary GetDeviceConsumptionSummaryByDeviceId(int deviceId)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceConsumptionSummary[] GetDeviceConsumptionSummaries()
        {
            throw new NotSupportedException();
        }

        public void ResetDeviceConsumptionSummaryByDeviceId(int deviceId)
        {
            throw new NotSupportedException();
        }

        public void ResetDeviceConsumptionSummaries()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceGroup GetDeviceGroupById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceMode[] GetDeviceModes()
        {
            throw new NotSupportedException();
        }

        public int SaveDeviceMode(WelreRel.Common.Entities.DeviceMode d)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDeviceModeById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceMode GetDeviceModeById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceMode GetDeviceModeByName(string name)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceState[] GetDeviceStates()
        {
            throw new NotSupportedException();
        }

        public int SaveDeviceState(WelreRel.Common.Entities.DeviceState d)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDeviceStateById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceState GetDeviceStateById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceState GetDeviceStateByName(string name)
        {
            throw new NotSupportedException();
        }

        public int SaveDeviceType(WelreRel.Common.Entities.DeviceType deviceType)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDeviceTypeById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceType GetDeviceTypeById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceType GetDeviceTypeByName(string name)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceAction[] GetDeviceActions()
        {
            throw new NotSupportedException();
        }

        public int SaveDeviceAction(WelreRel.Common.Entities.DeviceAction d)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDeviceActionById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceAction GetDeviceActionById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceAction GetDeviceActionByName(string name)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Device[] GetDevicesFromRegistry()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Device[] GetDevicesNotFoundInRegistry()
        {
            throw new NotSupportedException();
        }

        public int SynchronizeStoredDevicesWithRegistry()
        {
            throw new NotSupportedException();
        }

        public void SynchronizeDeviceNameDeviceCodeAndDeviceTypeWithRegistry()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DeviceEvent[] GetCalculatedDeviceEventsByDeviceIdAndScheduleModeIdExtended(int deviceId, int scheduleModeId, DateTime from, DateTime to, WelreRel.Common.Entities.ScheduleCalculationMode calculationMode, bool includeMostPreviousEvent)
        {
            throw new NotSupportedException();
        }

        public bool DeleteScheduleByIdWithOptions(int scheduleId, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool DeleteSchedulesByIdWithOptions(int[] scheduleIds, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool DeleteGroupScheduleByIdWithOptions(int groupScheduleId, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool DeleteGroupSchedulesByIdWithOptions(int[] groupScheduleIds, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public double GetDeviceHoursOnAccordingToSchedule(int deviceId, DateTime fromDate, DateTime toDate)
        {
            throw new NotSupportedException();
        }

        public double GetDevicePowerConsumptionAccordingToSchedule(int deviceId, DateTime fromDate, DateTime toDate)
        {
            throw new NotSupportedException();
        }

        public double GetDeviceHoursOnAccordingToScheduleAndMode(int deviceId, int scheduleModeId, DateTime fromDate, DateTime toDate)
        {
            throw new NotSupportedException();
        }

        public double GetDevicePowerConsumptionAccordingToScheduleAndMode(int deviceId, int scheduleModeId, DateTime fromDate, DateTime toDate)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.ScheduleEntry[] GetScheduleEntries()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.ScheduleEntry GetScheduleEntryById(int id)
        {
            throw new NotSupportedException();
        }

        public Nullable<DateTime> GetSunriseByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, DateTime d)
        {
            throw new NotSupportedException();
        }

        public Nullable<DateTime> GetSunsetByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, DateTime d)
        {
            throw new NotSupportedException();
        }

        public Nullable<DateTime> GetCivilDuskByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, DateTime d)
        {
            throw new NotSupportedException();
        }

        public Nullable<DateTime> GetCivilDawnByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, DateTime d)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.SunEventSet GetSunEventSetByDate(WelreRel.Common.Entities.CoordinateSet cs, DateTime d)
        {
            throw new NotSupportedException();
        }

        public bool ClearEntityPools()
        {
            throw new NotSupportedException();
        }

        public string[] GetServerAssembliesLoaded()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.EntityLogEntry[] GetEntityLogEntries()
        {
            throw new NotSupportedException();
        }

        public void SetScenarioInactive(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Scenario GetActiveScenario()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Scenario GetScenarioById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Scenario GetScenarioByAbbreviation(string abbrev)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Scenario GetScenarioByName(string name)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Scenario[] GetScenariosByDeviceId(int deviceId)
        {
            throw new NotSupportedException();
        }

        public int DeleteScheduledScenarios()
        {
            throw new NotSupportedException();
        }

        public bool DeleteDataSourceByIdWithOptions(int dataSourceId, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool DeleteDataSourcesByIdWithOptions(int[] dataSourceIds, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DataSource GetDataSourceByName(string name, bool includeLastValueData)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DataSource GetDataSourceTemplateByTypeName(string typeName)
        {
            throw new NotSupportedException();
        }

        public string[] GetDataSourceTypeNames()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValues()
        {
            throw new NotSupportedException();
        }

        public bool DeleteDataSourceValueById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DataSourceValue GetDataSourceValueById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.DataSourceValue GetDataSourceValueLastCollectedByDataSourceId(int dataSourceId, bool skipInvalidValues)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.EntityRuleSet GetEntityRuleSetById(int id)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.EntityRuleSet[] GetEntityRuleSetsByEntityIdAndEntityTypeName(int id, string typeName)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.EntityRuleSetEvaluationResult GetEntityRuleSetEvaluationResult(WelreRel.Common.Entities.EntityRuleSet ers)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.EntityRuleEvaluationResult GetEntityRuleEvaluationResult(WelreRel.Common.Entities.EntityRule er)
        {
            throw new NotSupportedException();
        }

        public string[] QueryDataSource_TemperaturNu_GetNamesOfAllStations(bool skipInactiveStations)
        {
            throw new NotSupportedException();
        }

        public bool GetInvocationPostponedFlag()
        {
            throw new NotSupportedException();
        }

        public void PostponeInvocationTo(DateTime d)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.LicenseStatus CheckLicenseData(string name, string key)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Monitoring.NativeEntityEvent[] GetInterceptionHistory(int maxCount)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.PeripheralPort[] GetPeripheralPorts()
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.ScheduleMode GetScheduleModeById(int scheduleModeId)
        {
            throw new NotSupportedException();
        }

        public bool DeleteScheduleModeById(int scheduleModeId)
        {
            throw new NotSupportedException();
        }

        public bool DeleteScheduleModesByIdWithOptions(int[] scheduleModeIds, WelreRel.Common.Entities.DeletionOption option)
        {
            throw new NotSupportedException();
        }

        public bool DeleteScheduleModeScheduleConnectionsByScheduleModeId(int scheduleModeId)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.Schedule[] GetSchedulesByScheduleModeId(int scheduleModeId)
        {
            throw new NotSupportedException();
        }

        public WelreRel.Common.Entities.ScheduleMode GetActiveScheduleMode()
        {
            throw new NotSupportedException();
        }
    }
}
