using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Arctech door bell: house set by a code wheel. Code: the house letter, e.g. "A".</summary>
    [Serializable]
    public class ArctechBell : DeviceTypeDefined
    {
        public char MinHouseCode { get { return 'A'; } }

        public char MaxHouseCode { get { return 'P'; } }

        public static ArctechBell FromDeviceType(DeviceType dt)
        {
            return CopyFrom<ArctechBell>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            CheckPartCount(parts, 1);
            return new string[] { CheckLetter(parts[0], this.MinHouseCode, this.MaxHouseCode) };
        }
    }
}
