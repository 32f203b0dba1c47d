using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Tax category applied to a fixed delivery cost; Percentage is a rate in percent, for example
    /// 20 for 20%.
    /// </summary>
    public class TaxCategory
    {
        /// <summary>
        /// Данные категории НДС при фиксированной стоимости доставки
        /// </summary>
        /// <param name="id">Идентификатор категории НДС</param>
        /// <param name="name">Наименование категории НДС</param>
        /// <param name="percentage">Процент ставки НДС</param>
        public TaxCategory(
            Guid id,
            string name,
            decimal percentage
        )
        {
            Id = id;
            // Name is required in the contract, so null is rejected; Percentage is not range
            // checked.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Percentage = percentage;
        }

        /// <summary>
        /// Идентификатор категории НДС
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Наименование категории НДС
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Процент ставки НДС
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Percentage { get; }
    }
}
