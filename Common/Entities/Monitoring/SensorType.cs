namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>What a sensor measures.</summary>
    public enum SensorType
    {
        Unknown,
        Temperature,
        Humidity,
        Misc
    }
}
