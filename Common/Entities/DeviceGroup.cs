using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A named group of devices.</summary>
    [Serializable]
    public class DeviceGroup : DescribableEntity<int>
    {
    }
}
