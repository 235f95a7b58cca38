using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A mode that selects which schedules run; one is active at a time.</summary>
    [Serializable]
    public class ScheduleMode : DescribableEntity<int>
    {
        public string Abbreviation { get; set; }

        public bool Active { get; set; }

        public bool Enabled { get; set; }

        public bool ReadOnly { get; set; }

        public bool CanBeDeleted { get; set; }

        public int Priority { get; set; }

        public bool ShowInOtherClients { get; set; }
    }
}
