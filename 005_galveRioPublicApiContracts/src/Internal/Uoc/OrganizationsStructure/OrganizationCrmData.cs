/*
 * Immutable, serializable record of one organization's licence-related details. It holds a Guid
 * identity, optional ParentId and DepartmentId links, an OrganizationType, an IsCloud flag,
 * several descriptive strings, a Rating and the active licence module ids.
 * GetOrganizationsLicenceResponse returns an array of these. Every member carries IsRequired =
 * true, and the constructor null-checks only CrmId; the other strings and the module id array are
 * stored as passed.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Internal.Common;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class OrganizationCrmData
    {
        public OrganizationCrmData(Guid id, Guid? parentId, OrganizationType type, bool isCloud,
            string serverAddress, string country, string restaurantAddress, string email, string crmName,
            Guid? departmentId, string crmId, string rating, string[] activeLicenceModuleIds)
        {
            Id = id;
            ParentId = parentId;
            Type = type;
            IsCloud = isCloud;
            ServerAddress = serverAddress;
            Country = country;
            RestaurantAddress = restaurantAddress;
            Email = email;
            CrmName = crmName;
            DepartmentId = departmentId;
            CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
            Rating = rating;
            ActiveLicenceModuleIds = activeLicenceModuleIds;
        }

        [DataMember(IsRequired = true)] 
        public Guid Id { get; }
        /// <summary>
        /// Nullable but required: for a DataContractSerializer payload the member must be present,
        /// while its value may be nil.
        /// </summary>
        [DataMember(IsRequired = true)] 
        public Guid? ParentId { get; }
        [DataMember(IsRequired = true)] 
        public OrganizationType Type { get; }
        [DataMember(IsRequired = true)] 
        public bool IsCloud { get; }
        [DataMember(IsRequired = true)] 
        public string ServerAddress { get; }
        [DataMember(IsRequired = true)] 
        public string Country { get; }
        [DataMember(IsRequired = true)] 
        public string RestaurantAddress { get; }
        [DataMember(IsRequired = true)] 
        public string Email { get; }
        [DataMember(IsRequired = true)] 
        public string CrmName { get; }
        [DataMember(IsRequired = true)] 
        public Guid? DepartmentId { get; }
        [DataMember(IsRequired = true)] 
        public string CrmId { get; }
        [DataMember(IsRequired = true)] 
        public string Rating { get; }
        /// <summary>
        /// May hold null, because the constructor stores it unchecked;
        /// GetOrganizationsLicenceHeadDigitalHubRequest filters on the same kind of module id
        /// strings.
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string[] ActiveLicenceModuleIds { get; }
    }
}
