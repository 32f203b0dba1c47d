/*
 * Asks to log out one employee within an organization, identified by two Guids that the contract
 * marks required. OrganizationId is exposed through IByOrganization. Neither Guid is validated, so
 * Guid.Empty is accepted.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Mobile
{
    [DataContract]
    public class MobileLogoutRequest : IByOrganization
    {
        public MobileLogoutRequest(
            Guid organizationId,
            Guid employeeId)
        {
            OrganizationId = organizationId;
            EmployeeId = employeeId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        [DataMember(IsRequired = true)]
        public Guid EmployeeId { get; }
    }
}
