/*
 * Converts enum values to their general-format names and parses strings back into a given enum
 * type, ignoring case and throwing when parsing fails.
 */
using System;

namespace galveRio.Utils
{
    public static class EnumExtensions
    {
        public static string ToValue(this Enum enumValue)
        {
            return enumValue.ToString("g");
        }

        public static T ParseEnum<T>(this String value) where T : struct
        {
            if (Enum.TryParse(value, true, out T result))
            {
                return result;
            }

            throw new InvalidCastException($@"Enum ""{typeof(T).Name}"" parse error");
        }
    }
}
