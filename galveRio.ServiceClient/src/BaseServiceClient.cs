/*
 * Sends one JSON POST per call with correlation id and timeout headers, and turns the answer into
 * either the deserialized result or a thrown exception. ExecuteMethodAsync uses the caller's
 * settings, or factory settings with a fresh correlation id when none are given. Requests go
 * through the optional transport when it is set, and through HttpClient otherwise. On a failing
 * status, ReadTransportException tries to rebuild the service's exception from a header and the
 * body; if it cannot, a generic TransportException with the status code is made instead.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Utils;

namespace galveRio.ServiceClient
{
    /// <summary>
    /// Calls a service's action as POST {BaseUri}/api/{ControllerName}/{methodName} with the request as JSON; an error
    /// answer carrying TrnExceptionType is thrown as the TransportException it holds.
    /// </summary>
    public abstract class BaseServiceClient
    {
        private const string CallTimeoutHeader = "TrnCallTimeout";

        private readonly HttpClient httpClient;
        private readonly IClientOptions options;
        private readonly IMethodCallSettingsFactory callSettingsFactory;
        private readonly ILog log;
        private readonly IServiceClientTransport transport;

        protected BaseServiceClient(HttpClient httpClient, IClientOptions options, IMethodCallSettingsFactory callSettingsFactory, ILog log, IServiceClientTransport transport = null)
        {
            this.httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            this.options = options ?? throw new ArgumentNullException(nameof(options));
            this.callSettingsFactory = callSettingsFactory ?? throw new ArgumentNullException(nameof(callSettingsFactory));
            this.log = log ?? throw new ArgumentNullException(nameof(log));
            // Optional; when null, every call goes through httpClient.
            this.transport = transport;
        }

        protected abstract string ControllerName { get; set; }

        protected async Task<T> ExecuteMethodAsync<T>(string methodName, object request, MethodCallSettings callSettings)
        {
            var settings = callSettings ?? callSettingsFactory.Create(Guid.NewGuid());
            var uri = $"{options.BaseUri.TrimEnd('/')}/api/{ControllerName}/{methodName}";

            using (var message = new HttpRequestMessage(HttpMethod.Post, uri))
            using (var cancellation = new CancellationTokenSource(settings.Timeout))
            {
                message.Content = new StringContent(request.ToJson(), Encoding.UTF8, "application/json");
                message.Headers.Add(TransportConstants.Headers.CorrelationId, settings.CorrelationId.ToString());
                // The service parses the header as a TimeSpan, so it is sent in the constant format.
                message.Headers.Add(CallTimeoutHeader, settings.Timeout.ToString("c"));

                var response = transport != null
                    ? await transport.SendAsync(message, cancellation.Token)
                    : await httpClient.SendAsync(message, cancellation.Token);
                using (response)
                {
                    // Read before the status check, because both the success path and the error
                    // path need the body.
                    var body = await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode)
                    {
                        return body.FromJson<T>();
                    }

                    var exception = ReadTransportException(response, body)
                                    ?? new TransportException($"Call {uri} failed with status {(int)response.StatusCode}.");
                    // Logged before throwing, so the correlation id is recorded next to the
                    // failing uri.
                    log.Error($"Call {uri} with correlation id {settings.CorrelationId} failed.", exception);
                    throw exception;
                }
            }
        }

        private static TransportException ReadTransportException(HttpResponseMessage response, string body)
        {
            // Without the exception header, null is returned and the caller builds the generic
            // exception.
            if (!response.Headers.TryGetValues(TransportConstants.Headers.ExceptionSign, out var typeNames))
            {
                return null;
            }

            // The first name that resolves to a type deriving from TransportException wins, and
            // the body is deserialized as that type. Names Type.GetType cannot resolve return null
            // and are skipped.
            foreach (var typeName in typeNames)
            {
                var type = Type.GetType(typeName);
                if (type != null && typeof(TransportException).IsAssignableFrom(type))
                {
                    return (TransportException)body.FromJson(type);
                }
            }

            // No header value named a usable type.
            return null;
        }
    }
}
