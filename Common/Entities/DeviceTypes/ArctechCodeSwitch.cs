/*
 * Checks Arctech code-switch device codes for DeviceTypeDefined's shared code methods: two parts,
 * a house letter A to P and a unit 1 to 16.
 */
using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Arctech code switch: house and unit set by code wheels. Code: house;unit, e.g. "A;1".</summary>
    [Serializable]
    public class ArctechCodeSwitch : DeviceTypeDefined
    {
        public char MinHouseCode { get { return 'A'; } }

        public char MaxHouseCode { get { return 'P'; } }

        public int MinUnitCode { get { return 1; } }

        public int MaxUnitCode { get { return 16; } }

        public static ArctechCodeSwitch FromDeviceType(DeviceType dt)
        {
            return CopyFrom<ArctechCodeSwitch>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            // Parts are trimmed and normalised: " a" and "07" come back as "A" and "7", while "Q"
            // or "17" throws FormatException.
            return CheckHouseAndUnit(parts, this.MinHouseCode, this.MaxHouseCode, this.MinUnitCode, this.MaxUnitCode);
        }
    }
}
