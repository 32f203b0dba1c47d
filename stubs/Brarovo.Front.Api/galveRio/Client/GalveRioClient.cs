// Stand-in for the front program's plug-in API (not the real thing): the front's client of the galveRio web back end. It POSTs the
// request as JSON to {base address}/{route}; the base address comes from the FRONT_BRARATRO_WEB_BASE_ADDRESS environment
// variable (e.g. http://127.0.0.1:5081). A call that does not succeed throws.
using System;
using Brarovo.Front.Api.galveRio.Contracts;

namespace Brarovo.Front.Api.galveRio.Client
{
    public partial class GalveRioClient
    {
        public const string BaseAddressVariable = "FRONT_BRARATRO_WEB_BASE_ADDRESS";

        public void CallBraratroWeb(string route, object request)
        {
            Post(route, request);
        }

        /// <summary>POSTs the request as JSON and returns the answer's body.</summary>
        internal string Post(string route, object request) =>
            JsonPost.Send(BaseAddressVariable, route, request,
                message => new BraratroWebCallException(message),
                message => new BraratroWebCallException(message));
    }
}
