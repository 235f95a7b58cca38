using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A radio-controlled receiver and how the server runs it.</summary>
    [Serializable]
    public class Device : DescribableEntity<int>
    {
        public Device()
        {
            this.Features = new DeviceFeature[0];
        }

        public DeviceType Type { get; set; }

        /// <summary>The code the receiver answers to, in the form of its type (see DeviceTypes).</summary>
        public string DeviceCode { get; set; }

        public DeviceFeature[] Features { get; set; }

        public DeviceGroup Group { get; set; }

        public bool Enabled { get; set; }

        /// <summary>Set by the server, e.g. for devices beyond what the licence runs.</summary>
        public bool DisabledByServer { get; set; }

        /// <summary>True when the device is also in the platform's device registry.</summary>
        public bool ExistsInRegistry { get; set; }

        public DeviceState CurrentState { get; set; }

        /// <summary>Percent; null when the device has reported no level.</summary>
        public int? CurrentDimLevel { get; set; }

        /// <summary>The state last asked for by hand.</summary>
        public DeviceState ManualTargetState { get; set; }

        public DeviceMode Mode { get; set; }

        public DeviceModeType ModeType { get; set; }

        /// <summary>The sources allowed to change the state.</summary>
        public DeviceStateControllerType StateControllers { get; set; }

        public DayRule DayRule { get; set; }

        public bool TurnOffAtSunrise { get; set; }

        public bool TurnOnAtSunset { get; set; }

        /// <summary>Minutes added to sunrise.</summary>
        public int? SunriseOffset { get; set; }

        /// <summary>Minutes added to sunset.</summary>
        public int? SunsetOffset { get; set; }

        /// <summary>How many times each command is sent; 0 or null uses the server's setting.</summary>
        public int? SendCount { get; set; }

        /// <summary>How long a new state is kept before another change; null uses the server's setting.</summary>
        public TimeSpan? StateLockPeriod { get; set; }

        public int? PowerConsumptionOnW { get; set; }

        public int? PowerConsumptionIdleW { get; set; }

        public bool ShowInOtherClients { get; set; }

        /// <summary>Whether the server may bring the device in line with the platform store.</summary>
        public bool AutoSynchronizeAllowed { get; set; }

        /// <summary>When true, RawCodeOn and RawCodeOff are sent instead of commands built from DeviceCode.</summary>
        public bool UseRawCode { get; set; }

        public string RawCodeOn { get; set; }

        public string RawCodeOff { get; set; }

        /// <summary>True when every source in controller may change the state.</summary>
        public bool CanBeControlledBy(DeviceStateControllerType controller)
        {
            return (this.StateControllers & controller) == controller;
        }
    }
}
