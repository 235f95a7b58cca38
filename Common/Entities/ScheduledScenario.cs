using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A scenario in the server's plan of coming scenarios, with the time it ends.</summary>
    [Serializable]
    public class ScheduledScenario
    {
        public Scenario Scenario { get; set; }

        public DateTime Ends { get; set; }

        /// <summary>True once Ends has passed.</summary>
        public bool HasExpired
        {
            get { return this.Ends < DateTime.Now; }
        }
    }
}
