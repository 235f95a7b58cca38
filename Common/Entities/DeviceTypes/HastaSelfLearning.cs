using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Hasta self-learning receiver (blinds). The client does not edit its configuration, so it has no device code format.</summary>
    [Serializable]
    public class HastaSelfLearning : DeviceTypeDefined
    {
        public static HastaSelfLearning FromDeviceType(DeviceType dt)
        {
            return CopyFrom<HastaSelfLearning>(dt);
        }
    }
}
