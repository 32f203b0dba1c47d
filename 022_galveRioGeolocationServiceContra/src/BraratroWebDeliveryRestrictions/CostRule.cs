using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// One cost rule of a work interval; a rule with a null bound is not limited on that side of
    /// the order sum.
    /// </summary>
    [DataContract]
    public class CostRule
    {
        /// <summary>
        /// Правило расчета стоимости доставки
        /// </summary>
        /// <param name="cost">Фиксированная стоимость</param>
        /// <param name="maxSum">Максимальная сумма заказа</param>
        /// <param name="minSum">Минимальная сумма заказа</param>
        public CostRule(
            decimal cost,
            decimal? maxSum,
            decimal? minSum)
        {
            // The constructor takes values as given; it checks neither sign nor that MinSum is not
            // above MaxSum.
            Cost = cost;
            MaxSum = maxSum;
            MinSum = minSum;
        }

        /// <summary>
        /// Фиксированная стоимость
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Cost { get; }

        /// <summary>
        /// Максимальная сумма заказа
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? MaxSum { get; }

        /// <summary>
        /// Минимальная сумма заказа
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? MinSum { get; }
    }
}
