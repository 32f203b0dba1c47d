// Stand-in for the front program's plug-in API (not the real thing): the front's client of the galveRio web back end. It POSTs the
// request as JSON to {base address}/{route}; the base address comes from the FRONT_BRARATRO_WEB_BASE_ADDRESS environment
// variable (e.g. http://127.0.0.1:5081). A call that does not succeed throws.
using System;
using System.Net.Http;
using System.Text;
using Brarovo.Front.Api.galveRio.Contracts;
using Newtonsoft.Json;

namespace Brarovo.Front.Api.galveRio.Client
{
    public partial class GalveRioClient
    {
        public const string BaseAddressVariable = "FRONT_BRARATRO_WEB_BASE_ADDRESS";

        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public void CallBraratroWeb(string route, object request)
        {
            Post(route, request);
        }

        /// <summary>POSTs the request as JSON and returns the answer's body.</summary>
        internal string Post(string route, object request)
        {
            var baseAddress = Environment.GetEnvironmentVariable(BaseAddressVariable);
            if (string.IsNullOrWhiteSpace(baseAddress))
                throw new BraratroWebCallException($"The web back end's base address is not set ({BaseAddressVariable}).");

            var uri = new Uri(baseAddress.TrimEnd('/') + "/" + route.TrimStart('/'));
            using (var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"))
            using (var response = Http.PostAsync(uri, content).GetAwaiter().GetResult())
            {
                var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    throw new BraratroWebCallException($"Call {route} failed: {(int)response.StatusCode} {body}");
                return body;
            }
        }
    }
}
