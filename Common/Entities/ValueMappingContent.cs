namespace WelreRel.Common.Entities
{
    /// <summary>How a data source's ValueStringMappings turn a read value into the shown value.</summary>
    public enum ValueMappingContent
    {
        /// <summary>Each key maps to its value, usually a text.</summary>
        Direct,
        /// <summary>Numeric keys and values in increasing order; values between are interpolated.</summary>
        Calibration
    }
}
