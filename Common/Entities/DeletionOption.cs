namespace WelreRel.Common.Entities
{
    /// <summary>What a delete takes with it.</summary>
    public enum DeletionOption
    {
        /// <summary>The entity and everything connected to it.</summary>
        DeleteAll
    }
}
