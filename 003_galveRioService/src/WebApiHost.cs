/*
 * Builds a Kestrel web host with a WebApiHostConfiguration subclass as startup, loading layered
 * configuration and choosing the URLs to listen on. Start builds and runs it, blocking until
 * shutdown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;

namespace galveRio.Service
{
    public static class WebApiHost
    {
        public static void Start<T>([CanBeNull] string[] args = null, [CanBeNull] string[] addressAppSettingNames = null)
            where T : WebApiHostConfiguration
        {
            Create<T>(args, addressAppSettingNames).Run();
        }

        [NotNull]
        public static IWebHost Create<T>(
            [CanBeNull] string[] args = null,
            [CanBeNull] string[] addressAppSettingNames = null,
            [CanBeNull] string appSettingsDirectory = null)
            where T : WebApiHostConfiguration
        {
            var aspCoreEnv = Environment.GetEnvironmentVariable(Constants.Environment.AspCore);
            var galveRioEnv = Environment.GetEnvironmentVariable(Constants.Environment.GalveRio);
            // Location of the entry assembly, or of the executing one when there is none; used as
            // content root and default settings folder.
            var currDirectory = Path.GetDirectoryName((Assembly.GetEntryAssembly()
                                                       ?? Assembly.GetExecutingAssembly()).Location);

            // A null or nonexistent appSettingsDirectory both fall back to currDirectory.
            if (!Directory.Exists(appSettingsDirectory))
            {
                appSettingsDirectory = currDirectory;
            }

            // Later sources override earlier ones: base appsettings.json (required, reloaded on
            // change), then the ASP.NET Core and galveRio environment files (optional),
            // environment variables and finally command-line arguments.
            var configuration = new ConfigurationBuilder()
                .SetBasePath(appSettingsDirectory)
                .AddJsonFile("appsettings.json", false, true)
                .AddJsonFile($"appsettings.{aspCoreEnv}.json", true, true)
                .AddJsonFile($"appsettings.{galveRioEnv}.json", true, true)
                .AddEnvironmentVariables()
                .AddCommandLine(args ?? Array.Empty<string>())
                .Build();

            // A non-empty addressAppSettingNames is passed to UseUrls as is; otherwise the
            // internal and public address settings are used, dropping whichever is absent.
            var addressesArr = addressAppSettingNames?.Length > 0
                ? addressAppSettingNames
                : new[]
                {
                    configuration.GetValue<string>(Constants.AppSettings.ServiceAddress),
                    configuration.GetValue<string>(Constants.AppSettings.PublicServiceAddress)
                }.Where(x => x != null).ToArray();

            return new WebHostBuilder()
                .UseContentRoot(currDirectory)
                .UseConfiguration(configuration)
                .UseKestrel()
                .UseUrls(addressesArr)
                .UseStartup<T>()
                .Build();
        }
    }
}
