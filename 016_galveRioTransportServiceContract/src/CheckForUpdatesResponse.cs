/*
 * Carries the answer to an update check as a data-contract message: an update package URI string
 * and the latest system version, both set only by the constructor.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
    [DataContract]
    public class CheckForUpdatesResponse
    {
        public CheckForUpdatesResponse(string updatePackageUri, string lastSystemVersion)
        {
            UpdatePackageUri = updatePackageUri;
            LastSystemVersion = lastSystemVersion;
        }

        [DataMember(IsRequired = true)]
        public string UpdatePackageUri { get; }

        [DataMember(IsRequired = true)]
        public string LastSystemVersion { get; }
    }
}
