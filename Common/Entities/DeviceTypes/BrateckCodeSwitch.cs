using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Brateck code switch (blinds). The client does not edit its configuration, so it has no device code format.</summary>
    [Serializable]
    public class BrateckCodeSwitch : DeviceTypeDefined
    {
        public static BrateckCodeSwitch FromDeviceType(DeviceType dt)
        {
            return CopyFrom<BrateckCodeSwitch>(dt);
        }
    }
}
