using System;
using System.Runtime.Serialization;
using WelreRel.Common.Entities.Monitoring.Abstract;

namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>An event the radio receiver intercepted: a device, sensor or raw event.</summary>
    /// <remarks>The contract names no known types for the intercepted-events call, so the kinds are named here.</remarks>
    [Serializable]
    [KnownType(typeof(NativeDeviceEvent))]
    [KnownType(typeof(NativeSensorEvent))]
    [KnownType(typeof(NativeRawEvent))]
    public abstract class NativeEntityEvent : IdentifiableMonitorable<int>
    {
        public DateTime Timestamp { get; set; }
    }
}
