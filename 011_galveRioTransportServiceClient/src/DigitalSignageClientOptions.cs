/*
 * Holds the base address a DigitalSignageClient is built with; a null address fails at
 * construction.
 */
using System;

using galveRio.ServiceClient;

namespace galveRio.TransportService.Client
{
    public class DigitalSignageClientOptions: IClientOptions
    {
        public DigitalSignageClientOptions(string baseUri)
        {
            BaseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
        }

        public string BaseUri { get; }
    }
}
