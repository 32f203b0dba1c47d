using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    /// <summary>
    /// Request for couriers of several organizations, optionally narrowed by a delivery source key.
    /// </summary>
    [DataContract]
    public class CouriersRequest : IByMultipleOrganizations
    {
        /// <summary>
        /// Only organizationIds is checked for null; a null sourceKey is allowed and stored as is.
        /// </summary>
        public CouriersRequest(Guid[] organizationIds, string sourceKey)
        {
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
            SourceKey = sourceKey;
        }

        /// <summary>
        /// Идентификаторы организаций
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }

        /// <summary>
        /// Ключ источника доставки. null -все курьеры с корректной ролью, 
        /// в случае заполнения - курьеры с выбранным способом доставки ("courier")
        /// </summary>
        [DataMember(IsRequired = false)]
        [HideFromDocumentation]
        public string SourceKey { get; }
    }
}
