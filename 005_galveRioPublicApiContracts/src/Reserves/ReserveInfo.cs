/*
 * Wraps one reserve's outcome for an organization: its id, its external number, a timestamp, the
 * creation status, a deletion flag, and either error details or the reserve itself. The
 * constructor ties the status to the error: Error requires an ErrorInfo, and Success forbids one.
 * Any other status value is not checked. The Reserve is never checked either, so it may be null
 * under any status.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using galveRio.PublicApi.Contracts.Errors;
using galveRio.PublicApi.Contracts.Notifications;

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public class ReserveInfo
    {
        public ReserveInfo(
            Guid id,
            string externalNumber,
            Guid organizationId,
            long timestamp,
            CreationStatus creationStatus,
            bool isDeleted,
            ErrorInfo errorInfo = null,
            Reserve reserve = null)
        {
            // Example: CreationStatus.Error with a null errorInfo throws ArgumentNullException
            // naming errorInfo, before any property is set.
            if (creationStatus == CreationStatus.Error && errorInfo == null)
            {
                throw new ArgumentNullException(nameof(errorInfo), "ErrorInfo is required when CreationStatus = Error");
            }

            // A Success status that comes with an ErrorInfo is rejected with the same exception
            // type and parameter name.
            if (creationStatus == CreationStatus.Success && errorInfo != null)
            {
                throw new ArgumentNullException(nameof(errorInfo), "ErrorInfo must be null when CreationStatus = Success");
            }

            Id = id;
            ExternalNumber = externalNumber;
            OrganizationId = organizationId;
            Timestamp = timestamp;
            CreationStatus = creationStatus;
            ErrorInfo = errorInfo;
            IsDeleted = isDeleted;
            Reserve = reserve;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        ///     Outer id of Reserve from cloud api.
        ///     For LiveSchemasForPendingReservesData, ExternalNumber always null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ExternalNumber { get; }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// A long stored as given; the constructor does not interpret it.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Timestamp { get; }

        [DataMember(IsRequired = true)]
        public CreationStatus CreationStatus { get; }

        [DataMember(IsRequired = false)]
        public ErrorInfo ErrorInfo { get; }

        /// <summary>
        ///     Used for incremental update reserve management. Shows whether reserve
        ///     was created or deleted
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }

        /// <summary>
        /// Optional, with a null default, and independent of the status checks above.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Reserve Reserve { get; }
    }
}
