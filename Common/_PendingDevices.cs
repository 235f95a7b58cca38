// TEMPORARY: empty declarations of types still to be written (devices, device types, settings, location, sun, central hub). Each is removed here when written for real; the file goes when empty.
namespace WelreRel.Common.CentralHub.Entities
{
    public partial class ChannelCommunicationState { }
    public partial class RegistrationStatus { }
    public partial class RequestResult { }
    public partial class ResultStatus { }
}
namespace WelreRel.Common.Entities
{
    public partial class CalendarDate { }
    public partial class CalendarDateDefinition { }
    public partial class CoordinateSet { }
    public partial class DayRule { }
    public partial class DeletionOption { }
    public partial class Device { }
    public partial class DeviceAction { }
    public partial class DeviceConsumptionSummary { }
    public partial class DeviceEvent { }
    public partial class DeviceFeature { }
    public partial class DeviceGroup { }
    public partial class DeviceMode { }
    public enum DeviceModeType { }
    public partial class DeviceState { }
    public struct DeviceStateContainer { }
    public partial class DeviceStateControllerType { }
    public partial class DeviceType { }
    public partial class DeviceTypeCategory { }
    public partial class DeviceTypeProtocol { }
    public partial class EntityParameter { }
    public partial class KeyValuePair { }
    public partial class LatitudeCoords { }
    public enum LatitudeDirection { }
    public partial class LicenseStatus { }
    public partial class LongitudeCoords { }
    public enum LongitudeDirection { }
    public partial class PeripheralDevice { }
    public partial class PeripheralInterfaceType { }
    public partial class PeripheralPort { }
    public partial class PlatformStoreProvider { }
    public partial class SunEventSet { }
    public partial class SystemSetting { }
    public partial class SystemState { }
    public partial class TypeOfDay { }
}
namespace WelreRel.Common.Entities.Abstract
{
    public partial class DescribableEntity<T> { }
    public partial class IdentifiableEntity<T> { }
}
namespace WelreRel.Common.Entities.DeviceTypes
{
    public partial class ArctechBell { }
    public partial class ArctechCodeSwitch { }
    public partial class ArctechSelfLearning { }
    public partial class BrateckCodeSwitch { }
    public partial class DeviceTypeDefined { }
    public partial class EverflourishCodeSwitch { }
    public partial class EverflourishSelfLearning { }
    public partial class FuhaoteBinarySpecified { }
    public partial class HastaSelfLearning { }
    public partial class IkeaSelfLearning { }
    public partial class RisingSunCodeSwitch { }
    public partial class RisingSunSelfLearning { }
    public partial class SartanoBinarySpecified { }
    public partial class SilvanchipSelfLearning { }
    public partial class UPMSelfLearning { }
    public partial class WavemanCodeSwitch { }
    public partial class X10CodeSwitch { }
    public partial class YidongCodeSwitch { }
}
namespace WelreRel.Common.Factories
{
    public static class DeviceTypeFactory { }
}
namespace WelreRel.Common.SunCalc.Engines
{
    public class SunTimes { }
}
namespace WelreRel.Common
{
    public static partial class ExtensionMethods { }
}
