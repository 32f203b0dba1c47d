/*
 * String helpers for truncation, null-tolerant joining and compact formatting of Guid lists, which
 * IdStr applies to the Id of each IWithId entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using galveRio.Common.Contracts;

namespace galveRio.Utils
{
    public static class StringUtils
    {
        public static string Truncate(this string input, int length)
        {
            // Null, empty or whitespace-only input all return empty, so pure whitespace is not
            // kept.
            if (string.IsNullOrWhiteSpace(input)) return string.Empty;

            // Math.Min keeps Substring in range when length exceeds the input.
            var actualLength = Math.Min(input.Length, length);
            return input.Substring(0, actualLength);
        }

        public static string Join(this IEnumerable<string> collection, string separator)
            => string.Join(separator, collection ?? Enumerable.Empty<string>());

        public static string JoinWithComma(this IEnumerable<string> collection) => collection.Join(", ");

        public static string Str(this IEnumerable<Guid> ids)
        {
            var idsArr = ids.ToArray();

            if (idsArr.IsEmpty()) return string.Empty;

            // One id prints bare and several print bracketed, so two ids give "[a, b]".
            if (idsArr.Length == 1) return idsArr.Single().ToString();

            return $"[{idsArr.Select(id => id.ToString()).JoinWithComma()}]";
        }

        public static string IdStr(this IEnumerable<IWithId> entities) => entities.Select(entity => entity.Id).Str();
    }
}
