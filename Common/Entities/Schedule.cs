using System;
using System.Collections.Generic;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A set of timed device events. A device's own schedule has an OwnerDevice.</summary>
    [Serializable]
    public class Schedule : DescribableEntity<int>
    {
        public bool Enabled { get; set; }

        public List<ScheduleEntry> Entries { get; set; }

        /// <summary>The device whose own schedule this is; null for group schedules.</summary>
        public Device OwnerDevice { get; set; }
    }
}
