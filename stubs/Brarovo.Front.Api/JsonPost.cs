// Stand-in for the front program's plug-in API (not the real thing): the one HTTP call behind the front's cloud and web clients.
// It POSTs the request as JSON to {base address}/{route}, the base address read from an environment variable, and returns the
// answer's body; a missing address or an answer that does not succeed throws the exception the calling client makes.
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Brarovo.Front.Api
{
    internal static class JsonPost
    {
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        internal static string Send(string baseAddressVariable, string route, object request,
            Func<string, Exception> addressMissing, Func<string, Exception> callFailed)
        {
            var baseAddress = Environment.GetEnvironmentVariable(baseAddressVariable);
            if (string.IsNullOrWhiteSpace(baseAddress))
                throw addressMissing($"The base address is not set ({baseAddressVariable}).");

            var uri = new Uri(baseAddress.TrimEnd('/') + "/" + route.TrimStart('/'));
            using (var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json"))
            using (var response = Http.PostAsync(uri, content).GetAwaiter().GetResult())
            {
                var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    throw callFailed($"Call {route} failed: {(int)response.StatusCode} {body}");
                return body;
            }
        }
    }
}
