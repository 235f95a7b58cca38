using System;
using System.Globalization;

namespace WelreRel.Common.Entities.DeviceTypes
{
    /// <summary>
    /// A device type whose device code the client knows how to build and read. A code is its
    /// parts joined by ';' (e.g. "A;1" for house A, unit 1); GetDeviceCodeParts gives back the
    /// same parts. Each family checks its parts against its own ranges.
    /// </summary>
    [Serializable]
    public abstract class DeviceTypeDefined : DeviceType
    {
        /// <summary>Separates the parts of a device code.</summary>
        private const char CodePartSeparator = ';';

        /// <summary>Builds the device code from its parts; throws FormatException when a part is out of range.</summary>
        public string GetDeviceCode(params string[] parts)
        {
            if (parts == null)
                throw new ArgumentNullException("parts");
            return string.Join(CodePartSeparator.ToString(), CheckCodeParts(parts));
        }

        /// <summary>Splits a device code into its parts; throws FormatException when it is not a code of this type.</summary>
        public string[] GetDeviceCodeParts(string code)
        {
            if (code == null)
                throw new ArgumentNullException("code");
            return CheckCodeParts(code.Split(CodePartSeparator));
        }

        public string[] GetDeviceCodeParts(Device d)
        {
            return GetDeviceCodeParts(d.DeviceCode);
        }

        /// <summary>
        /// Checks the parts of a code and returns them in their one written form (house letters
        /// upper case, numbers without leading zeros).
        /// </summary>
        protected virtual string[] CheckCodeParts(string[] parts)
        {
            throw new NotSupportedException("No device code format is defined for " + GetType().Name + ".");
        }

        /// <summary>Builds a family object with the data of a stored device type.</summary>
        protected static T CopyFrom<T>(DeviceType dt) where T : DeviceTypeDefined, new()
        {
            if (dt == null)
                throw new ArgumentNullException("dt");
            T t = new T();
            t.ID = dt.ID;
            t.Name = dt.Name;
            t.Description = dt.Description;
            t.Manufacturer = dt.Manufacturer;
            t.Category = dt.Category;
            t.Protocol = dt.Protocol;
            t.IsLightweight = dt.IsLightweight;
            return t;
        }

        protected static void CheckPartCount(string[] parts, int count)
        {
            if (parts.Length != count)
                throw new FormatException(string.Format("A device code of this type has {0} part(s), not {1}.", count, parts.Length));
        }

        /// <summary>A single letter from min to max, returned upper case.</summary>
        protected static string CheckLetter(string part, char min, char max)
        {
            string s = (part ?? "").Trim().ToUpperInvariant();
            if (s.Length != 1 || s[0] < min || s[0] > max)
                throw new FormatException(string.Format("'{0}' is not a code from {1} to {2}.", part, min, max));
            return s;
        }

        /// <summary>A whole number from min to max, returned without leading zeros.</summary>
        protected static string CheckNumber(string part, int min, int max)
        {
            int n;
            if (!int.TryParse((part ?? "").Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out n) || n < min || n > max)
                throw new FormatException(string.Format("'{0}' is not a number from {1} to {2}.", part, min, max));
            return n.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A house letter and a unit number, e.g. "A;1".</summary>
        protected static string[] CheckHouseAndUnit(string[] parts, char minHouse, char maxHouse, int minUnit, int maxUnit)
        {
            CheckPartCount(parts, 2);
            return new string[] { CheckLetter(parts[0], minHouse, maxHouse), CheckNumber(parts[1], minUnit, maxUnit) };
        }

        /// <summary>A remote code and a unit number, e.g. "1;1".</summary>
        protected static string[] CheckRemoteAndUnit(string[] parts, int minRemote, int maxRemote, int minUnit, int maxUnit)
        {
            CheckPartCount(parts, 2);
            return new string[] { CheckNumber(parts[0], minRemote, maxRemote), CheckNumber(parts[1], minUnit, maxUnit) };
        }

        /// <summary>
        /// The positions of a row of on/off switches, given one per part or together, as one
        /// string of '1' (on) and '0' (off) from the first switch to the last.
        /// </summary>
        protected static string CheckSwitches(string[] parts, int count)
        {
            string s = string.Concat(parts).Trim();
            if (s.Length != count)
                throw new FormatException(string.Format("A code of this type has {0} switch positions, not {1}.", count, s.Length));
            foreach (char c in s)
            {
                if (c != '0' && c != '1')
                    throw new FormatException("A switch position is '0' or '1', not '" + c + "'.");
            }
            return s;
        }
    }
}
