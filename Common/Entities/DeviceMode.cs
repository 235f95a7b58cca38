using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A mode a device runs in (ID 1 manual, 2 auto, ...).</summary>
    [Serializable]
    public class DeviceMode : DescribableEntity<int>
    {
    }
}
