namespace WelreRel.Common.Entities
{
    /// <summary>Where the timestamp of a read value comes from.</summary>
    public enum DataSourceValueDateSourceType
    {
        FileModifiedDate,
        FileCreatedDate,
        RecordReadDate,
        InFile
    }
}
