/*
 * Lists the organizations whose order types are wanted; the array itself must be non-null, but an
 * empty array or duplicate ids are not rejected.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.OrderTypes
{
    [DataContract]
    public class OrderTypesRequest : IByMultipleOrganizations
    {
        public OrderTypesRequest(Guid[] organizationIds)
        {
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }
    }
}
