using System;

namespace galveRio.Utils
{
    public static class DateExtensions
    {
        /// <summary>
        /// Convert a date and time to a unixtime.
        /// </summary>
        /// <param name="dateTime">Date to convert to unixtime</param>
        /// <returns>Converted unixtime</returns>
        public static long ToUnixTime(this DateTime dateTime)
        {
            // The kind is overwritten, not converted: a Local or Unspecified value is read as if
            // it were already UTC, so 10:00 local becomes 10:00 UTC.
            return new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc)).ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Convert a unixtime to a DateTime.
        /// </summary>
        /// <param name="unixTimeMilliseconds">Unixtime to convert to DateTime</param>
        /// <returns>Converted date</returns>
        public static DateTime ToDateTime(this long unixTimeMilliseconds)
        {
            // Returns a DateTime of kind Unspecified holding the UTC wall time; reading back gives
            // the same clock value passed to ToUnixTime.
            return DateTimeOffset.FromUnixTimeMilliseconds(unixTimeMilliseconds).DateTime;
        }
    }
}
