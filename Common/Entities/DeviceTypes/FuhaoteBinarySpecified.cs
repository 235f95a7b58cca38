using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>
    /// Fuhaote receiver. Set by ten DIP switches; the code is their positions, '1' on and '0' off, from
    /// switch 1 to 10, e.g. "1010001001". GetDeviceCode takes the ten positions one by one.
    /// </summary>
    [Serializable]
    public class FuhaoteBinarySpecified : DeviceTypeDefined
    {
        public static FuhaoteBinarySpecified FromDeviceType(DeviceType dt)
        {
            return CopyFrom<FuhaoteBinarySpecified>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            return new string[] { CheckSwitches(parts, 10) };
        }
    }
}
