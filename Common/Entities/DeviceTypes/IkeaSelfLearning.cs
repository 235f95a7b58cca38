using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Ikea self-learning receiver. The client does not edit its configuration, so it has no device code format.</summary>
    [Serializable]
    public class IkeaSelfLearning : DeviceTypeDefined
    {
        public static IkeaSelfLearning FromDeviceType(DeviceType dt)
        {
            return CopyFrom<IkeaSelfLearning>(dt);
        }
    }
}
