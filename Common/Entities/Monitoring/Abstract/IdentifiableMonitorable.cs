using System;

namespace WelreRel.Common.Entities.Monitoring.Abstract
{
    /// <summary>Base of what the server's monitoring intercepts, numbered by the server.</summary>
    [Serializable]
    public abstract class IdentifiableMonitorable<T>
    {
        public T ID { get; set; }
    }
}
