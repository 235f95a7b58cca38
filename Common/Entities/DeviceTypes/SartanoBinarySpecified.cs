using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>
    /// Sartano receiver. Set by ten DIP switches; the code is their positions, '1' on and '0' off, from
    /// switch 1 to 10, e.g. "1010001001". GetDeviceCode takes the ten positions one by one.
    /// </summary>
    [Serializable]
    public class SartanoBinarySpecified : DeviceTypeDefined
    {
        public static SartanoBinarySpecified FromDeviceType(DeviceType dt)
        {
            return CopyFrom<SartanoBinarySpecified>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            return new string[] { CheckSwitches(parts, 10) };
        }
    }
}
