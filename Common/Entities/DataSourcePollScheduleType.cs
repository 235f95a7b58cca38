namespace WelreRel.Common.Entities
{
    /// <summary>When a data source is read (see DataSourcePollingConfiguration).</summary>
    public enum DataSourcePollScheduleType
    {
        /// <summary>Every Value.</summary>
        Interval,
        /// <summary>From the time of day Value, every Rate.</summary>
        TimeAndInterval,
        /// <summary>When the file changes, or when an event or a value arrives.</summary>
        WhenFileModified,
        OnDemand,
        /// <summary>When a source it depends on changes.</summary>
        ByDependancy
    }
}
