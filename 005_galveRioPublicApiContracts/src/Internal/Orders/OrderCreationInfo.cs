/*
 * Summary of one created order: its id, when the API received it, its creation status, the API
 * login name and its order type.
 */
namespace galveRio.PublicApi.Contracts.Internal.Orders
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class OrderCreationInfo
    {
        public OrderCreationInfo(
            Guid orderId,
            DateTime? whenReceivedByApi,
            OrderCreationStatus creationStatus,
            string apiLoginName,
            galveRio.PublicApi.Contracts.Orders.Common.OrderType orderType)
        {
            this.OrderId = orderId;
            this.WhenReceivedByApi = whenReceivedByApi;
            this.CreationStatus = creationStatus;
            // ApiLoginName is stored without a null check, unlike most string members in these
            // contracts, and it is not required when deserializing.
            this.ApiLoginName = apiLoginName;
            this.OrderType = orderType;
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenReceivedByApi { get; }

        [DataMember(IsRequired = true)]
        public OrderCreationStatus CreationStatus { get; }

        [DataMember(IsRequired = false)]
        public string ApiLoginName { get; }

        [DataMember(IsRequired = true)]
        public galveRio.PublicApi.Contracts.Orders.Common.OrderType OrderType { get; }
    }
}
