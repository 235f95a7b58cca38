namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>What an intercepted device event does.</summary>
    public enum EntityOperationType
    {
        /// <summary>A command carried out, e.g. on, off or dim.</summary>
        Execute
    }
}
