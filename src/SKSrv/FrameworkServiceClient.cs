namespace WelreRel.Client.GUI.SKSrv {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FrameworkServiceClient : System.ServiceModel.ClientBase<WelreRel.Client.GUI.SKSrv.FrameworkService>, WelreRel.Client.GUI.SKSrv.FrameworkService {
        public FrameworkServiceClient() {
        }
        
        public FrameworkServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FrameworkServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FrameworkServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FrameworkServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WelreRel.Common.Entities.CalendarDate[] GetCalendarDatesByTimePeriod(System.DateTime from, System.DateTime to) {
            return base.Channel.GetCalendarDatesByTimePeriod(from, to);
        }
        
        public WelreRel.Common.Entities.CalendarDateDefinition[] GetCalendarDateDefinitions() {
            return base.Channel.GetCalendarDateDefinitions();
        }
        
        public int SaveCalendarDateDefinition(WelreRel.Common.Entities.CalendarDateDefinition c) {
            return base.Channel.SaveCalendarDateDefinition(c);
        }
        
        public bool DeleteCalendarDateDefinitionById(int id) {
            return base.Channel.DeleteCalendarDateDefinitionById(id);
        }
        
        public WelreRel.Common.Entities.SystemSetting[] GetSystemSettings() {
            return base.Channel.GetSystemSettings();
        }
        
        public string[] GetSystemDefinedSystemSettingNames() {
            return base.Channel.GetSystemDefinedSystemSettingNames();
        }
        
        public WelreRel.Common.Entities.SystemSetting GetSystemSettingById(int id) {
            return base.Channel.GetSystemSettingById(id);
        }
        
        public WelreRel.Common.Entities.SystemSetting GetSystemSettingByName(string name) {
            return base.Channel.GetSystemSettingByName(name);
        }
        
        public int SaveSystemSetting(WelreRel.Common.Entities.SystemSetting setting) {
            return base.Channel.SaveSystemSetting(setting);
        }
        
        public int SaveSystemSettingByNameAndStringValue(string name, string value) {
            return base.Channel.SaveSystemSettingByNameAndStringValue(name, value);
        }
        
        public bool DeleteSystemSettingById(int id) {
            return base.Channel.DeleteSystemSettingById(id);
        }
        
        public WelreRel.Common.Entities.SystemState[] GetSystemStates() {
            return base.Channel.GetSystemStates();
        }
        
        public string[] GetSystemDefinedSystemStateNames() {
            return base.Channel.GetSystemDefinedSystemStateNames();
        }
        
        public WelreRel.Common.Entities.SystemState GetSystemStateById(int id) {
            return base.Channel.GetSystemStateById(id);
        }
        
        public WelreRel.Common.Entities.SystemState GetSystemStateByName(string name) {
            return base.Channel.GetSystemStateByName(name);
        }
        
        public int SaveSystemState(WelreRel.Common.Entities.SystemState s) {
            return base.Channel.SaveSystemState(s);
        }
        
        public bool DeleteSystemStateById(int id) {
            return base.Channel.DeleteSystemStateById(id);
        }
        
        public WelreRel.Common.Entities.Device[] GetDevices() {
            return base.Channel.GetDevices();
        }
        
        public int SaveDevice(WelreRel.Common.Entities.Device d, bool modifyRegistryAccordingly) {
            return base.Channel.SaveDevice(d, modifyRegistryAccordingly);
        }
        
        public bool DeleteDeviceById(int id, bool removeFromRegistry) {
            return base.Channel.DeleteDeviceById(id, removeFromRegistry);
        }
        
        public bool DeleteDeviceByIdWithOptions(int deviceId, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteDeviceByIdWithOptions(deviceId, option);
        }
        
        public bool DeleteDevicesByIdWithOptions(int[] deviceIds, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteDevicesByIdWithOptions(deviceIds, option);
        }
        
        public WelreRel.Common.Entities.Device GetDeviceById(int id) {
            return base.Channel.GetDeviceById(id);
        }
        
        public bool SetDeviceStateAndDimLevelByDeviceId(int deviceId, int stateId, System.Nullable<int> dimLvl) {
            return base.Channel.SetDeviceStateAndDimLevelByDeviceId(deviceId, stateId, dimLvl);
        }
        
        public bool SetDeviceManualTargetStateAndDimLevelByDeviceId(int deviceId, int stateId, System.Nullable<int> dimLvl) {
            return base.Channel.SetDeviceManualTargetStateAndDimLevelByDeviceId(deviceId, stateId, dimLvl);
        }
        
        public bool Learn(int deviceId) {
            return base.Channel.Learn(deviceId);
        }
        
        public void PerformActionByDeviceId(int deviceId, bool switchToSemiAuto, int actionId, System.Nullable<int> dimLvl, double time) {
            base.Channel.PerformActionByDeviceId(deviceId, switchToSemiAuto, actionId, dimLvl, time);
        }
        
        public void CancelSemiAutoModeByDeviceId(int deviceId) {
            base.Channel.CancelSemiAutoModeByDeviceId(deviceId);
        }
        
        public WelreRel.Common.Entities.DeviceConsumptionSummary GetDeviceConsumptionSummaryByDeviceId(int deviceId) {
            return base.Channel.GetDeviceConsumptionSummaryByDeviceId(deviceId);
        }
        
        public WelreRel.Common.Entities.DeviceConsumptionSummary[] GetDeviceConsumptionSummaries() {
            return base.Channel.GetDeviceConsumptionSummaries();
        }
        
        public void ResetDeviceConsumptionSummaryByDeviceId(int deviceId) {
            base.Channel.ResetDeviceConsumptionSummaryByDeviceId(deviceId);
        }
        
        public void ResetDeviceConsumptionSummaries() {
            base.Channel.ResetDeviceConsumptionSummaries();
        }
        
        public WelreRel.Common.Entities.DeviceGroup[] GetDeviceGroups() {
            return base.Channel.GetDeviceGroups();
        }
        
        public int SaveDeviceGroup(WelreRel.Common.Entities.DeviceGroup d) {
            return base.Channel.SaveDeviceGroup(d);
        }
        
        public bool DeleteDeviceGroupById(int id) {
            return base.Channel.DeleteDeviceGroupById(id);
        }
        
        public WelreRel.Common.Entities.DeviceGroup GetDeviceGroupById(int id) {
            return base.Channel.GetDeviceGroupById(id);
        }
        
        public System.DateTime getTimerDate(int devId) {
            return base.Channel.getTimerDate(devId);
        }
        
        public void startTelldusService() {
            base.Channel.startTelldusService();
        }
        
        public bool CheckForTellstickDriver() {
            return base.Channel.CheckForTellstickDriver();
        }
        
        public bool CheckForTellstick() {
            return base.Channel.CheckForTellstick();
        }
        
        public void PerformActionByDeviceGroupId(int deviceGroupId, bool switchToSemiAuto, int actionId, System.Nullable<int> dimLvl) {
            base.Channel.PerformActionByDeviceGroupId(deviceGroupId, switchToSemiAuto, actionId, dimLvl);
        }
        
        public void CancelSemiAutoModeByDeviceGroupId(int deviceGroupId) {
            base.Channel.CancelSemiAutoModeByDeviceGroupId(deviceGroupId);
        }
        
        public WelreRel.Common.Entities.DeviceMode[] GetDeviceModes() {
            return base.Channel.GetDeviceModes();
        }
        
        public int SaveDeviceMode(WelreRel.Common.Entities.DeviceMode d) {
            return base.Channel.SaveDeviceMode(d);
        }
        
        public bool DeleteDeviceModeById(int id) {
            return base.Channel.DeleteDeviceModeById(id);
        }
        
        public WelreRel.Common.Entities.DeviceMode GetDeviceModeById(int id) {
            return base.Channel.GetDeviceModeById(id);
        }
        
        public WelreRel.Common.Entities.DeviceMode GetDeviceModeByName(string name) {
            return base.Channel.GetDeviceModeByName(name);
        }
        
        public WelreRel.Common.Entities.DeviceState[] GetDeviceStates() {
            return base.Channel.GetDeviceStates();
        }
        
        public int SaveDeviceState(WelreRel.Common.Entities.DeviceState d) {
            return base.Channel.SaveDeviceState(d);
        }
        
        public bool DeleteDeviceStateById(int id) {
            return base.Channel.DeleteDeviceStateById(id);
        }
        
        public WelreRel.Common.Entities.DeviceState GetDeviceStateById(int id) {
            return base.Channel.GetDeviceStateById(id);
        }
        
        public WelreRel.Common.Entities.DeviceState GetDeviceStateByName(string name) {
            return base.Channel.GetDeviceStateByName(name);
        }
        
        public WelreRel.Common.Entities.DeviceType[] GetDeviceTypes() {
            return base.Channel.GetDeviceTypes();
        }
        
        public int SaveDeviceType(WelreRel.Common.Entities.DeviceType deviceType) {
            return base.Channel.SaveDeviceType(deviceType);
        }
        
        public bool DeleteDeviceTypeById(int id) {
            return base.Channel.DeleteDeviceTypeById(id);
        }
        
        public WelreRel.Common.Entities.DeviceType GetDeviceTypeById(int id) {
            return base.Channel.GetDeviceTypeById(id);
        }
        
        public WelreRel.Common.Entities.DeviceType GetDeviceTypeByName(string name) {
            return base.Channel.GetDeviceTypeByName(name);
        }
        
        public WelreRel.Common.Entities.DeviceAction[] GetDeviceActions() {
            return base.Channel.GetDeviceActions();
        }
        
        public int SaveDeviceAction(WelreRel.Common.Entities.DeviceAction d) {
            return base.Channel.SaveDeviceAction(d);
        }
        
        public bool DeleteDeviceActionById(int id) {
            return base.Channel.DeleteDeviceActionById(id);
        }
        
        public WelreRel.Common.Entities.DeviceAction GetDeviceActionById(int id) {
            return base.Channel.GetDeviceActionById(id);
        }
        
        public WelreRel.Common.Entities.DeviceAction GetDeviceActionByName(string name) {
            return base.Channel.GetDeviceActionByName(name);
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesFromRegistry() {
            return base.Channel.GetDevicesFromRegistry();
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesNotFoundInRegistry() {
            return base.Channel.GetDevicesNotFoundInRegistry();
        }
        
        public int SynchronizeStoredDevicesWithRegistry() {
            return base.Channel.SynchronizeStoredDevicesWithRegistry();
        }
        
        public void SynchronizeDeviceNameDeviceCodeAndDeviceTypeWithRegistry() {
            base.Channel.SynchronizeDeviceNameDeviceCodeAndDeviceTypeWithRegistry();
        }
        
        public string GetTelldusVersion() {
            return base.Channel.GetTelldusVersion();
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesFromPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams) {
            return base.Channel.GetDevicesFromPlatformStore(provider, storeParams);
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesNotFoundInPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams) {
            return base.Channel.GetDevicesNotFoundInPlatformStore(provider, storeParams);
        }
        
        public int SynchronizeStoredDevicesWithPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams) {
            return base.Channel.SynchronizeStoredDevicesWithPlatformStore(provider, storeParams);
        }
        
        public void SynchronizeDevicePropertiesWithPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams) {
            base.Channel.SynchronizeDevicePropertiesWithPlatformStore(provider, storeParams);
        }
        
        public WelreRel.Common.Entities.DeviceEvent[] GetCalculatedDeviceEventsByDeviceIdExtended(int deviceId, System.DateTime from, System.DateTime to, WelreRel.Common.Entities.ScheduleCalculationMode calculationMode, bool includeMostPreviousEvent) {
            return base.Channel.GetCalculatedDeviceEventsByDeviceIdExtended(deviceId, from, to, calculationMode, includeMostPreviousEvent);
        }
        
        public WelreRel.Common.Entities.DeviceEvent[] GetCalculatedDeviceEventsByDeviceIdAndScheduleModeIdExtended(int deviceId, int scheduleModeId, System.DateTime from, System.DateTime to, WelreRel.Common.Entities.ScheduleCalculationMode calculationMode, bool includeMostPreviousEvent) {
            return base.Channel.GetCalculatedDeviceEventsByDeviceIdAndScheduleModeIdExtended(deviceId, scheduleModeId, from, to, calculationMode, includeMostPreviousEvent);
        }
        
        public WelreRel.Common.Entities.Schedule[] GetSchedules() {
            return base.Channel.GetSchedules();
        }
        
        public WelreRel.Common.Entities.Schedule[] GetSchedulesByDeviceId(int id) {
            return base.Channel.GetSchedulesByDeviceId(id);
        }
        
        public WelreRel.Common.Entities.GroupSchedule[] GetGroupSchedules() {
            return base.Channel.GetGroupSchedules();
        }
        
        public WelreRel.Common.Entities.GroupSchedule[] GetGroupSchedulesByDeviceId(int id) {
            return base.Channel.GetGroupSchedulesByDeviceId(id);
        }
        
        public int SaveSchedule(WelreRel.Common.Entities.Schedule s) {
            return base.Channel.SaveSchedule(s);
        }
        
        public int SaveGroupSchedule(WelreRel.Common.Entities.GroupSchedule g) {
            return base.Channel.SaveGroupSchedule(g);
        }
        
        public bool SaveDeviceScheduleConnection(int deviceId, int scheduleId) {
            return base.Channel.SaveDeviceScheduleConnection(deviceId, scheduleId);
        }
        
        public bool SaveDeviceGroupScheduleConnection(int deviceId, int groupScheduleId) {
            return base.Channel.SaveDeviceGroupScheduleConnection(deviceId, groupScheduleId);
        }
        
        public bool DeleteDeviceScheduleConnection(int deviceId, int scheduleId) {
            return base.Channel.DeleteDeviceScheduleConnection(deviceId, scheduleId);
        }
        
        public bool DeleteDeviceGroupScheduleConnection(int deviceId, int groupScheduleId) {
            return base.Channel.DeleteDeviceGroupScheduleConnection(deviceId, groupScheduleId);
        }
        
        public bool DeleteScheduleById(int id) {
            return base.Channel.DeleteScheduleById(id);
        }
        
        public bool DeleteScheduleByIdWithOptions(int scheduleId, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteScheduleByIdWithOptions(scheduleId, option);
        }
        
        public bool DeleteSchedulesByIdWithOptions(int[] scheduleIds, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteSchedulesByIdWithOptions(scheduleIds, option);
        }
        
        public bool DeleteGroupScheduleById(int id) {
            return base.Channel.DeleteGroupScheduleById(id);
        }
        
        public bool DeleteGroupScheduleByIdWithOptions(int groupScheduleId, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteGroupScheduleByIdWithOptions(groupScheduleId, option);
        }
        
        public bool DeleteGroupSchedulesByIdWithOptions(int[] groupScheduleIds, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteGroupSchedulesByIdWithOptions(groupScheduleIds, option);
        }
        
        public WelreRel.Common.Entities.GroupSchedule ConvertToGroupSchedule(WelreRel.Common.Entities.Schedule s) {
            return base.Channel.ConvertToGroupSchedule(s);
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesByScheduleId(int id) {
            return base.Channel.GetDevicesByScheduleId(id);
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesByGroupScheduleId(int id) {
            return base.Channel.GetDevicesByGroupScheduleId(id);
        }
        
        public WelreRel.Common.Entities.Schedule[] GetSchedulesByOwnerDeviceId(int id) {
            return base.Channel.GetSchedulesByOwnerDeviceId(id);
        }
        
        public WelreRel.Common.Entities.Schedule GetScheduleByScheduleId(int id) {
            return base.Channel.GetScheduleByScheduleId(id);
        }
        
        public WelreRel.Common.Entities.GroupSchedule GetGroupScheduleByGroupScheduleId(int id) {
            return base.Channel.GetGroupScheduleByGroupScheduleId(id);
        }
        
        public WelreRel.Common.Entities.DeviceEvent[] GetScheduledDeviceEventsByPeriod(System.DateTime fromDate, System.DateTime toDate) {
            return base.Channel.GetScheduledDeviceEventsByPeriod(fromDate, toDate);
        }
        
        public double GetDeviceHoursOnAccordingToSchedule(int deviceId, System.DateTime fromDate, System.DateTime toDate) {
            return base.Channel.GetDeviceHoursOnAccordingToSchedule(deviceId, fromDate, toDate);
        }
        
        public double GetDevicePowerConsumptionAccordingToSchedule(int deviceId, System.DateTime fromDate, System.DateTime toDate) {
            return base.Channel.GetDevicePowerConsumptionAccordingToSchedule(deviceId, fromDate, toDate);
        }
        
        public double GetDeviceHoursOnAccordingToScheduleAndMode(int deviceId, int scheduleModeId, System.DateTime fromDate, System.DateTime toDate) {
            return base.Channel.GetDeviceHoursOnAccordingToScheduleAndMode(deviceId, scheduleModeId, fromDate, toDate);
        }
        
        public double GetDevicePowerConsumptionAccordingToScheduleAndMode(int deviceId, int scheduleModeId, System.DateTime fromDate, System.DateTime toDate) {
            return base.Channel.GetDevicePowerConsumptionAccordingToScheduleAndMode(deviceId, scheduleModeId, fromDate, toDate);
        }
        
        public WelreRel.Common.Entities.ScheduleEntry[] GetScheduleEntries() {
            return base.Channel.GetScheduleEntries();
        }
        
        public WelreRel.Common.Entities.ScheduleEntry GetScheduleEntryById(int id) {
            return base.Channel.GetScheduleEntryById(id);
        }
        
        public WelreRel.Common.Entities.ScheduleEntry[] GetScheduleEntriesByScheduleId(int scheduleId) {
            return base.Channel.GetScheduleEntriesByScheduleId(scheduleId);
        }
        
        public int SaveScheduleEntry(WelreRel.Common.Entities.ScheduleEntry s) {
            return base.Channel.SaveScheduleEntry(s);
        }
        
        public bool DeleteScheduleEntryById(int id) {
            return base.Channel.DeleteScheduleEntryById(id);
        }
        
        public System.DateTime GetSystemTime() {
            return base.Channel.GetSystemTime();
        }
        
        public System.TimeSpan GetSystemUptime() {
            return base.Channel.GetSystemUptime();
        }
        
        public System.Nullable<System.DateTime> GetSunriseByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d) {
            return base.Channel.GetSunriseByCoordinatesAndDate(cs, d);
        }
        
        public System.Nullable<System.DateTime> GetSunsetByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d) {
            return base.Channel.GetSunsetByCoordinatesAndDate(cs, d);
        }
        
        public System.Nullable<System.DateTime> GetCivilDuskByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d) {
            return base.Channel.GetCivilDuskByCoordinatesAndDate(cs, d);
        }
        
        public System.Nullable<System.DateTime> GetCivilDawnByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d) {
            return base.Channel.GetCivilDawnByCoordinatesAndDate(cs, d);
        }
        
        public WelreRel.Common.Entities.SunEventSet GetSunEventSetByDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d) {
            return base.Channel.GetSunEventSetByDate(cs, d);
        }
        
        public bool ClearEntityPools() {
            return base.Channel.ClearEntityPools();
        }
        
        public string[] GetServerAssembliesLoaded() {
            return base.Channel.GetServerAssembliesLoaded();
        }
        
        public string GetMinRequiredClientVersion() {
            return base.Channel.GetMinRequiredClientVersion();
        }
        
        public string GetTelldusVersionMinRequired() {
            return base.Channel.GetTelldusVersionMinRequired();
        }
        
        public string GetTelldusVersionMaxAllowed() {
            return base.Channel.GetTelldusVersionMaxAllowed();
        }
        
        public System.DateTime GetServerBuildDateTime() {
            return base.Channel.GetServerBuildDateTime();
        }
        
        public WelreRel.Common.Entities.EntityLogEntry[] GetEntityLogEntries() {
            return base.Channel.GetEntityLogEntries();
        }
        
        public WelreRel.Common.Entities.EntityLogEntry[] GetEntityLogEntriesRegisteredNewerThan(System.DateTime d) {
            return base.Channel.GetEntityLogEntriesRegisteredNewerThan(d);
        }
        
        public void SetScenarioInactive(int id) {
            base.Channel.SetScenarioInactive(id);
        }
        
        public void SetScenarioActive(int id) {
            base.Channel.SetScenarioActive(id);
        }
        
        public WelreRel.Common.Entities.Scenario[] GetScenarios() {
            return base.Channel.GetScenarios();
        }
        
        public WelreRel.Common.Entities.Scenario GetActiveScenario() {
            return base.Channel.GetActiveScenario();
        }
        
        public WelreRel.Common.Entities.Scenario GetScenarioById(int id) {
            return base.Channel.GetScenarioById(id);
        }
        
        public WelreRel.Common.Entities.Scenario GetScenarioByAbbreviation(string abbrev) {
            return base.Channel.GetScenarioByAbbreviation(abbrev);
        }
        
        public WelreRel.Common.Entities.Scenario GetScenarioByName(string name) {
            return base.Channel.GetScenarioByName(name);
        }
        
        public int SaveScenario(WelreRel.Common.Entities.Scenario s) {
            return base.Channel.SaveScenario(s);
        }
        
        public bool DeleteScenarioById(int id) {
            return base.Channel.DeleteScenarioById(id);
        }
        
        public bool SaveDeviceScenarioConnection(int deviceId, int scenarioId, int deviceStateId, System.Nullable<int> dimLvl) {
            return base.Channel.SaveDeviceScenarioConnection(deviceId, scenarioId, deviceStateId, dimLvl);
        }
        
        public bool DeleteDeviceScenarioConnection(int deviceId, int scenarioId) {
            return base.Channel.DeleteDeviceScenarioConnection(deviceId, scenarioId);
        }
        
        public bool DeleteDeviceScenarioConnectionsByDeviceId(int deviceId) {
            return base.Channel.DeleteDeviceScenarioConnectionsByDeviceId(deviceId);
        }
        
        public bool DeleteDeviceScenarioConnectionsByScenarioId(int scenarioId) {
            return base.Channel.DeleteDeviceScenarioConnectionsByScenarioId(scenarioId);
        }
        
        public WelreRel.Common.Entities.Device[] GetDevicesByScenarioId(int scenarioId) {
            return base.Channel.GetDevicesByScenarioId(scenarioId);
        }
        
        public WelreRel.Common.Entities.Scenario[] GetScenariosByDeviceId(int deviceId) {
            return base.Channel.GetScenariosByDeviceId(deviceId);
        }
        
        public System.Nullable<WelreRel.Common.Entities.DeviceStateContainer> GetDeviceStateContainerByDeviceIdAndScenarioId(int deviceId, int scenarioId) {
            return base.Channel.GetDeviceStateContainerByDeviceIdAndScenarioId(deviceId, scenarioId);
        }
        
        public WelreRel.Common.Entities.ScheduledScenario[] GetScheduledScenarios(int maxCountReturned) {
            return base.Channel.GetScheduledScenarios(maxCountReturned);
        }
        
        public int DeleteScheduledScenarios() {
            return base.Channel.DeleteScheduledScenarios();
        }
        
        public void SyncAllDevicesNow() {
            base.Channel.SyncAllDevicesNow();
        }
        
        public void SyncDeviceByDeviceId(int id) {
            base.Channel.SyncDeviceByDeviceId(id);
        }
        
        public void SyncDeviceGroupByDeviceGroupId(int id) {
            base.Channel.SyncDeviceGroupByDeviceGroupId(id);
        }
        
        public WelreRel.Common.Entities.DataSource[] GetDataSources(bool includeLastValueData) {
            return base.Channel.GetDataSources(includeLastValueData);
        }
        
        public int SaveDataSource(WelreRel.Common.Entities.DataSource d) {
            return base.Channel.SaveDataSource(d);
        }
        
        public bool DeleteDataSourceById(int id) {
            return base.Channel.DeleteDataSourceById(id);
        }
        
        public bool DeleteDataSourceByIdWithOptions(int dataSourceId, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteDataSourceByIdWithOptions(dataSourceId, option);
        }
        
        public bool DeleteDataSourcesByIdWithOptions(int[] dataSourceIds, WelreRel.Common.Entities.DeletionOption option) {
            return base.Channel.DeleteDataSourcesByIdWithOptions(dataSourceIds, option);
        }
        
        public WelreRel.Common.Entities.DataSource GetDataSourceById(int id, bool includeLastValueData) {
            return base.Channel.GetDataSourceById(id, includeLastValueData);
        }
        
        public WelreRel.Common.Entities.DataSource GetDataSourceByName(string name, bool includeLastValueData) {
            return base.Channel.GetDataSourceByName(name, includeLastValueData);
        }
        
        public WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValuesByDataSourceId(int id, int maxNumberOfValues) {
            return base.Channel.GetDataSourceValuesByDataSourceId(id, maxNumberOfValues);
        }
        
        public WelreRel.Common.Entities.DataSource GetDataSourceTemplateByTypeName(string typeName) {
            return base.Channel.GetDataSourceTemplateByTypeName(typeName);
        }
        
        public string[] GetDataSourceTypeNames() {
            return base.Channel.GetDataSourceTypeNames();
        }
        
        public WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValuesByDataSourceIdAndPeriod(int dataSourceId, System.DateTime fromDate, System.DateTime toDate) {
            return base.Channel.GetDataSourceValuesByDataSourceIdAndPeriod(dataSourceId, fromDate, toDate);
        }
        
        public WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValues() {
            return base.Channel.GetDataSourceValues();
        }
        
        public int SaveDataSourceValue(WelreRel.Common.Entities.DataSourceValue d) {
            return base.Channel.SaveDataSourceValue(d);
        }
        
        public bool DeleteDataSourceValueById(int id) {
            return base.Channel.DeleteDataSourceValueById(id);
        }
        
        public WelreRel.Common.Entities.DataSourceValue GetDataSourceValueById(int id) {
            return base.Channel.GetDataSourceValueById(id);
        }
        
        public WelreRel.Common.Entities.DataSourceValue GetDataSourceValueLastCollectedByDataSourceId(int dataSourceId, bool skipInvalidValues) {
            return base.Channel.GetDataSourceValueLastCollectedByDataSourceId(dataSourceId, skipInvalidValues);
        }

        public WelreRel.Common.Entities.EntityRuleSet[] GetEntityRuleSets()
        {
            return base.Channel.GetEntityRuleSets();
        }

        public WelreRel.Common.Entities.EntityRuleSet GetEntityRuleSetById(int id)
        {
            return base.Channel.GetEntityRuleSetById(id);
        }
        
        public int SaveEntityRuleSet(WelreRel.Common.Entities.EntityRuleSet ers)
        {
            return base.Channel.SaveEntityRuleSet(ers);
        }

        public bool DeleteEntityRuleSetById(int id)
        {
            return base.Channel.DeleteEntityRuleSetById(id);
        }

        public WelreRel.Common.Entities.EntityRuleSet[] GetEntityRuleSetsByEntityIdAndEntityTypeName(int id, string typeName)
        {
            return base.Channel.GetEntityRuleSetsByEntityIdAndEntityTypeName(id, typeName);
        }

        public WelreRel.Common.Entities.EntityRuleSetEvaluationResult GetEntityRuleSetEvaluationResult(WelreRel.Common.Entities.EntityRuleSet ers)
        {
            return base.Channel.GetEntityRuleSetEvaluationResult(ers);
        }

        public WelreRel.Common.Entities.EntityRuleEvaluationResult GetEntityRuleEvaluationResult(WelreRel.Common.Entities.EntityRule er)
        {
            return base.Channel.GetEntityRuleEvaluationResult(er);
        }

        public System.Uri QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocation(bool skipInactiveStations) {
            return base.Channel.QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocation(skipInactiveStations);
        }
        
        public string[] QueryDataSource_TemperaturNu_GetNamesOfAllStations(bool skipInactiveStations) {
            return base.Channel.QueryDataSource_TemperaturNu_GetNamesOfAllStations(skipInactiveStations);
        }
        
        public string[] QueryDataSource_TemperaturNu_GetDataForAllStations(bool skipInactiveStations, string splitter) {
            return base.Channel.QueryDataSource_TemperaturNu_GetDataForAllStations(skipInactiveStations, splitter);
        }

        public int QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocation(bool skipInactiveStations)
        {
            return base.Channel.QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocation(skipInactiveStations);
        }
        
        public bool GetInvocationPostponedFlag() {
            return base.Channel.GetInvocationPostponedFlag();
        }
        
        public void ResumeInvocation() {
            base.Channel.ResumeInvocation();
        }
        
        public void PostponeInvocationForMs(double ms) {
            base.Channel.PostponeInvocationForMs(ms);
        }
        
        public void PostponeInvocationTo(System.DateTime d) {
            base.Channel.PostponeInvocationTo(d);
        }
        
        public string GetLicenseKey() {
            return base.Channel.GetLicenseKey();
        }
        
        public string GetLicenseName() {
            return base.Channel.GetLicenseName();
        }
        
        public WelreRel.Common.Entities.LicenseStatus SaveLicenseData(string name, string key) {
            return base.Channel.SaveLicenseData(name, key);
        }

        public WelreRel.Common.Entities.LicenseStatus GetLicenseStatus()
        {
            return base.Channel.GetLicenseStatus();
        }

        public WelreRel.Common.Entities.LicenseStatus CheckLicenseData(string name, string key)
        {
            return base.Channel.CheckLicenseData(name, key);
        }

        public int GetMaxFreeDevices()
        {
            return base.Channel.GetMaxFreeDevices();
        }

        public string GetPlatform() {
            return base.Channel.GetPlatform();
        }
        
        public WelreRel.Common.Entities.KeyValuePair[] GetServicesStatus() {
            return base.Channel.GetServicesStatus();
        }
        
        public bool IsLanAddress(string hostNameOrIpAddress) {
            return base.Channel.IsLanAddress(hostNameOrIpAddress);
        }

        public WelreRel.Common.CentralHub.Entities.ChannelCommunicationState GetCentralHubCommunicationState()
        {
            return base.Channel.GetCentralHubCommunicationState();
        }

        public bool SetCentralHubCommunicationAllowed(bool value)
        {
            return base.Channel.SetCentralHubCommunicationAllowed(value);
        }

        public int SaveServerIdentity(string id)
        {
            return base.Channel.SaveServerIdentity(id);
        }

        public WelreRel.Common.CentralHub.Entities.RegistrationStatus GetCentralHubRegistrationStatus()
        {
            return base.Channel.GetCentralHubRegistrationStatus();
        }

        public WelreRel.Common.CentralHub.Entities.RequestResult RequestServerIdFromCentralHub()
        {
            return base.Channel.RequestServerIdFromCentralHub();
        }

        public WelreRel.Common.Entities.Monitoring.NativeEntityEvent[] GetInterceptionHistory(int maxCount)
        {
            return base.Channel.GetInterceptionHistory(maxCount);
        }

        public WelreRel.Common.Entities.Monitoring.NativeEntityEvent[] GetInterceptedEventsNewerThan(System.DateTime d)
        {
            return base.Channel.GetInterceptedEventsNewerThan(d);
        }

        public WelreRel.Common.Entities.PeripheralDevice[] GetPeripheralDevices()
        {
            return base.Channel.GetPeripheralDevices();
        }

        public WelreRel.Common.Entities.PeripheralPort[] GetPeripheralPorts()
        {
            return base.Channel.GetPeripheralPorts();
        }


        public WelreRel.Common.Entities.ScheduleMode[] GetScheduleModes()
        {
            return base.Channel.GetScheduleModes();
        }

        public WelreRel.Common.Entities.ScheduleMode GetScheduleModeById(int scheduleModeId)
        {
            return base.Channel.GetScheduleModeById(scheduleModeId);
        }

        public bool DeleteScheduleModeById(int scheduleModeId)
        {
            return base.Channel.DeleteScheduleModeById(scheduleModeId);
        }

        public bool DeleteScheduleModeByIdWithOptions(int scheduleModeId, WelreRel.Common.Entities.DeletionOption option)
        {
            return base.Channel.DeleteScheduleModeByIdWithOptions(scheduleModeId, option);
        }

        public bool DeleteScheduleModesByIdWithOptions(int[] scheduleModeIds, WelreRel.Common.Entities.DeletionOption option)
        {
            return base.Channel.DeleteScheduleModesByIdWithOptions(scheduleModeIds, option);
        }

        public int SaveScheduleMode(WelreRel.Common.Entities.ScheduleMode scheduleMode)
        {
            return base.Channel.SaveScheduleMode(scheduleMode);
        }

        public bool SaveScheduleModeScheduleConnection(int scheduleModeId, int scheduleId)
        {
            return base.Channel.SaveScheduleModeScheduleConnection(scheduleModeId, scheduleId);
        }

        public bool DeleteScheduleModeScheduleConnection(int scheduleModeId, int scheduleId)
        {
            return base.Channel.DeleteScheduleModeScheduleConnection(scheduleModeId, scheduleId);
        }

        public bool DeleteScheduleModeScheduleConnectionsByScheduleId(int scheduleId)
        {
            return base.Channel.DeleteScheduleModeScheduleConnectionsByScheduleId(scheduleId);
        }

        public bool DeleteScheduleModeScheduleConnectionsByScheduleModeId(int scheduleModeId)
        {
            return base.Channel.DeleteScheduleModeScheduleConnectionsByScheduleModeId(scheduleModeId);
        }

        public WelreRel.Common.Entities.Schedule[] GetSchedulesByScheduleModeId(int scheduleModeId)
        {
            return base.Channel.GetSchedulesByScheduleModeId(scheduleModeId);
        }

        public WelreRel.Common.Entities.ScheduleMode[] GetScheduleModesByScheduleId(int scheduleId)
        {
            return base.Channel.GetScheduleModesByScheduleId(scheduleId);
        }

        public void SetScheduleModeActive(int scheduleModeId)
        {
            base.Channel.SetScheduleModeActive(scheduleModeId);
        }

        public WelreRel.Common.Entities.ScheduleMode GetActiveScheduleMode()
        {
            return base.Channel.GetActiveScheduleMode();
        }
    }
}
