using System;
using System.Collections.Generic;

namespace WelreRel.Common.Entities
{
    /// <summary>A calculated action on one or more devices at a point in time.</summary>
    [Serializable]
    public class DeviceEvent
    {
        public DateTime Date { get; set; }

        public DeviceAction Action { get; set; }

        /// <summary>Percent; null means full level.</summary>
        public int? DimLevel { get; set; }

        public List<Device> Devices { get; set; }

        /// <summary>The entities (schedules, group schedules ...) that produced the event.</summary>
        public List<EntityMetadataContainer> GeneratedBy { get; set; }

        /// <summary>Null when no rules apply.</summary>
        public bool? RulesFulfilled { get; set; }

        /// <summary>True when the event is carried out whatever the device's state.</summary>
        public bool Forced { get; set; }

        public string DebugInfo { get; set; }
    }
}
