/*
 * Runs the back end's real web host on two free loopback ports and checks over HTTP what it does:
 * warm-up, the action list, call context taken from headers, exceptions returned as JSON, request
 * logging and port-bound filters. HostFixture writes an appsettings file to a temp folder,
 * overrides its ports on the command line and starts the host with TestStartup. TestStartup adds
 * TestController and a static RecordingLog that all tests share and never clear, so assertions
 * search it for specific lines.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Service;
using galveRio.Service.Filters;
using galveRio.Utils;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Uses a concurrent queue because the host writes from request threads while tests read; Error
    /// keeps only the message and drops the exception.
    /// </summary>
    public class RecordingLog : ILog
    {
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
        public void Debug(string message) => Lines.Enqueue(message);
        public void Info(string message) => Lines.Enqueue(message);
        public void Warn(string message) => Lines.Enqueue(message);
        public void Error(string message, Exception exc) => Lines.Enqueue(message);
    }

    /// <summary>The back end's own Startup, with this assembly's controllers and a log the tests read.</summary>
    public class TestStartup : Startup
    {
        /// <summary>
        /// Static so tests, which have no handle on the host's services, read the same instance the
        /// host logs to; lines from every earlier test stay in it.
        /// </summary>
        public static readonly RecordingLog Log = new RecordingLog();

        public TestStartup(IConfiguration configuration) : base(configuration)
        {
        }

        public override void ConfigureServices(IServiceCollection services)
        {
            services.AddMvcCore().AddApplicationPart(typeof(TestController).Assembly);
            base.ConfigureServices(services);
            // Registered after the base registrations, so it is the last ILog and the one the
            // container resolves.
            services.AddSingleton<ILog>(Log);
        }
    }

    public class EchoRequest
    {
        public string Text { get; set; }
    }

    public class TestController : ControllerBase
    {
        [HttpPost]
        public object Echo([FromBody] EchoRequest request)
        {
            var call = HttpContext.CreateCall(request);
            // The names come out camel-cased in the JSON answer (text, correlationId, callTimeout,
            // appId), which the header tests match.
            return new { call.Payload.Text, call.Context.CorrelationId, call.Context.CallTimeout, AppId = call.Context.Headers.GetAppId() };
        }

        /// <summary>
        /// The exception's own status is NotFound, yet the transport test expects a 500 answer with
        /// NotFound kept inside the serialized exception.
        /// </summary>
        [HttpPost]
        public void Fail() => throw new ApiException("no such order", Guid.Empty, HttpStatusCode.NotFound, "ORDER_NOT_FOUND");

        /// <summary>
        /// Expected to answer on the public port only and give 404 on the internal one; Internal
        /// below is the reverse.
        /// </summary>
        [HttpGet, ServiceFilter(typeof(PublicApiFilter))]
        public string Public() => "public";

        [HttpGet, ServiceFilter(typeof(InternalApiFilter))]
        public string Internal() => "internal";
    }

    public class HostFixture : IDisposable
    {
        public readonly int InternalPort = FreePort(), PublicPort = FreePort();
        public readonly IWebHost Host;
        public readonly HttpClient Http = new HttpClient();

        public HostFixture()
        {
            // The folder is passed to WebApiHost.Create; LogBodyMaxLength and
            // LogIgnoredPathPrefixes feed the logging test.
            var dir = Directory.CreateTempSubdirectory().FullName;
            // The file names ports that the command line overrides.
            File.WriteAllText(Path.Combine(dir, "appsettings.json"),
                "{\"AppSettings\":{\"ServiceAddress\":\"http://127.0.0.1:1\",\"PublicServiceAddress\":\"http://127.0.0.1:2\",\"LogBodyMaxLength\":13,\"LogIgnoredPathPrefixes\":[\"/warmup\"]}}");
            Host = WebApiHost.Create<TestStartup>(new[]
            {
                $"--AppSettings:ServiceAddress=http://127.0.0.1:{InternalPort}",
                $"--AppSettings:PublicServiceAddress=http://127.0.0.1:{PublicPort}"
            }, null, dir);
            Host.Start();
        }

        public string Url(int port, string path) => $"http://127.0.0.1:{port}{path}";

        /// <summary>
        /// Binding port 0 lets the OS pick an unused port; the listener stops at once so the host
        /// can bind it.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            Host.StopAsync().Wait();
            Host.Dispose();
        }
    }

    public class HostTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture host;

        public HostTests(HostFixture host) => this.host = host;

        [Fact]
        public void Start_WarmsUpAndListsActionsOnTheConfiguredPorts()
        {
            Assert.Contains(TestStartup.Log.Lines, x => x == "Warming up finished.");
            Assert.Equal(HttpStatusCode.OK, host.Http.GetAsync(host.Url(host.InternalPort, "/warmup")).Result.StatusCode);
            // The public /api answer is a JSON array of action routes, expected to hold this
            // controller and the warm-up one but nothing under /api/Mex.
            var actions = host.Http.GetStringAsync(host.Url(host.PublicPort, "/api")).Result.FromJson<string[]>();
            Assert.Contains("/api/Test/Echo", actions);
            Assert.Contains("/api/WarmUp/Get", actions);
            Assert.DoesNotContain(actions, x => x.StartsWith("/api/Mex"));
        }

        [Fact]
        public void CallContext_CarriesTransportHeadersToTheAction()
        {
            var correlationId = Guid.NewGuid();
            var request = new HttpRequestMessage(HttpMethod.Post, host.Url(host.InternalPort, "/api/Test/Echo"))
            {
                Content = new StringContent("{\"text\":\"hello\"}", Encoding.UTF8, "application/json")
            };
            // Names come in mixed and lower case, so lookup is expected to ignore case; the
            // unrelated Other header must not disturb it.
            request.Headers.Add("TrnCorrelationId", correlationId.ToString());
            request.Headers.Add("trncalltimeout", "00:00:10");
            request.Headers.Add("TrnAppId", "app-7");
            request.Headers.Add("Other", "x");
            var answer = host.Http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;

            Assert.Contains("\"text\": \"hello\"", answer);
            Assert.Contains(correlationId.ToString(), answer);
            Assert.Contains("\"callTimeout\": \"00:00:10\"", answer);
            Assert.Contains("\"appId\": \"app-7\"", answer);
        }

        [Fact]
        public void CallContext_BadHeadersFallBackToDefaults()
        {
            var request = new HttpRequestMessage(HttpMethod.Post, host.Url(host.InternalPort, "/api/Test/Echo"))
            {
                Content = new StringContent("{}", Encoding.UTF8, "application/json")
            };
            request.Headers.Add("TrnCorrelationId", "not-a-guid");
            request.Headers.Add("TrnCallTimeout", "soon");
            var answer = host.Http.SendAsync(request).Result.Content.ReadAsStringAsync().Result;

            // An unparsable timeout falls back to five seconds, and both bad values are logged;
            // the correlation-id line is found by its value text.
            Assert.Contains("\"callTimeout\": \"00:00:05\"", answer);
            Assert.Contains(TestStartup.Log.Lines, x => x.Contains("value = not-a-guid"));
            Assert.Contains(TestStartup.Log.Lines, x => x.StartsWith("Unable to parse call timeout header value soon"));
        }

        [Fact]
        public void TransportException_ComesBackAsJsonWithItsTypeHeader()
        {
            var response = host.Http.PostAsync(host.Url(host.InternalPort, "/api/Test/Fail"), new StringContent("")).Result;

            // The answer is 500 although the exception says NotFound; that status travels in the
            // body, and the assembly-qualified name in TrnExceptionType lets Type.GetType find the
            // type to deserialize into.
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            var typeName = response.Headers.GetValues("TrnExceptionType").Single();
            Assert.Equal("galveRio.Common.Contracts.ApiException, galveRio.Common.Contracts", typeName);
            var exception = (ApiException)response.Content.ReadAsStringAsync().Result.FromJson(Type.GetType(typeName));
            Assert.Equal("no such order", exception.Message);
            Assert.Equal(HttpStatusCode.NotFound, exception.Status);
            Assert.Equal("ORDER_NOT_FOUND", exception.ErrorCode);
        }

        [Fact]
        public void Logging_CutsBodiesHidesCredentialsAndSkipsIgnoredPaths()
        {
            // Format N gives 32 hex digits without dashes; the first four pick this test's line
            // out of the shared log.
            var marker = Guid.NewGuid().ToString("N");
            var request = new HttpRequestMessage(HttpMethod.Post, host.Url(host.InternalPort, "/api/Test/Echo"))
            {
                Content = new StringContent("{\"text\":\"" + marker + "\"}", Encoding.UTF8, "application/json")
            };
            request.Headers.Add("Authorization", "Bearer secret-token");
            host.Http.SendAsync(request).Wait();
            // /warmup matches the ignored prefix, so this request must leave no log line at all.
            host.Http.GetAsync(host.Url(host.InternalPort, "/warmup?" + marker)).Wait();

            var logged = TestStartup.Log.Lines.Single(x => x.StartsWith("Executing action by uri /api/Test/Echo") && x.Contains(marker.Substring(0, 4)));
            // With LogBodyMaxLength 13 the body keeps 13 characters, the 9 of {"text":" plus 4 of
            // the marker, then a dot, and it ends the line after a line break.
            Assert.EndsWith(Environment.NewLine + "{\"text\":\"" + marker.Substring(0, 4) + ".", logged);
            Assert.Contains("Authorization: ***", logged);
            Assert.DoesNotContain("secret-token", logged);
            // Searches the whole shared log, so the start test's warm-up request must not be
            // logged either.
            Assert.DoesNotContain(TestStartup.Log.Lines, x => x.Contains("/warmup"));
        }

        [Theory]
        [InlineData("/api/Test/Public", true)]
        [InlineData("/api/Test/Internal", false)]
        public void PortFilters_AnswerOnlyOnTheirPort(string path, bool isPublic)
        {
            var own = isPublic ? host.PublicPort : host.InternalPort;
            var other = isPublic ? host.InternalPort : host.PublicPort;
            Assert.Equal(HttpStatusCode.OK, host.Http.GetAsync(host.Url(own, path)).Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, host.Http.GetAsync(host.Url(other, path)).Result.StatusCode);
        }
    }
}
