using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// A delivery service of an organization; when Cost is set, TaxCategory describes the tax
    /// applied to that fixed cost.
    /// </summary>
    [DataContract]
    public class DeliveryService
    {
        /// <summary>
        /// Служба доставки
        /// </summary>
        /// <param name="id">Идентификатор службы доставки</param>
        /// <param name="type">Тип службы доставки</param>
        /// <param name="name">Наименование службы доставки</param>
        /// <param name="cost">Фиксированная стоимость доставки</param>
        /// <param name="taxCategory">Данные категории НДС при фиксированной стоимости доставки</param>
        public DeliveryService(
            Guid id,
            string type,
            string name,
            decimal? cost,
            TaxCategory taxCategory
        )
        {
            Id = id;
            // Type is the only argument checked for null, since it is a required member; Name,
            // Cost and TaxCategory may be null and are then left out of the output.
            Type = type ?? throw new ArgumentNullException(nameof(type));
            Name = name;
            Cost = cost;
            TaxCategory = taxCategory;
        }

        /// <summary>
        /// Идентификатор службы доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Тип службы доставки 
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Type { get; }

        /// <summary>
        /// Наименование службы доставки
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; }

        /// <summary>
        /// Фиксированная стоимость доставки
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? Cost { get; }

        /// <summary>
        /// Данные категории НДС при фиксированной стоимости доставки
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public TaxCategory TaxCategory { get; }
    }
}
