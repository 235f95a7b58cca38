namespace WelreRel.Common.Entities
{
    /// <summary>What a device can do (methods), which states it reports and how it dims.</summary>
    public enum DeviceFeature
    {
        Method_On,
        Method_Off,
        Method_Dim,
        Method_Bell,
        StateOn,
        StateOff,
        /// <summary>Dims to a given level.</summary>
        Absolute,
        /// <summary>Dims up or down from the current level.</summary>
        Relative
    }
}
