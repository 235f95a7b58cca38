namespace WelreRel.Common.Entities
{
    /// <summary>The state of the server's licence.</summary>
    public enum LicenseStatus
    {
        /// <summary>No licence key: the free version.</summary>
        Free,
        OK,
        Valid,
        TimeLimitedValid,
        NotValid,
        Expired,
        TimePeriodExpired,
        /// <summary>The key is older than the server build.</summary>
        OutOfDate,
        Archived,
        /// <summary>A key issued before February 2010.</summary>
        PreFeb2010
    }
}
