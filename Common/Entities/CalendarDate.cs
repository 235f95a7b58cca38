using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A calendar definition resolved to a date.</summary>
    [Serializable]
    public class CalendarDate
    {
    }
}
