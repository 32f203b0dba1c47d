/*
 * Save request for a draft: it extends CreateDraftRequest, so the base constructor sets the
 * organization, order and terminal group and null-checks the order before the employee and
 * telemetry are assigned.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.Metrics;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class SaveDraftRequest: CreateDraftRequest
    {
        public SaveDraftRequest(
            Guid organizationId,
            DeliveryOrderDraft order,
            Guid? terminalGroupId,
            Guid employeeId,
            CallCenterTelemetry telemetry) : base(organizationId, order, terminalGroupId)
        {
            EmployeeId = employeeId;
            // Telemetry is stored without a null check, which matches its optional member.
            Telemetry = telemetry;
        }
        
        [DataMember(IsRequired = true)]
        public Guid EmployeeId { get; }
        
        [DataMember(IsRequired = false)]
        [HideFromDocumentation]
        public CallCenterTelemetry Telemetry { get; }
    }
}
