/*
 * Describes changes to one ride for UpdateRidesRequest. The ride id and order ids are always
 * written. The status, status details, external id, driver info and two arrival times are each
 * omitted when null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    [DataContract]
    public class RideChanges
    {
        public RideChanges(Guid id,
	        Guid[] orderIds,
            RideStatus? status, 
            string statusDetails, 
            string externalId, 
            DriverInfo driverInfo,
            DateTime? arrivalToStoreTime = null,
            DateTime? arrivalToClientTime = null)
        {
            Id = id;
            OrderIds = orderIds;
            Status = status;
            StatusDetails = statusDetails;
            ExternalId = externalId;
            DriverInfo = driverInfo;
            // Both arrival times default to null when left out of the call and are then left out
            // of the output.
            ArrivalToStoreTime = arrivalToStoreTime;
            ArrivalToClientTime = arrivalToClientTime;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Status is omitted only when null; ClaimDraft, whose value is 0, is still written because
        /// the default of a nullable enum is null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public RideStatus? Status { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string StatusDetails { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string ExternalId { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DriverInfo DriverInfo { get; }
        
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? ArrivalToStoreTime { get; }
        
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? ArrivalToClientTime { get; }
        
        [DataMember(IsRequired = true)]
        public Guid[] OrderIds { get; }
    }
}
