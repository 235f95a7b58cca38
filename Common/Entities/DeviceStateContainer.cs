using System;

namespace WelreRel.Common.Entities
{
    /// <summary>A device state with its dim level, as a scenario sets it.</summary>
    [Serializable]
    public struct DeviceStateContainer
    {
        public DeviceState State { get; set; }

        /// <summary>Percent; null when the state carries no dim level.</summary>
        public int? DimLevel { get; set; }
    }
}
