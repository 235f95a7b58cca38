namespace WelreRel.Common.Entities
{
    /// <summary>What follows a scenario when it ends.</summary>
    public enum ScenarioSuccessor
    {
        /// <summary>Not chosen; treated as All_Auto.</summary>
        None,
        All_Auto,
        All_Manual,
        /// <summary>The scenario that was active before.</summary>
        Prev,
        /// <summary>The scenario in Scenario.NextScenario.</summary>
        Scenario
    }
}
