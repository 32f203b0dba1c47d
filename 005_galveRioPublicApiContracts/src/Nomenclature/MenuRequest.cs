/*
 * Requests an external menu, by ExternalMenuId, for several organizations at once, and exposes
 * OrganizationIds through IByMultipleOrganizations. Only the menu id and the organization array
 * are required in the contract, yet the constructor checks neither for null, and an empty array is
 * accepted. Price category, version, language and StartRevision are optional.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class MenuRequest : IByMultipleOrganizations
    {
        public MenuRequest(
            string externalMenuId,
            Guid[] organizationIds,
            string priceCategoryId,
            int? version,
            string language,
            bool asyncMode,
            long? startRevision)
        {
            ExternalMenuId = externalMenuId;
            OrganizationIds = organizationIds;
            PriceCategoryId = priceCategoryId;
            Version = version;
            Language = language;
            AsyncMode = asyncMode;
            StartRevision = startRevision;
        }
        
        [DataMember(IsRequired = true)]
        public string ExternalMenuId { get; }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }

        [DataMember(IsRequired = false)]
        public string PriceCategoryId { get; }

        [DataMember(IsRequired = false)]
        public int? Version { get; }

        [DataMember(IsRequired = false)]
        public string Language { get; }

        /// <summary>
        /// AsyncMode carries the Obsolete attribute, yet the constructor still assigns it and it
        /// remains an optional data member. It is therefore still part of the contract.
        /// </summary>
        [DataMember(IsRequired = false)]
        [Obsolete("Deprecated, for internal use only.")]
        public bool AsyncMode { get; }

        [DataMember(IsRequired = false)]
        public long? StartRevision { get; }
    }
}
