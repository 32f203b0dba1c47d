using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace galveRio.ServiceClient
{
    /// <summary>
    /// Sends a client's requests instead of its HttpClient when given.
    /// </summary>
    public interface IServiceClientTransport
    {
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken);
    }
}
