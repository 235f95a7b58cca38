using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>A model of receiver: maker, kind and radio protocol.</summary>
    [Serializable]
    public class DeviceType : DescribableEntity<int>
    {
        public string Manufacturer { get; set; }

        public DeviceTypeCategory Category { get; set; }

        public DeviceTypeProtocol Protocol { get; set; }

        /// <summary>True when only the ID is filled in, as a reference to a stored type.</summary>
        public bool IsLightweight { get; set; }
    }
}
