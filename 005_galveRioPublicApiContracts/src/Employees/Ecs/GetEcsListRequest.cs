/*
 * Request for the Ecs list of one organization, holding only that organization's id. It declares
 * IByOrganization and is immutable after construction.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees.Ecs
{
    [DataContract]
    public class GetEcsListRequest : IByOrganization
    {
        public GetEcsListRequest(Guid organizationId)
        {
            OrganizationId = organizationId;
        }

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
    }
}
