// Stand-in for the front program's plug-in API (not the real thing): the generic forms of the call to the galveRio web back end,
// which the KDS balancer plug-in uses: the request is POSTed as JSON as in GalveRioClient.cs, and the answer is returned.
using Newtonsoft.Json;

namespace Brarovo.Front.Api.galveRio.Client
{
    public partial class GalveRioClient
    {
        public TResponse CallBraratroWeb<TRequest, TResponse>(string route, TRequest request) =>
            JsonConvert.DeserializeObject<TResponse>(Post(route, request));

        /// <summary>Returns the answer's body.</summary>
        public string CallBraratroWeb<TRequest>(string route, TRequest request) => Post(route, request);
    }
}
