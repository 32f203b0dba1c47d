/*
 * Immutable data contract for one kitchen order: its identifiers, number, table, optional waiter,
 * cooking items, order type and priority values. Each value is set once in the constructor and
 * exposed through a getter-only property marked for data contract serialization. IsRequired
 * decides which members must be present when deserializing. The nullable Guid, waiter and order
 * type members may be absent.
 */
namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
    using System;
    using System.Runtime.Serialization;
    using Deliveries.Response.Order;
    
    [DataContract]
    public class KitchenOrder
    {
        public KitchenOrder(
            Guid id,
            Guid? orderId,
            int number,
            Guid tableId,
            Employee? waiter,
            KitchenOrderCookingItem[] items,
            Guid posOrderId,
            OrderType? orderType,
            bool isTopCookingPriority,
            int cookingPriority,
            Guid? terminalGroupId,
            Guid? stornedOrderId,
            int frontRevision)
        {
            this.Id = id;
            this.OrderId = orderId;
            this.Number = number;
            this.TableId = tableId;
            this.Waiter = waiter;
            // Items is the only argument checked. Null throws, but an empty array passes, so Items
            // is never null after construction.
            this.Items = items ?? throw new ArgumentNullException(nameof(items));
            this.PosOrderId = posOrderId;
            this.OrderType = orderType;
            this.IsTopCookingPriority = isTopCookingPriority;
            this.CookingPriority = cookingPriority;
            this.TerminalGroupId = terminalGroupId;
            this.StornedOrderId = stornedOrderId;
            this.FrontRevision = frontRevision;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        
        /// <summary>
        /// OrderId is optional while PosOrderId is required, and the constructor sets each
        /// independently without relating the two.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? OrderId { get; }
        
        [DataMember(IsRequired = true)]
        public int Number { get; }
        
        [DataMember(IsRequired = true)]
        public Guid TableId { get; }
        
        [DataMember(IsRequired = false)]
        public Employee? Waiter { get; }
        
        [DataMember(IsRequired = true)]
        public KitchenOrderCookingItem[] Items { get; }
        
        [DataMember(IsRequired = true)]
        public Guid PosOrderId { get; }
        
        [DataMember(IsRequired = false)]
        public OrderType? OrderType { get; }
        
        /// <summary>
        /// Both priority values are stored as given. The constructor does not tie
        /// IsTopCookingPriority to CookingPriority or bound the integer.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsTopCookingPriority { get; }

        [DataMember(IsRequired = true)]
        public int CookingPriority { get; }
        
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }

        [DataMember(IsRequired = false)]
        public Guid? StornedOrderId { get; }
        
        /// <summary>
        /// FrontRevision is stored as passed, with no range check, so zero or negative values are
        /// kept.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int FrontRevision { get; }
    }
}
