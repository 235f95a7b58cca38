namespace WelreRel.Client.GUI.SKSrv {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://WelreRel.Server.WCFServices/2010/01/FrameworkService", ConfigurationName="SKSrv.FrameworkService")]
    public interface FrameworkService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Calendar/GetCalendarDatesByTimePeriod", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Calendar/GetCalendarDatesByTimePeriodResponse")]
        WelreRel.Common.Entities.CalendarDate[] GetCalendarDatesByTimePeriod(System.DateTime from, System.DateTime to);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Calendar/GetCalendarDateDefinitions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Calendar/GetCalendarDateDefinitionsResponse")]
        WelreRel.Common.Entities.CalendarDateDefinition[] GetCalendarDateDefinitions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SaveCalendarDateDefinition", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SaveCalendarDateDefinitionResponse")]
        int SaveCalendarDateDefinition(WelreRel.Common.Entities.CalendarDateDefinition c);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Calendar/DeleteCalendarDateDefinitionById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Calendar/DeleteCalendarDateDefinitionByIdResponse")]
        bool DeleteCalendarDateDefinitionById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemSettings", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemSettingsResponse")]
        WelreRel.Common.Entities.SystemSetting[] GetSystemSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemDefinedSystemSettingNames", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemDefinedSystemSettingNamesResponse")]
        string[] GetSystemDefinedSystemSettingNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemSettingById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemSettingByIdResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.TypeOfDay))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DayRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeletionOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PlatformStoreProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleCalculationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LogicalOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityFallbackMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CoordinateSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SunEventSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioDuration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioSuccessor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ImpersonationConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ValueMappingContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollingConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSetEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LicenseStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceFeature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralInterfaceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.IdentifiableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.DescribableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateControllerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollScheduleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.StorageLimitType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueDateSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.SensorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EventProcessingConditionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeRawEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeDeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EntityOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeSensorEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataLocatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ChannelCommunicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RegistrationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ResultStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.Abstract.IdentifiableMonitorable<int>))]
        WelreRel.Common.Entities.SystemSetting GetSystemSettingById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemSettingByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetSystemSettingByNameResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.TypeOfDay))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DayRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeletionOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PlatformStoreProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleCalculationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LogicalOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityFallbackMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CoordinateSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SunEventSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioDuration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioSuccessor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ImpersonationConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ValueMappingContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollingConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSetEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LicenseStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceFeature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralInterfaceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.IdentifiableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.DescribableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateControllerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollScheduleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.StorageLimitType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueDateSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.SensorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EventProcessingConditionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeRawEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeDeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EntityOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeSensorEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataLocatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ChannelCommunicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RegistrationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ResultStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.Abstract.IdentifiableMonitorable<int>))]
        WelreRel.Common.Entities.SystemSetting GetSystemSettingByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/SaveSystemSetting", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/SaveSystemSettingResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.TypeOfDay))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DayRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeletionOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PlatformStoreProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleCalculationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LogicalOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityFallbackMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CoordinateSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SunEventSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioDuration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioSuccessor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ImpersonationConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ValueMappingContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollingConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSetEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LicenseStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceFeature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralInterfaceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.IdentifiableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.DescribableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateControllerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollScheduleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.StorageLimitType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueDateSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.SensorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EventProcessingConditionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeRawEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeDeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EntityOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeSensorEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataLocatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ChannelCommunicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RegistrationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ResultStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.Abstract.IdentifiableMonitorable<int>))]
        int SaveSystemSetting(WelreRel.Common.Entities.SystemSetting setting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/SaveSystemSettingByNameAndStringValue", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/SaveSystemSettingByNameAndStringValueResponse")]
        int SaveSystemSettingByNameAndStringValue(string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/DeleteSystemSettingById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/DeleteSystemSettingByIdResponse")]
        bool DeleteSystemSettingById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemStates", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemStatesResponse")]
        WelreRel.Common.Entities.SystemState[] GetSystemStates();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemDefinedSystemStateNames", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemDefinedSystemStateNamesResponse")]
        string[] GetSystemDefinedSystemStateNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemStateById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemStateByIdResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.TypeOfDay))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DayRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeletionOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PlatformStoreProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleCalculationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LogicalOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityFallbackMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CoordinateSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SunEventSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioDuration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioSuccessor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ImpersonationConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ValueMappingContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollingConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSetEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LicenseStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceFeature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralInterfaceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.IdentifiableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.DescribableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateControllerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollScheduleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.StorageLimitType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueDateSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.SensorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EventProcessingConditionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeRawEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeDeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EntityOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeSensorEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataLocatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ChannelCommunicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RegistrationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ResultStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.Abstract.IdentifiableMonitorable<int>))]
        WelreRel.Common.Entities.SystemState GetSystemStateById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemStateByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemStateByNameResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.TypeOfDay))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DayRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeletionOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PlatformStoreProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleCalculationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LogicalOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityFallbackMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CoordinateSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SunEventSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioDuration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioSuccessor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ImpersonationConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ValueMappingContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollingConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSetEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LicenseStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceFeature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralInterfaceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.IdentifiableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.DescribableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateControllerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollScheduleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.StorageLimitType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueDateSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.SensorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EventProcessingConditionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeRawEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeDeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EntityOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeSensorEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataLocatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ChannelCommunicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RegistrationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ResultStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.Abstract.IdentifiableMonitorable<int>))]
        WelreRel.Common.Entities.SystemState GetSystemStateByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/SaveSystemState", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/SaveSystemState/Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.TypeOfDay))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CalendarDateDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemSetting))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SystemState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Device))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceTypeProtocol))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DayRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeletionOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceConsumptionSummary[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceState[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PlatformStoreProvider))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.KeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleCalculationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityMetadataContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LogicalOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityFallbackMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleOperator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Schedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.CoordinateSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.SunEventSet))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityLogEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Scenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioDuration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScenarioSuccessor))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateContainer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduledScenario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GraphConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ImpersonationConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ValueMappingContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollingConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.MappingKeyValuePair))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleSetEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.EntityRuleEvaluationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.LicenseStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceFeature))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralInterfaceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.PeripheralPort))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.ScheduleMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.IdentifiableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Abstract.DescribableEntity<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DeviceStateControllerType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataLimitationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourcePollScheduleType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.StorageLimitType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSourceValueDateSourceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.KeyValuePair<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.SensorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EventProcessingConditionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeRawEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeDeviceEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.EntityOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeSensorEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataLocatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ChannelCommunicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RegistrationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.RequestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.CentralHub.Entities.ResultStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.NativeEntityEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.Monitoring.Abstract.IdentifiableMonitorable<int>))]
        int SaveSystemState(WelreRel.Common.Entities.SystemState s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/DeleteSystemStateById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/DeleteSystemStateByIdResponse")]
        bool DeleteSystemStateById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDevices", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDevicesResponse")]
        WelreRel.Common.Entities.Device[] GetDevices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/SaveDevice", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/SaveDeviceResponse")]
        int SaveDevice(WelreRel.Common.Entities.Device d, bool modifyRegistryAccordingly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDeviceById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDeviceByIdResponse")]
        bool DeleteDeviceById(int id, bool removeFromRegistry);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDeviceByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDeviceByIdWithOptionsResponse")]
        bool DeleteDeviceByIdWithOptions(int deviceId, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDevicesByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDevicesByIdWithOptionsResponse")]
        bool DeleteDevicesByIdWithOptions(int[] deviceIds, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDeviceById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDeviceByIdResponse")]
        WelreRel.Common.Entities.Device GetDeviceById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/SetDeviceStateAndDimLevelByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/SetDeviceStateAndDimLevelByDeviceIdResponse")]
        bool SetDeviceStateAndDimLevelByDeviceId(int deviceId, int stateId, System.Nullable<int> dimLvl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/SetDeviceManualTargetStateAndDimLevelByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/SetDeviceManualTargetStateAndDimLevelByDeviceIdResponse")]
        bool SetDeviceManualTargetStateAndDimLevelByDeviceId(int deviceId, int stateId, System.Nullable<int> dimLvl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/Learn", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/LearnResponse")]
        bool Learn(int deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/PerformActionByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/PerformActionByDeviceIdResponse")]
        void PerformActionByDeviceId(int deviceId, bool switchToSemiAuto, int actionId, System.Nullable<int> dimLvl, double time);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/CancelSemiAutoModeByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/CancelSemiAutoModeByDeviceIdResponse")]
        void CancelSemiAutoModeByDeviceId(int deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDeviceConsumptionSummaryByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDeviceConsumptionSummaryByDeviceIdResponse")]
        WelreRel.Common.Entities.DeviceConsumptionSummary GetDeviceConsumptionSummaryByDeviceId(int deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDeviceConsumptionSummaries", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetDeviceConsumptionSummariesResponse")]
        WelreRel.Common.Entities.DeviceConsumptionSummary[] GetDeviceConsumptionSummaries();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/ResetDeviceConsumptionSummaryByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/ResetDeviceConsumptionSummaryByDeviceIdResponse")]
        void ResetDeviceConsumptionSummaryByDeviceId(int deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/ResetDeviceConsumptionSummaries", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/ResetDeviceConsumptionSummariesResponse")]
        void ResetDeviceConsumptionSummaries();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/GetDeviceGroups", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/GetDeviceGroupsResponse")]
        WelreRel.Common.Entities.DeviceGroup[] GetDeviceGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/SaveDeviceGroup", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/SaveDeviceGroupResponse")]
        int SaveDeviceGroup(WelreRel.Common.Entities.DeviceGroup d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/DeleteDeviceGroupById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/DeleteDeviceGroupByIdResponse")]
        bool DeleteDeviceGroupById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/GetDeviceGroupById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/GetDeviceGroupByIdResponse")]
        WelreRel.Common.Entities.DeviceGroup GetDeviceGroupById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/PerformActionByDeviceGroupId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/PerformActionByDeviceGroupIdResponse")]
        void PerformActionByDeviceGroupId(int deviceGroupId, bool switchToSemiAuto, int actionId, System.Nullable<int> dimLvl);
        
        [System.ServiceModel.OperationContractAttribute(Name="getTimerDate", Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/getTimerDate", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/getTimerDateResponse")]
        System.DateTime getTimerDate(int devId);
        
        [System.ServiceModel.OperationContractAttribute(Name="startTelldusService", Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/startTelldusService", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/startTelldusServiceResponse")]
        void startTelldusService();
        
        [System.ServiceModel.OperationContractAttribute(Name="CheckForTellstick", Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/CheckForTellstick", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/CheckForTellstickResponse")]
        bool CheckForTellstick();
        
        [System.ServiceModel.OperationContractAttribute(Name="CheckForTellstickDriver", Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/CheckForTellstickDriver", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/FrameworkService/CheckForTellstickDriverResponse")]
        bool CheckForTellstickDriver();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/CancelSemiAutoModeByDeviceGroupId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceGroups/CancelSemiAutoModeByDeviceGroupIdResponse")]
        void CancelSemiAutoModeByDeviceGroupId(int deviceGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/GetDeviceModes", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/GetDeviceModesResponse")]
        WelreRel.Common.Entities.DeviceMode[] GetDeviceModes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/SaveDeviceMode", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/SaveDeviceModeResponse")]
        int SaveDeviceMode(WelreRel.Common.Entities.DeviceMode d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/DeleteDeviceModeById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/DeleteDeviceModeByIdResponse")]
        bool DeleteDeviceModeById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/GetDeviceModeById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/GetDeviceModeByIdResponse")]
        WelreRel.Common.Entities.DeviceMode GetDeviceModeById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/GetDeviceModeByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceModes/GetDeviceModeByNameResponse")]
        WelreRel.Common.Entities.DeviceMode GetDeviceModeByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/GetDeviceStates", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/GetDeviceStatesResponse")]
        WelreRel.Common.Entities.DeviceState[] GetDeviceStates();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/SaveDeviceState", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/SaveDeviceStateResponse")]
        int SaveDeviceState(WelreRel.Common.Entities.DeviceState d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/DeleteDeviceStateById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/DeleteDeviceStateByIdResponse")]
        bool DeleteDeviceStateById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/GetDeviceStateById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/GetDeviceStateByIdResponse")]
        WelreRel.Common.Entities.DeviceState GetDeviceStateById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/GetDeviceStateByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceStates/GetDeviceStateByNameResponse")]
        WelreRel.Common.Entities.DeviceState GetDeviceStateByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/GetDeviceTypes", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/GetDeviceTypesResponse")]
        WelreRel.Common.Entities.DeviceType[] GetDeviceTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/SaveDeviceType", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/SaveDeviceTypeResponse")]
        int SaveDeviceType(WelreRel.Common.Entities.DeviceType deviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/DeleteDeviceTypeById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/DeleteDeviceTypeByIdResponse")]
        bool DeleteDeviceTypeById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/GetDeviceTypeById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/GetDeviceTypeByIdResponse")]
        WelreRel.Common.Entities.DeviceType GetDeviceTypeById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/GetDeviceTypeByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceTypes/GetDeviceTypeByNameResponse")]
        WelreRel.Common.Entities.DeviceType GetDeviceTypeByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/GetDeviceActions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/GetDeviceActionsResponse")]
        WelreRel.Common.Entities.DeviceAction[] GetDeviceActions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/SaveDeviceAction", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/SaveDeviceActionResponse")]
        int SaveDeviceAction(WelreRel.Common.Entities.DeviceAction d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/DeleteDeviceActionById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/DeleteDeviceActionByIdResponse")]
        bool DeleteDeviceActionById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/GetDeviceActionById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/GetDeviceActionByIdResponse")]
        WelreRel.Common.Entities.DeviceAction GetDeviceActionById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/GetDeviceActionByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/DeviceActions/GetDeviceActionByNameResponse")]
        WelreRel.Common.Entities.DeviceAction GetDeviceActionByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/GetDevicesFromRegistry", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/GetDevicesFromRegistryResponse")]
        WelreRel.Common.Entities.Device[] GetDevicesFromRegistry();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/GetDevicesNotFoundInRegistry", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/GetDevicesNotFoundInRegistryResponse")]
        WelreRel.Common.Entities.Device[] GetDevicesNotFoundInRegistry();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/SynchronizeStoredDevicesWithRegistry", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/SynchronizeStoredDevicesWithRegistryResponse")]
        int SynchronizeStoredDevicesWithRegistry();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/SynchronizeDeviceNameDeviceCodeAndDeviceTypeWithRegistry", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/SynchronizeDeviceNameDeviceCodeAndDeviceTypeWithRegistryResponse")]
        void SynchronizeDeviceNameDeviceCodeAndDeviceTypeWithRegistry();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/GetTelldusVersion", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Registry/GetTelldusVersionResponse")]
        string GetTelldusVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/GetDevicesFromPlatformStore", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/GetDevicesFromPlatformStoreResponse")]
        WelreRel.Common.Entities.Device[] GetDevicesFromPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/GetDevicesNotFoundInPlatformStore", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/GetDevicesNotFoundInPlatformStoreResponse")]
        WelreRel.Common.Entities.Device[] GetDevicesNotFoundInPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/SynchronizeStoredDevicesWithPlatformStore", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/SynchronizeStoredDevicesWithPlatformStoreResponse")]
        int SynchronizeStoredDevicesWithPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/SynchronizeDevicePropertiesWithPlatformStore", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/PlatformStore/SynchronizeDevicePropertiesWithPlatformStoreResponse")]
        void SynchronizeDevicePropertiesWithPlatformStore(WelreRel.Common.Entities.PlatformStoreProvider provider, WelreRel.Common.Entities.KeyValuePair[] storeParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetCalculatedDeviceEventsByDeviceIdExtended", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetCalculatedDeviceEventsByDeviceIdExtendedResponse")]
        WelreRel.Common.Entities.DeviceEvent[] GetCalculatedDeviceEventsByDeviceIdExtended(int deviceId, System.DateTime from, System.DateTime to, WelreRel.Common.Entities.ScheduleCalculationMode calculationMode, bool includeMostPreviousEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetCalculatedDeviceEventsByDeviceIdAndScheduleModeIdExtended", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetCalculatedDeviceEventsByDeviceIdAndScheduleModeIdExtendedResponse")]
        WelreRel.Common.Entities.DeviceEvent[] GetCalculatedDeviceEventsByDeviceIdAndScheduleModeIdExtended(int deviceId, int scheduleModeId, System.DateTime from, System.DateTime to, WelreRel.Common.Entities.ScheduleCalculationMode calculationMode, bool includeMostPreviousEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetSchedules", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetSchedulesResponse")]
        WelreRel.Common.Entities.Schedule[] GetSchedules();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetSchedulesByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetSchedulesByDeviceIdResponse")]
        WelreRel.Common.Entities.Schedule[] GetSchedulesByDeviceId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetGroupSchedules", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetGroupSchedulesResponse")]
        WelreRel.Common.Entities.GroupSchedule[] GetGroupSchedules();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetGroupSchedulesByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetGroupSchedulesByDeviceIdResponse")]
        WelreRel.Common.Entities.GroupSchedule[] GetGroupSchedulesByDeviceId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveSchedule", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveScheduleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        int SaveSchedule(WelreRel.Common.Entities.Schedule s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveGroupSchedule", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveGroupScheduleResponse")]
        int SaveGroupSchedule(WelreRel.Common.Entities.GroupSchedule g);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveDeviceScheduleConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveDeviceScheduleConnectionResponse")]
        bool SaveDeviceScheduleConnection(int deviceId, int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveDeviceGroupScheduleConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveDeviceGroupScheduleConnectionResponse")]
        bool SaveDeviceGroupScheduleConnection(int deviceId, int groupScheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteDeviceScheduleConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteDeviceScheduleConnectionResponse")]
        bool DeleteDeviceScheduleConnection(int deviceId, int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteDeviceGroupScheduleConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteDeviceGroupScheduleConnectionResponse")]
        bool DeleteDeviceGroupScheduleConnection(int deviceId, int groupScheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteScheduleById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteScheduleByIdResponse")]
        bool DeleteScheduleById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteScheduleByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteScheduleByIdWithOptionsResponse")]
        bool DeleteScheduleByIdWithOptions(int scheduleId, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteSchedulesByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteSchedulesByIdWithOptionsResponse")]
        bool DeleteSchedulesByIdWithOptions(int[] scheduleIds, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteGroupScheduleById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteGroupScheduleByIdResponse")]
        bool DeleteGroupScheduleById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteGroupScheduleByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteGroupScheduleByIdWithOptionsResponse")]
        bool DeleteGroupScheduleByIdWithOptions(int groupScheduleId, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteGroupSchedulesByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteGroupSchedulesByIdWithOptionsResponse")]
        bool DeleteGroupSchedulesByIdWithOptions(int[] groupScheduleIds, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/ConvertToGroupSchedule", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/ConvertToGroupScheduleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        WelreRel.Common.Entities.GroupSchedule ConvertToGroupSchedule(WelreRel.Common.Entities.Schedule s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicesByScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicesByScheduleId")]
        WelreRel.Common.Entities.Device[] GetDevicesByScheduleId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicesByGroupScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicesByGroupScheduleIdResponse")]
        WelreRel.Common.Entities.Device[] GetDevicesByGroupScheduleId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetSchedulesByOwnerDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/Response")]
        WelreRel.Common.Entities.Schedule[] GetSchedulesByOwnerDeviceId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleByScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleByScheduleIdResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.GroupSchedule))]
        WelreRel.Common.Entities.Schedule GetScheduleByScheduleId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetGroupScheduleByGroupScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetGroupScheduleByGroupScheduleIdResponse")]
        WelreRel.Common.Entities.GroupSchedule GetGroupScheduleByGroupScheduleId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduledDeviceEventsByPeriod", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduledDeviceEventsByPeriodResponse")]
        WelreRel.Common.Entities.DeviceEvent[] GetScheduledDeviceEventsByPeriod(System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDeviceHoursOnAccordingToSchedule", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDeviceHoursOnAccordingToScheduleResponse")]
        double GetDeviceHoursOnAccordingToSchedule(int deviceId, System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicePowerConsumptionAccordingToSchedule", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicePowerConsumptionAccordingToScheduleResponse")]
        double GetDevicePowerConsumptionAccordingToSchedule(int deviceId, System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDeviceHoursOnAccordingToScheduleAndMode", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDeviceHoursOnAccordingToScheduleAndModeResponse")]
        double GetDeviceHoursOnAccordingToScheduleAndMode(int deviceId, int scheduleModeId, System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicePowerConsumptionAccordingToScheduleAndMode", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetDevicePowerConsumptionAccordingToScheduleAndModeResponse")]
        double GetDevicePowerConsumptionAccordingToScheduleAndMode(int deviceId, int scheduleModeId, System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleEntries", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleEntriesResponse")]
        WelreRel.Common.Entities.ScheduleEntry[] GetScheduleEntries();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleEntryById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleEntryByIdResponse")]
        WelreRel.Common.Entities.ScheduleEntry GetScheduleEntryById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleEntriesByScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/GetScheduleEntriesByScheduleIdResponse")]
        WelreRel.Common.Entities.ScheduleEntry[] GetScheduleEntriesByScheduleId(int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveScheduleEntry", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/SaveScheduleEntryResponse")]
        int SaveScheduleEntry(WelreRel.Common.Entities.ScheduleEntry s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteScheduleEntryById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Schedules/DeleteScheduleEntryByIdResponse")]
        bool DeleteScheduleEntryById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemTime", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemTimeResponse")]
        System.DateTime GetSystemTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemUptime", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemStates/GetSystemUptimeResponse")]
        System.TimeSpan GetSystemUptime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetSunriseByCoordinatesAndDate", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetSunriseByCoordinatesAndDateResponse")]
        System.Nullable<System.DateTime> GetSunriseByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetSunsetByCoordinatesAndDate", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetSunsetByCoordinatesAndDateResponse")]
        System.Nullable<System.DateTime> GetSunsetByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetCivilDuskByCoordinatesAndDate", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetCivilDuskByCoordinatesAndDateResponse")]
        System.Nullable<System.DateTime> GetCivilDuskByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetCivilDawnByCoordinatesAndDate", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetCivilDawnByCoordinatesAndDateResponse")]
        System.Nullable<System.DateTime> GetCivilDawnByCoordinatesAndDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetSunEventSetByDate", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SunCalcs/GetSunEventSetByDateResponse")]
        WelreRel.Common.Entities.SunEventSet GetSunEventSetByDate(WelreRel.Common.Entities.CoordinateSet cs, System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Pools/ClearEntityPools", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Pools/ClearEntityPoolsResponse")]
        bool ClearEntityPools();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetServerAssembliesLoaded", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetServerAssembliesLoadedResponse")]
        string[] GetServerAssembliesLoaded();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetMinRequiredClientVersion", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetMinRequiredClientVersionResponse")]
        string GetMinRequiredClientVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetTelldusVersionMinRequired", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetTelldusVersionMinRequiredResponse")]
        string GetTelldusVersionMinRequired();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetTelldusVersionMaxAllowed", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetTelldusVersionMaxAllowedResponse")]
        string GetTelldusVersionMaxAllowed();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetServerBuildDateTime", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/VersionInfo/GetServerBuildDateTimeResponse")]
        System.DateTime GetServerBuildDateTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Logs/GetEntityLogEntries", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Logs/GetEntityLogEntriesResponse")]
        WelreRel.Common.Entities.EntityLogEntry[] GetEntityLogEntries();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Logs/GetEntityLogEntriesRegisteredNewerThan", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Logs/GetEntityLogEntriesRegisteredNewerThanResponse")]
        WelreRel.Common.Entities.EntityLogEntry[] GetEntityLogEntriesRegisteredNewerThan(System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SetScenarioInactive", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SetScenarioInactiveResponse")]
        void SetScenarioInactive(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SetScenarioActive", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SetScenarioActiveResponse")]
        void SetScenarioActive(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarios", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenariosResponse")]
        WelreRel.Common.Entities.Scenario[] GetScenarios();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetActiveScenario", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetActiveScenarioResponse")]
        WelreRel.Common.Entities.Scenario GetActiveScenario();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarioById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarioByIdResponse")]
        WelreRel.Common.Entities.Scenario GetScenarioById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarioByAbbreviation", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarioByAbbreviationResponse")]
        WelreRel.Common.Entities.Scenario GetScenarioByAbbreviation(string abbrev);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarioByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenarioByNameResponse")]
        WelreRel.Common.Entities.Scenario GetScenarioByName(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SaveScenario", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SaveScenarioResponse")]
        int SaveScenario(WelreRel.Common.Entities.Scenario s);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteScenarioById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteScenarioByIdResponse")]
        bool DeleteScenarioById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SaveDeviceScenarioConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/SaveDeviceScenarioConnectionResponse")]
        bool SaveDeviceScenarioConnection(int deviceId, int scenarioId, int deviceStateId, System.Nullable<int> dimLvl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteDeviceScenarioConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteDeviceScenarioConnectionResponse")]
        bool DeleteDeviceScenarioConnection(int deviceId, int scenarioId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteDeviceScenarioConnectionsByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteDeviceScenarioConnectionsByDeviceIdResponse")]
        bool DeleteDeviceScenarioConnectionsByDeviceId(int deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteDeviceScenarioConnectionsByScenarioId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteDeviceScenarioConnectionsByScenarioIdResponse")]
        bool DeleteDeviceScenarioConnectionsByScenarioId(int scenarioId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetDevicesByScenarioId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetDevicesByScenarioIdResponse")]
        WelreRel.Common.Entities.Device[] GetDevicesByScenarioId(int scenarioId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenariosByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScenariosByDeviceIdResponse")]
        WelreRel.Common.Entities.Scenario[] GetScenariosByDeviceId(int deviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetDeviceStateContainerByDeviceIdAndScenarioId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetDeviceStateContainerByDeviceIdAndScenarioIdResponse")]
        System.Nullable<WelreRel.Common.Entities.DeviceStateContainer> GetDeviceStateContainerByDeviceIdAndScenarioId(int deviceId, int scenarioId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScheduledScenarios", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/GetScheduledScenariosResponse")]
        WelreRel.Common.Entities.ScheduledScenario[] GetScheduledScenarios(int maxCountReturned);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteScheduledScenarios", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Scenarios/DeleteScheduledScenariosResponse")]
        int DeleteScheduledScenarios();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Synchronization/SyncAllDevicesNow", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Synchronization/SyncAllDevicesNowResponse")]
        void SyncAllDevicesNow();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Synchronization/SyncDeviceByDeviceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Synchronization/SyncDeviceByDeviceIdResponse")]
        void SyncDeviceByDeviceId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Synchronization/SyncDeviceGroupByDeviceGroupId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Synchronization/SyncDeviceGroupByDeviceGroupIdResponse")]
        void SyncDeviceGroupByDeviceGroupId(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSources", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourcesResponse")]
        WelreRel.Common.Entities.DataSource[] GetDataSources(bool includeLastValueData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/SaveDataSource", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/SaveDataSourceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        int SaveDataSource(WelreRel.Common.Entities.DataSource d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/DeleteDataSourceById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/DeleteDataSourceByIdResponse")]
        bool DeleteDataSourceById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDataSourceByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDataSourceByIdWithOptionsResponse")]
        bool DeleteDataSourceByIdWithOptions(int dataSourceId, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDataSourcesByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/DeleteDataSourcesByIdWithOptionsResponse")]
        bool DeleteDataSourcesByIdWithOptions(int[] dataSourceIds, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceByIdResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        WelreRel.Common.Entities.DataSource GetDataSourceById(int id, bool includeLastValueData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceByName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceByNameResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        WelreRel.Common.Entities.DataSource GetDataSourceByName(string name, bool includeLastValueData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValuesByDataSourceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValuesByDataSourceIdResponse")]
        WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValuesByDataSourceId(int id, int maxNumberOfValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceTemplateByTypeName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceTemplateByTypeNameResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.InternallyTypedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.ValueInjected.ValueInjectedDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusDeviceEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusRawEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.EventDriven.TelldusSensorEventDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.FlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.CharSeparatedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.FlatFiles.PositionBasedFlatFileDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.TemperaturNuXmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.XmlDataSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelreRel.Common.Entities.DataSources.Xml.StandardXmlDataSource))]
        WelreRel.Common.Entities.DataSource GetDataSourceTemplateByTypeName(string typeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceTypeNames", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceTypeNamesResponse")]
        string[] GetDataSourceTypeNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValuesByDataSourceIdAndPeriod", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValuesByDataSourceIdAndPeriodResponse")]
        WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValuesByDataSourceIdAndPeriod(int dataSourceId, System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValues", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValuesResponse")]
        WelreRel.Common.Entities.DataSourceValue[] GetDataSourceValues();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/SaveDataSourceValue", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/SaveDataSourceValueResponse")]
        int SaveDataSourceValue(WelreRel.Common.Entities.DataSourceValue d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/DeleteDataSourceValueById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/DeleteDataSourceValueByIdResponse")]
        bool DeleteDataSourceValueById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValueById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValueByIdResponse")]
        WelreRel.Common.Entities.DataSourceValue GetDataSourceValueById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValueLastCollectedByDataSourceId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/GetDataSourceValueLastCollectedByDataSourceIdResponse")]
        WelreRel.Common.Entities.DataSourceValue GetDataSourceValueLastCollectedByDataSourceId(int dataSourceId, bool skipInvalidValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/GetEntityRuleSets", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetEntityRuleSetsResponse")]
        WelreRel.Common.Entities.EntityRuleSet[] GetEntityRuleSets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/GetEntityRuleSetById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetEntityRuleSetByIdResponse")]
        WelreRel.Common.Entities.EntityRuleSet GetEntityRuleSetById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/SaveEntityRuleSet", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/SaveEntityRuleSetResponse")]
        int SaveEntityRuleSet(WelreRel.Common.Entities.EntityRuleSet ers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/DeleteEntityRuleSetById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/DeleteEntityRuleSetByIdResponse")]
        bool DeleteEntityRuleSetById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/GetEntityRuleSetsByEntityIdAndEntityTypeName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetEntityRuleSetsByEntityIdAndEntityTypeNameResponse")]
        WelreRel.Common.Entities.EntityRuleSet[] GetEntityRuleSetsByEntityIdAndEntityTypeName(int id, string typeName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/GetEntityRuleSetEvaluationResult", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetEntityRuleSetEvaluationResultResponse")]
        WelreRel.Common.Entities.EntityRuleSetEvaluationResult GetEntityRuleSetEvaluationResult(WelreRel.Common.Entities.EntityRuleSet ers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/EntityRuleSets/GetEntityRuleEvaluationResult", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/SystemSettings/GetEntityRuleEvaluationResultResponse")]
        WelreRel.Common.Entities.EntityRuleEvaluationResult GetEntityRuleEvaluationResult(WelreRel.Common.Entities.EntityRule er);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocation", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocationResponse")]
        System.Uri QueryDataSource_TemperaturNu_GetUrlToRSSFeedForStationClosestToMyLocation(bool skipInactiveStations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetNamesOfAllStations", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetNamesOfAllStationsResponse")]
        string[] QueryDataSource_TemperaturNu_GetNamesOfAllStations(bool skipInactiveStations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetDataForAllStations", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetDataForAllStationsResponse")]
        string[] QueryDataSource_TemperaturNu_GetDataForAllStations(bool skipInactiveStations, string splitter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocation", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/ExternalData/QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocationResponse")]
        int QueryDataSource_TemperaturNu_GetUniqueIdForStationClosestToMyLocation(bool skipInactiveStations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/GetInvocationPostponedFlag", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/GetInvocationPostponedFlagResponse")]
        bool GetInvocationPostponedFlag();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/ResumeInvocation", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/ResumeInvocationResponse")]
        void ResumeInvocation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/PostponeInvocationForMs", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/PostponeInvocationForMsResponse")]
        void PostponeInvocationForMs(double ms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/PostponeInvocationToResponse", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Postpone/PostponeInvocationToResponse")]
        void PostponeInvocationTo(System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetLicenseKey", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetLicenseKeyResponse")]
        string GetLicenseKey();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetLicenseName", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetLicenseNameResponse")]
        string GetLicenseName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/SaveLicenseData", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/SaveLicenseDataResponse")]
        WelreRel.Common.Entities.LicenseStatus SaveLicenseData(string name, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetLicenseStatus", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetLicenseStatusResponse")]
        WelreRel.Common.Entities.LicenseStatus GetLicenseStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/CheckLicenseData", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/CheckLicenseDataResponse")]
        WelreRel.Common.Entities.LicenseStatus CheckLicenseData(string name, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetMaxFreeDevices", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Licensing/GetMaxFreeDevicesResponse")]
        int GetMaxFreeDevices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Environment/GetPlatform", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Environment/GetPlatformResponse")]
        string GetPlatform();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Environment/GetServicesStatus", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Environment/GetServicesStatusResponse")]
        WelreRel.Common.Entities.KeyValuePair[] GetServicesStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Environment/IsLanAddress", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Environment/IsLanAddressResponse")]
        bool IsLanAddress(string hostNameOrIpAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/GetCentralHubCommunicationState", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/GetCentralHubCommunicationStateResponse")]
        WelreRel.Common.CentralHub.Entities.ChannelCommunicationState GetCentralHubCommunicationState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/SetCentralHubCommunicationAllowed", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/SetCentralHubCommunicationAllowedResponse")]
        bool SetCentralHubCommunicationAllowed(bool value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/SaveServerIdentity", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/SaveServerIdentityResponse")]
        int SaveServerIdentity(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/GetCentralHubRegistrationStatus", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/GetCentralHubRegistrationStatusResponse")]
        WelreRel.Common.CentralHub.Entities.RegistrationStatus GetCentralHubRegistrationStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/RequestServerIdFromCentralHub", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/CentralHub/RequestServerIdFromCentralHubResponse")]
        WelreRel.Common.CentralHub.Entities.RequestResult RequestServerIdFromCentralHub();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Monitoring/GetInterceptionHistory", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Monitoring/GetInterceptionHistoryResponse")]
        WelreRel.Common.Entities.Monitoring.NativeEntityEvent[] GetInterceptionHistory(int maxCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Monitoring/GetInterceptedEventsNewerThan", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Monitoring/GetInterceptedEventsNewerThanResponse")]
        WelreRel.Common.Entities.Monitoring.NativeEntityEvent[] GetInterceptedEventsNewerThan(System.DateTime d);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetPeripheralDevices", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Devices/GetPeripheralDevicesResponse")]
        WelreRel.Common.Entities.PeripheralDevice[] GetPeripheralDevices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Ports/GetPeripheralPorts", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Ports/GetPeripheralPortsResponse")]
        WelreRel.Common.Entities.PeripheralPort[] GetPeripheralPorts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetScheduleModes", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetScheduleModesResponse")]
        WelreRel.Common.Entities.ScheduleMode[] GetScheduleModes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetScheduleModeById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetScheduleModeByIdResponse")]
        WelreRel.Common.Entities.ScheduleMode GetScheduleModeById(int scheduleModeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeById", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeByIdResponse")]
        bool DeleteScheduleModeById(int scheduleModeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeByIdWithOptionsResponse")]
        bool DeleteScheduleModeByIdWithOptions(int scheduleModeId, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModesByIdWithOptions", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModesByIdWithOptionsResponse")]
        bool DeleteScheduleModesByIdWithOptions(int[] scheduleModeIds, WelreRel.Common.Entities.DeletionOption option);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/SaveScheduleMode", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/SaveScheduleModeResponse")]
        int SaveScheduleMode(WelreRel.Common.Entities.ScheduleMode scheduleMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/SaveScheduleModeScheduleConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/SaveScheduleModeScheduleConnectionResponse")]
        bool SaveScheduleModeScheduleConnection(int scheduleModeId, int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeScheduleConnection", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeScheduleConnectionResponse")]
        bool DeleteScheduleModeScheduleConnection(int scheduleModeId, int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeScheduleConnectionsByScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeScheduleConnectionsByScheduleIdResponse")]
        bool DeleteScheduleModeScheduleConnectionsByScheduleId(int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeScheduleConnectionsByScheduleModeId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/DeleteScheduleModeScheduleConnectionsByScheduleModeIdResponse")]
        bool DeleteScheduleModeScheduleConnectionsByScheduleModeId(int scheduleModeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetSchedulesByScheduleModeId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetSchedulesByScheduleModeIdResponse")]
        WelreRel.Common.Entities.Schedule[] GetSchedulesByScheduleModeId(int scheduleModeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetScheduleModesByScheduleId", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetScheduleModesByScheduleIdResponse")]
        WelreRel.Common.Entities.ScheduleMode[] GetScheduleModesByScheduleId(int scheduleId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/SetScheduleModeActive", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/SetScheduleModeActiveResponse")]
        void SetScheduleModeActive(int scheduleModeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetActiveScheduleMode", ReplyAction="http://WelreRel.Server.WCFServices/2010/01/FrameworkService/Mode/GetActiveScheduleModeResponse")]
        WelreRel.Common.Entities.ScheduleMode GetActiveScheduleMode();
    }
}
