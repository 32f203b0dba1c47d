/*
 * Describes a discount from a card loyalty program. It holds the program id and name plus a list
 * of items, and each item ties an order position to a sum and an amount.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class BraratroCardDiscount : Discount
    {
        public BraratroCardDiscount(Guid programId, string programName, BraratroCardDiscountItem[] discountItems)
        {
            ProgramId = programId;
            ProgramName = programName ?? throw new ArgumentNullException(nameof(programName));
            // The array must be non-null, but it may be empty and its elements are not checked.
            DiscountItems = discountItems ?? throw new ArgumentNullException(nameof(discountItems));
        }

        [DataMember(IsRequired = true)]
        public Guid ProgramId { get; }

        [DataMember(IsRequired = true)]
        public string ProgramName { get; }

        [DataMember(IsRequired = true)]
        public BraratroCardDiscountItem[] DiscountItems { get; }
    }

    [DataContract]
    public sealed class BraratroCardDiscountItem
    {
        /// <summary>
        /// Small immutable record per discounted position, with no validation of its fields.
        /// </summary>
        public BraratroCardDiscountItem(Guid positionId, decimal sum, decimal amount)
        {
            PositionId = positionId;
            Sum = sum;
            // Neither Sum nor Amount is range-checked, so zero or negative values pass through
            // unchanged.
            Amount = amount;
        }

        [DataMember(IsRequired = true)]
        public Guid PositionId { get; }

        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        [DataMember(IsRequired = true)]
        public decimal Amount { get; }
    }
}
