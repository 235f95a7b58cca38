/*
 * Checks UPM self-learning device codes for DeviceTypeDefined's shared code methods: a remote code
 * 0 to 4095 and a unit 1 to 4.
 */
using System;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>UPM self-learning receiver: learns a remote's code and unit. Code: remote;unit, e.g. "0;1".</summary>
    [Serializable]
    public class UPMSelfLearning : DeviceTypeDefined
    {
        public int MinRemoteCode { get { return 0; } }

        public int MaxRemoteCode { get { return 4095; } }

        public int MinUnitCode { get { return 1; } }

        public int MaxUnitCode { get { return 4; } }

        /// <summary>
        /// Copies the stored type's fields into a new UPMSelfLearning.
        /// </summary>
        public static UPMSelfLearning FromDeviceType(DeviceType dt)
        {
            return CopyFrom<UPMSelfLearning>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            // So "4095;4" passes, while "4096;1", "0;0" or " ;1" throws FormatException.
            return CheckRemoteAndUnit(parts, this.MinRemoteCode, this.MaxRemoteCode, this.MinUnitCode, this.MaxUnitCode);
        }
    }
}
