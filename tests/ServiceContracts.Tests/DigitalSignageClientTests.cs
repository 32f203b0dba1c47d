/*
 * Serves a test controller from a real web host on a free loopback port and calls it through
 * DigitalSignageClient. The controller echoes the call context it receives, so the tests can see
 * that the correlation id, the timeout and request fields cross the wire. Error answers are
 * expected to come back as transport exceptions. SignageHost is an xUnit class fixture, so one
 * host serves every test in the class and is stopped once at the end.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using BackEnd;
using galveRio.Common.Contracts;
using galveRio.Service;
using galveRio.ServiceClient;
using galveRio.TransportService.Client;
using galveRio.TransportService.Contracts.Exceptions;
using galveRio.TransportService.Contracts.FrontPlugin.DigitalSignage;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ServiceContracts.Tests
{
    /// <summary>The transport service's action as a service would serve it: it echoes the call context it got.</summary>
    public class DigitalSignageController : ControllerBase
    {
        [HttpPost]
        public GetTerminalSettingsResponse GetTerminalSettings([FromBody] GetTerminalSettingsRequest request)
        {
            // The call context is read from the incoming HTTP request, and its correlation id and
            // timeout are echoed back in Resources.
            var call = HttpContext.CreateCall(request);
            // "unknown" gives a typed transport exception with a two-minute handshake interval;
            // "broken" gives a plain exception, which the client sees as a failed call.
            if (request.TerminalName == "unknown")
                throw new InvalidFingerPrintsException(TimeSpan.FromMinutes(2), "unknown terminal");
            if (request.TerminalName == "broken")
                throw new InvalidOperationException("broken");
            return new GetTerminalSettingsResponse(7, request.PluginVersion,
                new[] { call.Context.CorrelationId.ToString(), call.Context.CallTimeout.ToString(), request.TerminalExternalId.ToString() });
        }
    }

    public class SignageStartup : Startup
    {
        public SignageStartup(IConfiguration configuration) : base(configuration)
        {
        }

        public override void ConfigureServices(IServiceCollection services)
        {
            // The test assembly is added as an application part, so MVC discovers
            // DigitalSignageController before the base configuration runs.
            services.AddMvcCore().AddApplicationPart(typeof(DigitalSignageController).Assembly);
            base.ConfigureServices(services);
        }
    }

    public class SignageHost : IDisposable, IMethodCallSettingsFactory
    {
        public readonly IWebHost Host;
        public readonly DigitalSignageClient Client;

        public SignageHost()
        {
            // Port 0 lets the OS pick a free port; the probe is stopped at once so the web host
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var dir = Directory.CreateTempSubdirectory().FullName;
            // Writes a settings file giving the service address on the chosen port into the
            // directory that is passed to WebApiHost.Create.
            File.WriteAllText(Path.Combine(dir, "appsettings.json"), $"{{\"AppSettings\":{{\"ServiceAddress\":\"http://127.0.0.1:{port}\"}}}}");
            Host = WebApiHost.Create<SignageStartup>(null, null, dir);
            Host.Start();
            // The client targets the same port and gets this fixture as its
            // IMethodCallSettingsFactory.
            Client = new DigitalSignageClient(new HttpClient(), new DigitalSignageClientOptions($"http://127.0.0.1:{port}/"), this, new ConsoleLog());
        }

        public MethodCallSettings Create(Guid correlationId) => new MethodCallSettings(correlationId, TimeSpan.FromSeconds(9));

        public void Dispose()
        {
            // The host is stopped and awaited before it is disposed.
            Host.StopAsync().Wait();
            Host.Dispose();
        }
    }

    public class DigitalSignageClientTests : IClassFixture<SignageHost>
    {
        private readonly SignageHost host;

        public DigitalSignageClientTests(SignageHost host) => this.host = host;

        [Fact]
        public void GetTerminalSettings_ReadsTheServicesAnswer()
        {
            var correlationId = Guid.NewGuid();
            var terminalId = Guid.NewGuid();

            var answer = host.Client.GetTerminalSettings(new GetTerminalSettingsRequest(terminalId, "Hall 1", "8.1"),
                new MethodCallSettings(correlationId, TimeSpan.FromSeconds(12))).Result;

            Assert.Equal(7, answer.Revision);
            Assert.Equal("8.1", answer.Data);
            // The 12-second timeout comes back as "00:00:12", the TimeSpan's default text form.
            Assert.Equal(new[] { correlationId.ToString(), "00:00:12", terminalId.ToString() }, answer.Resources);
        }

        [Fact]
        public void GetTerminalSettings_ThrowsTheTransportExceptionOfAnErrorAnswer()
        {
            // GetAwaiter().GetResult() rethrows the task's own exception instead of wrapping it in
            // an AggregateException as .Result would, so Assert.Throws sees the typed exception.
            var unknown = Assert.Throws<InvalidFingerPrintsException>(() =>
                host.Client.GetTerminalSettings(new GetTerminalSettingsRequest(Guid.NewGuid(), "unknown", null), null).GetAwaiter().GetResult());
            var broken = Assert.Throws<TransportException>(() =>
                host.Client.GetTerminalSettings(new GetTerminalSettingsRequest(Guid.NewGuid(), "broken", null), null).GetAwaiter().GetResult());

            // The message and handshake interval survive the trip, and the error code is the
            // exception's class name.
            Assert.Equal(("unknown terminal", "InvalidFingerPrintsException", TimeSpan.FromMinutes(2)),
                (unknown.Message, unknown.ErrorCode, unknown.HandshakeInterval));
            // A server-side crash arrives as a plain TransportException whose message includes the
            // status code 500.
            Assert.Contains("500", broken.Message);
        }
    }
}
