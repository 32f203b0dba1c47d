/*
 * Describes the state of one kitchen order: its id, number, table, waiter, cooking items and
 * priority, the order it is based on and the terminal group. The constructor copies each argument
 * into a get-only property. It rejects only a null items array and turns a missing front revision
 * into zero.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class UpdateKitchenOrderRequest
    {
        public UpdateKitchenOrderRequest(
            Guid id,
            Guid? orderId,
            int number,
            Guid tableId,
            Employee waiter,
            KitchenOrderCookingItem[] items,
            Guid baseOrderId,
            OrderType orderType,
            bool isTopCookingPriority,
            int cookingPriority,
            TerminalGroup terminalGroup,
            Guid? stornedOrderId,
            int? frontRevision = null)
        {
            Id = id;
            // OrderId may be null, while BaseOrderId is a non-nullable, required Guid.
            OrderId = orderId;
            Number = number;
            TableId = tableId;
            Waiter = waiter;
            Items = items ?? throw new ArgumentNullException(nameof(items));
            BaseOrderId = baseOrderId;
            OrderType = orderType;
            IsTopCookingPriority = isTopCookingPriority;
            CookingPriority = cookingPriority;
            // Stored without a null check and marked optional in the contract.
            TerminalGroup = terminalGroup;
            StornedOrderId = stornedOrderId;
            // A null frontRevision becomes 0, so FrontRevision is always a plain int. If the
            // argument is omitted the value is 0, and if 7 is passed the value is 7.
            FrontRevision = frontRevision ?? 0;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = false)]
        public Guid? OrderId { get; }

        [DataMember(IsRequired = true)]
        public int Number { get; }

        [DataMember(IsRequired = true)]
        public Guid TableId { get; }

        [DataMember(IsRequired = false)]
        public Employee Waiter { get; }

        [DataMember(IsRequired = true)]
        public KitchenOrderCookingItem[] Items { get; }

        [DataMember(IsRequired = true)]
        public Guid BaseOrderId { get; }

        [DataMember(IsRequired = false)]
        public OrderType OrderType { get; }
        
        [DataMember(IsRequired = true)]
        public bool IsTopCookingPriority { get; }
        
        [DataMember(IsRequired = true)]
        public int CookingPriority { get; }

        [DataMember(IsRequired = false)]
        public TerminalGroup TerminalGroup { get; }

        /// <summary>
        /// With EmitDefaultValue false, a null StornedOrderId is left out of the serialized output
        /// instead of being written as null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? StornedOrderId { get; }

        [DataMember(IsRequired = false)]
        public int FrontRevision { get; }
    }
}
