using System;

namespace WelreRel.Common.Entities
{
    /// <summary>Which values a graph shows.</summary>
    [Serializable]
    public class DataLimitation
    {
        public DataLimitationType LimitationType { get; set; }

        /// <summary>An int for ByCount, a TimeSpan for ByTime.</summary>
        public object LimitationData { get; set; }
    }
}
