/*
 * Result of a create call: the delivery id and a status string, with Success defaulting to true
 * and an optional error message and HTTP status code that are left out of serialized output when
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin.OneSync
{
    [DataContract]
    public class CreateDeliveryResponse
    {
        public CreateDeliveryResponse(Guid deliveryId, string status, bool success = true, string? errorMessage = null, int? httpStatusCode = null)
        {
            DeliveryId = deliveryId;
            // Status is required in the contract but not null-checked here, so a null status still
            // constructs.
            Status = status;
            Success = success;
            ErrorMessage = errorMessage;
            HttpStatusCode = httpStatusCode;
        }

        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }

        [DataMember(IsRequired = true)]
        public string Status { get; }

        [DataMember(IsRequired = true)]
        public bool Success { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string? ErrorMessage { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? HttpStatusCode { get; }
    }
}
