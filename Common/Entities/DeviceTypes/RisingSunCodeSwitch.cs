using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Rising Sun code switch: system code and device code set by switches. Code: house;unit, e.g. "A;1".</summary>
    [Serializable]
    public class RisingSunCodeSwitch : DeviceTypeDefined
    {
        public char MinHouseCode { get { return 'A'; } }

        public char MaxHouseCode { get { return 'D'; } }

        public int MinUnitCode { get { return 1; } }

        public int MaxUnitCode { get { return 4; } }

        public static RisingSunCodeSwitch FromDeviceType(DeviceType dt)
        {
            return CopyFrom<RisingSunCodeSwitch>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            return CheckHouseAndUnit(parts, this.MinHouseCode, this.MaxHouseCode, this.MinUnitCode, this.MaxUnitCode);
        }
    }
}
