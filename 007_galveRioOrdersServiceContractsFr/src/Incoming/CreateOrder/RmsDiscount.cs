/*
 * Discount of a given type with an optional sum and an optional list of position ids.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class RmsDiscount : Discount
    {
        public RmsDiscount(Guid discountTypeId, decimal sum, Guid[] selectivePositions)
        {
            DiscountTypeId = discountTypeId;
            // Sum is a non-nullable decimal, so an omitted sum reads as 0 and cannot be told apart
            // from an explicit zero.
            Sum = sum;
            // This array is not checked and may be null or empty.
            SelectivePositions = selectivePositions;
        }

        [DataMember(IsRequired = true)]
        public Guid DiscountTypeId { get; }

        /// <summary>
        /// Not required.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal Sum { get; }

        /// <summary>
        /// Not required.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[] SelectivePositions { get; }
    }
}
