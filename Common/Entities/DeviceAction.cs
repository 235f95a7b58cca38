using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>An action sent to a device (ID 1 off, 2 on).</summary>
    [Serializable]
    public class DeviceAction : DescribableEntity<int>
    {
    }
}
