using WelreRel.Common.Entities;
using WelreRel.Common.Factories;

namespace WelreRel.Common
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// True when the client cannot handle the device: it has no type, or its type matches no
        /// known device type family. A lightweight type (an ID only) cannot be judged here and
        /// counts as supported.
        /// </summary>
        public static bool IsUnsupported(this Device d)
        {
            if (d.Type == null)
                return true;
            if (d.Type.IsLightweight)
                return false;
            return DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(d.Type) == null;
        }

        /// <summary>The features a device of this category has by default.</summary>
        public static DeviceFeature[] GetFeatures(this DeviceTypeCategory category)
        {
            switch (category)
            {
                case DeviceTypeCategory.Bell:
                    return new DeviceFeature[] { DeviceFeature.Method_Bell };
                case DeviceTypeCategory.SelfLearningDimmer:
                    return new DeviceFeature[] { DeviceFeature.Method_Off, DeviceFeature.Method_On, DeviceFeature.Method_Dim, DeviceFeature.Relative };
                case DeviceTypeCategory.AbsoluteDimmer:
                    return new DeviceFeature[] { DeviceFeature.Method_Off, DeviceFeature.Method_On, DeviceFeature.Method_Dim, DeviceFeature.Absolute };
                default:
                    // Code switches and self-learning relays
                    return new DeviceFeature[] { DeviceFeature.Method_Off, DeviceFeature.Method_On };
            }
        }
    }
}
