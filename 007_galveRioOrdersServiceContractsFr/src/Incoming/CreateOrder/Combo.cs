/*
 * Describes a combo in a new order: its Guid, name, integer count, price and source Guid. All five
 * are marked required in the contract.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class Combo
    {
        public Combo(Guid id, [NotNull] string name, int amount, decimal price, Guid sourceId)
        {
            Id = id;
            // A null name throws ArgumentNullException. Amount and Price have no range checks, so
            // zero or negative values pass through.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Amount = amount;
            Price = price;
            SourceId = sourceId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        
        [NotNull]
        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = true)]
        public int Amount { get; }

        [DataMember(IsRequired = true)]
        public decimal Price { get; }
        
        [DataMember(IsRequired = true)]
        public Guid SourceId { get; }
    }
}
