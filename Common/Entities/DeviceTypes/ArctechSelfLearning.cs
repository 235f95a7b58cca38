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

        public static ArctechSelfLearning FromDeviceType(DeviceType dt)
        {
            return CopyFrom<ArctechSelfLearning>(dt);
        }

        protected override string[] CheckCodeParts(string[] parts)
        {
            CheckPartCount(parts, 2);
            return new string[]
                {
                    CheckNumber(parts[0], this.MinRemoteCode, this.MaxRemoteCode),
                    CheckNumber(parts[1], this.MinUnitCode, this.MaxUnitCode)
                };
        }
    }
}
