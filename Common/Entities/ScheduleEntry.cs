using System;
using System.Collections.Generic;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>One event of a schedule: an action at a time of day on some days of the week.</summary>
    [Serializable]
    public class ScheduleEntry : IdentifiableEntity<int>
    {
        public int? ScheduleId { get; set; }

        public DeviceAction Action { get; set; }

        /// <summary>The time of day; only the time part is used.</summary>
        public DateTime? TimeTriggered { get; set; }

        public List<DayOfWeek> DaysOfWeek { get; set; }

        public int? DimLevel { get; set; }

        public bool Enabled { get; set; }

        public bool Forced { get; set; }

        /// <summary>The timer type (0 every time, 1 one time between Start and Stop); null on old servers.</summary>
        public int? OnTimeSched { get; set; }

        /// <summary>First date of a one-time event, as MM/dd/yyyy.</summary>
        public string Start { get; set; }

        /// <summary>Last date of a one-time event, as MM/dd/yyyy.</summary>
        public string Stop { get; set; }
    }
}
