/*
 * Packages an update check as a data-contract message: application type, optional external system
 * version, fingerprints and base component version, each set once by the constructor and readable
 * only through getters.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.TransportService.Contracts
{
    [DataContract]
    public class CheckForUpdatesRequest
    {
        public CheckForUpdatesRequest(ExternalSystemType appType, string externalSystemVersion, string fingerPrints, string baseComponentVersion)
        {
            AppType = appType;
            ExternalSystemVersion = externalSystemVersion;
            // Only these two arguments are null-checked, matching their IsRequired members; a null
            // externalSystemVersion is accepted.
            FingerPrints = fingerPrints ?? throw new System.ArgumentNullException(nameof(fingerPrints));
            BaseComponentVersion = baseComponentVersion ?? throw new ArgumentNullException(nameof(baseComponentVersion));
        }

        [DataMember(IsRequired = true)]
        public ExternalSystemType AppType { get; }

        [DataMember(IsRequired = false)]
        public string ExternalSystemVersion { get; }

        [DataMember(IsRequired = true)]
        public string FingerPrints { get; }

        [DataMember(IsRequired = true)]
        public string BaseComponentVersion { get; }
    }
}
