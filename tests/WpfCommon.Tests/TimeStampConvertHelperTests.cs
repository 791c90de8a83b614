/*
 * Checks TimeStampConvertHelper in both directions between Unix seconds and local DateTime. It
 * covers fixed stamps, a round trip before the epoch, how fractional seconds round, and a
 * daylight-saving date in a forced zone.
 */
using System;
using WpfCommon.Helpers;
using Xunit;

namespace WpfCommon.Tests
{
    // The helper counts Unix seconds; a DateTime is local time, turned with the zone's offset at that date.
    public class TimeStampConvertHelperTests
    {
        /// <summary>
        /// Builds the local DateTime for a Unix second, so the expected values hold in whatever
        /// zone the machine uses.
        /// </summary>
        private static DateTime Local(long seconds)
        {
            return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        }

        [Fact]
        public void TimeStamps_CountSecondsFromTheEpoch()
        {
            Assert.Equal(0, TimeStampConvertHelper.DateTimeToTimeStamp(Local(0)));
            Assert.Equal(1700000000, TimeStampConvertHelper.DateTimeToTimeStamp(Local(1700000000)));
            Assert.Equal(Local(1700000000), TimeStampConvertHelper.TimeStampToDateTime(1700000000));
        }

        [Fact]
        public void RoundTrip_GivesTheSameStamp()
        {
            // -86400 + 12345 is -74055, a stamp before 1970, so negative values must survive the
            // round trip.
            DateTime time = TimeStampConvertHelper.TimeStampToDateTime(-86400 + 12345);
            Assert.Equal(-86400 + 12345, TimeStampConvertHelper.DateTimeToTimeStamp(time));
        }

        [Theory]
        [InlineData(400, 1000)]
        [InlineData(600, 1001)]
        [InlineData(500, 1000)]
        public void DateTimeToTimeStamp_RoundsFractionalSecondsToNearestEven(int milliseconds, long expected)
        {
            // 1000.4 s gives 1000 and 1000.6 s gives 1001. Exactly 1000.5 s gives the even 1000,
            // not 1001.
            DateTime time = Local(1000).AddMilliseconds(milliseconds);
            Assert.Equal(expected, TimeStampConvertHelper.DateTimeToTimeStamp(time));
        }

        [Fact]
        public void SummerTime_UsesTheOffsetOfThatDate()
        {
            // Berlin was UTC+1 in 1970 and is UTC+2 in summer: 2023-07-01 12:00 there is 10:00 UTC.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
            // TimeZoneInfo caches the local zone, so the cache is cleared after changing TZ and
            // again after restoring it. If the saved value is null, setting it removes the
            // variable.
            TimeZoneInfo.ClearCachedData();
            try
            {
                Assert.Equal(1688205600, TimeStampConvertHelper.DateTimeToTimeStamp(new DateTime(2023, 7, 1, 12, 0, 0)));
                Assert.Equal(new DateTime(2023, 7, 1, 12, 0, 0), TimeStampConvertHelper.TimeStampToDateTime(1688205600));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
