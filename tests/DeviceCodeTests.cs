/*
 * Checks that device codes survive a round trip for each protocol and category pair the client
 * edits. For each row, the factory turns a stored DeviceType into its defined family class,
 * GetDeviceCode builds a code from the parts, and GetDeviceCodeParts splits it back, both from the
 * code string and from a Device that holds the code upper-cased. A second test checks that a
 * code-switch family throws FormatException for a code from another family and for a part it does
 * not accept.
 */
using System;
using System.Collections.Generic;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.DeviceTypes;
using WelreRel.Common.Factories;
using Xunit;

namespace WelreRel.Tests
{
    public class DeviceCodeTests
    {
        /// <summary>
        /// Each family the client edits: the stored type that selects it, the parts as the
        /// device panel passes them, and the parts read back from the code.
        /// </summary>
        public static IEnumerable<object[]> Families()
        {
            // A lower-case part comes back upper-cased: "p" is read as "P".
            yield return new object[] { DeviceTypeProtocol.Arctech, DeviceTypeCategory.Bell, typeof(ArctechBell), new[] { "p" }, new[] { "P" } };
            yield return new object[] { DeviceTypeProtocol.Arctech, DeviceTypeCategory.CodeSwitch, typeof(ArctechCodeSwitch), new[] { "C", "16" }, new[] { "C", "16" } };
            yield return new object[] { DeviceTypeProtocol.Arctech, DeviceTypeCategory.SelfLearningDimmer, typeof(ArctechSelfLearning), new[] { "67108863", "1" }, new[] { "67108863", "1" } };
            // A leading zero is not kept: "04" is read back as "4".
            yield return new object[] { DeviceTypeProtocol.RisingSun, DeviceTypeCategory.CodeSwitch, typeof(RisingSunCodeSwitch), new[] { "D", "04" }, new[] { "D", "4" } };
            yield return new object[] { DeviceTypeProtocol.RisingSun, DeviceTypeCategory.SelfLearningRelay, typeof(RisingSunSelfLearning), new[] { "12345", "16" }, new[] { "12345", "16" } };
            // Binary families take one part per switch, built by Bits, and give them back as one
            // string of all ten switches.
            yield return new object[] { DeviceTypeProtocol.Sartano, DeviceTypeCategory.CodeSwitch, typeof(SartanoBinarySpecified), Bits("1010001001"), new[] { "1010001001" } };
            yield return new object[] { DeviceTypeProtocol.Fuhaote, DeviceTypeCategory.CodeSwitch, typeof(FuhaoteBinarySpecified), Bits("0000011111"), new[] { "0000011111" } };
            yield return new object[] { DeviceTypeProtocol.UPM, DeviceTypeCategory.SelfLearningRelay, typeof(UPMSelfLearning), new[] { "0", "4" }, new[] { "0", "4" } };
            yield return new object[] { DeviceTypeProtocol.Waveman, DeviceTypeCategory.CodeSwitch, typeof(WavemanCodeSwitch), new[] { "A", "1" }, new[] { "A", "1" } };
            yield return new object[] { DeviceTypeProtocol.Everflourish, DeviceTypeCategory.CodeSwitch, typeof(EverflourishCodeSwitch), new[] { "B", "3" }, new[] { "B", "3" } };
            yield return new object[] { DeviceTypeProtocol.Everflourish, DeviceTypeCategory.SelfLearningRelay, typeof(EverflourishSelfLearning), new[] { "16383", "2" }, new[] { "16383", "2" } };
            yield return new object[] { DeviceTypeProtocol.X10, DeviceTypeCategory.CodeSwitch, typeof(X10CodeSwitch), new[] { "K", "9" }, new[] { "K", "9" } };
        }

        /// <summary>
        /// Splits a string into one-character parts; for example, "101" becomes "1", "0", "1".
        /// </summary>
        private static string[] Bits(string switches)
        {
            string[] parts = new string[switches.Length];
            for (int i = 0; i < switches.Length; i++)
                parts[i] = switches.Substring(i, 1);
            return parts;
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void DeviceCodeSplitsBackIntoItsParts(DeviceTypeProtocol protocol, DeviceTypeCategory category, Type family, string[] parts, string[] partsReadBack)
        {
            // Only Protocol and Category differ from row to row; the other fields are the same for
            // every family.
            DeviceType stored = new DeviceType { ID = 7, Name = "Receiver", Manufacturer = "Maker", Protocol = protocol, Category = category };
            DeviceTypeDefined defined = DeviceTypeFactory.GetDefinedDeviceTypeByDeviceType(stored);
            // IsType checks the exact class, not a base class.
            Assert.IsType(family, defined);

            string code = defined.GetDeviceCode(parts);

            Assert.Equal(partsReadBack, defined.GetDeviceCodeParts(code));
            // The client reads stored codes upper-cased and from the device itself.
            Assert.Equal(partsReadBack, defined.GetDeviceCodeParts(new Device { DeviceCode = code.ToUpper() }));
        }

        [Fact]
        public void CodeOfAnotherFamilyIsNotRead()
        {
            // The device panel falls back to default inputs when the stored code does not fit
            // the newly chosen model.
            ArctechCodeSwitch codeSwitch = ArctechCodeSwitch.FromDeviceType(new DeviceType { ID = 1, Protocol = DeviceTypeProtocol.Arctech, Category = DeviceTypeCategory.CodeSwitch });
            // The code is built by a self-learning family, so the code-switch family must refuse
            // to read it.
            string selfLearningCode = new ArctechSelfLearning().GetDeviceCode("12345", "1");

            Assert.Throws<FormatException>(() => codeSwitch.GetDeviceCodeParts(selfLearningCode));
            // Building a code fails too when a part is one the family does not accept, such as "Q"
            // here.
            Assert.Throws<FormatException>(() => codeSwitch.GetDeviceCode("Q", "1"));
        }
    }
}
