/*
 * Checks Waveman code-switch device codes for DeviceTypeDefined's shared code methods: two parts,
 * a house letter A to P and a unit 1 to 16.
 */
using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Waveman code switch: channel and switch set by code wheels. Code: house;unit, e.g. "A;1".</summary>
    [Serializable]
    public class WavemanCodeSwitch : DeviceTypeDefined
    {
        public char MinHouseCode { get { return 'A'; } }

        public char MaxHouseCode { get { return 'P'; } }

        public int MinUnitCode { get { return 1; } }

        public int MaxUnitCode { get { return 16; } }

        public static WavemanCodeSwitch FromDeviceType(DeviceType dt)
        {
            return CopyFrom<WavemanCodeSwitch>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            // GetDeviceCodeParts("p;16") gives "P" and "16"; "A;1;2" throws FormatException
            // because it has three parts.
            return CheckHouseAndUnit(parts, this.MinHouseCode, this.MaxHouseCode, this.MinUnitCode, this.MaxUnitCode);
        }
    }
}
