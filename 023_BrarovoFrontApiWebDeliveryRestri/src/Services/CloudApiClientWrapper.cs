/*
 * Adapts the cloud API client to the plugin's ICloudApiClient interface by forwarding each Call to
 * a single CloudApiClient instance that the wrapper creates and keeps for its lifetime.
 */
using Brarovo.Front.Api.CloudApi.Client;
using Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services.Interfaces;

namespace Brarovo.Front.Api.WebDeliveryRestrictionsPlugin.Services
{
    /// <summary> 
    /// Клиент облачного АПИ
    /// </summary>
    internal class CloudApiClientWrapper : ICloudApiClient
    {
        private readonly CloudApiClient _client = new CloudApiClient();

        /// <inheritdoc /> 
        public TResponse Call<TRequest, TResponse>(string route, TRequest request = null)
            where TRequest : class
            where TResponse : class => _client.Call<TRequest, TResponse>(route, request);
    }
}
