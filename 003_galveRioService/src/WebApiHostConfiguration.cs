/*
 * Startup base that services derive from: it registers port-based filters and MVC, installs the
 * call-context and logging middleware ahead of MVC routes, and once the host starts sends a
 * warm-up request to each bound address. Subclasses can override the virtual steps to change
 * services, middleware, routes or port parsing.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using galveRio.Logging;
using galveRio.Service.Filters;
using galveRio.Service.Middlewares;
using galveRio.Utils;
using JetBrains.Annotations;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace galveRio.Service
{
    public abstract class WebApiHostConfiguration
    {
        public const int DefaultLogBodyMaxLength = 1000;

        protected WebApiHostConfiguration(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        protected IConfiguration Configuration { get; }

        public virtual void ConfigureServices(IServiceCollection services)
        {
            var internalAddress = Configuration.GetValue<string>(Constants.AppSettings.ServiceAddress);
            var publicAddress = Configuration.GetValue<string>(Constants.AppSettings.PublicServiceAddress);
            // Ports are parsed once from the two address settings when the singleton is first
            // resolved; InternalApiFilter reads them to reject calls on other ports.
            services.AddSingleton(provider => new MultiPortsArgs(GetPort(internalAddress), GetPort(publicAddress)));

            services.AddSingleton<PublicApiFilter>();
            services.AddSingleton<InternalApiFilter>();
            // Endpoint routing is off because AddMiddlewares uses UseMvc with IRouteBuilder
            // routes; controllers from this assembly are added too.
            services.AddMvcCore(x => x.EnableEndpointRouting = false)
                    .AddApplicationPart(typeof(WebApiHostConfiguration).Assembly)
                    .AddControllersAsServices()
                    .AddNewtonsoftJson(x => x.SerializerSettings.Initialize());
        }

        public virtual void Configure(IApplicationBuilder app, IApplicationLifetime appLifetime)
        {
            AddMiddlewares(app);

            ILog logger;
            try
            {
                logger = app.ApplicationServices.GetService<ILog>();
            }
            catch (Exception e)
            {
                Console.WriteLine("Can't resolve ILog: {0}", e);
                throw;
            }

            // Runs once the server listens; each GET is waited on in turn, so addresses are warmed
            // one after another.
            appLifetime.ApplicationStarted.Register(() =>
            {
                logger.Info("Web.api host successfully started.");

                var serverAddressesFeature = app.ServerFeatures.Get<Microsoft.AspNetCore.Hosting.Server.Features.IServerAddressesFeature>();
                if (serverAddressesFeature != null && serverAddressesFeature.Addresses.Count > 0)
                {
                    logger.Info("Warming up started.");
                    foreach (var address in serverAddressesFeature.Addresses)
                    {
                        var http = new HttpClient();
                        var port = GetPort(address);
                        var portString = port.HasValue ? $":{port}" : string.Empty;
                        http.GetAsync($"http://localhost{portString}/warmup").Wait();
                    }
                    logger.Info("Warming up finished.");
                }
            });
        }

        protected virtual void AddMiddlewares(IApplicationBuilder app)
        {
            // Falls back to 1000 characters when the setting is absent; a missing prefix list
            // becomes empty, so no path is ignored.
            var logBodyMaxLength = Configuration.GetValue<int>(Constants.AppSettings.LogBodyMaxLength, DefaultLogBodyMaxLength);
            var logIgnoredPathPrefixes = Configuration.GetSection(Constants.AppSettings.LogIgnoredPathPrefixes)
                                                      .Get<string[]>() ?? Array.Empty<string>();
            // The cast keeps the array as one constructor argument; passed bare it would fill the
            // params array and each prefix would become a separate argument. Order matters: the
            // logging middleware reads the CallContext this one stores.
            app.UseMiddleware<CallContextMiddleware>((object)logIgnoredPathPrefixes);
            app.UseMiddleware<RequestResponseLoggingMiddleware>(logBodyMaxLength, logIgnoredPathPrefixes);
            app.UseMvc(ConfigureRoutes);
        }

        protected virtual void ConfigureRoutes(IRouteBuilder routes)
        {
            // "api" maps to Mex.Get and "warmup" to WarmUp.Get, the target of the start-up
            // requests; everything else follows api/{controller}/{action}.
            routes.MapRoute("mex", "api", new { controller = "Mex", action = "Get" });
            routes.MapRoute("warmup", "warmup", new { controller = "WarmUp", action = "Get" });
            routes.MapRoute("default", "api/{controller}/{action}");
        }

        protected virtual int? GetPort([CanBeNull] string url)
        {
            if (url == null)
            {
                return null;
            }

            var regex = new Regex(@"^\w+:+/+.*:(?<port>\d+)");
            var match = regex.Match(url);
            var portText = match.Success ? match.Result("${port}") : null;
            return string.IsNullOrEmpty(portText) ? default(int?) : int.Parse(portText);
        }
    }
}
