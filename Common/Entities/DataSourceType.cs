namespace WelreRel.Common.Entities
{
    /// <summary>The variant of a data source within its TypeName.</summary>
    public enum DataSourceType
    {
        FlatFileCharacterSeparated,
        FlatFileFixedFieldSize,
        XmlFile_Simple,
        TelldusDeviceEvent,
        TelldusRawEvent,
        TelldusSensorEvent,
        ValueInjected
    }
}
