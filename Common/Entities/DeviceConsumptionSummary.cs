using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A device's accumulated power consumption.</summary>
    [Serializable]
    public class DeviceConsumptionSummary
    {
    }
}
