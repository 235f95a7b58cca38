using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Silvanchip self-learning receiver. The client does not edit its configuration, so it has no device code format.</summary>
    [Serializable]
    public class SilvanchipSelfLearning : DeviceTypeDefined
    {
        public static SilvanchipSelfLearning FromDeviceType(DeviceType dt)
        {
            return CopyFrom<SilvanchipSelfLearning>(dt);
        }
    }
}
