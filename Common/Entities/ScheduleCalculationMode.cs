namespace WelreRel.Common.Entities
{
    /// <summary>How the server calculates device events from schedules.</summary>
    public enum ScheduleCalculationMode
    {
        /// <summary>Schedule events, sparing devices that are in manual mode.</summary>
        ManualSparing
    }
}
