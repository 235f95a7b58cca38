namespace WelreRel.Common.Entities
{
    /// <summary>The evaluation result of a data source value.</summary>
    public enum DataSourceValueStatus
    {
        Unknown,
        Good,
        ErrorParsing,
        ExceptionEval,
        Expired,
        NotCollected,
        NoValueStored,
        OutOfRange
    }
}
