/*
 * Offer subtype holding an array of priced items plus an optional MaxDeliveryCost; a null items
 * array throws, while a null cost is omitted when serialized.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class YandexDeliveryOffer : DeliveryOffer
    {
        public YandexDeliveryOffer(Guid serviceId, OfferItem[] items, decimal? maxDeliveryCost) : base(serviceId)
        {
            Items = items ?? throw new ArgumentNullException(nameof(items));
            MaxDeliveryCost = maxDeliveryCost;
        }

        [DataMember(IsRequired = true)]
        public OfferItem[] Items { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? MaxDeliveryCost { get; }
    }
}
