// Stand-in start of the front program (not the real thing): it does the front's part for one plug-in.
// mono FrontHost.exe <plug-in dll>: sets up the in-memory front, loads the assembly, finds its IFrontPlugin class,
// asks the licence check (which refuses every module id), otherwise sets PluginContext, creates the plug-in,
// keeps it running until standard input ends, and disposes it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brarovo.Front.Api;
using Brarovo.Front.Api.Attributes;
using Brarovo.Front.Api.CloudApi.Client;
using Brarovo.Front.Api.InMemory;

namespace FrontHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: mono FrontHost.exe <plug-in dll>");
                return 2;
            }

            var log = new ConsoleLog();
            var front = new InMemoryFront();
            var pluginPath = Path.GetFullPath(args[0]);
            var pluginDirectory = Path.GetDirectoryName(pluginPath);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var candidate = Path.Combine(pluginDirectory, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };

            var pluginType = Assembly.LoadFrom(pluginPath).GetTypes()
                .SingleOrDefault(type => type.IsClass && !type.IsAbstract && typeof(IFrontPlugin).IsAssignableFrom(type));
            if (pluginType == null)
            {
                log.Error($"No IFrontPlugin class in {pluginPath}.");
                return 2;
            }

            var licence = pluginType.GetCustomAttribute<PluginLicenseModuleIdAttribute>(inherit: true);
            if (licence != null && !PluginLicenseCheck.IsLicensed(licence.ModuleId, out var refusal))
            {
                log.Error($"Plug-in {pluginType.FullName} not started: {refusal}");
                return 3;
            }

            PluginContext.Log = log;
            PluginContext.Operations = front;
            PluginContext.Notifications = front;
            PluginContext.Integration = front;
            front.SendExternalNotification("CloudApiConnectionStatus",
                string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable(CloudApiClient.BaseAddressVariable)) ? "Inactive" : "Alive");

            var plugin = (IFrontPlugin)Activator.CreateInstance(pluginType);
            log.Info($"Plug-in {pluginType.FullName} running until standard input ends.");
            while (Console.In.ReadLine() != null)
            {
            }

            plugin.Dispose();
            log.Info($"Plug-in {pluginType.FullName} disposed.");
            return 0;
        }
    }
}
