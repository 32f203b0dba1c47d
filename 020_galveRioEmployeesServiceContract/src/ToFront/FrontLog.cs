/*
 * Defines error code strings for rides and two log records about rides. FrontLogCreateClaim ties a
 * ride and its delivery ids to an external id, a RideStatus and an optional message.
 * FrontLogUpdateRide carries the same ids with the price, driver, warning, error and message
 * fields also found on YandexClaimUpdateStatus.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    /// <summary>
    /// These are compile-time constants, so code in other assemblies keeps the old text until it is
    /// rebuilt after a change here.
    /// </summary>
    public static class RideErrors
    {
        public const string Duplicate = "DUPLICATE";
        public const string EcsNotFound = "ECS_NOT_FOUND";
        public const string OrganizationNotFound = "ORGANIZATION_NOT_FOUND";
        public const string OrderNotFound = "ORDER_NOT_FOUND";
        public const string IncorrectOrderStatus = "INCORRECT_ORDER_STATUS";
        public const string HttpError = "HTTP_ERROR";
        public const string PriceTooHigh = "PRICE_TOO_HIGH";
        public const string EcsRideSettingsConflict = "ECS_RIDE_SETTINGS_CONFLICT";
    }

    [DataContract]
    public class FrontLogCreateClaim
    {
        public FrontLogCreateClaim(Guid rideId, 
            Guid[] deliveryIds,
            string externalId, 
            RideStatus status, 
            string message)
        {
            RideId = rideId;
            DeliveryIds = deliveryIds ?? throw new ArgumentNullException(nameof(deliveryIds));
            // Both the delivery id array and the external id must be non-null, while Message may
            // be null and is then omitted from the output.
            ExternalId = externalId ?? throw new ArgumentNullException(nameof(externalId));
            Status = status;
            Message = message;
        }

        [DataMember(IsRequired = true)]
        public Guid RideId { get; }

        [DataMember(IsRequired = true)]
        public Guid[] DeliveryIds { get; }

        [DataMember(IsRequired = true)]
        public string ExternalId { get; }

        [DataMember(IsRequired = true)]
        public RideStatus Status { get; }
        
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Message { get; }
    }
    
    [DataContract]
    public class FrontLogUpdateRide
    {
        /// <summary>
        /// Here Message is required and null-checked, unlike in FrontLogCreateClaim, while the
        /// price, the driver and both error arrays may be null.
        /// </summary>
        public FrontLogUpdateRide(Guid rideId, 
            Guid[] deliveryIds,
            string externalId,
            decimal? suggestedPrice, 
            DriverInfo driverInfo, 
            ClaimError[] warnings, 
            ClaimError[] errors,
            string message)
        {
            RideId = rideId;
            DeliveryIds = deliveryIds ?? throw new ArgumentNullException(nameof(deliveryIds));
            ExternalId = externalId ?? throw new ArgumentNullException(nameof(externalId));
            SuggestedPrice = suggestedPrice;
            DriverInfo = driverInfo;
            Warnings = warnings;
            Errors = errors;
            Message = message ?? throw new ArgumentNullException(nameof(message));
        }

        [DataMember(IsRequired = true)]
        public Guid RideId { get; }

        [DataMember(IsRequired = true)]
        public Guid[] DeliveryIds { get; }

        [DataMember(IsRequired = true)]
        public string ExternalId { get; }

        /// <summary>
        /// A null price is omitted, but a price of 0 is still written, because the default for a
        /// nullable decimal is null rather than zero.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? SuggestedPrice { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DriverInfo DriverInfo { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ClaimError[] Warnings { get; }

        /// <summary>
        /// An empty Errors array is not a default value and is written as an empty list; only null
        /// is omitted.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ClaimError[] Errors { get; }

        [DataMember(IsRequired = true)]
        public string Message { get; }
    }
}
