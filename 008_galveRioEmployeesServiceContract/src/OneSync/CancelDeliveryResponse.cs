/*
 * Result of a cancel call for one delivery. Success defaults to true, so a failure is built only
 * by passing false, optionally with an error message or HTTP status code.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin.OneSync
{
    [DataContract]
    public class CancelDeliveryResponse
    {
        public CancelDeliveryResponse(Guid deliveryId, bool success = true, string? errorMessage = null, int? httpStatusCode = null)
        {
            DeliveryId = deliveryId;
            Success = success;
            ErrorMessage = errorMessage;
            // Both nullable fields are skipped in serialized output when null, and nothing ties
            // them to the Success value.
            HttpStatusCode = httpStatusCode;
        }

        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }

        [DataMember(IsRequired = true)]
        public bool Success { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string? ErrorMessage { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? HttpStatusCode { get; }
    }
}
