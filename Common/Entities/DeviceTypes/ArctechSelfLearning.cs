/*
 * Checks Arctech self-learning device codes for DeviceTypeDefined's shared code methods: a remote
 * code 1 to 67108863 and a unit 1 to 16.
 */
using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>Arctech self-learning receiver: learns a remote's code and unit. Code: remote;unit, e.g. "1;1".</summary>
    [Serializable]
    public class ArctechSelfLearning : DeviceTypeDefined
    {
        public int MinRemoteCode { get { return 1; } }

        public int MaxRemoteCode { get { return 67108863; } }

        public int MinUnitCode { get { return 1; } }

        public int MaxUnitCode { get { return 16; } }

        /// <summary>
        /// A null dt throws ArgumentNullException.
        /// </summary>
        public static ArctechSelfLearning FromDeviceType(DeviceType dt)
        {
            return CopyFrom<ArctechSelfLearning>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            // Signs are rejected, so "-5;1" throws FormatException, as does "0;1"; "0012;3" comes
            // back as "12" and "3".
            return CheckRemoteAndUnit(parts, this.MinRemoteCode, this.MaxRemoteCode, this.MinUnitCode, this.MaxUnitCode);
        }
    }
}
