namespace WelreRel.Common
{
    /// <summary>The values of ScheduleEntry.OnTimeSched.</summary>
    public enum eScheduleTimerType
    {
        /// <summary>Triggered every time on the entry's days.</summary>
        Any = 0,
        /// <summary>Triggered once, between the entry's Start and Stop dates.</summary>
        OneTime = 1
    }
}
