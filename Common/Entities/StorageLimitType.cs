namespace WelreRel.Common.Entities
{
    /// <summary>How many values of a data source the server keeps (see DataSource.StorageLimitData).</summary>
    public enum StorageLimitType
    {
        /// <summary>The latest N values; the data is an int.</summary>
        MaxCount,
        /// <summary>The values of a span back from now; the data is a TimeSpan.</summary>
        MaxTime
    }
}
