namespace WelreRel.Common.Entities
{
    /// <summary>How long a scenario stays active (see Scenario.DurationData).</summary>
    public enum ScenarioDuration
    {
        Infinite,
        EndAfter,
        EndAtTime
    }
}
