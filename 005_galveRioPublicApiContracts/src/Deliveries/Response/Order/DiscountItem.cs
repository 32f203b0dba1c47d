using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Применённая к заказу или к блюду скидка.
    /// </summary>
    [DataContract]
    public sealed class DiscountItem
    {
        /// <summary>
        /// Only a null discount type throws. Sum is stored as given, with no sign or range check.
        /// Both selective lists may be null or empty, and the arrays are held by reference rather
        /// than copied.
        /// </summary>
        public DiscountItem(
            DiscountType discountType,
            decimal sum,
            Guid[] selectivePositions,
            PositionWithSum[] selectivePositionsWithSum)
        {
            // DiscountType is marked required, so a null is refused when the object is built.
            DiscountType = discountType ?? throw new ArgumentNullException(nameof(discountType));
            Sum = sum;
            SelectivePositions = selectivePositions;
            SelectivePositionsWithSum = selectivePositionsWithSum;
        }

        /// <summary>
        /// Тип скидки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DiscountType DiscountType { get; }

        /// <summary>
        /// Сумма скидки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        /// <summary>
        /// Позиции блюд на которые распространяется скидка. Требуется только для скидок с типом «Selective».
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[] SelectivePositions { get; }

        /// <summary>
        /// Позиции блюд с суммами указанными вручную на внешней платформе. Требуется только для скидок с типом «Selective».
        /// </summary>
        [DataMember(IsRequired = false)]
        [AllowedFromVersion(8, 5, 6)]
        public PositionWithSum[] SelectivePositionsWithSum { get; }
    }
}
