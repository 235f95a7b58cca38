using System;
using WelreRel.Common.Entities.Monitoring.Abstract;

namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>An event the radio receiver intercepted: a device, sensor or raw event.</summary>
    [Serializable]
    public abstract class NativeEntityEvent : IdentifiableMonitorable<int>
    {
        public DateTime Timestamp { get; set; }
    }
}
