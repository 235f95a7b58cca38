// TEMPORARY: empty declarations of types still to be written (data sources, monitoring, schedules, scenarios, rules, log). Each is removed here when written for real; the file goes when empty.
namespace WelreRel.Common.Entities
{
    public partial class DataLimitation { }
    public enum DataLimitationType { }
    public partial class DataSource { }
    public partial class DataSourceGroup { }
    public enum DataSourcePollScheduleType { }
    public partial class DataSourcePollingConfiguration { }
    public partial class DataSourceStatus { }
    public enum DataSourceType { }
    public partial class DataSourceValue { }
    public partial class DataSourceValueDateSourceType { }
    public partial class DataSourceValueStatus { }
    public partial class EntityFallbackMode { }
    public partial class EntityLogEntry { }
    public partial class EntityMetadataContainer { }
    public partial class EntityRule { }
    public partial class EntityRuleEvaluationResult { }
    public enum EntityRuleOperator { }
    public partial class EntityRuleSet { }
    public partial class EntityRuleSetEvaluationResult { }
    public partial class GraphConfiguration { }
    public partial class GroupSchedule { }
    public partial class ImpersonationConfiguration { }
    public partial class InternallyTypedDataSource { }
    public partial class LogicalOperation { }
    public partial class MappingKeyValuePair { }
    public partial class Scenario { }
    public enum ScenarioDuration { }
    public enum ScenarioSuccessor { }
    public partial class Schedule { }
    public partial class ScheduleCalculationMode { }
    public partial class ScheduleEntry { }
    public partial class ScheduleMode { }
    public partial class ScheduledScenario { }
    public enum StorageLimitType { }
    public partial class ValueMappingContent { }
}
namespace WelreRel.Common.Entities.DataSources.EventDriven
{
    public partial class TelldusDataSource { }
    public partial class TelldusDeviceEventDataSource { }
    public partial class TelldusRawEventDataSource { }
    public partial class TelldusSensorEventDataSource { }
}
namespace WelreRel.Common.Entities.DataSources.FlatFiles
{
    public partial class CharSeparatedFlatFileDataSource { }
    public partial class FlatFileDataSource { }
    public partial class FlatFileType { }
    public partial class PositionBasedFlatFileDataSource { }
}
namespace WelreRel.Common.Entities.DataSources.ValueInjected
{
    public partial class ValueInjectedDataSource { }
}
namespace WelreRel.Common.Entities.DataSources.Xml
{
    public partial class StandardXmlDataSource { }
    public partial class TemperaturNuXmlDataSource { }
    public partial class XmlDataLocatorType { }
    public partial class XmlDataSource { }
}
namespace WelreRel.Common.Entities.Monitoring
{
    public partial class EntityOperationType { }
    public partial class EventProcessingConditionType { }
    public partial class NativeDeviceEvent { }
    public partial class NativeEntityEvent { }
    public partial class NativeRawEvent { }
    public partial class NativeSensorEvent { }
    public enum SensorType { }
}
namespace WelreRel.Common.Entities.Monitoring.Abstract
{
    public partial class IdentifiableMonitorable<T> { }
}
namespace WelreRel.Common.Helpers.ExternalData
{
    public static class DataSourceHelper { }
}
