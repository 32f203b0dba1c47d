/*
 * Single request shape for locking and unlocking a draft. It names the organization, the draft
 * order and the employee, all required Guids set once by the constructor and not validated.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class LockOrUnlockDraftRequest: IByOrganization
    {
        public LockOrUnlockDraftRequest(Guid organizationId, Guid orderId, Guid employeeId)
        {
            OrganizationId = organizationId;
            OrderId = orderId;
            EmployeeId = employeeId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
        
        [DataMember(IsRequired = true)]
        public Guid EmployeeId { get; }
    }
}
