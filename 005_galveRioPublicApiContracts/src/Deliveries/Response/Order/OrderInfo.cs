using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Errors;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание информации о заказе.
    /// </summary>
    [DataContract]
    public class OrderInfo
    {
        /// <summary>
        /// Result of creating a delivery. ErrorInfo and Order default to null, and which one must
        /// be present depends on CreationStatus. Any other status value puts no requirement on
        /// either.
        /// </summary>
        public OrderInfo(Guid id, Guid? posId, string externalNumber, Guid organizationId, long timestamp, CreationStatus creationStatus, ErrorInfo errorInfo = null, Order order = null)
        {
            // An Error status without error details is refused before any field is set.
            if (creationStatus == CreationStatus.Error && errorInfo == null)
                throw new ArgumentNullException(nameof(errorInfo), "ErrorInfo is required when CreationStatus = Error");

            // A Success status must carry the created order. An order alongside Error, or error
            // info alongside Success, is not prevented.
            if (creationStatus == CreationStatus.Success && order == null)
                throw new ArgumentNullException(nameof(order), "Order is required when CreationStatus = Success");

            Id = id;
            PosId = posId;
            ExternalNumber = externalNumber;
            OrganizationId = organizationId;
            // Seconds since the Unix epoch, stored as given with no conversion or check against
            // the current time.
            Timestamp = timestamp;
            CreationStatus = creationStatus;
            ErrorInfo = errorInfo;
            Order = order;
        }

        /// <summary>
        /// Идентификатор заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Номер заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? PosId { get; }

        /// <summary>
        /// Внешний номер заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ExternalNumber { get; }

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// Таймстамп последнего изменения заказа. Таймстамп вычисляется как Unix Time в секундах (https://ru.wikipedia.org/wiki/Unix-время).
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Timestamp { get; }

        /// <summary>
        /// Статус создания заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public CreationStatus CreationStatus { get; }

        /// <summary>
        /// Описание ошибки возникшей при создании доставки.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ErrorInfo ErrorInfo { get; }

        /// <summary>
        /// Созданный заказ.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Order Order { get; }
    }
}
