// Stand-in for the front program's plug-in API (not the real thing): the front's cloud client. It POSTs the request as JSON to {base address}/{route} and reads the JSON answer; the base address comes from the FRONT_CLOUD_API_BASE_ADDRESS environment variable (e.g. http://127.0.0.1:5080). A failed call throws.
using System;
using System.Net.Http;
using Newtonsoft.Json;

namespace Brarovo.Front.Api.CloudApi.Client
{
    public partial class CloudApiClient
    {
        public const string BaseAddressVariable = "FRONT_CLOUD_API_BASE_ADDRESS";

        public TResponse Call<TRequest, TResponse>(string route, TRequest request = null)
            where TRequest : class
            where TResponse : class
        {
            var body = JsonPost.Send(BaseAddressVariable, route, request,
                message => new InvalidOperationException("Cloud API: " + message),
                message => new HttpRequestException("Cloud API: " + message));
            return JsonConvert.DeserializeObject<TResponse>(body);
        }
    }
}
