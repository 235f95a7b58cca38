namespace WelreRel.Common.Entities
{
    /// <summary>The outcome of the latest collection of a data source.</summary>
    public enum DataSourceStatus
    {
        /// <summary>Nothing known yet.</summary>
        Unknown,
        CollectFailure,
        CollectException
    }
}
