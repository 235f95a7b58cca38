using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A named schedule shared by several devices.</summary>
    [Serializable]
    public class GroupSchedule : Schedule
    {
    }
}
