/*
 * One priced delivery option with its offer id, optional expiry, and pickup and delivery windows.
 * The constructor requires non-null currency, taxi class and offer id, and stores the other values
 * as given.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class OfferItem
    {
        public OfferItem(decimal price, string currency, string taxiClass, string description, string offerId,
            DateTime? offerTtl, DateTime pickupIntervalFrom, DateTime pickupIntervalTo, DateTime deliveryIntervalFrom, DateTime deliveryIntervalTo)
        {
            Price = price;
            // These three throw ArgumentNullException on null, yet an empty string passes, so an
            // empty currency or offer id can still reach the contract.
            Currency = currency ?? throw new ArgumentNullException(nameof(currency));
            TaxiClass = taxiClass ?? throw new ArgumentNullException(nameof(taxiClass));
            // Description and OfferTtl are optional; when null they are left out of the serialized
            // item because EmitDefaultValue is false.
            Description = description;
            OfferId = offerId ?? throw new ArgumentNullException(nameof(offerId));
            OfferTtl = offerTtl;
            PickupIntervalFrom = pickupIntervalFrom;
            // The interval bounds are not compared, so a From later than its To is accepted
            // unchanged.
            PickupIntervalTo = pickupIntervalTo;
            DeliveryIntervalFrom = deliveryIntervalFrom;
            DeliveryIntervalTo = deliveryIntervalTo;
        }

        [DataMember(IsRequired = true)]
        public decimal Price { get; }

        [DataMember(IsRequired = true)]
        public string Currency { get; }

        [DataMember(IsRequired = true)]
        public string TaxiClass { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Description { get; }

        [DataMember(IsRequired = true)]
        public string OfferId { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? OfferTtl { get; }

        [DataMember(IsRequired = true)]
        public DateTime PickupIntervalFrom { get; }

        [DataMember(IsRequired = true)]
        public DateTime PickupIntervalTo { get; }

        [DataMember(IsRequired = true)]
        public DateTime DeliveryIntervalFrom { get; }

        [DataMember(IsRequired = true)]
        public DateTime DeliveryIntervalTo { get; }
    }
}
