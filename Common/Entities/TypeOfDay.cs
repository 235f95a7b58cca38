namespace WelreRel.Common.Entities
{
    /// <summary>The kind of calendar day a date definition marks.</summary>
    public enum TypeOfDay
    {
        /// <summary>A holiday ("red day").</summary>
        Red
    }
}
