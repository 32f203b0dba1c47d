// Stand-in for the front program's plug-in API (not the real thing): the front's cloud client. It POSTs the request as JSON to {base address}/{route} and reads the JSON answer; the base address comes from the FRONT_CLOUD_API_BASE_ADDRESS environment variable (e.g. http://127.0.0.1:5080). A failed call throws.
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Brarovo.Front.Api.CloudApi.Client
{
    public partial class CloudApiClient
    {
        public const string BaseAddressVariable = "FRONT_CLOUD_API_BASE_ADDRESS";

        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public TResponse Call<TRequest, TResponse>(string route, TRequest request = null)
            where TRequest : class
            where TResponse : class
        {
            var baseAddress = Environment.GetEnvironmentVariable(BaseAddressVariable);
            if (string.IsNullOrWhiteSpace(baseAddress))
                throw new InvalidOperationException($"The cloud API base address is not set ({BaseAddressVariable}).");

            var uri = new Uri(baseAddress.TrimEnd('/') + "/" + route.TrimStart('/'));
            using (var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"))
            using (var response = http.PostAsync(uri, content).GetAwaiter().GetResult())
            {
                var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"Cloud API call {route} failed: {(int)response.StatusCode} {body}");
                return JsonConvert.DeserializeObject<TResponse>(body);
            }
        }
    }
}
