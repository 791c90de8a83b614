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
            // The input is read as local time and turned to UTC with the offset at that date; e.g.
            // at UTC+8 the local time 1970-01-01 08:00 gives 0.
            DateTime dateStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Fractional seconds are rounded by Convert.ToInt64, not truncated.
            return Convert.ToInt64((dateTime.ToUniversalTime() - dateStart).TotalSeconds);
        }


        /// <summary>
        /// unix 时间戳转换为 DateTime时间
        /// </summary>
        /// <param name="timeStamp">unix 时间戳</param>
        /// <returns>DateTime 时间</returns>
        public static DateTime TimeStampToDateTime(long timeStamp)
        {
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The result is local time, with the offset at that date; negative stamps give times
            // before the epoch.
            return dtStart.AddSeconds(timeStamp).ToLocalTime();
        }
    }
}
