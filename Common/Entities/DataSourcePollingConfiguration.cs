using System;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// When a data source is read. Interval: Value is the interval. TimeAndInterval: Value is the
    /// start time of day and Rate the interval. WhenFileModified: neither is used.
    /// </summary>
    [Serializable]
    public class DataSourcePollingConfiguration
    {
        public DataSourcePollScheduleType Type { get; set; }

        public TimeSpan? Value { get; set; }

        public TimeSpan? Rate { get; set; }
    }
}
