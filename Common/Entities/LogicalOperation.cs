namespace WelreRel.Common.Entities
{
    /// <summary>How the rules of a rule set combine.</summary>
    public enum LogicalOperation
    {
        And,
        Or
    }
}
