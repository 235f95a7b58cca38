/*
 * Checks X10 code-switch device codes for DeviceTypeDefined's shared code methods: two parts, a
 * house letter A to P and a unit 1 to 16.
 */
using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>X10 code switch: house and unit set by code wheels. Code: house;unit, e.g. "A;1".</summary>
    [Serializable]
    public class X10CodeSwitch : DeviceTypeDefined
    {
        public char MinHouseCode { get { return 'A'; } }

        public char MaxHouseCode { get { return 'P'; } }

        public int MinUnitCode { get { return 1; } }

        public int MaxUnitCode { get { return 16; } }

        public static X10CodeSwitch FromDeviceType(DeviceType dt)
        {
            return CopyFrom<X10CodeSwitch>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            // GetDeviceCodeParts("b; 3") gives "B" and "3"; "B;+3" throws FormatException because
            // signs are not accepted.
            return CheckHouseAndUnit(parts, this.MinHouseCode, this.MaxHouseCode, this.MinUnitCode, this.MaxUnitCode);
        }
    }
}
