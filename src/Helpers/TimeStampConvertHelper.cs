using System;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Converts between DateTime and Unix seconds using the local time zone.
    /// </summary>
    public static class TimeStampConvertHelper
    {
        /// <summary>
        /// DateTime时间格式转换为unix时间戳格式
        /// </summary>
        /// <param name="dateTime">DateTime 时间格式</param>
        /// <returns>unix 时间戳格式</returns>
        public static long DateTimeToTimeStamp(DateTime dateTime)
        {
            // The epoch is shifted to local time, so the input is read as local time; e.g. at
            // UTC+8 the local time 1970-01-01 08:00 gives 0.
            DateTime dateStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Fractional seconds are rounded by Convert.ToInt64, not truncated.
            return Convert.ToInt64((dateTime - dateStart).TotalSeconds);
        }


        /// <summary>
        /// unix 时间戳转换为 DateTime时间
        /// </summary>
        /// <param name="timeStamp">unix 时间戳</param>
        /// <returns>DateTime 时间</returns>
        public static DateTime TimeStampToDateTime(long timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // The result is local time; negative stamps give times before the epoch.
            return dtStart.AddSeconds(timeStamp);
        }
    }
}
