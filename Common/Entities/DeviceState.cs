using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A state a device can be in (ID 1 off, 2 on).</summary>
    [Serializable]
    public class DeviceState : DescribableEntity<int>
    {
    }
}
