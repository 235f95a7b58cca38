/*
 * Maps a stored device type to the family object that knows how to handle it. It switches on the
 * protocol and, for protocols with several families, also on the category. Each family then builds
 * itself from the type through its own FromDeviceType. IsUnsupported treats a null result as a
 * device the client cannot handle.
 */
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DeviceTypes;

namespace WelreRel.Common.Factories
{
    public static class DeviceTypeFactory
    {
        /// <summary>
        /// The family object for a stored device type, chosen by its protocol and category. Null
        /// when no family matches, when dt is null, or when dt is lightweight (an ID only).
        /// </summary>
        public static DeviceTypeDefined GetDefinedDeviceTypeByDeviceType(DeviceType dt)
        {
            // A lightweight type carries only an ID, so it has no protocol or category to choose
            // by.
            if (dt == null || dt.IsLightweight)
                return null;

            // Relays and both dimmer kinds count as self-learning. RisingSun and Everflourish use
            // this flag to turn away other categories, such as Bell.
            bool selfLearning = dt.Category == DeviceTypeCategory.SelfLearningRelay
                || dt.Category == DeviceTypeCategory.SelfLearningDimmer
                || dt.Category == DeviceTypeCategory.AbsoluteDimmer;

            switch (dt.Protocol)
            {
                case DeviceTypeProtocol.Arctech:
                    if (dt.Category == DeviceTypeCategory.Bell)
                        return ArctechBell.FromDeviceType(dt);
                    if (dt.Category == DeviceTypeCategory.CodeSwitch)
                        return ArctechCodeSwitch.FromDeviceType(dt);
                    // Any Arctech category other than Bell and CodeSwitch lands here, including
                    // categories this code does not list.
                    return ArctechSelfLearning.FromDeviceType(dt);

                case DeviceTypeProtocol.RisingSun:
                    if (dt.Category == DeviceTypeCategory.CodeSwitch)
                        return RisingSunCodeSwitch.FromDeviceType(dt);
                    if (selfLearning)
                        return RisingSunSelfLearning.FromDeviceType(dt);
                    // For example, a RisingSun Bell is neither a code switch nor self-learning, so
                    // it gets null and its device counts as unsupported.
                    return null;

                case DeviceTypeProtocol.Everflourish:
                    if (dt.Category == DeviceTypeCategory.CodeSwitch)
                        return EverflourishCodeSwitch.FromDeviceType(dt);
                    if (selfLearning)
                        return EverflourishSelfLearning.FromDeviceType(dt);
                    return null;

                // Each of these protocols has a single family, so the category is not checked and
                // every category maps to it.
                case DeviceTypeProtocol.Sartano:
                    return SartanoBinarySpecified.FromDeviceType(dt);
                case DeviceTypeProtocol.Fuhaote:
                    return FuhaoteBinarySpecified.FromDeviceType(dt);
                case DeviceTypeProtocol.UPM:
                    return UPMSelfLearning.FromDeviceType(dt);
                case DeviceTypeProtocol.Waveman:
                    return WavemanCodeSwitch.FromDeviceType(dt);
                case DeviceTypeProtocol.X10:
                    return X10CodeSwitch.FromDeviceType(dt);
                case DeviceTypeProtocol.Brateck:
                    return BrateckCodeSwitch.FromDeviceType(dt);
                case DeviceTypeProtocol.Yidong:
                    return YidongCodeSwitch.FromDeviceType(dt);
                case DeviceTypeProtocol.Hasta:
                    return HastaSelfLearning.FromDeviceType(dt);
                case DeviceTypeProtocol.Ikea:
                    return IkeaSelfLearning.FromDeviceType(dt);
                case DeviceTypeProtocol.Silvanchip:
                    return SilvanchipSelfLearning.FromDeviceType(dt);
                // A protocol that is not listed here has no family, so the result is null.
                default:
                    return null;
            }
        }
    }
}
