namespace WelreRel.Common.CentralHub.Entities
{
    /// <summary>The outcome of registering the server's identity with the central hub.</summary>
    public enum RegistrationStatus
    {
        NotSet,
        Unknown,
        Registered,
        Success,
        /// <summary>The hub has no identity assigned to this server.</summary>
        FailureNotAssigned,
        FailureNotFound,
        /// <summary>The identity is used by another server.</summary>
        FailureInUse,
        FailureExpired,
        FailureInvalidCentralHubLicense
    }
}
