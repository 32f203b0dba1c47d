/*
 * Turns a DayOfWeek into a display name taken from RestrictionsResources, either the full name or
 * its short form. Both methods map the seven named days one to one and throw for anything else.
 */
using System;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Resources;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class DayOfWeekExtensions
    {
        public static string ToFullString(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday: return RestrictionsResources.DayOfWeek_Monday;
                case DayOfWeek.Tuesday: return RestrictionsResources.DayOfWeek_Tuesday;
                case DayOfWeek.Wednesday: return RestrictionsResources.DayOfWeek_Wednesday;
                case DayOfWeek.Thursday: return RestrictionsResources.DayOfWeek_Thursday;
                case DayOfWeek.Friday: return RestrictionsResources.DayOfWeek_Friday;
                case DayOfWeek.Saturday: return RestrictionsResources.DayOfWeek_Saturday;
                case DayOfWeek.Sunday: return RestrictionsResources.DayOfWeek_Sunday;
                // Reached only by an out-of-range cast such as (DayOfWeek)7, since all seven named
                // values are handled above.
                default: throw new ArgumentOutOfRangeException("dayOfWeek", dayOfWeek, null);
            }
        }

        /// <summary>
        /// Uses the entries with the _Short suffix; when a day's name changes, both this switch and
        /// the one in ToFullString need the matching resource.
        /// </summary>
        public static string ToShortString(this DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday: return RestrictionsResources.DayOfWeek_Monday_Short;
                case DayOfWeek.Tuesday: return RestrictionsResources.DayOfWeek_Tuesday_Short;
                case DayOfWeek.Wednesday: return RestrictionsResources.DayOfWeek_Wednesday_Short;
                case DayOfWeek.Thursday: return RestrictionsResources.DayOfWeek_Thursday_Short;
                case DayOfWeek.Friday: return RestrictionsResources.DayOfWeek_Friday_Short;
                case DayOfWeek.Saturday: return RestrictionsResources.DayOfWeek_Saturday_Short;
                case DayOfWeek.Sunday: return RestrictionsResources.DayOfWeek_Sunday_Short;
                // Same guard as in ToFullString: values outside 0 to 6 throw instead of returning
                // null.
                default: throw new ArgumentOutOfRangeException("dayOfWeek", dayOfWeek, null);
            }
        }
    }
}
