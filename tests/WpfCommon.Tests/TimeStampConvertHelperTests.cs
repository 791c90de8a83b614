using System;
using WpfCommon.Helpers;
using Xunit;

namespace WpfCommon.Tests
{
    // The helper works in local time: its epoch is 1970-01-01 00:00 UTC seen through the machine's
    // TimeZone (which, unlike TimeZoneInfo, may ignore a zone's 1970 rules, e.g. London's UTC+1).
    public class TimeStampConvertHelperTests
    {
        private static readonly DateTime LocalEpoch = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));

        [Fact]
        public void TimeStamps_CountSecondsFromTheLocalEpoch()
        {
            Assert.Equal(0, TimeStampConvertHelper.DateTimeToTimeStamp(LocalEpoch));
            Assert.Equal(1700000000, TimeStampConvertHelper.DateTimeToTimeStamp(LocalEpoch.AddSeconds(1700000000)));
            Assert.Equal(LocalEpoch.AddSeconds(1700000000), TimeStampConvertHelper.TimeStampToDateTime(1700000000));
        }

        [Fact]
        public void RoundTrip_GivesTheSameStamp()
        {
            DateTime time = TimeStampConvertHelper.TimeStampToDateTime(-86400 + 12345);
            Assert.Equal(-86400 + 12345, TimeStampConvertHelper.DateTimeToTimeStamp(time));
        }

        [Theory]
        [InlineData(400, 1000)]
        [InlineData(600, 1001)]
        [InlineData(500, 1000)]
        public void DateTimeToTimeStamp_RoundsFractionalSecondsToNearestEven(int milliseconds, long expected)
        {
            DateTime time = LocalEpoch.AddSeconds(1000).AddMilliseconds(milliseconds);
            Assert.Equal(expected, TimeStampConvertHelper.DateTimeToTimeStamp(time));
        }
    }
}
