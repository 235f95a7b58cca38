namespace WelreRel.Common.Entities.DataSources.FlatFiles
{
    /// <summary>How the fields of a flat file are found.</summary>
    public enum FlatFileType
    {
        FlatFileCharacterSeparated,
        FlatFileFixedFieldSize
    }
}
