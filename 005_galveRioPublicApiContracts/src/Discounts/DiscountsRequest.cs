/*
 * Request carrying the ids of the organizations whose discounts are asked for. It declares
 * IByMultipleOrganizations.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Discounts
{
    [DataContract]
    public class DiscountsRequest : IByMultipleOrganizations
    {
        public DiscountsRequest (Guid[] organizationIds)
        {
            // A null array throws ArgumentNullException, while an empty array is accepted.
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        /// <summary>
        /// Идентификаторы организаций
        /// </summary>
        [DataMember (IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
