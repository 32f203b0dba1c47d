using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class Discount
    {
        /// <summary>
        /// A null SelectivePositions array is stored as null; the constructor applies no other
        /// meaning to it.
        /// </summary>
        public Discount(Guid discountTypeId, decimal sum, [CanBeNull] Guid[] selectivePositions)
        {
            DiscountTypeId = discountTypeId;
            Sum = sum;
            SelectivePositions = selectivePositions;
        }

        [DataMember(IsRequired = true)]
        public Guid DiscountTypeId { get; }

        /// <summary>
        /// Optional on the wire, so an absent sum reads as zero.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal Sum { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public Guid[] SelectivePositions { get; }
    }
}
