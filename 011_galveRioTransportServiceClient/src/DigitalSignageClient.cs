/*
 * Fetches terminal settings from the remote "digitalSignage" controller. The call passes through
 * the inherited ExecuteMethodAsync, tagged with the method's own name.
 */
using System.Net.Http;
using System.Threading.Tasks;
using galveRio.Logging;
using galveRio.ServiceClient;
using galveRio.TransportService.Contracts.FrontPlugin.DigitalSignage;

namespace galveRio.TransportService.Client
{
    public class DigitalSignageClient : BaseServiceClient, IDigitalSignageClient
    {
        public DigitalSignageClient(HttpClient httpClient, DigitalSignageClientOptions options, IMethodCallSettingsFactory callSettingsFactory, ILog log, IServiceClientTransport serviceTransport = null)
            : base(httpClient, options, callSettingsFactory, log, serviceTransport)
        {
        }

        public async Task<GetTerminalSettingsResponse> GetTerminalSettings(GetTerminalSettingsRequest request, MethodCallSettings callSettings)
        {
            // nameof keeps the method identifier passed to the base in step with this method's
            // name if it is renamed.
            return await ExecuteMethodAsync<GetTerminalSettingsResponse>(nameof(GetTerminalSettings), request, callSettings);
        }

        /// <summary>
        /// Setting the controller name throws, so the route segment stays fixed.
        /// </summary>
        protected override string ControllerName { get => "digitalSignage"; set => throw new System.InvalidOperationException(); }
    }
}
