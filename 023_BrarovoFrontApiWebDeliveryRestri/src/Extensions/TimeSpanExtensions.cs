/*
 * Formats a TimeSpan as zero-padded hours and minutes, e.g. "09:05", dropping days and seconds.
 */
using System;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class TimeSpanExtensions
    {
        public static string ToShortTimeString(this TimeSpan timespan)
        {
            return timespan.ToString(@"hh\:mm");
        }
    }
}
