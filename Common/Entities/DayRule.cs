namespace WelreRel.Common.Entities
{
    /// <summary>How a device's schedule treats holidays.</summary>
    public enum DayRule
    {
        /// <summary>Holidays are treated as the weekday they fall on.</summary>
        None,
        /// <summary>Holidays are treated as Saturdays.</summary>
        SaturdayRule,
        /// <summary>Every day counts, weekends and holidays included, each as itself.</summary>
        AllDaysIncludingWeekendAndHolidays
    }
}
