using System;

namespace WelreRel.Common.Entities.Monitoring
{
    /// <summary>An event as the receiver gave it, e.g. "class:sensor;protocol:x;id:5;temp:21.5;".</summary>
    [Serializable]
    public class NativeRawEvent : NativeEntityEvent
    {
        public string RawData { get; set; }
    }
}
