/*
 * Data contract pairing per-outcome counts of update checks with a version string; the constructor
 * stores both as given, without null checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.Front
{
    [DataContract]
    public class FrontCheckUpdatesError
    {
        public FrontCheckUpdatesError(Dictionary<FrontCheckUpdatesErrorType, int> counters, string version)
        {
            Counters = counters;
            Version = version;
        }

        /// <summary>
        /// Either member is left out of the serialized form while it is null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Dictionary<FrontCheckUpdatesErrorType, int> Counters { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Version { get; }
    }
}
