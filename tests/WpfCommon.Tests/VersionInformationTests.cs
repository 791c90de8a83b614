/*
 * Checks that VersionInformation and VersionBase survive ToJsonString followed by
 * JsonHelper.JsonDeserialize, including the list of firmware versions.
 */
using WpfCommon.Helpers;
using WpfCommon.Management;
using Xunit;

namespace WpfCommon.Tests
{
    public class VersionInformationTests
    {
        [Fact]
        public void Job12_ToJsonString_RoundTripsWithFirmwareVersions()
        {
            var info = new VersionInformation { User = "u1", PcInfo = "pc", BtsVer = new VersionBase { Ver = "7.6" } };
            // ListZwjVer must already exist on a new instance, because Add is called without
            // creating it.
            info.ListZwjVer.Add(new ZwjVersion { DevID = 3, Ver = "1.2", Remarks = "main" });

            VersionInformation back = JsonHelper.JsonDeserialize<VersionInformation>(info.ToJsonString());

            Assert.Equal(new[] { "u1", "pc", "7.6" }, new[] { back.User, back.PcInfo, back.BtsVer.Ver });
            ZwjVersion zwj = Assert.Single(back.ListZwjVer);
            Assert.Equal(new object[] { (ushort)3, "1.2", "main" }, new object[] { zwj.DevID, zwj.Ver, zwj.Remarks });
        }

        [Fact]
        public void VersionBase_ToJsonString_WritesTheRuntimeTypesValues()
        {
            VersionBase plain = new VersionBase { Ver = "2.0" };
            VersionBase zwj = new ZwjVersion { DevID = 9, Ver = "2.0" };

            // The exact text shows that Remarks defaults to an empty string and is still written,
            // and that a plain VersionBase writes no other members.
            Assert.Equal("{\"Ver\":\"2.0\",\"Remarks\":\"\"}", plain.ToJsonString());
            // The object is typed as VersionBase, but the ZwjVersion still writes DevID, so
            // serialization follows the runtime type.
            Assert.Equal(9, JsonHelper.JsonDeserialize<ZwjVersion>(zwj.ToJsonString()).DevID);
        }
    }
}
