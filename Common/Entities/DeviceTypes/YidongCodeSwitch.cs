using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Yidong code switch. The client does not edit its configuration, so it has no device code format.</summary>
    [Serializable]
    public class YidongCodeSwitch : DeviceTypeDefined
    {
        public static YidongCodeSwitch FromDeviceType(DeviceType dt)
        {
            return CopyFrom<YidongCodeSwitch>(dt);
        }
    }
}
