/*
 * Main hands the arguments to WebApiHost, and Startup adds logging and instance registrations on
 * top of the base services.
 */
using System;
using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Logging.Events;
using galveRio.Service;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace BackEnd
{
    /// <summary>
    /// Starts the back end's web API host from appsettings.json, the environment and the command line.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args) => WebApiHost.Start<Startup>(args);
    }

    public class Startup : WebApiHostConfiguration
    {
        public Startup(IConfiguration configuration) : base(configuration)
        {
        }

        public override void ConfigureServices(IServiceCollection services)
        {
            base.ConfigureServices(services);
            // One ConsoleLog serves both interfaces, so properties pushed through IStructuredLog
            // also appear in plain ILog output.
            var log = new ConsoleLog();
            services.AddSingleton<ILog>(log);
            services.AddSingleton<IStructuredLog>(log);
            // A new Guid on each start, so each process run has its own instance id.
            var instanceInfo = new InstanceInfo(Guid.NewGuid(), "BackEnd");
            services.AddSingleton(instanceInfo);
            services.AddSingleton<IEventLoggerFactory>(new EventLoggerFactory(log, instanceInfo, EvenLoggerAreas.TransportHttp));
        }
    }
}
