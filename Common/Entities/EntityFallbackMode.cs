namespace WelreRel.Common.Entities
{
    /// <summary>What an entity does when its rules are no longer fulfilled.</summary>
    public enum EntityFallbackMode
    {
        OFF,
        PreviousAction
    }
}
