namespace WelreRel.Common.Entities
{
    /// <summary>How the values shown are limited (see DataLimitation.LimitationData).</summary>
    public enum DataLimitationType
    {
        NoLimitation,
        /// <summary>The latest N values; the data is an int.</summary>
        ByCount,
        /// <summary>The values of a span back from now; the data is a TimeSpan.</summary>
        ByTime
    }
}
