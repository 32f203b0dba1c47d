/*
 * Declares the terminal-settings call that DigitalSignageClient implements, so callers can depend
 * on this contract rather than the HTTP class.
 */
using System.Threading.Tasks;

using galveRio.ServiceClient;
using galveRio.TransportService.Contracts.FrontPlugin.DigitalSignage;

namespace galveRio.TransportService.Client
{
    public interface IDigitalSignageClient
    {
        Task<GetTerminalSettingsResponse> GetTerminalSettings(GetTerminalSettingsRequest request, MethodCallSettings callSettings);
    }
}
