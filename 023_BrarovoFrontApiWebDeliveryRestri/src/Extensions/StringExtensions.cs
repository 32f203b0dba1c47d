/*
 * Treats null, empty and whitespace-only strings, such as "  ", alike as empty.
 */
namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Extensions
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
