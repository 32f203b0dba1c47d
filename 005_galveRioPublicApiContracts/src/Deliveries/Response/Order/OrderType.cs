using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание типа заказа.
    /// </summary>
    [DataContract]
    public sealed class OrderType
    {
        /// <summary>
        /// Only a null name is rejected. The service mode is stored as given, and id, name and mode
        /// are not checked against each other.
        /// </summary>
        public OrderType(Guid id, string name, OrderServiceType orderServiceType)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            OrderServiceType = orderServiceType;
        }

        /// <summary>
        /// Идентификатор типа заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название типа заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Режим обслуживания (доставка, самовывоз, в зале и т.д.).
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderServiceType OrderServiceType { get; }
    }
}
