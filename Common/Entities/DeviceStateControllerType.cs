using System;

namespace WelreRel.Common.Entities
{
    /// <summary>The sources allowed to change a device's state; combined as flags.</summary>
    [Flags]
    public enum DeviceStateControllerType
    {
        Schedule = 1,
        Scenario = 2,
        /// <summary>A user switching the device by hand.</summary>
        Manual = 4
    }
}
