/*
 * Reads and writes transport headers in a string dictionary, using the key names in
 * TransportConstants.Headers. Each getter uses TryGetValue, so a missing key gives null rather
 * than an exception. Each setter assigns through the indexer, so it adds or overwrites the entry.
 * Calling a setter with no value stores null under the key; it does not remove the key.
 */
namespace galveRio.Common.Contracts
{
    using System.Collections.Generic;
    using JetBrains.Annotations;

    public static class HeaderExtensions
    {
        [CanBeNull]
        public static string GetCorrelationId([NotNull] this IDictionary<string, string> headers)
        {
            // The bool result is ignored because value is already null when the key is absent, so
            // a key stored with null reads the same as a missing one.
            headers.TryGetValue(TransportConstants.Headers.CorrelationId, out var value);
            return value;
        }

        public static void SetCorrelationId([NotNull] this IDictionary<string, string> headers, [CanBeNull] string value = null)
        {
            headers[TransportConstants.Headers.CorrelationId] = value;
        }

        [CanBeNull]
        public static string GetAppType([NotNull] this IDictionary<string, string> headers)
        {
            headers.TryGetValue(TransportConstants.Headers.AppType, out var value);
            return value;
        }

        public static void SetAppType([NotNull] this IDictionary<string, string> headers, [CanBeNull] string value = null)
        {
            headers[TransportConstants.Headers.AppType] = value;
        }

        [CanBeNull]
        public static string GetAppId([NotNull] this IDictionary<string, string> headers)
        {
            headers.TryGetValue(TransportConstants.Headers.AppId, out var value);
            return value;
        }

        public static void SetAppId([NotNull] this IDictionary<string, string> headers, [CanBeNull] string value = null)
        {
            headers[TransportConstants.Headers.AppId] = value;
        }

        [CanBeNull]
        public static string GetPassword([NotNull] this IDictionary<string, string> headers)
        {
            headers.TryGetValue(TransportConstants.Headers.Password, out var value);
            return value;
        }

        public static void SetPassword([NotNull] this IDictionary<string, string> headers, [CanBeNull] string value = null)
        {
            headers[TransportConstants.Headers.Password] = value;
        }
    }
}
