using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A set of device states that is activated as a whole, for a time or until changed.</summary>
    [Serializable]
    public class Scenario : DescribableEntity<int>
    {
        public string Abbreviation { get; set; }

        public bool Active { get; set; }

        public bool Enabled { get; set; }

        public bool ReadOnly { get; set; }

        public bool CanBeDeleted { get; set; }

        public int Priority { get; set; }

        public bool ShowInOtherClients { get; set; }

        public ScenarioDuration DurationType { get; set; }

        /// <summary>A TimeSpan for EndAfter, a DateTime for EndAtTime.</summary>
        public object DurationData { get; set; }

        public ScenarioSuccessor NextScenarioType { get; set; }

        /// <summary>The successor when NextScenarioType is Scenario.</summary>
        public Scenario NextScenario { get; set; }
    }
}
