/*
 * Configuration keys, a URL prefix and environment variable names shared by host setup and
 * middleware; the "AppSettings:" prefix addresses the AppSettings section of the configuration.
 */
namespace galveRio.Service
{
    public class Constants
    {
        public static class AppSettings
        {
            public const string ServiceAddress = "AppSettings:ServiceAddress";
            public const string PublicServiceAddress = "AppSettings:PublicServiceAddress";
            public const string LogBodyMaxLength = "AppSettings:LogBodyMaxLength";
            /// <summary>
            /// Read as a string array of path prefixes whose requests skip request/response logging
            /// and timeout warnings.
            /// </summary>
            public const string LogIgnoredPathPrefixes = "AppSettings:LogIgnoredPathPrefixes";
        }

        public static class Url
        {
            public const string CommonPrefix = "api/";
        }

        public static class Environment
        {
            public const string AspCore = "ASPNETCORE_ENVIRONMENT";
            public const string GalveRio = "GALVERIO_ENVIRONMENT";
        }
    }
}
