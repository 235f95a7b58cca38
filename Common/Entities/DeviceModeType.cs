namespace WelreRel.Common.Entities
{
    /// <summary>What currently governs a device's state.</summary>
    public enum DeviceModeType
    {
        Manual,
        /// <summary>Manual, returning to automatic after a set time.</summary>
        ManualWithTimer,
        Auto,
        /// <summary>Automatic, with a manual change in force until the next scheduled event.</summary>
        SemiAuto,
        SemiManual,
        Schedule,
        Scenario,
        ScheduleAndRule
    }
}
