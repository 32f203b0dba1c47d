using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    /// <summary>
    /// OneSync quote as an estimate with a discounted price plus a spread without discounts.
    /// </summary>
    [DataContract]
    public class OneSyncDeliveryOffer : DeliveryOffer
    {
        /// <summary>
        /// No ordering is enforced between the values, so min 300, median 350 and max 400 are
        /// expected but not checked.
        /// </summary>
        public OneSyncDeliveryOffer(Guid serviceId, decimal estimatePrice, decimal minEstimatePrice, decimal maxEstimatePrice, decimal medianEstimatePrice) :
            base(serviceId)
        {
            // With discounts applied, this can fall below MinEstimatePrice.
            EstimatePrice = estimatePrice;
            MinEstimatePrice = minEstimatePrice;
            MaxEstimatePrice = maxEstimatePrice;
            MedianEstimatePrice = medianEstimatePrice;
        }

        /// <summary>
        /// Цена с учетом скидок
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal EstimatePrice { get; }

        /// <summary>
        /// Минимальная цена без скидок
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal MinEstimatePrice { get; }
        /// <summary>
        /// Максимальная цена без скидок
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal MaxEstimatePrice { get; }
        /// <summary>
        /// Медианная цена без скидок
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal MedianEstimatePrice { get; }
    }
}
