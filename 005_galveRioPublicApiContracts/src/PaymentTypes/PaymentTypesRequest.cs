/*
 * Request contract naming the organizations whose payment types are wanted; the id array must not
 * be null, but it may be empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.PaymentTypes
{
    [DataContract]
    public class PaymentTypesRequest : IByMultipleOrganizations
    {
        public PaymentTypesRequest(Guid[] organizationIds)
        {
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
