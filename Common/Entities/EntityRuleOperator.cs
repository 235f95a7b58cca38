namespace WelreRel.Common.Entities
{
    /// <summary>The comparison of an EntityRule; the rule dialog offers these four.</summary>
    public enum EntityRuleOperator
    {
        GreaterThan,
        BinaryValueNotEqual,
        BinaryValueEqual,
        ValueNotBinaryEqualOrString
    }
}
